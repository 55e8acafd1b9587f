/*
 * Event handlers on the main window edit one shared XDocument, HERBIQXDoc, straight from the
 * form's controls. They clone the plant shown in the form into new plant elements, update or
 * append grow rooms, store default-event options, and prepare or load nutrient and reservoir
 * entries. Records are matched by a GUID string held both in an XML InternalID-style child and in
 * the Tag of a list item. Each writing handler ends the same way: with CheckDataFileCheckBox on,
 * the document is saved only after DataLockIsCurrent() returns true and DoDataFileWork() runs.
 * Otherwise it is saved at once.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using Ionic.Zip;
using Ionic.Zlib;

using Calendar = System.Windows.Controls.Calendar;
using System.Security.Cryptography.X509Certificates;

namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        

        /// <summary>
        /// Writes one new plant element per requested copy, using the form's current plant as the
        /// template. For each copy it may also copy events, pictures and videos, saves the
        /// document, and may add the copy to the visible plant list. The source plant is identified
        /// only by txtInternalID.Text, so the form must already show the plant being cloned.
        /// </summary>
        private void CloneButton_Click(object sender, RoutedEventArgs e)
        {

            // The number of copies must be a whole number, and so must CloneIdIncrementStart when
            // AutoIncrementCheckBox is on (it is not used when the box is off).
            int numberOfCopies, increment;   //number of copies to make..
            // Three things are needed: a non-empty phase, a parseable copy count, and either a
            // parseable start ID or auto-increment off. The start-ID TryParse is the left operand
            // of the inner OR, so it always runs and always assigns increment. When parsing fails,
            // increment is 0, which is harmless because it is read only when auto-increment is on.
            // Example: copies "3" and start "100" with auto-increment on produce visible IDs 100,
            // 101 and 102.
            if (CopyPhaseComboBox.Text != "" && int.TryParse(NumberOfCopiesTextBox.Text, out numberOfCopies)   // If CopyPhaseComboBox.Text is empty then don't do it
                && (int.TryParse(CloneIdIncrementStart.Text, out increment) || AutoIncrementCheckBox.IsChecked != true))
            {

            int copyCounter = 0;
            #region cloner WHILE loop - Make copies per number of copies indicated by user

            // Counts copies up from zero. A count of zero or less skips the loop, and the success
            // message still follows.
            while (numberOfCopies > copyCounter)	//	LOOP ONCE FOR EACH COPY
            {
                // A fresh GUID for each copy. It becomes the clone's InternalID, the target of its
                // copied events, its picture and video folder name, and the Tag of its list entry.
                string myClonesUniqueID = System.Guid.NewGuid().ToString();   //clones UNIQUEID	string
                System.Windows.Controls.ComboBoxItem comboBoxItem;
                string MotherPlantID;
                string FatherPlantID;
                // With no mother selected, the cast yields null and reading Tag throws. The same
                // happens when the item is not a ComboBoxItem or its Tag is null. Each case is
                // caught and the clone gets an empty MotherPlantID.
                try
                {
                    comboBoxItem = (ComboBoxItem)(PlantsMotherComboBox.SelectedItem);
                    MotherPlantID = comboBoxItem.Tag.ToString();     	//clones MOTHER	ID	TAG
                }
                catch
                {
                     MotherPlantID = "";
                }
                // Same fallback as for the mother: any failure reading the selected father's Tag
                // stores an empty FatherPlantID.
                try
                {
                    comboBoxItem = (ComboBoxItem)(PlantsFatherComboBox.SelectedItem);

                    FatherPlantID = comboBoxItem.Tag.ToString();      //clones FATHER	ID	TAG
                }
                catch
                {

                    FatherPlantID = "";
                }
                string Qty;
                // Grouped copies take the group count text exactly as typed, with no numeric
                // check. Ungrouped copies each stand for a single plant.
                if (GroupCopiesCheckBox.IsChecked == true)
                {
                    Qty = NumberOfGroupsTextBox.Text;		//clones QTY	combobox
                }
                else
                {
                    Qty = "1";
                }
                string COPYVisibleID;
                // With auto-increment on, the counter raised at the end of each pass gives every
                // copy its own number. With it off, every copy repeats the text box value.
                if (AutoIncrementCheckBox.IsChecked == true)
                {
                    COPYVisibleID = increment.ToString();		//clones VISIBLE ID	from	increment
                }
                else
                {
                    COPYVisibleID = txtVisibleID.Text;		//clones VISIBLE ID	UI	TEXT	BOX

                    
                }               


                string COPYGERMEDON;
                string COPYVEGGEDON;
                string COPYHARVESTEDON;
                string COPYCURINGON;
                string COPYCLONEDDATE;
                string COPYFLOWEREDON;
                string COPYDATEACQUIRED;
                string COPYSEEDSDATE;	//datetimepicker	SelectedDate.ToString()	or	empty
                string COPYTARGDATE;	//datetimepicker	SelectedDate.ToString()	or	empty

                // Every date starts empty, so when dates are cleared the clone still gets each
                // date element, but with no text.
                COPYGERMEDON = String.Empty;
                COPYVEGGEDON = String.Empty;
                COPYHARVESTEDON = String.Empty;
                COPYCURINGON = String.Empty;
                COPYCLONEDDATE = String.Empty;
                COPYFLOWEREDON = String.Empty;
                COPYDATEACQUIRED = String.Empty;
                COPYSEEDSDATE = String.Empty;
                COPYTARGDATE = String.Empty;
                // Only an explicit false keeps the dates; a checked or indeterminate box leaves
                // them empty. SelectedDate is a nullable DateTime, so a picker with no date yields
                // empty text, and a set date is written in the current culture's format including
                // the time.
                if (ClearDatesCheckBox.IsChecked == false)
                {
                    #region Does NOT Clear down dates
                    COPYGERMEDON = dpPlantGermed.SelectedDate.ToString();
                    COPYVEGGEDON = dpDateVegged.SelectedDate.ToString();
                    COPYHARVESTEDON = dpPlantHarvested.SelectedDate.ToString();
                    COPYCURINGON = dpPlantCuring.SelectedDate.ToString();
                    COPYCLONEDDATE = dpDateCloned.SelectedDate.ToString();
                    COPYFLOWEREDON = dpPlantFlowered.SelectedDate.ToString();
                    COPYDATEACQUIRED = dpPlantAcquired.SelectedDate.ToString();
                    COPYSEEDSDATE = SeedStoredSinceDatePicker.SelectedDate.ToString();
                    COPYTARGDATE = TargetDateDatePicker.SelectedDate.ToString();
                    #endregion
                }


                // Runs after the clear-dates step, so the cloned-on date is set to now even when
                // the other dates were cleared. It carries the current time as well as the day.
                if (UseTodayClonedDateCheckBox.IsChecked == true)
                {
                    #region Use todays date for Cloned On
                    COPYCLONEDDATE = System.DateTime.Now.ToString();
                    #endregion
                }


                string RoomName;
                string RoomID;
                // The room selector's items are read as ListBoxItem, with Content as the room's
                // display name and Tag as its internal ID. No selection or any other failure
                // leaves the clone without a room.
                try
                {
                    System.Windows.Controls.ListBoxItem comboBoxItemRoomAssignment = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                    RoomName = comboBoxItemRoomAssignment.Content.ToString();
                    RoomID = comboBoxItemRoomAssignment.Tag.ToString();
                }
                catch
                {
                    RoomName = "";
                    RoomID = "";
                }



                #region CLONE NEW ELEMENT -- NEW
                //APPEND to xml plants clone
                XElement plants = HERBIQXDoc.Element("Data").Element("Plants");
                // The new element is appended under Data/Plants in memory. The display name is the
                // prefix text, the strain name and the suffix text joined with no separators.
                // Non-date fields are copied from the form as they stand.
                plants.Add(new XElement("plant",
                                                 new XElement("DisplayName", StartsWithCopyName.Text + PlantsStrainDisplayNameComboBox.Text + EndsWithCopyName.Text),
                                                 new XElement("Description", PlantLineageTextBox.Text),
                                                 new XElement("Breeder", PlantsBreederComboBox.Text),
                                                 new XElement("AdvertisedHeight", txtAdvertisedHeight.Text),
                                                 new XElement("AdvertisedFloweringTime", txtAdvertisedFloweringTime.Text),
                                                 new XElement("IndicaSativa", txtIndicaSativa.Text),
                           #region Genetics
                                                 new XElement("MotherPlantID", MotherPlantID),		//	clonecode	+	copyoption
                                                 new XElement("FatherPlantID", FatherPlantID),		//	clonecode	+	copyoption
                                                 new XElement("Quantity", Qty),	//	clonecode	+	copyoption
                                                 new XElement("CurrentPhase", CopyPhaseComboBox.Text),
                                                 new XElement("Female", FemaleCheckBox.IsChecked.ToString()),
                                                 new XElement("Feminized", FeminizedcheckBox.IsChecked.ToString()),
                                                 new XElement("AutoFlower", AutoFloweringCheckBox.IsChecked.ToString()),
                                                 new XElement("VisibleID", COPYVisibleID),	//	clonecode	+	copyoption
                                                 new XElement("DateAcquired", COPYDATEACQUIRED),	//	clonecode	+	copyoption	dpPlantAcquired.SelectedDate
                           #endregion
                           #region Phase Dates
                                                 new XElement("GermedOn", COPYGERMEDON),	//	clonecode	+	copyoption
                                                 new XElement("HarvestedOn", COPYHARVESTEDON),	//	clonecode	+	copyoption
                                                 new XElement("CuringOn", COPYCURINGON),	//	clonecode	+	copyoption
                                                 new XElement("FloweredOn", COPYFLOWEREDON),	//	clonecode	+	copyoption
                                                 new XElement("VeggedOn", COPYVEGGEDON),	//	clonecode	+	copyoption
                                                 new XElement("DateCloned", COPYCLONEDDATE),	//	clonecode	+	copyoption
                                                 new XElement("InternalID", myClonesUniqueID),
                            #endregion
                           #region Measurements
                                                 new XElement("ActualHeight", txtActualHeight.Text),
                                                 new XElement("WetWeight", txtWetWeight.Text),
                                                 new XElement("DryWeight", txtDryWeight.Text),
                                                 new XElement("TrimWeight", txtTrimWeight.Text),
                                                 new XElement("HashWeight", txtHashWeight.Text),
                                                 new XElement("TargetDate", COPYTARGDATE),	//	clonecode	+	copyoption	dpDateTargeted.SelectedDate
                           #endregion
                           #region Info & Genetics
                                                 new XElement("PhenoType", PhenoTypeTextBox.Text),
                                                 new XElement("TotalHours", PlantTotalHoursTextBox.Text),
                                                 new XElement("AutoTrack", PlantAutoAgeCheckBox.IsChecked.ToString()),
                                                 new XElement("Male", MaleCheckBox.IsChecked.ToString()),
                                                 new XElement("SeedsStoredSince", COPYSEEDSDATE),	//	clonecode	+	copyoption	dpSeedsStoredSince.SelectedDate
                           #endregion
                           #region Inner Room
                                                 new XElement("InRoomVisibleID", RoomName),
                                                 new XElement("InRoomInternalId", RoomID),
                           #endregion
                           #region Ratings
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

                           #endregion
                    )


                );
                #endregion


                // Events are copied from the source plant, looked up by the form's internal ID.
                // The clone appended above has a new GUID, so it never matches here. If several
                // plants share that ID, the events of all of them are copied.
                if (CopyEventsCheckBox.IsChecked == true)
                {
                    
                    var plantInfo = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                    where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                                    select p;

                    foreach (var xe in plantInfo)
                    {

                        // Only event elements directly under the plant's Events element are taken.
                        var events = from g in xe.Elements("Events").Elements("event")
                                     select g;

                        foreach (var plantEvent in events)
                        {
                            String displayname = plantEvent.Element("DisplayName").Value.ToString();
                            String notes = plantEvent.Element("Notes").Value.ToString();
                            String datetimeoccured = plantEvent.Element("Date").Value.ToString();
                            String typeclassification = plantEvent.Element("Type").Value.ToString();
                            // Each copied event gets its own new GUID as its ID, so it does not
                            // share an identity with the source event. It is attached to the clone
                            // through the clone's GUID.
                            PlantsAddEventsByPlantID(myClonesUniqueID, displayname, notes, datetimeoccured, System.Guid.NewGuid().ToString(), typeclassification);
                        }
                    }
                }

                if (CopyPicturesCheckBox.IsChecked == true)
                {

                    // Both paths are relative and are named after internal IDs: the source plant's
                    // ID on one side and the new clone's GUID on the other.
                    string sourceDirectory = "Pictures\\" + this.txtInternalID.Text;//	source	directory
                    string targetDirectory = "Pictures\\" + myClonesUniqueID;   //	target	directory	THIS	CLONES	PRIMARY	KEY
                    Copy(sourceDirectory, targetDirectory);
                }
                #region COPY VIDEOS
                if (CopyVideosCheckBox.IsChecked == true)
                {
                    // Videos follow the same folder naming as pictures, under the Videos folder.
                    string sourceDirectory = "Videos\\" + this.txtInternalID.Text;//	source	directory
                    string targetDirectory = "Videos\\" + myClonesUniqueID;   //	target	directory	THIS	CLONES	PRIMARY	KEY
                    Copy(sourceDirectory, targetDirectory);
                }
                #endregion
                // The save happens inside the loop, once per copy. When the lock is not current,
                // nothing is written to disk, but the new element stays in memory and later steps
                // still run.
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
                // The clone is shown only if the plant list currently displays the phase the
                // copies are going into. Otherwise it appears when that phase is loaded.
                if (cmbPhase.Text == CopyPhaseComboBox.Text)
                {
                    System.Windows.Controls.ListBoxItem lbi = new System.Windows.Controls.ListBoxItem();
                        
                    // Example: prefix "A-", strain "Kush", empty suffix and visible ID 101 give
                    // the label "A-Kush - 101". The Tag carries the GUID for later lookups.
                    lbi.Content = StartsWithCopyName.Text + PlantsStrainDisplayNameComboBox.Text + EndsWithCopyName.Text + " - " + COPYVisibleID;
                    lbi.Tag = myClonesUniqueID;
                    PlantsListBox.Items.Add(lbi);
                }
                // The counter advances on every pass even with auto-increment off, where it is
                // never read.
                increment++;
                copyCounter++;
            }
            #endregion cloner WHILE loop


            // Shown once, after all copies have been written.
            System.Windows.MessageBox.Show("Plant Successfully Cloned!  The clones can be found in phase " + CopyPhaseComboBox.Text);	//	YOUR CLONES ARE COMPLETED
            }
            else
            {
            // Reached when the phase is empty or a required number does not parse. No element is
            // written in that case.
            System.Windows.MessageBox.Show("You must choose phase and the number of copies, and the first ID number to auto increment");

            }


        }

        /// <summary>
        /// Updates the room selected in RoomListBox, or appends a new room when none matches. The
        /// room is found by the selected item's Tag, not by the internal ID text box. After either
        /// path, the room lists and sensors are reloaded.
        /// </summary>
        private void RoomSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (NameOfRoomTextBox.Text.Length > 0)
            {
                int count = 0;
                // With nothing selected, lbi is null and the lazy where clause throws on lbi.Tag
                // inside the foreach. The catch swallows it, count stays 0, and a new room
                // is appended.
                try
                {
                    ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;
                    // Lazy query: it is evaluated by the foreach below, inside the try, so errors
                    // from it land in the catch.
                    var selectedRooms = from p in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                              where p.Element("RoomInternalID").Value == (string)lbi.Tag
                              select p;

                    foreach (var xe in selectedRooms)
                    {
                        // count is raised before the save, so an exception thrown while saving
                        // still counts as an update, prevents the append and is reported.
                        count++;
                        xe.Element("RoomInUse").Value = RoomInUseCheckBox.IsChecked.ToString();
                        xe.Element("RoomLightCycle").Value = RoomLightCycleTextBox.Text;
                        xe.Element("RoomDisplayName").Value = NameOfRoomTextBox.Text;
                        xe.Element("RoomVisibleID").Value = RoomVisibleIdTextBox.Text;
                        // The stored key is overwritten from the text box, so editing that box
                        // changes which ID later lookups must use.
                        xe.Element("RoomInternalID").Value = InternalGrowRoomIDTextBox.Text;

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
                    }
                }
                catch
                {
                    // With count still 0, the failure is taken as "nothing selected", and the room
                    // is appended below without a message.
                    if (count > 0) System.Windows.MessageBox.Show("Error saving room");
                }
                // Appending also happens when the selected Tag matched no ROOM element.
                if (count < 1)
                {
                    //APPEND to xml ROOM
                    XElement rooms = HERBIQXDoc.Element("Data").Element("GROWROOM");
                    // The element order differs from the update path, but the same five children
                    // are written. The internal ID comes from the text box, which the New button
                    // fills with a fresh GUID.
                    rooms.Add(new XElement("ROOM",		//created elements
                                                     new XElement("RoomInUse", RoomInUseCheckBox.IsChecked.ToString()),
                                                     new XElement("RoomDisplayName", NameOfRoomTextBox.Text),
                                                     new XElement("RoomVisibleID", RoomVisibleIdTextBox.Text),
                                                     new XElement("RoomInternalID", InternalGrowRoomIDTextBox.Text),
                                                     new XElement("RoomLightCycle", RoomLightCycleTextBox.Text)
                        )
                    );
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
                }
               
                // Reloading rebuilds the room list, the room combo box and the sensor data, so a
                // renamed or added room shows up everywhere.
                LoadGROWROOMXML();
                PopulateRoomsComboBox();
                LoadSensorXML();
            }
            else
            {
                // A room is not saved without a display name. Neither the update nor the append
                // runs.
                System.Windows.MessageBox.Show("You must enter a display name");
            }

        }

        /// <summary>
        /// Prepares the form for a new room. Deselecting the list means the next Save finds no
        /// selected item and takes the append path. The GUID put in the text box becomes the new
        /// room's RoomInternalID.
        /// </summary>
        private void ROOMNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearRoomData();
            RoomListBox.SelectedIndex = -1;
            InternalGrowRoomIDTextBox.Text = System.Guid.NewGuid().ToString();
            RoomSaveButton.IsEnabled = true;
            EnableRoomControls();

        }

        /// <summary>
        /// All three option values are written on every click, whichever of them changed, and the
        /// document is then saved with the usual lock check.
        /// </summary>
        private void OptionsDefaultEventsCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Stored where LoadUserOptionsXML reads them back; DefaultEvents is "name:type,..."
            // A data file of an older version lacks them: SetElementValue adds them there.
            // Nothing is written while the start restores them.
            if (!Authenticated) return;
            HERBIQXDoc.Element("Data").Element("UserOptions").SetElementValue("PlantsAutoEvents", OptionsPlantsAutoEventsCheckBox.IsChecked.ToString());
            HERBIQXDoc.Element("Data").Element("UserOptions").SetElementValue("PopulateDefaultEvents", OptionsDefaultEventsCheckBox.IsChecked.ToString());
            HERBIQXDoc.Element("Data").Element("UserOptions").SetElementValue("DefaultEvents", OptionsDefaultEventsTextBox.Text);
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
        }

        /// <summary>
        /// Resets the event form for a new entry. Delete is disabled and the grid selection cleared
        /// because no existing event is selected any more.
        /// </summary>
        private void cmdNewEvent_Click(object sender, RoutedEventArgs e)
        {
            ClearEventData();
            PlantsEventsDeleteButton.IsEnabled = false;
            EventsDataGrid.SelectedItem = null;
        }

        /// <summary>
        /// Spins the refresh icon and reloads the home view. The animation runs from 0 to 360
        /// degrees over a three-second duration at SpeedRatio 9, so one turn takes about a third of
        /// a second.
        /// </summary>
        private void RefreshImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DoubleAnimation rotationAnimation = new DoubleAnimation();
            rotationAnimation.From = 0;
            rotationAnimation.To = 360;
            rotationAnimation.Duration = new Duration(TimeSpan.FromSeconds(3));
            rotationAnimation.SpeedRatio = 9;

            // A new transform is assigned on every click, so each click starts the spin from zero.
            RotateTransform myRotateTransform = new RotateTransform();

            this.RefreshImage.RenderTransform = myRotateTransform;
            // The rotation pivots on the point (25, 25) in the image's own coordinates.
            myRotateTransform.CenterX = 25;
            myRotateTransform.CenterY = 25;

           

            myRotateTransform.BeginAnimation(RotateTransform.AngleProperty, rotationAnimation);
            

            // The summary boxes are emptied before the reload so that the reload refills them.
            HOMEFloweringTextBox.Text = null;
            HOMEharvestTextBox.Text = null;
            HOMEnutrientReservoirTextBox.Text = null;

            HOMEPlantsTextBlock.Text = null;
           
            
                // These four calls run in this order after the boxes are cleared. The data file
                // lock is requested last.
                initXML();
                SortHomeBoxes();
                PlantSelectionChanged();
                GetDataFileLock();
            
        }

        /// <summary>
        /// Prepares the nutrient form for a new entry. Setting SelectedItem to null raises
        /// SelectionChanged with index -1, which the guard in that handler ignores, so the cleared
        /// form stays empty.
        /// </summary>
        private void cmdNewNutrient_Click(object sender, RoutedEventArgs e)
        {
            ClearNutrientData();
            NutrientsTabControl.IsEnabled = true;
            NutrientsSaveButton.IsEnabled = true;
            NutrientsListBox.SelectedItem = null;
            NutrientsTabControl.Visibility = System.Windows.Visibility.Visible;
            NutrientNameTextBox.Focus();
            
        }

        /// <summary>
        /// Empties every nutrient field, including both internal and visible IDs. The date pickers
        /// are cleared through their Text property.
        /// </summary>
        private void ClearNutrientData()
        {
            NutrientNameTextBox.Text = null;
            NutrientBrandTextBox.Text = null;
            NutrientTypeComboBox.Text = null;
            NutrientTotalAmmountTextBox.Text = null;
            NutrientTotalRemainingTextBox.Text = null;
            NutrientDateManufacturedDatePicker.Text = null;
            NutrientDateExpiresDatePicker.Text = null;
            NutrientIDTextBox.Text = null;
            NutrientInternalIDTextBox.Text = null;
        }

        /// <summary>
        /// Fills the nutrient form from the element whose InternalID equals the selected item's
        /// Tag. The controls are enabled first, so a Tag that matches nothing leaves the form
        /// enabled with whatever it held before.
        /// </summary>
        private void NutrientsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection gives index -1, and then the form is left untouched.
            if (NutrientsListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)NutrientsListBox.SelectedItem;
                NutrientsTabControl.IsEnabled = true;
                NutrientsDeleteButton.IsEnabled = true;
                NutrientsSaveButton.IsEnabled = true;
                var nutrients = from p in HERBIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                            where p.Element("InternalID").Value == (string)lbi.Tag
                            select p;

                foreach (var xe in nutrients)
                {
                    NutrientNameTextBox.Text = xe.Element("DisplayName").Value.ToString();
                    NutrientBrandTextBox.Text = xe.Element("Brand").Value.ToString();
                    NutrientTypeComboBox.Text = xe.Element("Type").Value.ToString();
                    NutrientTotalAmmountTextBox.Text = xe.Element("TotalAmount").Value.ToString();
                    NutrientTotalRemainingTextBox.Text = xe.Element("AmountRemaining").Value.ToString();
                    NutrientInternalIDTextBox.Text = xe.Element("InternalID").Value.ToString();
                    NutrientIDTextBox.Text = xe.Element("ID").Value.ToString();
                    // Dates are parsed with the current culture. Empty text, unparseable text or a
                    // missing element throws, and the catch leaves the picker with no date.
                    try
                    {
                        NutrientDateManufacturedDatePicker.SelectedDate = Convert.ToDateTime(xe.Element("DateManufactured").Value.ToString());
                    }
                    catch
                    {
                        NutrientDateManufacturedDatePicker.SelectedDate = null;
                        
                    }
                    try
                    {
                        NutrientDateExpiresDatePicker.SelectedDate = Convert.ToDateTime(xe.Element("DateExpires").Value.ToString());
                    }
                    catch
                    {
                        NutrientDateExpiresDatePicker.SelectedDate = null;

                    }

                }
                
            }
        }

        /// <summary>
        /// Prepares the reservoir form for a new entry, in the same way as the nutrient form:
        /// clear, enable, deselect, show and focus the name box.
        /// </summary>
        private void ReservoirNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearReservoirData();
            ReservoirTabControl.IsEnabled = true;
            ReservoirSaveButton.IsEnabled = true;
            ReservoirListBox.SelectedItem = null;
            ReservoirTabControl.Visibility = System.Windows.Visibility.Visible;
            ReservoirNameTextBox.Focus();
        }

        /// <summary>
        /// Empties the reservoir fields, including the visible and internal IDs. The two date
        /// pickers are cleared through their Text property.
        /// </summary>
        private void ClearReservoirData()
        {
            ResevoirVisibleID.Text = null;
            ReservoirNameTextBox.Text = null;
            ReservoirBrandTextBox.Text = null;
            ReservoirTotalCapacityTextBox.Text = null;
            ReservoirCurrentCapacityTextBox.Text = null;

            ReservoirCurrentContentsTextBox.Text = null;
            ReservoirDateLastCleanedDatePicker.Text = null;
            ReservoirDateLastChangedDatePicker.Text = null;
            ReservoirInternalIDTextBox.Text = null;

        }
    }
}
