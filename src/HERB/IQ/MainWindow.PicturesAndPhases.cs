/*
 * Reads user options into the window and handles pictures, plant phase changes, reservoirs and
 * nutrients by editing the shared HERBIQXDoc XML document. Plants, reservoirs and nutrients are
 * found by matching the text of their InternalID child, so every update and delete is a LINQ query
 * over Data/Plants, Data/Reservoirs or Data/Nutrients. Each handler changes the in-memory document
 * first and then saves it to a fixed relative file name. When CheckDataFileCheckBox is ticked, the
 * save and the list refresh happen only if DataLockIsCurrent returns true, after DoDataFileWork;
 * otherwise the edit stays in memory unsaved. Relative paths, such as that file name and the
 * picture Tags, resolve against the working directory, which the picture import sets to
 * CurrentApplicationPath.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Windows.Input;
using System.Net.Mail;
using Ionic.Zip;


namespace HERB.IQ {
    public partial class MainWindow : Window {

        /// <summary>
        /// Copies stored options into the controls and fills the event name and type combo boxes.
        /// Every Data element is visited for AutoTrack, so with several the last readable date
        /// wins.
        /// </summary>
        private void LoadUserOptionsXML() {
            foreach (XElement child in HERBIQXDoc.Descendants("Data")) {
                String AutoTrack = child.Element("AutoTrack").Value.ToString();
                // Only the exact text "True" turns on tracking; "true" or "1" leave the date
                // picker untouched.
                if (AutoTrack == "True") {
                    try {
                        // A date that Convert.ToDateTime cannot parse is ignored by the empty
                        // catch, leaving the picker's previous value.
                        RoomStartTrackingDatePicker.SelectedDate = Convert.ToDateTime(child.Element("AutoTrackStartDate").Value.ToString());
                    }
                    catch {
                        //whatever
                    }
                }
            }
            // Unlike the loops, this chain requires Data/UserOptions/LastManualSensorLoad to
            // exist: a missing element makes Element return null and .Value throws, ending the
            // whole load.
            LastReadingTextBox.Text = HERBIQXDoc.Element("Data").Element("UserOptions").Element("LastManualSensorLoad").Value.ToString();
            // If several PlantsAutoEvents elements exist, each overwrites the check box, so the
            // last one decides; with none the box keeps its current state.
            foreach (XElement child in HERBIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("PlantsAutoEvents")) {
                if (child.Value.ToString() == "True") {
                    OptionsPlantsAutoEventsCheckBox.IsChecked = true;
                }
                else {
                    OptionsPlantsAutoEventsCheckBox.IsChecked = false;
                }
            }
            foreach (XElement child in HERBIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("PopulateDefaultEvents")) {
                if (child.Value.ToString() == "True") {
                    OptionsDefaultEventsCheckBox.IsChecked = true;
                }
                else {
                    OptionsDefaultEventsCheckBox.IsChecked = false;
                }
            }
            // DefaultEvents holds comma-separated "Name:Type" entries. For "Water:Feed,Flush:Feed"
            // the name box gets Water and Flush, and the type box gets Feed once because of the
            // Contains checks.
            foreach (XElement child in HERBIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("DefaultEvents")) {
                try {
                    OptionsDefaultEventsTextBox.Text = child.Value.ToString();
                    String[] Entries = child.Value.ToString().Split(',');
                    foreach (String Entry in Entries) {
                        // An entry without a colon, such as "Water", has no EntryParts[1]; the
                        // exception is caught after its name was already added at the next step,
                        // and the text box is cleared, but names and types added before it stay in
                        // the combo boxes.
                        String[] EntryParts = Entry.Split(':');
                        //Add to combo box if not already there
                        if (!PlantsEventsNameComboBox.Items.Contains(EntryParts[0])) {
                            PlantsEventsNameComboBox.Items.Add(EntryParts[0]);
                        }
                        if (!PlantsEventsTypeComboBox.Items.Contains(EntryParts[1])) {
                            PlantsEventsTypeComboBox.Items.Add(EntryParts[1]);
                        }
                    }
                }
                catch {
                    OptionsDefaultEventsTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// The plant is the one the event is for, found by its InternalID. Name and date are
        /// compared as exact strings, so the same day written in another format is not a
        /// duplicate.
        /// </summary>
        private Boolean isPlantEventDupe(String iDisplayName, String iDate, String iPlantInternalID) {
            // Returns false when no plant has the given InternalID. The loops do not stop at the
            // first match; they scan every event of every matching plant.
            Boolean DupeFound = false;
            IEnumerable<XElement> PlantNodes =
                from el in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                where el.Element("InternalID").Value.ToString() == iPlantInternalID
                select el;
            foreach (XElement node in PlantNodes) {
                foreach (XElement child in node.Elements("Events").Elements("event")) {
                    if ((child.Element("DisplayName").Value.ToString() == iDisplayName) && (child.Element("Date").Value.ToString() == iDate)) {
                        DupeFound = true;
                    }
                }
            }
            return DupeFound;
        }

        // check if a string consists only of numeric characters
        private bool AreAllValidNumericChars(string str) {
            // Returns true at once when str is exactly one of the current culture's number
            // symbols, such as "." or "-" in en-US. Otherwise it is true only if every character
            // passes Char.IsDigit, so "12.5" gives false and an empty string gives true because
            // the loop never runs.
            bool ret = true;
            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign) {
                return ret;
            }
            int len = str.Length;
            for (int i = 0; i < len; i++) {
                char c = str[i];
                // Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
                ret &= Char.IsDigit(c);
            }
            return ret;
        }
        // check if a string consists only of numeric characters and /\
        private bool AreAllValidNumericCharsAndSlashes(string str) {
            // Same rules as AreAllValidNumericChars, except that a lone "\" or "/" is also
            // accepted. A slash inside a longer string still fails the digit loop, so "1/2"
            // returns false.
            bool ret = true;
            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol ||
                str == @"\" ||
                str == "/" ||
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign) {
                return ret;
            }
            int len = str.Length;
            for (int i = 0; i < len; i++) {
                char c = str[i];
                ret &= Char.IsDigit(c);
            }
            return ret;
        }

        /// <summary>
        /// The picture box, a double click in the list and the open button all open the item
        /// selected in PictureListBox.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseButtonEventArgs e) {
            OpenPicture();
        }

        private void PictureListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            OpenPicture();
        }

        private void PictureOpenButton_Click(object sender, RoutedEventArgs e) {
            OpenPicture();
        }

        private void OpenPicture() {
            // With nothing selected this does nothing. The Tag holds a path relative to the
            // application folder, so it resolves against the current working directory.
            if (PictureListBox.SelectedIndex != -1) {
                ListBoxItem selectedPicture = (ListBoxItem)PictureListBox.SelectedItem;
                System.Diagnostics.Process.Start(selectedPicture.Tag.ToString());
            }
        }

        /// <summary>
        /// Copies each chosen file into Pictures\&lt;txtInternalID&gt;\ under the application
        /// folder and lists it by file name.
        /// </summary>
        private void ImportPictureButton_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Choose the picture or pictures you want to import";
            dlg.Multiselect = true;
            Nullable<bool> result = dlg.ShowDialog();

            if (result == true) {
                string[] fileNames = dlg.FileNames;
                foreach (string fileName in fileNames) {
                    try {
                        // Setting the working directory on each pass keeps the relative Tag
                        // written below pointing under CurrentApplicationPath.
                        System.Environment.CurrentDirectory = CurrentApplicationPath;
                        // The last segment after a backslash is the bare file name:
                        // "C:\photos\leaf.jpg" gives "leaf.jpg".
                        string[] SplitFile = fileName.Split('\\');
                        string MyFileName = SplitFile[SplitFile.Length - 1];
                        string NewPath = CurrentApplicationPath + @"\Pictures\" + txtInternalID.Text + @"\" + MyFileName;
                        // File.Copy without overwrite throws when the target exists, as does a
                        // missing target folder. The catch skips that file silently, and because
                        // the list item is built after the copy, a failed file gets no entry.
                        System.IO.File.Copy(fileName, NewPath);
                        //create new listbox item
                        ListBoxItem myListItem = new ListBoxItem();
                        myListItem.Content = MyFileName;
                        myListItem.Tag = @"Pictures\" + txtInternalID.Text + @"\" + MyFileName;
                        PictureListBox.Items.Add(myListItem);
                    }
                    catch {
                    }
                }
            }

            // Runs whether or not the dialog was confirmed, so later relative paths again resolve
            // under CurrentApplicationPath.
            System.Environment.CurrentDirectory = CurrentApplicationPath;
        }

        private void DeletePictureButton_Click(object sender, RoutedEventArgs e) {
            if (PictureListBox.SelectedIndex >= 0) {
                // The path and index are captured first because the next steps clear the selection
                // and PicturePathTextBlock, which would lose both. The file path comes from the
                // text block, not from the selected item's Tag.
                string filePath = PicturePathTextBlock.Text;
                int ListBoxIndex = PictureListBox.SelectedIndex;
                PictureListBox.SelectedIndex = -1;
                PictureBox.Source = null;
                PicturePathTextBlock.Text = null;
                // The list entry is removed even when the file delete below fails; the message
                // then asks the user to remove the file by hand.
                PictureListBox.Items.RemoveAt(ListBoxIndex);
                try {
                    System.IO.File.Delete(filePath);
                }
                catch {
                    System.Windows.MessageBox.Show("Error deleting file, delete manually");
                }

            }
        }

        /// <summary>
        /// Only enables the phase choice and confirm button; no plant changes until
        /// cmdPromoteConfirm_Click.
        /// </summary>
        private void cmdPromote_Click(object sender, RoutedEventArgs e) {
            cmbPromotePhases.IsEnabled = true;
            cmdPromoteConfirm.IsEnabled = true;
        }

        private void cmdPromoteConfirm_Click(object sender, RoutedEventArgs e) {
            // The phase text must be at least two characters; shorter text makes the click do
            // nothing.
            if (cmbPromotePhases.Text.Length > 1) {

                System.Collections.IList ItemCollection = PlantsListBox.SelectedItems;
                // Every selected plant gets the new phase, found through the InternalID kept in
                // its list item's Tag.
                foreach (var LBItem in ItemCollection) {
                    ListBoxItem MyLBItem = (ListBoxItem)LBItem;
                    String MyLBItemInternalID = MyLBItem.Tag.ToString();
                    ChangePhase(MyLBItemInternalID, cmbPromotePhases.Text);
                }
                //Save the data file and populate the gui
                if (CheckDataFileCheckBox.IsChecked == true) {
                    if (DataLockIsCurrent()) {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        // Reloads using the phase currently shown in cmbPhase, so promoted plants
                        // may leave the displayed list.
                        LoadXML(cmbPhase.Text);
                    }
                }
                else {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadXML(cmbPhase.Text);
                }
            }
        }


        //this changes the phase of an actual plant (not just the data entry)
        private void ChangePhase(String hInternalID, String hPhase) {
            // Every plant whose InternalID matches is updated; an unknown ID changes nothing and
            // raises no error.
            IEnumerable<XElement> node =
                from el in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                where el.Element("InternalID").Value.ToString() == hInternalID
                select el;
            foreach (XElement el in node) {
                el.Element("CurrentPhase").Value = hPhase;
            }
        }

        /// <summary>
        /// Clears the selection and the editor so the next save creates a plant instead of updating
        /// the last selected one.
        /// </summary>
        private void PlantsNewButton_Click(object sender, RoutedEventArgs e) {
            PlantsListBox.SelectedItem = null;
            tabControl3.IsEnabled = true;
            PlantsSaveButton.IsEnabled = true;
            ClearPlantData();
            PlantsStrainDisplayNameComboBox.Focus();
            //disable promotion
            cmbPromotePhases.IsEnabled = false;
            cmdPromoteConfirm.IsEnabled = false;
            cmdPromote.IsEnabled = false;
            //set Rating Quetion Defaults
            PreGenRatingQuestions();
        }

        /// <summary>
        /// Fills the fourteen rating prompts with fixed default wording.
        /// </summary>
        private void PreGenRatingQuestions() {
            RatingQuestion1.Text = "Germ to veg vigor";
            RatingQuestion2.Text = "Veg vigor";
            RatingQuestion3.Text = "Veg smell";
            RatingQuestion4.Text = "Veg node spacing";
            RatingQuestion5.Text = "Ideal veg height";
            RatingQuestion6.Text = "Flower vigor";
            RatingQuestion7.Text = "Flower smell";
            RatingQuestion8.Text = "Flower node spacing";
            RatingQuestion9.Text = "Flower color";
            RatingQuestion10.Text = "Time to harvest";
            RatingQuestion11.Text = "Harvest Yield";
            RatingQuestion12.Text = "Harvest potency";
            RatingQuestion13.Text = "Harvest trichomes";
            RatingQuestion14.Text = "Harvest bag appeal";
        }

        private void ReservoirDeleteButton_Click(object sender, RoutedEventArgs e) {
            //Delete this Reservoir
            if (ReservoirListBox.SelectedIndex >= 0) {
                // Removing the last reservoir leaves nothing to edit, so the editor and its
                // buttons are disabled first.
                if (ReservoirListBox.Items.Count == 1) {
                    ReservoirSaveButton.IsEnabled = false;
                    ReservoirTabControl.IsEnabled = false;
                    ReservoirDeleteButton.IsEnabled = false;
                }
                // The reservoir is found by the InternalID in ReservoirInternalIDTextBox, not by
                // the list item's Tag.
                IEnumerable<XElement> node =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                    where el.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text
                    select el;
                // ToList takes a copy of the lazy query's results first; removing elements while
                // the query is still being enumerated would cut the enumeration short.
                foreach (XElement el in node.ToList()) {
                    el.Remove();
                }
                // The XML element and list entry are removed before the save check, so with a
                // stale lock the deletion stays in memory unsaved.
                ReservoirListBox.Items.RemoveAt(ReservoirListBox.SelectedIndex);
                //Save the data file and populate the gui
                if (CheckDataFileCheckBox.IsChecked == true) {
                    if (DataLockIsCurrent()) {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearReservoirData();
                    }
                }
                else {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearReservoirData();
                }
            }
        }

        private void ReservoirSaveButton_Click(object sender, RoutedEventArgs e) {
            //Update this Reservoir
            if (ReservoirNameTextBox.Text.Length > 0) {
                // Defaults to the first room so that roomItem below has an item to read Content
                // and Tag from.
                if (InRoomResvoirCombo.SelectedIndex == -1) InRoomResvoirCombo.SelectedIndex = 0;
                // Counts reservoirs matching the current InternalID: zero means a new reservoir is
                // added, more than zero means the matches are updated in place.
                int numNodesFound = 0;
                IEnumerable<XElement> node =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                    where el.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text
                    select el;
                foreach (XElement el in node) {
                    numNodesFound = numNodesFound + 1;
                    el.Element("DisplayName").Value = ReservoirNameTextBox.Text;
                    el.Element("Brand").Value = ReservoirBrandTextBox.Text;
                    el.Element("TotalCapacity").Value = ReservoirTotalCapacityTextBox.Text;
                    el.Element("CurrentCapacity").Value = ReservoirCurrentCapacityTextBox.Text;
                    el.Element("CurrentContents").Value = ReservoirCurrentContentsTextBox.Text;
                    // SelectedDate is a nullable DateTime, so an empty picker stores an empty
                    // string; set dates are written in the current culture's format.
                    el.Element("DateLastCleaned").Value = ReservoirDateLastCleanedDatePicker.SelectedDate.ToString();
                    el.Element("DateLastChanged").Value = ReservoirDateLastChangedDatePicker.SelectedDate.ToString();
                    el.Element("ResVisibleID").Value = ResevoirVisibleID.Text;
                    // The cast binds before ??, so an empty room combo, whose SelectedItem stays
                    // null even after the index is set, falls back to an item with empty Content
                    // and Tag.
                    ListBoxItem roomItem = (ListBoxItem)InRoomResvoirCombo.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };
                    el.Element("ResevoirInRoomVisibleID").Value = roomItem.Content.ToString();
                    el.Element("ResevoirInRoomInternalID").Value = roomItem.Tag.ToString();
                    el.Element("InternalID").Value = ReservoirInternalIDTextBox.Text;
                }
                //Save the data file and populate the gui
                if (numNodesFound > 0) {
                    //This is a reservoir being updated
                    if (CheckDataFileCheckBox.IsChecked == true) {
                        if (DataLockIsCurrent()) {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                        }
                    }
                    else {
                        HERBIQXDoc.Save("HERB.IQ.420");
                    }
                }
                else {
                    //This is a new reservoir being added
                    String myGUID = Guid.NewGuid().ToString(); //generate a permanent internal ID for this reservoir (which never changes when updating data)
                    ListBoxItem roomItem = (ListBoxItem)InRoomResvoirCombo.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };
                    // The element is added before the lock check, so it exists in memory even when
                    // the save is skipped.
                    HERBIQXDoc.Element("Data").Element("Reservoirs").Add(new XElement("reservoir",
                          new XElement("DisplayName", ReservoirNameTextBox.Text),
                          new XElement("Brand", ReservoirBrandTextBox.Text),
                          new XElement("TotalCapacity", ReservoirTotalCapacityTextBox.Text),
                          new XElement("CurrentCapacity", ReservoirCurrentCapacityTextBox.Text),
                          new XElement("CurrentContents", ReservoirCurrentContentsTextBox.Text),
                          new XElement("ResevoirInRoomVisibleID", roomItem.Content.ToString()),
                          new XElement("ResevoirInRoomInternalID", roomItem.Tag.ToString()),
                          new XElement("ResVisibleID", ResevoirVisibleID.Text),
                          new XElement("DateLastCleaned", ReservoirDateLastCleanedDatePicker.SelectedDate.ToString()),
                          new XElement("DateLastChanged", ReservoirDateLastChangedDatePicker.SelectedDate.ToString()),
                          new XElement("InternalID", myGUID)));
                    ReservoirInternalIDTextBox.Text = myGUID;
                    //Save the data file and populate the gui
                    if (CheckDataFileCheckBox.IsChecked == true) {
                        if (DataLockIsCurrent()) {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                        }
                    }
                    else {
                        HERBIQXDoc.Save("HERB.IQ.420");
                    }

                }
                //Reload the reservoirs in this room to update the list changes
                ListBoxItem SelectedRoom = (ListBoxItem)RoomListBox.SelectedItem;
                // With no room selected in RoomListBox there is no room list to refresh.
                if (SelectedRoom != null) PopulateResevoirsInRoom(SelectedRoom.Tag.ToString());
                LoadReservoirXML();
                // Reselects the saved reservoir by its InternalID after LoadReservoirXML has
                // rebuilt the list.
                ReservoirListBox.SelectedIndex = IndexOfTag(ReservoirListBox, ReservoirInternalIDTextBox.Text);
            }
            else {
                MessageBox.Show("You must enter a display name");
            }
        }


        /// <summary>
        /// Follows the same order as the reservoir delete: disable the editor if this is the last
        /// item, remove the XML element, remove the list entry, then save under the lock rule.
        /// </summary>
        private void NutrientsDeleteButton_Click(object sender, RoutedEventArgs e) {
            //Delete this Nutrient
            if (NutrientsListBox.SelectedIndex >= 0) {
                // With a single nutrient left, deleting it leaves nothing to edit.
                if (NutrientsListBox.Items.Count == 1) {
                    NutrientsSaveButton.IsEnabled = false;
                    NutrientsTabControl.IsEnabled = false;
                    NutrientsDeleteButton.IsEnabled = false;
                }
                IEnumerable<XElement> node =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                    where el.Element("InternalID").Value.ToString() == NutrientInternalIDTextBox.Text
                    select el;
                // ToList copies the matches so removing them does not disturb the query being
                // iterated.
                foreach (XElement el in node.ToList()) {
                    el.Remove();
                }
                NutrientsListBox.Items.RemoveAt(NutrientsListBox.SelectedIndex);
                //Save the data file and populate the gui
                if (CheckDataFileCheckBox.IsChecked == true) {
                    if (DataLockIsCurrent()) {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearNutrientData();
                    }
                }
                else {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearNutrientData();
                }
            }
        }

        /// <summary>
        /// Updates the nutrient matching NutrientInternalIDTextBox, or adds a new one with a fresh
        /// GUID when none matches, then reloads the nutrient list.
        /// </summary>
        private void NutrientsSaveButton_Click(object sender, RoutedEventArgs e) {
            //Update this Nutrient
            if (NutrientNameTextBox.Text.Length > 0) {
                // Counts matching nutrients; zero sends the save down the add branch.
                int numNodesFound = 0;
                IEnumerable<XElement> node =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                    where el.Element("InternalID").Value.ToString() == NutrientInternalIDTextBox.Text
                    select el;
                foreach (XElement el in node) {
                    numNodesFound = numNodesFound + 1;
                    el.Element("DisplayName").Value = NutrientNameTextBox.Text;
                    el.Element("Brand").Value = NutrientBrandTextBox.Text;
                    el.Element("Type").Value = NutrientTypeComboBox.Text;
                    el.Element("TotalAmount").Value = NutrientTotalAmmountTextBox.Text;
                    el.Element("AmountRemaining").Value = NutrientTotalRemainingTextBox.Text;
                    // An empty date picker stores an empty string through the nullable
                    // SelectedDate.
                    el.Element("DateManufactured").Value = NutrientDateManufacturedDatePicker.SelectedDate.ToString();
                    el.Element("DateExpires").Value = NutrientDateExpiresDatePicker.SelectedDate.ToString();
                    el.Element("ID").Value = NutrientIDTextBox.Text;
                }
                //Save the data file and populate the gui
                if (numNodesFound > 0) {
                    //This is a Nutrient being updated
                    if (CheckDataFileCheckBox.IsChecked == true) {
                        if (DataLockIsCurrent()) {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                        }
                    }
                    else {
                        HERBIQXDoc.Save("HERB.IQ.420");
                    }
                }
                else {
                    //This is a new nutrient being added
                    String myGUID = Guid.NewGuid().ToString(); //generate a permanent internal ID for this nutrient (which never changes when updating data)
                    // The new element is appended before the lock check, so it stays in memory
                    // even if the save below is skipped.
                    HERBIQXDoc.Element("Data").Element("Nutrients").Add(new XElement("nutrient",
                          new XElement("DisplayName", NutrientNameTextBox.Text),
                          new XElement("Brand", NutrientBrandTextBox.Text),
                          new XElement("Type", NutrientTypeComboBox.Text),
                          new XElement("TotalAmount", NutrientTotalAmmountTextBox.Text),
                          new XElement("AmountRemaining", NutrientTotalRemainingTextBox.Text),
                          new XElement("DateManufactured", NutrientDateManufacturedDatePicker.SelectedDate.ToString()),
                          new XElement("DateExpires", NutrientDateExpiresDatePicker.SelectedDate.ToString()),
                          new XElement("InternalID", myGUID),
                          new XElement("ID", NutrientIDTextBox.Text)));
                    //Save the data file and populate the gui
                    if (CheckDataFileCheckBox.IsChecked == true) {
                        if (DataLockIsCurrent()) {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                            // The list entry shows name and ID joined by " - ", so "Bloom" with ID
                            // "N12" appears as "Bloom - N12"; its Tag keeps the GUID for later
                            // lookups.
                            ListBoxItem nutrientItem = new ListBoxItem();
                            nutrientItem.Content = NutrientNameTextBox.Text + " - " + NutrientIDTextBox.Text;
                            nutrientItem.Tag = myGUID;
                            NutrientsListBox.Items.Add(nutrientItem);
                            NutrientsListBox.SelectedItem = nutrientItem;
                        }
                    }
                    else {
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ListBoxItem nutrientItem = new ListBoxItem();
                        nutrientItem.Content = NutrientNameTextBox.Text + " - " + NutrientIDTextBox.Text;
                        nutrientItem.Tag = myGUID;
                        NutrientsListBox.Items.Add(nutrientItem);
                        NutrientsListBox.SelectedItem = nutrientItem;
                    }
                }
                // Runs on every path with a display name, including when the lock check skipped
                // the save.
                LoadNutrientsXML();
            }
            else {
                MessageBox.Show("You must enter a display name");
            }
        }
    }
}
