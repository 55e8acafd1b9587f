/*
 * Saves the plant shown in the editor into the in-memory PLANTIQXDoc XML document and writes it to
 * PLANT.IQ.XML. SavePlantData looks for plant elements whose InternalID matches the form. If any
 * match, it overwrites their child elements from the controls. If none match, it appends a new
 * plant element under a fresh GUID and adds an entry to PlantsListBox. When the auto-events option
 * is checked, PlantsAddEvents records each changed field (for an existing plant) or each filled
 * field (for a new one), and for an existing plant these checks must run before the stored values
 * are overwritten. Writing to disk is skipped when the data-file check is on and DataLockIsCurrent
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using System.Xml.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.ComponentModel;
using System.Windows.Media.Animation;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {



        /// <summary>
        /// Takes the phase to store as CurrentPhase on an existing plant; null means the phase
        /// combo text is used. Every other value is read from the form controls, so they must hold
        /// the plant being edited, with txtInternalID identifying it.
        /// </summary>
        private void SavePlantData(string phase)
        {
            if(phase==null)
            {
                // An empty string is kept as it is rather than replaced, and it then fails the
                // validation below.
                phase = cmbPhase.Text;
            }
            // Forces a selection when none exists so the room read below has an item to use; the
            // room is written on both the update and the new-plant path.
            if (PlantInRoomComboBox.SelectedIndex == -1) { PlantInRoomComboBox.SelectedIndex = 0; }
            string inRoomName = "";
            string inRoomID = "";
            // Any failure here leaves the plant with no room, and both room fields are saved as
            // empty strings. Examples are a null selection, an item that is not a ListBoxItem, or
            // a null Content or Tag.
            try
            {
                ListBoxItem roomItem = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                inRoomName = roomItem.Content.ToString();
                inRoomID = roomItem.Tag.ToString();
            }
            catch
            {
                inRoomName = "";
                inRoomID = "";
            }
            // The strain name, the visible ID and the phase must each be non-empty.
            if (!String.IsNullOrEmpty(PlantsStrainDisplayNameComboBox.Text) && txtVisibleID.Text.Length > 0 && !String.IsNullOrEmpty(phase))
            {

                int count = 0;
                // Matches by exact text against txtInternalID over plant elements at any depth
                // under Data and Plants. Each plant element must have an InternalID child, because
                // reading Value on a missing one throws when the query is enumerated. An empty or
                // unknown ID matches nothing and leads to the new-plant path.
                IEnumerable<XElement> queryPlants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                                    where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                                                    select p;
                // Normally one element matches. If several share the ID, each receives the same
                // values and count reflects how many matched.
                foreach (XElement plant in queryPlants)
                {
                    count++;
                    // These writes require the named child to exist. A missing one makes Element
                    // return null, and the Value write throws, leaving the method before anything
                    // reaches the file. Only MotherPlantID, FatherPlantID and VeggedOn have a
                    // create-if-missing fallback below.
                    plant.Element("DisplayName").Value = PlantsStrainDisplayNameComboBox.Text;
                    plant.Element("Breeder").Value = PlantsBreederComboBox.Text;
                    plant.Element("Description").Value = PlantLineageTextBox.Text;
                    plant.Element("AdvertisedHeight").Value = txtAdvertisedHeight.Text;
                    plant.Element("AdvertisedFloweringTime").Value = txtAdvertisedFloweringTime.Text;
                    plant.Element("IndicaSativa").Value = txtIndicaSativa.Text;
                    // The parent IDs stored before the writes below, for the auto-event checks.
                    string oldMotherID = (string)plant.Element("MotherPlantID") ?? "";
                    // An explicit string cast of a missing element gives null, hence the ??
                    // fallback. A plant with no stored parent therefore compares as an empty
                    // string.
                    string oldFatherID = (string)plant.Element("FatherPlantID") ?? "";
                    // A null selection leaves the stored mother ID as it was rather than clearing
                    // it.
                    ComboBoxItem motherItem = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                    if(motherItem!=null)
                    {
                        // When MotherPlantID is absent, Element returns null and the Value write
                        // throws; the catch then appends the element with the selected tag
                        // instead.
                        try {
                            plant.Element("MotherPlantID").Value = motherItem.Tag.ToString();
                        }
                        catch {
                            plant.Add(new XElement("MotherPlantID", motherItem.Tag.ToString()));
                        }     
                    }
                    // Same pattern as the mother. With no selection the stored father ID is kept,
                    // and a missing FatherPlantID element is created by the catch.
                    ComboBoxItem fatherItem = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                    if (fatherItem != null)
                    {
                        try {
                            plant.Element("FatherPlantID").Value = fatherItem.Tag.ToString();
                        }
                        catch {
                            plant.Add(new XElement("FatherPlantID", fatherItem.Tag.ToString()));
                        }     
                    }
                    // This block must run before the writes from VeggedOn onward, because each
                    // check compares the value still stored in the element with the control's
                    // current value. Moved after those writes, every comparison would be equal and
                    // nothing would be logged. The parent IDs were already overwritten above,
                    // which is why their checks use the captured old IDs.
                    if(OptionsPlantsAutoEventsCheckBox.IsChecked==true)
                    {
                        // Example: stored ActualHeight "30" and textbox "42" logs an ActualHeight
                        // event carrying "42"; the new height is written later in the loop.
                        if(plant.Element("ActualHeight").Value!=txtActualHeight.Text)
                        {
                            PlantsAddEvents("ActualHeight", txtActualHeight.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // SelectedDate is a nullable DateTime, whose ToString gives "" when no
                        // date is picked, so a cleared picker matches an empty stored value. The
                        // comparison is plain text, so any difference in the stored date string
                        // logs an event. Date events carry only the field name, with an empty
                        // value.
                        if (plant.Element("GermedOn").Value!=dpPlantGermed.SelectedDate.ToString())
                        {
                            PlantsAddEvents("GermedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // VeggedOn may be absent from a plant element. Reading its Value then
                        // throws, the empty catch skips the event, and the write after this block
                        // creates the element.
                        try
                        {
                            if (plant.Element("VeggedOn").Value!=dpDateVegged.SelectedDate.ToString())
                            {
                                PlantsAddEvents("VeggedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                            }
                        }
                        catch 
                        { 
                        
                        }
                        if (plant.Element("FloweredOn").Value!=dpPlantFlowered.SelectedDate.ToString())
                        {
                            PlantsAddEvents("FloweredOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        if (plant.Element("HarvestedOn").Value != dpPlantHarvested.SelectedDate.ToString())
                        {
                            PlantsAddEvents("HarvestedOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        if (plant.Element("DateCloned").Value != dpDateCloned.SelectedDate.ToString())
                        {
                            PlantsAddEvents("DateCloned", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        if (plant.Element("CuringOn").Value != dpPlantCuring.SelectedDate.ToString())
                        {
                            PlantsAddEvents("CuringOn", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // IsChecked is a nullable bool, so its text is "True", "False", or "" when
                        // indeterminate; a change between any of these logs a Female event with no
                        // value. Male, Feminized and AutoFlower are written below without any
                        // event check.
                        if (plant.Element("Female").Value != FemaleCheckBox.IsChecked.ToString())
                        {
                            PlantsAddEvents("Female", "", DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // Example: stored Quantity "3" and textbox "5" logs a Quantity event with
                        // "5"; equal text logs nothing.
                        if (plant.Element("Quantity").Value != txtQuantity.Text)
                        {
                            PlantsAddEvents("Quantity", txtQuantity.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // The event is logged under the name "VisibileID", and the new-plant path
                        // uses that same name.
                        if (plant.Element("VisibleID").Value != txtVisibleID.Text)
                        {
                            PlantsAddEvents("VisibileID", txtVisibleID.Text, DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                        }
                        // Compares against oldMotherID rather than the element, since
                        // MotherPlantID has already been overwritten. A null Tag throws inside the
                        // try, and the empty catch drops the event.
                        ComboBoxItem m = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        if (m != null)
                        {
                            try
                            {
                                if (oldMotherID != m.Tag.ToString())
                                {
                                    PlantsAddEvents("MotherPlantID", m.Tag.ToString(), DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                                }
                            }
                            catch
                            { 
                            
                            }
                        }
                        m = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        if (fatherItem != null)
                        {
                            try
                            {
                                // Uses oldFatherID for the same reason as the mother check,
                                // because FatherPlantID was already overwritten above.
                                if (oldFatherID != m.Tag.ToString())
                                {
                                    PlantsAddEvents("FatherPlantID", m.Tag.ToString(), DateTime.Now.ToString(), txtInternalID.Text, "AutoEvent");
                                }
                            }
                            catch
                            {

                            }
                        }
                    
                    
                    }
                    // Writes VeggedOn with the same fallback as the parent IDs. A missing element
                    // is appended, holding the picker's date text, or "" when no date is picked.
                    try {
                        plant.Element("VeggedOn").Value = dpDateVegged.SelectedDate.ToString();
                    }
                    catch {
                        plant.Add(new XElement("VeggedOn", dpDateVegged.SelectedDate.ToString()));
                    }                    
                    // From here on every listed child must already exist on the plant element.
                    // Each write stores raw control text without parsing, so numbers keep the form
                    // they were typed in and dates the form the picker's ToString gives.
                    plant.Element("PhenoType").Value = PhenoTypeTextBox.Text;
                    plant.Element("TotalHours").Value = PlantTotalHoursTextBox.Text;
                    plant.Element("AutoTrack").Value = PlantAutoAgeCheckBox.IsChecked.ToString();
                    plant.Element("Male").Value = MaleCheckBox.IsChecked.ToString();
                    plant.Element("SeedsStoredSince").Value = SeedStoredSinceDatePicker.SelectedDate.ToString();
                    plant.Element("InRoomVisibleID").Value = inRoomName;
                    plant.Element("InRoomInternalId").Value = inRoomID;
                    // The phase argument, or the combo text when it was null, becomes
                    // CurrentPhase. On this update path the argument is what gets stored.
                    plant.Element("CurrentPhase").Value = phase;
                    plant.Element("Quantity").Value = txtQuantity.Text;
                    plant.Element("VisibleID").Value = txtVisibleID.Text;
                    // Rewrites InternalID with the same text it was matched on, so the record
                    // keeps its identity.
                    plant.Element("InternalID").Value = txtInternalID.Text;                  
                    // These writes replace the dates, Female, Quantity, VisibleID and ActualHeight
                    // values that the auto-event checks compared above, which is why those checks
                    // had to come first.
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
                   
                    // Weights are stored exactly as typed; no number or unit check happens here.
                    plant.Element("WetWeight").Value = txtWetWeight.Text;
                    plant.Element("DryWeight").Value = txtDryWeight.Text;
                    plant.Element("HashWeight").Value = txtHashWeight.Text;
                    plant.Element("TrimWeight").Value = txtTrimWeight.Text;
                    
                    // Twenty-seven question and rating pairs are kept as separate elements, and
                    // the new-plant branch creates the same set. Changing the count means editing
                    // both places, or updates will hit missing elements.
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
                // Saved only when at least one plant matched; otherwise the form describes a new
                // plant. With the data-file check on, the write happens only if DataLockIsCurrent
                // returns true, after DoDataFileWork. When it returns false, the edits remain in
                // PLANTIQXDoc unwritten and the list is not reloaded.
                if(count > 0)
                {
                    if(CheckDataFileCheckBox.IsChecked==true)
                    {
                        if(DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                            // Reloads using the phase combo text, which may differ from the phase
                            // argument just stored as CurrentPhase.
                            LoadPlantsXML(cmbPhase.Text);
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadPlantsXML(cmbPhase.Text);
                    }
                    
                }
                else
                {                             
                    // A new plant always gets a fresh GUID. Whatever txtInternalID held is
                    // ignored, and this method leaves that textbox unchanged.
                    string id = Guid.NewGuid().ToString();
                    ComboBoxItem motherItem = new ComboBoxItem();
                    ComboBoxItem fatherItem = new ComboBoxItem();
                    string motherTag;
                    string fatherTag;

                    // With no selection, SelectedItem is null and reading Tag throws, so the catch
                    // stores an empty parent ID. A selected item whose Tag is null ends the same
                    // way.
                    try {
                        motherItem = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        motherTag = motherItem.Tag.ToString();
                    }
                    catch {
                        motherTag = "";
                    }
                    try {
                        fatherItem = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        fatherTag = fatherItem.Tag.ToString();
                    }
                    catch {
                        fatherTag = "";
                    }
                    // Appends directly to the Plants child of the root Data element, so the
                    // document root must be Data with a Plants child, a stricter layout than the
                    // Descendants query needs. Every field the update path writes is created here,
                    // so later updates find their elements. CurrentPhase takes the phase combo
                    // text, not the phase argument.
                    PLANTIQXDoc.Element("Data").Element("Plants").Add(
                    new XElement("plant",
                        new XElement("DisplayName",PlantsStrainDisplayNameComboBox.Text),                                                
                            new XElement("Description",PlantLineageTextBox.Text),
                            new XElement("Breeder",PlantsBreederComboBox.Text),
                            new XElement("AdvertisedHeight",txtAdvertisedHeight.Text),
                            new XElement("AdvertisedFloweringTime",txtAdvertisedFloweringTime.Text),
                            new XElement("IndicaSativa",txtIndicaSativa.Text),
                            new XElement("MotherPlantID",motherTag),
                            new XElement("FatherPlantID",fatherTag),                            
                            new XElement("Quantity",txtQuantity.Text),
                            new XElement("CurrentPhase",cmbPhase.Text),
                            new XElement("Female",FemaleCheckBox.IsChecked.ToString()),
                            new XElement("Feminized",FeminizedcheckBox.IsChecked.ToString()),
                            new XElement("AutoFlower",AutoFloweringCheckBox.IsChecked.ToString()),
                            new XElement("VisibleID",txtVisibleID.Text),
                          
                            new XElement("DateAcquired",dpPlantAcquired.SelectedDate.ToString()),
                            new XElement("GermedOn",dpPlantGermed.SelectedDate.ToString()),
                            new XElement("HarvestedOn",dpPlantHarvested.SelectedDate.ToString()),
                            new XElement("CuringOn",dpPlantCuring.SelectedDate.ToString()),
                            new XElement("FloweredOn",dpPlantFlowered.SelectedDate.ToString()),
                            new XElement("VeggedOn",dpDateVegged.SelectedDate.ToString()),
                            new XElement("DateCloned",dpDateCloned.SelectedDate.ToString()),
                            new XElement("TargetDate",TargetDateDatePicker.SelectedDate.ToString()),
                            new XElement("InternalID",id),
                            
                            new XElement("ActualHeight",txtActualHeight.Text),
                            new XElement("WetWeight",txtWetWeight.Text),
                            new XElement("DryWeight",txtDryWeight.Text),
                            new XElement("TrimWeight",txtTrimWeight.Text),
                            new XElement("HashWeight",txtHashWeight.Text),
                            new XElement("PhenoType",PhenoTypeTextBox.Text),
                            new XElement("TotalHours",PlantTotalHoursTextBox.Text),
                            new XElement("AutoTrack",PlantAutoAgeCheckBox.IsChecked.ToString()),
                            new XElement("Male",MaleCheckBox.IsChecked.ToString()),
                            new XElement("SeedsStoredSince",SeedStoredSinceDatePicker.SelectedDate.ToString()),
                            new XElement("InRoomVisibleID",inRoomName),
                            new XElement("InRoomInternalId",inRoomID),

                            new XElement("RatingQuestion1",RatingQuestion1.Text),
                            new XElement("Rating1",Rating1.Text),
                            new XElement("RatingQuestion2",RatingQuestion2.Text),
                            new XElement("Rating2",Rating2.Text),
                            new XElement("RatingQuestion3",RatingQuestion3.Text),
                            new XElement("Rating3",Rating3.Text),
                            new XElement("RatingQuestion4",RatingQuestion4.Text),
                            new XElement("Rating4",Rating4.Text),
                            new XElement("RatingQuestion5",RatingQuestion5.Text),
                            new XElement("Rating5",Rating5.Text),
                            new XElement("RatingQuestion6",RatingQuestion6.Text),
                            new XElement("Rating6",Rating6.Text),
                            new XElement("RatingQuestion7",RatingQuestion7.Text),
                            new XElement("Rating7",Rating7.Text),
                            new XElement("RatingQuestion8",RatingQuestion8.Text),
                            new XElement("Rating8",Rating8.Text),
                            new XElement("RatingQuestion9",RatingQuestion9.Text),
                            new XElement("Rating9",Rating9.Text),
                            new XElement("RatingQuestion10",RatingQuestion10.Text),
                            new XElement("Rating10",Rating10.Text),
                            new XElement("RatingQuestion11",RatingQuestion11.Text),
                            new XElement("Rating11",Rating11.Text),
                            new XElement("RatingQuestion12",RatingQuestion12.Text),
                            new XElement("Rating12",Rating12.Text),
                            new XElement("RatingQuestion13",RatingQuestion13.Text),
                            new XElement("Rating13",Rating13.Text),
                            new XElement("RatingQuestion14",RatingQuestion14.Text),
                            new XElement("Rating14",Rating14.Text),
                            new XElement("RatingQuestion15",RatingQuestion15.Text),
                            new XElement("Rating15",Rating15.Text),
                            new XElement("RatingQuestion16",RatingQuestion16.Text),
                            new XElement("Rating16",Rating16.Text),
                            new XElement("RatingQuestion17",RatingQuestion17.Text),
                            new XElement("Rating17",Rating17.Text),
                            new XElement("RatingQuestion18",RatingQuestion18.Text),
                            new XElement("Rating18",Rating18.Text),
                            new XElement("RatingQuestion19",RatingQuestion19.Text),
                            new XElement("Rating19",Rating19.Text),
                            new XElement("RatingQuestion20",RatingQuestion20.Text),
                            new XElement("Rating20",Rating20.Text),
                            new XElement("RatingQuestion21",RatingQuestion21.Text),
                            new XElement("Rating21",Rating21.Text),
                            new XElement("RatingQuestion22",RatingQuestion22.Text),
                            new XElement("Rating22",Rating22.Text),
                            new XElement("RatingQuestion23",RatingQuestion23.Text),
                            new XElement("Rating23",Rating23.Text),
                            new XElement("RatingQuestion24",RatingQuestion24.Text),
                            new XElement("Rating24",Rating24.Text),
                            new XElement("RatingQuestion25",RatingQuestion25.Text),
                            new XElement("Rating25",Rating25.Text),
                            new XElement("RatingQuestion26",RatingQuestion26.Text),
                            new XElement("Rating26",Rating26.Text),
                            new XElement("RatingQuestion27",RatingQuestion27.Text),
                            new XElement("Rating27",Rating27.Text))

                    );
                    // Same lock rule as the update path. If the lock check fails, the new element
                    // stays only in memory, yet the steps below still add it to the list and log
                    // its events.
                    if(CheckDataFileCheckBox.IsChecked==true)
                    {
                        if(DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                    
                    // Adds the list entry directly instead of reloading, labelled as strain, " -
                    // ", visible ID, with the GUID as Tag. Example: strain "Alpha" and visible ID
                    // "7" show as "Alpha - 7".
                    ListBoxItem plantitem = new ListBoxItem();
                    plantitem.Content = PlantsStrainDisplayNameComboBox.Text + " - " + txtVisibleID.Text;
                    plantitem.Tag = id;
                    PlantsListBox.Items.Add(plantitem);
                    PlantsListBox.SelectedItem = plantitem;
                    cmdPromote.IsEnabled = false;
                    // A new plant has no stored values to compare with, so each field is logged
                    // when it is filled, and every event is tied to the new GUID. The first event
                    // records the addition itself, with the GUID also as its value.
                    if(OptionsPlantsAutoEventsCheckBox.IsChecked==true)
                    {
                        PlantsAddEvents("Plant Added To PLANT.IQ", id, DateTime.Now.ToString(), id, "AutoEvent");
                        if (txtActualHeight.Text!="")
                        {
                            PlantsAddEvents("ActualHeight", txtActualHeight.Text, DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        // An unpicked date gives "" from the nullable ToString, so only dates that
                        // were actually picked are logged.
                        if (dpPlantGermed.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("GermedOn", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (dpDateVegged.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("VeggedOn", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (dpPlantFlowered.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("FloweredOn", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (dpPlantHarvested.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("HarvestedOn", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (dpDateCloned.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("DateCloned", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (dpPlantCuring.SelectedDate.ToString()!="")
                        {
                            PlantsAddEvents("CuringOn", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        // IsChecked.ToString() is "" only for an indeterminate box, so a Female
                        // event is logged whether the box is checked or clear.
                        if (FemaleCheckBox.IsChecked.ToString() != "")
                        {
                            PlantsAddEvents("Female", "", DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        // Quantity and VisibleID events carry the entered text. VisibleID is
                        // always non-empty here because the validation above required it.
                        if (txtQuantity.Text!="")
                        {
                            PlantsAddEvents("Quantity", txtQuantity.Text, DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        if (txtVisibleID.Text!="")
                        {
                            PlantsAddEvents("VisibileID", txtVisibleID.Text, DateTime.Now.ToString(), id, "AutoEvent");
                        }
                        // The mother event is logged when the combo shows text. A null Tag throws,
                        // and the empty catch drops the event.
                        ComboBoxItem m = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        if (m != null)
                        {
                            try
                            {
                                if (PlantsMotherComboBox.Text!="")
                                {
                                    PlantsAddEvents("MotherPlantID", m.Tag.ToString(), DateTime.Now.ToString(), id, "AutoEvent");
                                }
                            }
                            catch
                            { }
                        }
                        m = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        // The null test uses fatherItem, which was read from this combo when the
                        // father tag was taken above; the event itself uses m.
                        if (fatherItem != null)
                        {
                            try
                            {             
                                if (PlantsFatherComboBox.Text!="")
                                {
                                    PlantsAddEvents("FatherPlantID", m.Tag.ToString(), DateTime.Now.ToString(), id, "AutoEvent");
                                }                                    
                            }
                            catch
                            {
                              
                            }
                        }
                    }
                }             
            }    
            else
            {
                // Reached when the strain text, the visible ID or the effective phase is empty; no
                // plant data is changed or saved.
                MessageBox.Show("ERROR: Strain, PlantID and Phase must have values.");
            }
        }

       

        
    }
}
