    /*
     * Fills and resets the main window's controls from the loaded XML document HERBIQXDoc, and
     * handles a few window-level tasks. It lists the plants in a room and the bulbs in a ballast,
     * compares the data file's version with the running assembly, and reloads plant details when a
     * phase is picked. Other members clear the bulb, plant and event editors, sort the line-based
     * home boxes, and extract password-protected picture and video archives. When the window
     * closes, the display is saved and the data file is zipped, unless an import or upgrade is
     * under way.
     */
    #region Using directives
    using System;
    using System.Windows;
    using System.Windows.Media.Animation;
    using System.IO;

    using Microsoft.Win32;
    using System.Xml.Linq;
    using System.Windows.Resources;

    using System.Resources;

    using System.Linq;
    using System.Text;
    using System.Windows.Controls;
    using System.Collections;
    using System.ComponentModel;

    using Ionic.Zip;

    #endregion

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shows every plant whose InRoomInternalId equals the given room ID, sorted by
        /// DisplayName, and writes how many were found into the total box. If the Plants section is
        /// missing, the list and count come out empty and zero.
        /// </summary>
        private void PopulatePlantsInRoom(string InternalRoomID)
        {
            // The list is cleared first, so calling this again for another room replaces the
            // entries instead of adding to them.
            RoomPlatListBox.Items.Clear();
            int Plantcount = 0;

            var PlantinRoomBoxItems =
            from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
            orderby p.Element("DisplayName").Value.ToString()
            select p;

            foreach (var item in PlantinRoomBoxItems)
            {
                // The match is an exact, case-sensitive string comparison, so an ID that differs
                // only in case or whitespace matches nothing.
                if (InternalRoomID == item.Element("InRoomInternalId").Value.ToString())
                {
                    ListBoxItem newPlantInRoom = new ListBoxItem();
                    // The visible ID is appended only when it is non-empty. For example,
                    // DisplayName "Alpha" with VisibleID "7" shows "Alpha - 7", and with an empty
                    // VisibleID it shows just "Alpha".
                    if (item.Element("VisibleID").Value.ToString().Length > 0)
                    {
                        newPlantInRoom.Content = item.Element("DisplayName").Value.ToString() + " - " + item.Element("VisibleID").Value.ToString();
                    }
                    else
                    {
                        newPlantInRoom.Content = item.Element("DisplayName").Value.ToString();
                    }
                    // The displayed text is not unique, so the plant's InternalID is kept in Tag,
                    // where the handlers that read this list can look the plant up.
                    newPlantInRoom.Tag = item.Element("InternalID").Value.ToString();
                    Plantcount = Plantcount + 1;
                    RoomPlatListBox.Items.Add(newPlantInRoom);
                }
            }
            RoomTotalPlantsTextBox.Text = Plantcount.ToString();
        }

        /// <summary>
        /// Lists the bulbs whose BulbInBallastInternalID equals the given ballast ID, in document
        /// order because no ordering is applied.
        /// </summary>
        private void PopulateBulbsInBallast(string InternalBallastID)
        {
            RoomBulbListBox.Items.Clear();

            var BulbinBallastBoxItems =
            from p in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
            select p;

            foreach (var item in BulbinBallastBoxItems)
            {
                if (InternalBallastID == item.Element("BulbInBallastInternalID").Value.ToString())
                {
                    string BulbName = item.Element("BulbDisplayName").Value.ToString();
                    string BulbId = item.Element("BulbVisibleID").Value.ToString();
                    string BulbItemDescription = BulbName;

                    if (BulbId.Length > 0)
                    {
                        BulbItemDescription = BulbName + " - " + BulbId;
                    }
                    // The bulbs are added as plain strings with no Tag, so a selected entry
                    // carries only its display text and not the bulb's internal ID.
                    RoomBulbListBox.Items.Add(BulbItemDescription);
                }
            }
        }

        #region Bulbs

        /// <summary>
        /// Prepares the bulb editor for a new record by emptying the fields, giving it a fresh
        /// GUID, and enabling Save and the input boxes.
        /// </summary>
        private void BulbNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearBulbBoxes();
            BulbInternalID.Text = System.Guid.NewGuid().ToString();
            BulbSaveButton.IsEnabled = true;
            // Setting the index to -1 leaves no bulb selected in the list, so the form no longer
            // appears tied to an existing bulb.
            BulbListBox.SelectedIndex = -1;
            EnableBulbBoxes();

        }

        /// <summary>
        /// Empties the bulb editor fields, unticks the check boxes, clears the ballast choice, and
        /// puts a newly generated GUID in the internal ID box.
        /// </summary>
        private void ClearBulbBoxes()
        {
            BulbInUseCheckBox.IsChecked = false;
            BulbDisplayNameTextBox.Text = "";
            BulbHoursOfUseTextBox.Text = "";
            BulbDatePurchasedDatePicker.Text = "";
            BulbVisibleIDTextBox.Text = "";
            BulbInBallastComboBox.SelectedIndex = -1;
            BulbInternalID.Text = System.Guid.NewGuid().ToString();
            BulbAutoAge.IsChecked = false;
            BulbWattage.Text = "";
        }
        #endregion

        #region Options
        /// <summary>
        /// Extracts Pictures.zip and Videos.zip, using the password typed in the options box for
        /// each entry. The archive names are relative paths, so they are looked up in the current
        /// working directory, while extraction goes under CurrentApplicationPath.
        /// </summary>
        private void DecryptPictures()
        {
            if (File.Exists("Pictures.zip"))
            {
                try
                {
                    using (ZipFile zip1 = ZipFile.Read("Pictures.zip"))
                    {
                        foreach (ZipEntry e in zip1)
                        {
                            e.Password = OptionsPasswordTextBox.Password;
                            e.Extract(CurrentApplicationPath + "\\Pictures");
                        }
                    }
                    // This box is ticked only after every entry in the archive has been extracted.
                    EncryptPicturesTextBox.IsChecked = true;
                    // As with Data.zip, the archive is deleted only after a successful extract; a
                    // failure (or a locked file) is caught and the Videos archive is processed next.
                    File.Delete("Pictures.zip");
                }
                catch
                {
                }
            }

            // Videos.zip is handled like Pictures.zip. If the password is wrong or the archive
            // cannot be read, the exception is swallowed, the archive stays in place, and the box
            // is left as it was.
            if (File.Exists("Videos.zip"))
            {
                try
                {
                    using (ZipFile zip1 = ZipFile.Read("Videos.zip"))
                    {
                        foreach (ZipEntry e in zip1)
                        {
                            e.Password = OptionsPasswordTextBox.Password;
                            e.Extract(CurrentApplicationPath + "\\Videos");
                        }
                    }
                    EncryptPicturesTextBox.IsChecked = true;
                    File.Delete("Videos.zip");
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Settings
        private bool DataFileUpgradeRequired()
        {
            bool HERBIQDataFileIsOld = false;
            Version curVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string DataFileVersion = string.Empty;
            var dataElements =
            from p in HERBIQXDoc.Descendants("Data")
            select p;

            foreach (var item in dataElements)
            {
                DataFileVersion = item.Element("Version").Value.ToString();
            }

            if (DataFileVersion != curVersion.Major + "." + curVersion.Minor + "." + curVersion.Build)
            {
                HERBIQDataFileIsOld = true;
            }
            return (HERBIQDataFileIsOld);
        }
        #endregion


        #region home

        /// <summary>
        /// Sorts each of the four home summary boxes in the same way, one after another.
        /// </summary>
        private void SortHomeBoxes()
        {
            SortHomeFloweringBox();
            SortHomeHarvestBox();
            SortHomeNutrientBox();
            SortHomePlantBox();
        }

        /// <summary>
        /// Normalises CRLF to CR, splits on CR, sorts with ArrayList's default comparer, and writes
        /// the non-empty lines back, each ending in CRLF. For example, "b\r\na\r\n" becomes
        /// ["b","a",""] and is written back as "a\r\nb\r\n". Blank lines are dropped and duplicates
        /// are kept.
        /// </summary>
        private void SortHomeFloweringBox()
        {
            string HomeText = HOMEFloweringTextBox.Text.Replace("\n", "");
            string[] HomeLines = HomeText.Split('\r');
            ArrayList list = new ArrayList();
            foreach (string s in HomeLines)
            {
                list.Add(s);
            }
            StringBuilder sb = new StringBuilder();
            list.Sort();
            foreach (string s1 in list)
            {
                if (s1.Length > 0) sb.Append(s1 + "\r\n");
            }
            HOMEFloweringTextBox.Text = sb.ToString();
        }

        /// <summary>
        /// This works like the flowering box sort, applied to the harvest box.
        /// </summary>
        private void SortHomeHarvestBox()
        {
            string HomeText = HOMEharvestTextBox.Text.Replace("\n", "");
            string[] HomeLines = HomeText.Split('\r');
            ArrayList list = new ArrayList();
            foreach (string s in HomeLines)
            {
                list.Add(s);
            }
            StringBuilder sb = new StringBuilder();
            list.Sort();
            foreach (string s1 in list)
            {
                if (s1.Length > 0) sb.Append(s1 + "\r\n");
            }
            HOMEharvestTextBox.Text = sb.ToString();
        }

        /// <summary>
        /// This works like the flowering box sort, applied to the nutrient reservoir box.
        /// </summary>
        private void SortHomeNutrientBox()
        {
            string HomeText = HOMEnutrientReservoirTextBox.Text.Replace("\n", "");
            string[] HomeLines = HomeText.Split('\r');
            ArrayList list = new ArrayList();
            foreach (string s in HomeLines)
            {
                list.Add(s);
            }
            StringBuilder sb = new StringBuilder();
            list.Sort();
            foreach (string s1 in list)
            {
                if (s1.Length > 0) sb.Append(s1 + "\r\n");
            }
            HOMEnutrientReservoirTextBox.Text = sb.ToString();
        }

        /// <summary>
        /// This works like the flowering box sort, applied to the plants text block.
        /// </summary>
        private void SortHomePlantBox()
        {
            string HomeText = HOMEPlantsTextBlock.Text.Replace("\n", "");
            string[] HomeLines = HomeText.Split('\r');
            ArrayList list = new ArrayList();
            foreach (string s in HomeLines)
            {
                list.Add(s);
            }
            StringBuilder sb = new StringBuilder();
            list.Sort();
            foreach (string s1 in list)
            {
                if (s1.Length > 0) sb.Append(s1 + "\r\n");
            }
            HOMEPlantsTextBlock.Text = sb.ToString();
        }



        #endregion


        #region Plant Stuff

        private void InItPictures()
        {
            // The folder is relative, so it is created in the current working directory if it is
            // not already there.
            if (!Directory.Exists("Pictures")) Directory.CreateDirectory("Pictures");
        }
        #endregion

        #region phases

        /// <summary>
        /// Loads the plant view for the newly chosen phase name, but only after cmbPhaseInited is
        /// set, so selection changes made while the combo box is being filled are ignored.
        /// </summary>
        private void cmbPhase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbPhaseInited)
            {
                // The form is cleared before loading, so fields the loaded plant does not set are
                // not left showing the previous plant's values.
                ClearPlantData();
                foreach (ComboBoxItem item in e.AddedItems)
                {
                    try
                    {
                        // The first added item that loads stops the loop. If an item fails,
                        // including one whose Content is not a string, a message is shown and the
                        // next added item, if there is one, is tried.
                        LoadXML(string.Copy((string)item.Content));
                        break;
                    }
                    catch
                    {
                        MessageBox.Show("Error loading plant in this phase");
                    }
                }
            }
        }
        #endregion

        #region Exit and SaveDisplay

        /// <summary>
        /// Runs on window close. It saves the display and then zips the data file, but skips both
        /// while an import or upgrade is in progress.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!Importing && !Upgrading)
            {
                SaveDisplay();
                ZipandEncryptDataFile();
            }
        }

        #endregion

        #region Clear and sort

        /// <summary>
        /// Resets every plant editor field: text boxes to null, which shows as empty, dates to no
        /// selection, flags to false, and the room and promote-phase choices to none. Any new plant
        /// field must be added here, or stale values will carry over when the phase changes.
        /// </summary>
        private void ClearPlantData()
        {
            PlantsStrainDisplayNameComboBox.Text = null;
            PlantsBreederComboBox.Text = null;
            PlantLineageTextBox.Text = null;
            txtAdvertisedHeight.Text = null;
            txtAdvertisedFloweringTime.Text = null;
            txtIndicaSativa.Text = null;
            txtVisibleID.Text = null;
            txtInternalID.Text = null;
            txtQuantity.Text = null;
            txtWetWeight.Text = null;
            txtDryWeight.Text = null;
            txtHashWeight.Text = null;
            txtTrimWeight.Text = null;
            txtActualHeight.Text = null;
            RatingQuestion1.Text = null;
            Rating1.Text = null;
            RatingQuestion2.Text = null;
            Rating2.Text = null;
            RatingQuestion3.Text = null;
            Rating3.Text = null;
            RatingQuestion4.Text = null;
            Rating4.Text = null;
            RatingQuestion5.Text = null;
            Rating5.Text = null;
            RatingQuestion6.Text = null;
            Rating6.Text = null;
            RatingQuestion7.Text = null;
            Rating7.Text = null;
            RatingQuestion8.Text = null;
            Rating8.Text = null;
            RatingQuestion9.Text = null;
            Rating9.Text = null;
            RatingQuestion10.Text = null;
            Rating10.Text = null;
            RatingQuestion11.Text = null;
            Rating11.Text = null;
            RatingQuestion12.Text = null;
            Rating12.Text = null;
            RatingQuestion13.Text = null;
            Rating13.Text = null;
            RatingQuestion14.Text = null;
            Rating14.Text = null;
            RatingQuestion15.Text = null;
            Rating15.Text = null;
            RatingQuestion16.Text = null;
            Rating16.Text = null;
            RatingQuestion17.Text = null;
            Rating17.Text = null;
            RatingQuestion18.Text = null;
            Rating18.Text = null;
            RatingQuestion19.Text = null;
            Rating19.Text = null;
            RatingQuestion20.Text = null;
            Rating20.Text = null;
            RatingQuestion21.Text = null;
            Rating21.Text = null;
            RatingQuestion22.Text = null;
            Rating22.Text = null;
            RatingQuestion23.Text = null;
            Rating23.Text = null;
            RatingQuestion24.Text = null;
            Rating24.Text = null;
            RatingQuestion25.Text = null;
            Rating25.Text = null;
            RatingQuestion26.Text = null;
            Rating26.Text = null;
            RatingQuestion27.Text = null;
            Rating27.Text = null;
            dpDateVegged.SelectedDate = null;
            dpPlantAcquired.SelectedDate = null;
            dpPlantGermed.SelectedDate = null;
            dpDateCloned.SelectedDate = null;
            dpPlantFlowered.SelectedDate = null;
            dpPlantHarvested.SelectedDate = null;
            dpPlantCuring.SelectedDate = null;
            TargetDateDatePicker.SelectedDate = null;
            FemaleCheckBox.IsChecked = false;
            FeminizedcheckBox.IsChecked = false;
            AutoFloweringCheckBox.IsChecked = false;
            PhenoTypeTextBox.Text = null;
            PlantTotalHoursTextBox.Text = null;
            PlantAutoAgeCheckBox.IsChecked = false;
            MaleCheckBox.IsChecked = false;
            SeedStoredSinceDatePicker.SelectedDate = null;
            PlantInRoomComboBox.SelectedItem = null;
            cmbPromotePhases.SelectedIndex = -1;
        }
        /// <summary>
        /// Empties the event editor, including its internal ID, so the next save is not tied to the
        /// previously shown event.
        /// </summary>
        private void ClearEventData()
        {
            PlantsEventsNameComboBox.Text = null;
            PlantsEventsDateDatepicker.Text = null;
            PlantsEventsNotes.Text = null;
            EventInternalID.Text = null;
            PlantsEventsTypeComboBox.Text = null;
        }

        #endregion
    }
}
