/*
 * Writes the plant editor's form into the in-memory plant XML document and saves it. SavePlantData
 * looks for plant elements whose InternalID matches the id box. If it finds any, it overwrites
 * their fields in place; if not, it appends a new plant whose InternalID is a fresh GUID. With the
 * auto-events option on, it logs a change event through PlantsAddEvents for each stored value that
 * differs from the form, or for each filled field of a new plant. Saving goes through
 * HERBIQXDoc.Save, gated by DataLockIsCurrent and DoDataFileWork when the data-file check box is
 * ticked. After an update the list is reloaded through LoadPlantsXML; after an add a single item
 * is put into PlantsListBox directly.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.IO.Compression;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using Image = System.Windows.Controls.Image;
using TextBox = System.Windows.Controls.TextBox;
using Ionic.Zip;

namespace HERB.IQ

{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// A null phase means "use the phase box's text". The method reads nearly every plant
        /// control on the window, and WPF controls check thread access, so it must run on the UI
        /// thread.
        /// </summary>
        private void SavePlantData(string phase)
        {
            if (phase == null)
            {
                phase = cmbPhase.Text;
            }

            // With nothing selected, the first room is selected so that the room fields below get
            // a value instead of staying blank. This also changes the visible selection.
            if (PlantInRoomComboBox.SelectedIndex == -1)
            {
                PlantInRoomComboBox.SelectedIndex = 0;
            }

            string PlantInRoomText = "";
            string PlantInRoomTag = "";
            // Any failure here leaves both room values empty instead of stopping the save. That
            // covers no selected item, an item that is not a ListBoxItem, and a null Content or
            // Tag.
            try
            {
                // The item's Content is stored as InRoomVisibleID and its Tag as InRoomInternalId.
                ListBoxItem PlantInRoomItem = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                PlantInRoomText = PlantInRoomItem.Content.ToString();
                PlantInRoomTag = PlantInRoomItem.Tag.ToString();
            }
            catch
            {
                PlantInRoomText = "";
                PlantInRoomTag = "";
            }

            // A save needs a strain name (ClearPlantData leaves the box's Text null) and a visible
            // id. A null phase has already been replaced by the phase box's text.
            if (!string.IsNullOrEmpty(PlantsStrainDisplayNameComboBox.Text) && (txtVisibleID.Text.Length > 0) && (phase != null))
            {
                // The query is lazy and runs as the loop walks it. Every plant element it reaches
                // must have an InternalID child, or reading .Value throws and the save stops.
                // Plants created by this method always carry a GUID there, so an empty id box
                // matches none of them and leads to the add branch.
                var plants = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                         where (p.Element("InternalID").Value.ToString() == txtInternalID.Text)
                         select p;
                // cnt counts the matches and chooses the branch: zero means add a new plant, one
                // or more means update. Duplicate InternalIDs are all overwritten with the same
                // form values. For example, two matches give cnt = 2, two identical sets of
                // writes, and two sets of auto events.
                int cnt = 0;
                foreach (XElement plant in plants)
                {
                    cnt++;
                    // Plain .Value assignments like this one need the element to exist already. A
                    // missing element makes Element() return null, and the NullReferenceException
                    // is not caught. Only MotherPlantID, FatherPlantID and VeggedOn are created on
                    // demand below.
                    plant.Element("DisplayName").Value = PlantsStrainDisplayNameComboBox.Text;
                    plant.Element("Breeder").Value = PlantsBreederComboBox.Text;
                    plant.Element("Description").Value = PlantLineageTextBox.Text;
                    plant.Element("AdvertisedHeight").Value = txtAdvertisedHeight.Text;
                    plant.Element("AdvertisedFloweringTime").Value = txtAdvertisedFloweringTime.Text;
                    plant.Element("IndicaSativa").Value = txtIndicaSativa.Text;
                    // A null selection leaves the stored mother id as it was instead of clearing
                    // it.
                    ComboBoxItem myMother = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                    // The stored parent ids are kept for the auto events below, which compare them
                    // with the selection after it is written here.
                    string oldMotherID = (string)plant.Element("MotherPlantID");
                    // The explicit string conversion returns null for a missing element instead of
                    // throwing. A plant stored without parent ids therefore compares as changed as
                    // soon as a parent is chosen.
                    string oldFatherID = (string)plant.Element("FatherPlantID");
                    if (myMother != null)
                    {
                        // If MotherPlantID is missing, the assignment throws and the catch adds
                        // the element with the same value. A null Tag throws again inside the
                        // catch, and that exception leaves the method.
                        try
                        {
                            plant.Element("MotherPlantID").Value = myMother.Tag.ToString();
                        }
                        catch
                        {
                            plant.Add(new XElement("MotherPlantID", myMother.Tag.ToString()));
                        }
                    }
                    // The father id follows the same rules as the mother id: no selection keeps
                    // the stored value, and a missing element is added.
                    ComboBoxItem myFather = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                    if (myFather != null)
                    {
                        try
                        {
                            plant.Element("FatherPlantID").Value = myFather.Tag.ToString();
                        }
                        catch
                        {
                            plant.Add(new XElement("FatherPlantID", myFather.Tag.ToString()));
                        }
                    }
                    // This block runs before the dates, height, quantity and visible id are
                    // written below, so each plant.Element(...).Value still holds the saved value
                    // being compared. Dates are compared as text: a DateTime? without a value
                    // prints as an empty string, so clearing a date counts as a change just as
                    // setting one does. Each event gets the current time as text and the id box's
                    // value as the plant id. The events are added before the save that follows the
                    // loop.
                    if (OptionsPlantsAutoEventsCheckBox.IsChecked == true)
                    {
                        // The height event passes the new height as its value. The date events
                        // below pass an empty value and only record that the field changed.
                        if (plant.Element("ActualHeight").Value != txtActualHeight.Text) PlantsAddEvents("ActualHeight", txtActualHeight.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        if (plant.Element("GermedOn").Value != dpPlantGermed.SelectedDate.ToString()) PlantsAddEvents("GermedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        try
                        {
                            // This check is guarded on its own because a plant element may lack
                            // VeggedOn. The exception is then swallowed, no event is logged, and
                            // the element is created after this block.
                            if (plant.Element("VeggedOn").Value != dpDateVegged.SelectedDate.ToString()) PlantsAddEvents("VeggedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        catch { }
                        if (plant.Element("FloweredOn").Value != dpPlantFlowered.SelectedDate.ToString()) PlantsAddEvents("FloweredOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        if (plant.Element("HarvestedOn").Value != dpPlantHarvested.SelectedDate.ToString()) PlantsAddEvents("HarvestedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        if (plant.Element("DateCloned").Value != dpDateCloned.SelectedDate.ToString()) PlantsAddEvents("DateCloned", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        if (plant.Element("CuringOn").Value != dpPlantCuring.SelectedDate.ToString()) PlantsAddEvents("CuringOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        // IsChecked is a bool? and is stored as True, False or an empty string for
                        // the indeterminate state, so comparing the text catches any of these
                        // changes.
                        if (plant.Element("Female").Value != FemaleCheckBox.IsChecked.ToString()) PlantsAddEvents("Female", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        // Quantity and the visible id pass their new text as the event value.
                        if (plant.Element("Quantity").Value != txtQuantity.Text) PlantsAddEvents("Quantity", txtQuantity.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        if (plant.Element("VisibleID").Value != txtVisibleID.Text) PlantsAddEvents("VisibileID", txtVisibleID.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        ComboBoxItem autoMother = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        if (autoMother != null)
                        {
                            try
                            {
                                // oldMotherID was captured before the new mother id was written,
                                // so this compares the stored id with the selection. A null old id
                                // always differs. The catch skips the event when the Tag is null.
                                if (oldMotherID != autoMother.Tag.ToString()) PlantsAddEvents("MotherPlantID", autoMother.Tag.ToString(), DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                            }
                            catch { }
                        }
                        ComboBoxItem autoFather = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        // The guard tests myFather, which was read from the same combo box earlier
                        // in this pass, so it refers to the same selection as autoFather.
                        if (myFather != null)
                        {
                            try
                            {
                                if (oldFatherID != autoFather.Tag.ToString()) PlantsAddEvents("FatherPlantID", autoFather.Tag.ToString(), DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                            }
                            catch { }
                        }

                    }
                    // VeggedOn uses the same missing-element fallback as the parent ids. The
                    // writes after it assume their elements exist.
                    try
                    {
                        plant.Element("VeggedOn").Value = dpDateVegged.SelectedDate.ToString();
                    }
                    catch
                    {
                        plant.Add(new XElement("VeggedOn", dpDateVegged.SelectedDate.ToString()));
                    }
                    plant.Element("PhenoType").Value = PhenoTypeTextBox.Text;
                    plant.Element("TotalHours").Value = PlantTotalHoursTextBox.Text;
                    plant.Element("AutoTrack").Value = PlantAutoAgeCheckBox.IsChecked.ToString();
                    plant.Element("Male").Value = MaleCheckBox.IsChecked.ToString();
                    plant.Element("SeedsStoredSince").Value = SeedStoredSinceDatePicker.SelectedDate.ToString();
                    plant.Element("InRoomVisibleID").Value = PlantInRoomText;
                    plant.Element("InRoomInternalId").Value = PlantInRoomTag;
                    // CurrentPhase takes the resolved phase, which differs from the phase box when
                    // the caller passed a phase explicitly.
                    plant.Element("CurrentPhase").Value = phase;
                    plant.Element("Quantity").Value = txtQuantity.Text;
                    plant.Element("VisibleID").Value = txtVisibleID.Text;
                    // The query above matched on InternalID, so this write puts back the same
                    // value.
                    plant.Element("InternalID").Value = txtInternalID.Text;
                    plant.Element("DateCloned").Value = dpDateCloned.SelectedDate.ToString();
                    plant.Element("GermedOn").Value = dpPlantGermed.SelectedDate.ToString();
                    plant.Element("FloweredOn").Value = dpPlantFlowered.SelectedDate.ToString();
                    plant.Element("HarvestedOn").Value = dpPlantHarvested.SelectedDate.ToString();
                    plant.Element("CuringOn").Value = dpPlantCuring.SelectedDate.ToString();
                    plant.Element("DateAcquired").Value = dpPlantAcquired.SelectedDate.ToString();
                    plant.Element("TargetDate").Value = TargetDateDatePicker.SelectedDate.ToString();
                    plant.Element("Female").Value = FemaleCheckBox.IsChecked.ToString();
                    plant.Element("Feminized").Value = FeminizedcheckBox.IsChecked.ToString();
                    plant.Element("AutoFlower").Value = AutoFloweringCheckBox.IsChecked.ToString();
                    plant.Element("ActualHeight").Value = txtActualHeight.Text;
                    plant.Element("WetWeight").Value = txtWetWeight.Text;
                    plant.Element("DryWeight").Value = txtDryWeight.Text;
                    plant.Element("HashWeight").Value = txtHashWeight.Text;
                    plant.Element("TrimWeight").Value = txtTrimWeight.Text;
                    // The 27 questions and answers are stored side by side as RatingQuestionN and
                    // RatingN, so each plant keeps the question text together with its answer.
                    plant.Element("RatingQuestion1").Value = RatingQuestion1.Text;
                    plant.Element("Rating1").Value = Rating1.Text;
                    plant.Element("RatingQuestion2").Value = RatingQuestion2.Text;
                    plant.Element("Rating2").Value = Rating2.Text;
                    plant.Element("RatingQuestion3").Value = RatingQuestion3.Text;
                    plant.Element("Rating3").Value = Rating3.Text;
                    plant.Element("RatingQuestion4").Value = RatingQuestion4.Text;
                    plant.Element("Rating4").Value = Rating4.Text;
                    plant.Element("RatingQuestion5").Value = RatingQuestion5.Text;
                    plant.Element("Rating5").Value = Rating5.Text;
                    plant.Element("RatingQuestion6").Value = RatingQuestion6.Text;
                    plant.Element("Rating6").Value = Rating6.Text;
                    plant.Element("RatingQuestion7").Value = RatingQuestion7.Text;
                    plant.Element("Rating7").Value = Rating7.Text;
                    plant.Element("RatingQuestion8").Value = RatingQuestion8.Text;
                    plant.Element("Rating8").Value = Rating8.Text;
                    plant.Element("RatingQuestion9").Value = RatingQuestion9.Text;
                    plant.Element("Rating9").Value = Rating9.Text;
                    plant.Element("RatingQuestion10").Value = RatingQuestion10.Text;
                    plant.Element("Rating10").Value = Rating10.Text;
                    plant.Element("RatingQuestion11").Value = RatingQuestion11.Text;
                    plant.Element("Rating11").Value = Rating11.Text;
                    plant.Element("RatingQuestion12").Value = RatingQuestion12.Text;
                    plant.Element("Rating12").Value = Rating12.Text;
                    plant.Element("RatingQuestion13").Value = RatingQuestion13.Text;
                    plant.Element("Rating13").Value = Rating13.Text;
                    plant.Element("RatingQuestion14").Value = RatingQuestion14.Text;
                    plant.Element("Rating14").Value = Rating14.Text;
                    plant.Element("RatingQuestion15").Value = RatingQuestion15.Text;
                    plant.Element("Rating15").Value = Rating15.Text;
                    plant.Element("RatingQuestion16").Value = RatingQuestion16.Text;
                    plant.Element("Rating16").Value = Rating16.Text;
                    plant.Element("RatingQuestion17").Value = RatingQuestion17.Text;
                    plant.Element("Rating17").Value = Rating17.Text;
                    plant.Element("RatingQuestion18").Value = RatingQuestion18.Text;
                    plant.Element("Rating18").Value = Rating18.Text;
                    plant.Element("RatingQuestion19").Value = RatingQuestion19.Text;
                    plant.Element("Rating19").Value = Rating19.Text;
                    plant.Element("RatingQuestion20").Value = RatingQuestion20.Text;
                    plant.Element("Rating20").Value = Rating20.Text;
                    plant.Element("RatingQuestion21").Value = RatingQuestion21.Text;
                    plant.Element("Rating21").Value = Rating21.Text;
                    plant.Element("RatingQuestion22").Value = RatingQuestion22.Text;
                    plant.Element("Rating22").Value = Rating22.Text;
                    plant.Element("RatingQuestion23").Value = RatingQuestion23.Text;
                    plant.Element("Rating23").Value = Rating23.Text;
                    plant.Element("RatingQuestion24").Value = RatingQuestion24.Text;
                    plant.Element("Rating24").Value = Rating24.Text;
                    plant.Element("RatingQuestion25").Value = RatingQuestion25.Text;
                    plant.Element("Rating25").Value = Rating25.Text;
                    plant.Element("RatingQuestion26").Value = RatingQuestion26.Text;
                    plant.Element("Rating26").Value = Rating26.Text;
                    plant.Element("RatingQuestion27").Value = RatingQuestion27.Text;
                    plant.Element("Rating27").Value = Rating27.Text;
                }
                // The update is saved only when at least one plant matched. Otherwise the add
                // branch builds a new plant.
                if (cnt > 0)
                {
                    // With the data-file check enabled, the save happens only when
                    // DataLockIsCurrent returns true, and DoDataFileWork runs first. When it
                    // returns false, the edits stay in HERBIQXDoc without being written and the
                    // list is not reloaded.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            // XDocument.Save with a relative file name resolves it against the
                            // process's current directory and replaces any existing file.
                            HERBIQXDoc.Save("HERB.IQ.420");
                            // The reload uses the phase box's text, not the phase argument.
                            LoadPlantsXML(cmbPhase.Text);
                        }
                    }
                    else
                    {
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadPlantsXML(cmbPhase.Text);
                    }
                }
                else
                {
                    // A new GUID becomes the plant's InternalID, the key that later saves match
                    // on. The id box is not read in this branch.
                    string mytag = System.Guid.NewGuid().ToString();
                    ComboBoxItem newMother;
                    string mother = "";
                    string father = "";
                    // With no selection, reading Tag on a null item throws, and the catch turns
                    // that into an empty parent id. A failed cast or a null Tag ends up the same
                    // way.
                    try
                    {
                        newMother = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        mother = newMother.Tag.ToString();
                    }
                    catch
                    {
                        mother = "";
                    }
                    try
                    {
                        // The father item is read into the same variable that held the mother
                        // item.
                        newMother = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        father = newMother.Tag.ToString();
                    }
                    catch
                    {
                        father = "";
                    }
                    // Requires a root element named Data with a direct Plants child. Unlike the
                    // descendant query above, Element() returns null here if either is missing,
                    // and the call then throws. The new plant gets every element the update path
                    // writes to, so saving it again later finds them all.
                    HERBIQXDoc.Element("Data").Element("Plants").Add(
                        new XElement("plant",
                            new XElement("DisplayName", PlantsStrainDisplayNameComboBox.Text),
                            new XElement("Description", PlantLineageTextBox.Text),
                            new XElement("Breeder", PlantsBreederComboBox.Text),
                            new XElement("AdvertisedHeight", txtAdvertisedHeight.Text),
                            new XElement("AdvertisedFloweringTime", txtAdvertisedFloweringTime.Text),
                            new XElement("IndicaSativa", txtIndicaSativa.Text),
                            new XElement("MotherPlantID", mother),
                            new XElement("FatherPlantID", father),
                            new XElement("Quantity", txtQuantity.Text),
                            new XElement("CurrentPhase", phase),
                            new XElement("Female", FemaleCheckBox.IsChecked.ToString()),
                            new XElement("Feminized", FeminizedcheckBox.IsChecked.ToString()),
                            new XElement("AutoFlower", AutoFloweringCheckBox.IsChecked.ToString()),
                            new XElement("VisibleID", txtVisibleID.Text),
                            new XElement("DateAcquired", dpPlantAcquired.SelectedDate.ToString()),
                            new XElement("GermedOn", dpPlantGermed.SelectedDate.ToString()),
                            new XElement("HarvestedOn", dpPlantHarvested.SelectedDate.ToString()),
                            new XElement("CuringOn", dpPlantCuring.SelectedDate.ToString()),
                            new XElement("FloweredOn", dpPlantFlowered.SelectedDate.ToString()),
                            new XElement("VeggedOn", dpDateVegged.SelectedDate.ToString()),
                            new XElement("DateCloned", dpDateCloned.SelectedDate.ToString()),
                            new XElement("TargetDate", TargetDateDatePicker.SelectedDate.ToString()),
                            new XElement("InternalID", mytag),
                            new XElement("ActualHeight", txtActualHeight.Text),
                            new XElement("WetWeight", txtWetWeight.Text),
                            new XElement("DryWeight", txtDryWeight.Text),
                            new XElement("TrimWeight", txtTrimWeight.Text),
                            new XElement("HashWeight", txtHashWeight.Text),
                            new XElement("PhenoType", PhenoTypeTextBox.Text),
                            new XElement("TotalHours", PlantTotalHoursTextBox.Text),
                            new XElement("AutoTrack", PlantAutoAgeCheckBox.IsChecked.ToString()),
                            new XElement("Male", MaleCheckBox.IsChecked.ToString()),
                            new XElement("SeedsStoredSince", SeedStoredSinceDatePicker.SelectedDate.ToString()),
                            new XElement("InRoomVisibleID", PlantInRoomText),
                            new XElement("InRoomInternalId", PlantInRoomTag),
                            new XElement("RatingQuestion1", RatingQuestion1.Text),
                            new XElement("Rating1", Rating1.Text),
                            new XElement("RatingQuestion2", RatingQuestion2.Text),
                            new XElement("Rating2", Rating2.Text),
                            new XElement("RatingQuestion3", RatingQuestion3.Text),
                            new XElement("Rating3", Rating3.Text),
                            new XElement("RatingQuestion4", RatingQuestion4.Text),
                            new XElement("Rating4", Rating4.Text),
                            new XElement("RatingQuestion5", RatingQuestion5.Text),
                            new XElement("Rating5", Rating5.Text),
                            new XElement("RatingQuestion6", RatingQuestion6.Text),
                            new XElement("Rating6", Rating6.Text),
                            new XElement("RatingQuestion7", RatingQuestion7.Text),
                            new XElement("Rating7", Rating7.Text),
                            new XElement("RatingQuestion8", RatingQuestion8.Text),
                            new XElement("Rating8", Rating8.Text),
                            new XElement("RatingQuestion9", RatingQuestion9.Text),
                            new XElement("Rating9", Rating9.Text),
                            new XElement("RatingQuestion10", RatingQuestion10.Text),
                            new XElement("Rating10", Rating10.Text),
                            new XElement("RatingQuestion11", RatingQuestion11.Text),
                            new XElement("Rating11", Rating11.Text),
                            new XElement("RatingQuestion12", RatingQuestion12.Text),
                            new XElement("Rating12", Rating12.Text),
                            new XElement("RatingQuestion13", RatingQuestion13.Text),
                            new XElement("Rating13", Rating13.Text),
                            new XElement("RatingQuestion14", RatingQuestion14.Text),
                            new XElement("Rating14", Rating14.Text),
                            new XElement("RatingQuestion15", RatingQuestion15.Text),
                            new XElement("Rating15", Rating15.Text),
                            new XElement("RatingQuestion16", RatingQuestion16.Text),
                            new XElement("Rating16", Rating16.Text),
                            new XElement("RatingQuestion17", RatingQuestion17.Text),
                            new XElement("Rating17", Rating17.Text),
                            new XElement("RatingQuestion18", RatingQuestion18.Text),
                            new XElement("Rating18", Rating18.Text),
                            new XElement("RatingQuestion19", RatingQuestion19.Text),
                            new XElement("Rating19", Rating19.Text),
                            new XElement("RatingQuestion20", RatingQuestion20.Text),
                            new XElement("Rating20", Rating20.Text),
                            new XElement("RatingQuestion21", RatingQuestion21.Text),
                            new XElement("Rating21", Rating21.Text),
                            new XElement("RatingQuestion22", RatingQuestion22.Text),
                            new XElement("Rating22", Rating22.Text),
                            new XElement("RatingQuestion23", RatingQuestion23.Text),
                            new XElement("Rating23", Rating23.Text),
                            new XElement("RatingQuestion24", RatingQuestion24.Text),
                            new XElement("Rating24", Rating24.Text),
                            new XElement("RatingQuestion25", RatingQuestion25.Text),
                            new XElement("Rating25", Rating25.Text),
                            new XElement("RatingQuestion26", RatingQuestion26.Text),
                            new XElement("Rating26", Rating26.Text),
                            new XElement("RatingQuestion27", RatingQuestion27.Text),
                            new XElement("Rating27", Rating27.Text)
                        )
                    );

                    // The lock gate is the same as on the update path. Here, though, the list is
                    // patched by hand below instead of reloaded, and the item is added even when
                    // the lock check fails and nothing was written.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent()) 
                        { 
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420"); 
                        }
                    }
                    else 
                    { 
                        HERBIQXDoc.Save("HERB.IQ.420"); 
                    }
                    // Content follows a "strain - visible id" pattern; for example, strain text
                    // Alpha and id 12 give "Alpha - 12". Tag holds the new GUID.
                    ListBoxItem newPlant = new ListBoxItem();
                    newPlant.Content = (PlantsStrainDisplayNameComboBox.Text + " - " + txtVisibleID.Text);
                    newPlant.Tag = mytag;
                    PlantsListBox.Items.Add(newPlant);
                    PlantsListBox.SelectedItem = newPlant;
                    // cmdPromote is disabled once a new plant has been added and selected.
                    cmdPromote.IsEnabled = false;
                    // For a new plant, each filled field is logged as an event against the GUID,
                    // starting with one for the plant being added, which also passes the GUID as
                    // its value. These calls come after the save above, and nothing in this method
                    // saves again.
                    if (OptionsPlantsAutoEventsCheckBox.IsChecked == true)
                    {
                        PlantsAddEvents("Plant Added To Herb.IQ", mytag, DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (txtActualHeight.Text != "") PlantsAddEvents("ActualHeight", txtActualHeight.Text, DateTime.Now.ToString(), mytag, "AutoEvent");
                        // A DateTime? without a value prints as an empty string, so each date
                        // event fires only when its picker has a date.
                        if (dpPlantGermed.SelectedDate.ToString() != "") PlantsAddEvents("GermedOn", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (dpDateVegged.SelectedDate.ToString() != "") PlantsAddEvents("VeggedOn", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (dpPlantFlowered.SelectedDate.ToString() != "") PlantsAddEvents("FloweredOn", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (dpPlantHarvested.SelectedDate.ToString() != "") PlantsAddEvents("HarvestedOn", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (dpDateCloned.SelectedDate.ToString() != "") PlantsAddEvents("DateCloned", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (dpPlantCuring.SelectedDate.ToString() != "") PlantsAddEvents("CuringOn", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        // IsChecked.ToString() is empty only in the indeterminate state, so this
                        // event is logged whenever the box is checked or unchecked.
                        if (FemaleCheckBox.IsChecked.ToString() != "") PlantsAddEvents("Female", "", DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (txtQuantity.Text != "") PlantsAddEvents("Quantity", txtQuantity.Text, DateTime.Now.ToString(), mytag, "AutoEvent");
                        if (txtVisibleID.Text != "") PlantsAddEvents("VisibileID", txtVisibleID.Text, DateTime.Now.ToString(), mytag, "AutoEvent");
                        ComboBoxItem autoMother = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        if (autoMother != null)
                        {
                            try
                            {
                                // The event needs both a selected item and non-empty combo text.
                                // If the Tag is null, the catch skips the event.
                                if (PlantsMotherComboBox.Text != "") PlantsAddEvents("MotherPlantID", autoMother.Tag.ToString(), DateTime.Now.ToString(), mytag, "AutoEvent");
                            }
                            catch { }
                        }
                        ComboBoxItem autoFather = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        if (autoFather != null)
                        {
                            try
                            {
                                // The father event follows the same rule as the mother event, with
                                // its own selection and text.
                                if (PlantsFatherComboBox.Text != "") PlantsAddEvents("FatherPlantID", autoFather.Tag.ToString(), DateTime.Now.ToString(), mytag, "AutoEvent");
                            }
                            catch { }
                        }

                    }
                }
            }
            else MessageBox.Show("ERROR: Strain, PlantID and Phase must have values.");
        }
    }
}
