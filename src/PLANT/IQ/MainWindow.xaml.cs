/*
 * Fills, sorts and clears parts of a WPF window from an XML document kept in PLANTIQXDoc. The room
 * and ballast lists are rebuilt by keeping only the plant or BULB elements whose parent ID matches
 * the one passed in. Four home text boxes are re-sorted line by line. The Version element of the
 * data file is compared with the running assembly's version. Separate routines blank the plant,
 * bulb and event editors, and a phase change clears the plant editor before loading. On closing,
 * the display is saved unless an import or upgrade is in progress.
 */
#region :: Using...

using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.ComponentModel;
#endregion

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        #region :: Grow Room...

        /// <summary>
        /// Clears and refills RoomPlatListBox with the plants whose InRoomInternalId equals the
        /// given ID, then shows how many matched. Each item's Tag holds the plant's InternalID
        /// rather than its visible text.
        /// </summary>
        private void PopulatePlantsInRoom(string InternalRoomID)
        {
            RoomPlatListBox.Items.Clear();
            var PlantCount = 0;
            // Sorting by DisplayName happens before filtering, so the matching plants come out in
            // alphabetical order. Every plant element must have the DisplayName, InRoomInternalId,
            // VisibleID and InternalID children, because Element returns null for a missing child
            // and reading .Value from it throws.
            var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                         orderby p.Element("DisplayName").Value.ToString()
                         select p;

            foreach (XElement plant in plants)
            {
                // Plain string equality is used, so the comparison is ordinal and case-sensitive.
                if (InternalRoomID == plant.Element("InRoomInternalId").Value.ToString())
                {
                    var item = new ListBoxItem();
                    // A plant named "Alpha" with VisibleID "A1" is listed as "Alpha - A1"; with an
                    // empty VisibleID it is listed as just "Alpha".
                    if (plant.Element("VisibleID").Value.ToString().Length > 0)
                    {
                        item.Content = plant.Element("DisplayName").Value.ToString() + " - " + plant.Element("VisibleID").Value.ToString();

                    }
                    else
                    {
                        item.Content = plant.Element("DisplayName").Value.ToString();
                    }

                    item.Tag = plant.Element("InternalID").Value.ToString();
                    PlantCount = PlantCount + 1; ;
                    RoomPlatListBox.Items.Add(item);


                }

            }
            // Shows "0" when no plant is in the room, because the box is still written after the
            // loop.
            RoomTotalPlantsTextBox.Text = PlantCount.ToString();

        }
        #endregion

        #region :: Ballast methods...
        /// <summary>
        /// Lists the bulbs whose BulbInBallastInternalID matches the given ballast, in document
        /// order with no sorting. Unlike the plant list, the items are bare strings with no Tag, so
        /// a selection cannot be traced back to a bulb by its ID.
        /// </summary>
        private void PopulateBulbsInBallast(string InternalBallastID)
        {
            RoomBulbListBox.Items.Clear();
            var Bulbs = from p in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                        select p;

            foreach (XElement Bulb in Bulbs)
            {
                if (InternalBallastID == Bulb.Element("BulbInBallastInternalID").Value.ToString())
                {
                    var _BulbDisplayName = Bulb.Element("BulbDisplayName").Value.ToString();
                    var _BulbVisibleName = Bulb.Element("BulbVisibleID").Value.ToString();
                    var _BulbInListBox = _BulbDisplayName;
                    if (_BulbVisibleName.Length > 0)
                    {
                        _BulbInListBox = _BulbDisplayName + " - " + _BulbVisibleName;
                    }
                    RoomBulbListBox.Items.Add(_BulbInListBox);
                }



            }


        }
        #endregion

        #region :: BULB Menu ...

        /// <summary>
        /// Prepares a new bulb entry: clears the fields, puts a fresh GUID in the internal ID box,
        /// and deselects the list so no existing bulb looks selected. Only then are saving and the
        /// inputs enabled.
        /// </summary>
        private void BulbNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearBulbBoxes();
            BulbInternalID.Text = Guid.NewGuid().ToString();
            BulbSaveButton.IsEnabled = true;
            BulbListBox.SelectedIndex = -1;
            EnableBulbBoxes();
        }

        /// <summary>
        /// Each call also writes a newly generated GUID into BulbInternalID, so a cleared form
        /// never shows an empty ID.
        /// </summary>
        private void ClearBulbBoxes()
        {
            BulbInUseCheckBox.IsChecked = false;
            BulbDisplayNameTextBox.Text = "";
            BulbHoursOfUseTextBox.Text = "";
            BulbDatePurchasedDatePicker.Text = "";
            BulbVisibleIDTextBox.Text = "";
            BulbInBallastComboBox.SelectedIndex = -1;
            BulbInternalID.Text = Guid.NewGuid().ToString();
            BulbAutoAge.IsChecked = false;
            BulbWattage.Text = "";
         
        }
        #endregion

        #region :: Data File upgrade...
        private bool DataFileUpgradeRequired()
        {
            var upgradeRequired = false;
            var Version = Assembly.GetExecutingAssembly().GetName().Version;
            var XMLVersion = string.Empty;
            var dataElements = from C in PLANTIQXDoc.Descendants("Data") select C;
            // If there are several Data elements the last one's Version wins. If there are none,
            // XMLVersion stays empty, never matches, and an upgrade is reported.
            foreach (var data in dataElements)
            {

                XMLVersion = data.Element("Version").Value.ToString();

            }
            if (XMLVersion != Version.Major + "." + Version.Minor + "." + Version.Build)
            {
                upgradeRequired = true;
            }
            return upgradeRequired;
        }
        #endregion

        /// <summary>
        /// Sorts each of the four home boxes on its own; the order of these calls does not affect
        /// the result.
        /// </summary>
        private void SortHomeBoxes()
        {
            SortHomeFloweringBox();
            SortHomeHarvestBox();
            SortHomeNutrientBox();
            SortHomePlantBox();


        }

        /// <summary>
        /// Removes the "\n" characters and splits on "\r", so CRLF- or CR-separated lines are
        /// handled, but LF-only text stays one line. ArrayList.Sort uses the default string
        /// comparer, which is culture-sensitive. Empty lines are dropped after sorting, and every
        /// kept line ends with CRLF. Example: "b\r\na\r\n" splits to "b", "a", "", sorts to "",
        /// "a", "b", and is written back as "a\r\nb\r\n".
        /// </summary>
        private void SortHomeFloweringBox()
        {
            var TextBoxLine = HOMEFloweringTextBox.Text.Replace("\n", "");
            string[] stringArray = TextBoxLine.Split('\r');
            ArrayList myArrayList = new ArrayList();
            foreach (string s in stringArray)
            {
                myArrayList.Add(s);
            }
            var sb = new StringBuilder();
            myArrayList.Sort();
            foreach (string s in myArrayList)
            {
                if (s.Length > 0)
                {
                    sb.Append(s + "\r\n");
                }
            }
            HOMEFloweringTextBox.Text = sb.ToString();
        }


        /// <summary>
        /// Applies the same split, sort and empty-line removal to HOMEharvestTextBox.
        /// </summary>
        private void SortHomeHarvestBox()
        {
            var TextBoxLine = HOMEharvestTextBox.Text.Replace("\n", "");
            string[] stringArray = TextBoxLine.Split('\r');
            ArrayList myArrayList = new ArrayList();
            foreach (string s in stringArray)
            {
                myArrayList.Add(s);
            }
            var sb = new StringBuilder();
            myArrayList.Sort();
            foreach (string s in myArrayList)
            {
                if (s.Length > 0)
                {
                    sb.Append(s + "\r\n");
                }


            }
            HOMEharvestTextBox.Text = sb.ToString();
        }


        /// <summary>
        /// Applies the same split, sort and empty-line removal to HOMEnutrientReservoirTextBox.
        /// </summary>
        private void SortHomeNutrientBox()
        {
            var TextBoxLine = HOMEnutrientReservoirTextBox.Text.Replace("\n", "");
            string[] stringArray = TextBoxLine.Split('\r');
            ArrayList myArrayList = new ArrayList();
            foreach (string s in stringArray)
            {
                myArrayList.Add(s);
            }
            var sb = new StringBuilder();
            myArrayList.Sort();
            foreach (string s in myArrayList)
            {
                if (s.Length > 0)
                {
                    sb.Append(s + "\r\n");
                }
            }
            HOMEnutrientReservoirTextBox.Text = sb.ToString();
        }

        /// <summary>
        /// Applies the same split, sort and empty-line removal to HOMEPlantsTextBlock.
        /// </summary>
        private void SortHomePlantBox()
        {
            var TextBoxLine = HOMEPlantsTextBlock.Text.Replace("\n", "");
            string[] stringArray = TextBoxLine.Split('\r');
            ArrayList myArrayList = new ArrayList();
            foreach (string s in stringArray)
            {
                myArrayList.Add(s);
            }
            var sb = new StringBuilder();
            myArrayList.Sort();
            foreach (string s in myArrayList)
            {
                if (s.Length > 0)
                {
                    sb.Append(s + "\r\n");
                }
            }
            HOMEPlantsTextBlock.Text = sb.ToString();
        }

     

        /// <summary>
        /// "Pictures" is a relative path, so it resolves against the process's current working
        /// directory, not the executable's folder.
        /// </summary>
        private void InItPictures()
        {
            if (!Directory.Exists("Pictures"))
            {
                Directory.CreateDirectory("Pictures");
            }
        }

        /// <summary>
        /// Does nothing until cmbPhaseInited is set. After that, the plant editor is cleared before
        /// the chosen phase name is passed to LoadXML.
        /// </summary>
        private void cmbPhase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbPhaseInited)
            {
                ClearPlantData();
                
                // Stops after the first added item that loads. If loading throws, a message is
                // shown and the next added item, if any, is tried. Content that is not a string
                // also ends in the message, because as yields null and string.Copy rejects null.
                foreach (ComboBoxItem _Phase in e.AddedItems)
                {
                    try
                    {
                        LoadXML(string.Copy(_Phase.Content as String));
                        
                       
                        break;

                    }
                    catch
                    {
                        MessageBox.Show("Error loading plant in this phase");
                    }
                }
            }
        }

        #region :: Windows Events & Stuff

      

        /// <summary>
        /// Display state is saved on close only when neither Importing nor Upgrading is set. The
        /// close itself is never cancelled here.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!Importing && !Upgrading)
            {
                SaveDisplay();

            }
        }
        #endregion


        /// <summary>
        /// Resets every plant editor control: the text fields and 27 rating question and answer
        /// pairs are set to null, the dates are cleared, the checkboxes are unchecked, and the room
        /// and promote-phase selections are removed. Setting a TextBox's Text to null leaves it
        /// empty.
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
            dpPlantFlowered.SelectedDate = null; ;
            dpPlantHarvested.SelectedDate = null;
            dpPlantCuring.SelectedDate = null;
            TargetDateDatePicker.SelectedDate =null;
            FemaleCheckBox.IsChecked = false;
            FeminizedcheckBox.IsChecked = false;
            AutoFloweringCheckBox.IsChecked = false;
            PhenoTypeTextBox.Text = null;
            PlantTotalHoursTextBox.Text = null;
            PlantAutoAgeCheckBox.IsChecked = false;
            MaleCheckBox.IsChecked = false;
            SeedStoredSinceDatePicker.SelectedDate = null;
            PlantInRoomComboBox.SelectedItem = (null);
            cmbPromotePhases.SelectedIndex = -1;

        }



        /// <summary>
        /// Blanks the event editor fields, including EventInternalID, so the next save is not tied
        /// to an earlier event's ID.
        /// </summary>
        private void ClearEventData()
        {


            PlantsEventsNameComboBox.Text = null;
            PlantsEventsDateDatepicker.Text =null;
            PlantsEventsNotes.Text = null;
            EventInternalID.Text = null;
            PlantsEventsTypeComboBox.Text =null;

        }
    }
}
