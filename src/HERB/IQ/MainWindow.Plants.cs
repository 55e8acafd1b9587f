/*
 * Moves plant records between the shared HERBIQXDoc and the window. It loads the selected plant's
 * fields into the edit controls, fills the report tab's dates, and builds the home tab's status
 * quads from each plant's events. Plants are looked up under Data/Plants/plant by matching
 * InternalID against the Tag of the chosen list item. Dates are parsed with Convert.ToDateTime,
 * and any that fail become an empty picker or empty text. Most other fields are read without a
 * guard and need their element to be present. The clone helpers switch input boxes on and off and
 * copy a plant's media folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        #region Plants
        /// <summary>
        /// Loads the plant chosen in PlantsListBox into the plant tab and enables its editing and
        /// promotion controls. With no selection, it only zeroes blank ratings and calls
        /// TrackRating.
        /// </summary>
        private void PlantSelectionChanged()
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                // The picture is cleared before the new plant's fields are filled.
                PictureBox.Source = null;

                ListBoxItem lbi = (ListBoxItem)PlantsListBox.SelectedItem;

                // Tag carries the InternalID and the match is a string comparison. Every plant
                // needs an InternalID element, or this comparison throws while the loop below
                // enumerates.
                IEnumerable<XElement> plants =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where el.Element("InternalID").Value.ToString() == lbi.Tag.ToString()
                    select el;

                // With duplicate InternalIDs each match is loaded in turn and the last one's
                // values remain. With no match, the controls keep whatever they showed before.
                foreach (XElement el in plants)
                {
                    // These reads have no guard. Each element must exist, or .Value on the null
                    // result throws and the rest of the load stops.
                    txtQuantity.Text = el.Element("Quantity").Value.ToString();
                    PlantsStrainDisplayNameComboBox.Text = el.Element("DisplayName").Value.ToString();
                    PlantsBreederComboBox.Text = el.Element("Breeder").Value.ToString();
                    PlantLineageTextBox.Text = el.Element("Description").Value.ToString();
                    txtAdvertisedHeight.Text = el.Element("AdvertisedHeight").Value.ToString();
                    txtAdvertisedFloweringTime.Text = el.Element("AdvertisedFloweringTime").Value.ToString();
                    txtIndicaSativa.Text = el.Element("IndicaSativa").Value.ToString();
                    txtVisibleID.Text = el.Element("VisibleID").Value.ToString();
                    txtInternalID.Text = el.Element("InternalID").Value.ToString();
                    txtActualHeight.Text = el.Element("ActualHeight").Value.ToString();
                    txtWetWeight.Text = el.Element("WetWeight").Value.ToString();
                    txtDryWeight.Text = el.Element("DryWeight").Value.ToString();
                    txtTrimWeight.Text = el.Element("TrimWeight").Value.ToString();
                    txtHashWeight.Text = el.Element("HashWeight").Value.ToString();
                    PhenoTypeTextBox.Text = el.Element("PhenoType").Value.ToString();
                    PlantTotalHoursTextBox.Text = el.Element("TotalHours").Value.ToString();
                    // Convert.ToBoolean accepts True or False in any case; any other text, an
                    // empty one included, throws FormatException.
                    PlantAutoAgeCheckBox.IsChecked = Convert.ToBoolean(el.Element("AutoTrack").Value);
                    MaleCheckBox.IsChecked = Convert.ToBoolean(el.Element("Male").Value);

                    try
                    {
                        // A missing element, or text that does not parse under the current
                        // culture, lands in the catch and leaves the picker empty.
                        SeedStoredSinceDatePicker.SelectedDate = Convert.ToDateTime(el.Element("SeedsStoredSince").Value);
                    }
                    catch
                    {
                        SeedStoredSinceDatePicker.SelectedDate = null;
                    }

                    // PlantInRoomIndex turns the stored room ID into a position in
                    // PlantInRoomComboBox.
                    PlantInRoomComboBox.SelectedIndex = PlantInRoomIndex(el.Element("InRoomInternalId").Value.ToString());

                    try
                    {
                        // Each item's Tag holds a plant ID. The loop has no break, so with
                        // repeated tags the last match is selected. Any exception clears the
                        // selection, such as an item without a Tag or a plant without a
                        // MotherPlantID element.
                        for (int i = 0; i < PlantsMotherComboBox.Items.Count; i++)
                        {
                            ComboBoxItem cboi = (ComboBoxItem)PlantsMotherComboBox.Items[i];
                            if (cboi.Tag.ToString() == el.Element("MotherPlantID").Value.ToString())
                            {
                                PlantsMotherComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    catch
                    {
                        PlantsMotherComboBox.SelectedItem = null;
                    }

                    try
                    {
                        // Same scan for the father, with the same rules for repeats and failures.
                        for (int i = 0; i < PlantsFatherComboBox.Items.Count; i++)
                        {
                            ComboBoxItem cboi = (ComboBoxItem)PlantsFatherComboBox.Items[i];
                            if (cboi.Tag.ToString() == el.Element("FatherPlantID").Value.ToString())
                            {
                                PlantsFatherComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    catch
                    {
                        PlantsFatherComboBox.SelectedItem = null;
                    }

                    // get dates
                    try
                    {
                        // Each date has its own try, so one bad value empties only its own picker.
                        // For example, a blank HarvestedOn gives an empty harvest picker while
                        // FloweredOn still loads.
                        TargetDateDatePicker.SelectedDate = Convert.ToDateTime(el.Element("TargetDate").Value.ToString());
                    }
                    catch
                    {
                        TargetDateDatePicker.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantGermed.SelectedDate = Convert.ToDateTime(el.Element("GermedOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantGermed.SelectedDate = null;
                    }

                    try
                    {
                        dpDateVegged.SelectedDate = Convert.ToDateTime(el.Element("VeggedOn").Value.ToString());
                    }
                    catch
                    {
                        dpDateVegged.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantCuring.SelectedDate = Convert.ToDateTime(el.Element("CuringOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantCuring.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantHarvested.SelectedDate = Convert.ToDateTime(el.Element("HarvestedOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantHarvested.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantFlowered.SelectedDate = Convert.ToDateTime(el.Element("FloweredOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantFlowered.SelectedDate = null;
                    }

                    try
                    {
                        dpDateCloned.SelectedDate = Convert.ToDateTime(el.Element("DateCloned").Value.ToString());
                    }
                    catch
                    {
                        dpDateCloned.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantAcquired.SelectedDate = Convert.ToDateTime(el.Element("DateAcquired").Value.ToString());
                    }
                    catch
                    {
                        dpPlantAcquired.SelectedDate = null;
                    }

                    // Unlike the dates, these three flags are unguarded and throw on an empty or
                    // missing value.
                    FemaleCheckBox.IsChecked = Convert.ToBoolean(el.Element("Female").Value.ToString());
                    FeminizedcheckBox.IsChecked = Convert.ToBoolean(el.Element("Feminized").Value.ToString());
                    AutoFloweringCheckBox.IsChecked = Convert.ToBoolean(el.Element("AutoFlower").Value.ToString());

                    // Questions and ratings are copied as raw text; blank ratings are handled
                    // after the selection block.
                    RatingQuestion1.Text = el.Element("RatingQuestion1").Value;
                    Rating1.Text = el.Element("Rating1").Value;
                    RatingQuestion2.Text = el.Element("RatingQuestion2").Value;
                    Rating2.Text = el.Element("Rating2").Value;
                    RatingQuestion3.Text = el.Element("RatingQuestion3").Value;
                    Rating3.Text = el.Element("Rating3").Value;
                    RatingQuestion4.Text = el.Element("RatingQuestion4").Value;
                    Rating4.Text = el.Element("Rating4").Value;
                    RatingQuestion5.Text = el.Element("RatingQuestion5").Value;
                    Rating5.Text = el.Element("Rating5").Value;
                    RatingQuestion6.Text = el.Element("RatingQuestion6").Value;
                    Rating6.Text = el.Element("Rating6").Value;
                    RatingQuestion7.Text = el.Element("RatingQuestion7").Value;
                    Rating7.Text = el.Element("Rating7").Value;
                    RatingQuestion8.Text = el.Element("RatingQuestion8").Value;
                    Rating8.Text = el.Element("Rating8").Value;
                    RatingQuestion9.Text = el.Element("RatingQuestion9").Value;
                    Rating9.Text = el.Element("Rating9").Value;
                    RatingQuestion10.Text = el.Element("RatingQuestion10").Value;
                    Rating10.Text = el.Element("Rating10").Value;
                    RatingQuestion11.Text = el.Element("RatingQuestion11").Value;
                    Rating11.Text = el.Element("Rating11").Value;
                    RatingQuestion12.Text = el.Element("RatingQuestion12").Value;
                    Rating12.Text = el.Element("Rating12").Value;
                    RatingQuestion13.Text = el.Element("RatingQuestion13").Value;
                    Rating13.Text = el.Element("Rating13").Value;
                    RatingQuestion14.Text = el.Element("RatingQuestion14").Value;
                    Rating14.Text = el.Element("Rating14").Value;
                    RatingQuestion15.Text = el.Element("RatingQuestion15").Value;
                    Rating15.Text = el.Element("Rating15").Value;
                    RatingQuestion16.Text = el.Element("RatingQuestion16").Value;
                    Rating16.Text = el.Element("Rating16").Value;
                    RatingQuestion17.Text = el.Element("RatingQuestion17").Value;
                    Rating17.Text = el.Element("Rating17").Value;
                    RatingQuestion18.Text = el.Element("RatingQuestion18").Value;
                    Rating18.Text = el.Element("Rating18").Value;
                    RatingQuestion19.Text = el.Element("RatingQuestion19").Value;
                    Rating19.Text = el.Element("Rating19").Value;
                    RatingQuestion20.Text = el.Element("RatingQuestion20").Value;
                    Rating20.Text = el.Element("Rating20").Value;
                    RatingQuestion21.Text = el.Element("RatingQuestion21").Value;
                    Rating21.Text = el.Element("Rating21").Value;
                    RatingQuestion22.Text = el.Element("RatingQuestion22").Value;
                    Rating22.Text = el.Element("Rating22").Value;
                    RatingQuestion23.Text = el.Element("RatingQuestion23").Value;
                    Rating23.Text = el.Element("Rating23").Value;
                    RatingQuestion24.Text = el.Element("RatingQuestion24").Value;
                    Rating24.Text = el.Element("Rating24").Value;
                    RatingQuestion25.Text = el.Element("RatingQuestion25").Value;
                    Rating25.Text = el.Element("Rating25").Value;
                    RatingQuestion26.Text = el.Element("RatingQuestion26").Value;
                    Rating26.Text = el.Element("Rating26").Value;
                    RatingQuestion27.Text = el.Element("RatingQuestion27").Value;
                    Rating27.Text = el.Element("Rating27").Value;
                }

                // The tab and buttons are enabled once a list item is selected, even if no plant
                // matched its Tag.
                tabControl3.IsEnabled = true;
                PlantsSaveButton.IsEnabled = true;
                PlantsDeleteButton.IsEnabled = true;

                // promotion
                cmdPromote.IsEnabled = true;
                // Each new selection resets promotion to its first step, with the phase combo and
                // confirm button disabled.
                cmbPromotePhases.IsEnabled = false;
                cmdPromoteConfirm.IsEnabled = false;

                // These three loads run after all the fields above have been set.
                LoadEvents();
                LoadHeightEvents();
                LoadPicturesAndVideos();
            }
            //stops overall comp scores from blowing up on blank ratings
            if (Rating1.Text == "") { Rating1.Text = "0"; }
            if (Rating2.Text == "") { Rating2.Text = "0"; }
            if (Rating3.Text == "") { Rating3.Text = "0"; }
            if (Rating4.Text == "") { Rating4.Text = "0"; }
            if (Rating5.Text == "") { Rating5.Text = "0"; }
            if (Rating6.Text == "") { Rating6.Text = "0"; }
            if (Rating7.Text == "") { Rating7.Text = "0"; }
            if (Rating8.Text == "") { Rating8.Text = "0"; }
            if (Rating9.Text == "") { Rating9.Text = "0"; }
            if (Rating10.Text == "") { Rating10.Text = "0"; }
            if (Rating11.Text == "") { Rating11.Text = "0"; }
            if (Rating12.Text == "") { Rating12.Text = "0"; }
            if (Rating13.Text == "") { Rating13.Text = "0"; }
            if (Rating14.Text == "") { Rating14.Text = "0"; }
            if (Rating15.Text == "") { Rating15.Text = "0"; }
            if (Rating16.Text == "") { Rating16.Text = "0"; }
            if (Rating17.Text == "") { Rating17.Text = "0"; }
            if (Rating18.Text == "") { Rating18.Text = "0"; }
            if (Rating19.Text == "") { Rating19.Text = "0"; }
            if (Rating20.Text == "") { Rating20.Text = "0"; }
            if (Rating21.Text == "") { Rating21.Text = "0"; }
            if (Rating22.Text == "") { Rating22.Text = "0"; }
            if (Rating23.Text == "") { Rating23.Text = "0"; }
            if (Rating24.Text == "") { Rating24.Text = "0"; }
            if (Rating25.Text == "") { Rating25.Text = "0"; }
            if (Rating26.Text == "") { Rating26.Text = "0"; }
            if (Rating27.Text == "") { Rating27.Text = "0"; }
            // This block sits outside the selection check, so it runs on every call, including
            // when nothing is selected. For example, blank Rating4 and Rating9 both read 0 before
            // TrackRating runs.
            TrackRating();
        }

        // The two bulk options run one loop each, so only one of them is ticked at a time.
        private void SaveToAllInRoomEventCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Setting the other box to false raises its Unchecked handler, not Checked, so the two
            // handlers do not keep resetting each other.
            SaveToAllInPhaseEventCheckBox.IsChecked = false;
        }

        private void SaveToAllInPhaseEventCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            SaveToAllInRoomEventCheckBox.IsChecked = false;
        }
        #endregion

        #region Clones
        // The group count is read only when copies are grouped, the start ID only when IDs count up.
        private void GroupCopiesTextBox_Checked(object sender, RoutedEventArgs e)
        {
            NumberOfGroupsTextBox.IsEnabled = true;
        }

        private void GroupCopiesTextBox_Unchecked(object sender, RoutedEventArgs e)
        {
            NumberOfGroupsTextBox.IsEnabled = false;
        }

        private void AutoIncrementCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // CloneIdIncrementStart is enabled only while the box is ticked and disabled again
            // when it is cleared.
            CloneIdIncrementStart.IsEnabled = true;
        }

        private void AutoIncrementCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CloneIdIncrementStart.IsEnabled = false;
        }

        // Copies the files of a plant's Pictures or Videos folder into the clone's folder.
        private void Copy(string sourceDirectory, string targetDirectory)
        {
            // CreateDirectory does nothing when the folder already exists, so copying into an
            // existing clone folder works.
            Directory.CreateDirectory(targetDirectory);
            // Only files at the top level of the source folder are copied; subfolders are not.
            // Directory.GetFiles throws if the source folder does not exist.
            foreach (string file in Directory.GetFiles(sourceDirectory))
            {
                // The true flag overwrites any file of the same name already in the target.
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), true);
            }
        }
        #endregion

        #region Report Tab
        /// <summary>
        /// Fills the report tab for the plant chosen in PlantReportPlantCombo. With no choice, the
        /// previous report text stays.
        /// </summary>
        private void GeneratePlantReport()
        {
            if (PlantReportPlantCombo.SelectedIndex != -1)
            {
                // The combo's items are ListBoxItems whose Tag holds the InternalID, the same key
                // the plant tab uses.
                ListBoxItem selectedPlant = (ListBoxItem)PlantReportPlantCombo.SelectedItem;

                IEnumerable<XElement> plants =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where el.Element("InternalID").Value.ToString() == selectedPlant.Tag.ToString()
                    select el;

                foreach (XElement el in plants)
                {
                    PlantReportInternalID.Text = el.Element("InternalID").Value.ToString();
                    // Each date goes through GetPlantReportDate, so a bad or missing date blanks
                    // only its own line.
                    PlantReportStartedFloweringTextblock.Text = GetPlantReportDate(el, "FloweredOn");
                    PlantReportDateHarvestedTextblock.Text = GetPlantReportDate(el, "HarvestedOn");
                    PlantReportDateofCureStartTextblock.Text = GetPlantReportDate(el, "CuringOn");
                    PlantReportAcuiredOnTextblock.Text = GetPlantReportDate(el, "DateAcquired");
                    PlantReportDateGermedTextblock.Text = GetPlantReportDate(el, "GermedOn");
                    PlantReportDateClonedTextblock.Text = GetPlantReportDate(el, "DateCloned");
                    PlantReportVegStartTextblock.Text = GetPlantReportDate(el, "VeggedOn");
                    PlantReportSeedStoredSinceTextblock.Text = GetPlantReportDate(el, "SeedsStoredSince");
                }
            }
        }

        // "date (days since)"; a missing or empty date shows nothing.
        private string GetPlantReportDate(XElement plant, string DateElement)
        {
            try
            {
                // A missing element makes .Value throw on null, and unparseable text throws in
                // Convert; both fall into the catch.
                DateTime EventDate = Convert.ToDateTime(plant.Element(DateElement).Value.ToString());
                // The short date is joined with GetDaysSince's count. If GetDaysSince returns 12,
                // the line ends in " (12 days)".
                return EventDate.ToShortDateString() + " (" + GetDaysSince(EventDate) + " days)";
            }
            catch
            {
                return "";
            }
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            // Printing happens only when the dialog is confirmed; cancelling does nothing.
            if (printDialog.ShowDialog() == true)
            {
                // PrintCanvas is printed as it currently shows, so the report has to be generated
                // first. The second argument is the print job's description.
                printDialog.PrintVisual(PrintCanvas, "HERB.IQ Plant Report");
            }
        }
        #endregion

        #region Home
        private void CustomStatusQuad1EventComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both combos of a quad call the same fill, so changing either the event name or its
            // type rebuilds that quad's text.
            FillCustomStatusQuad(CustomStatusQuad1EventComboBox, CustomStatusQuad1EventTypeComboBox, CustomStatusQuad1TextBox);
        }

        private void CustomStatusQuad1EventTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad1EventComboBox, CustomStatusQuad1EventTypeComboBox, CustomStatusQuad1TextBox);
        }

        private void CustomStatusQuad2EventComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad2EventComboBox, CustomStatusQuad2EventTypeComboBox, CustomStatusQuad2TextBox);
        }

        private void CustomStatusQuad2EventTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad2EventComboBox, CustomStatusQuad2EventTypeComboBox, CustomStatusQuad2TextBox);
        }

        private void CustomStatusQuad3EventComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad3EventComboBox, CustomStatusQuad3EventTypeComboBox, CustomStatusQuad3TextBox);
        }

        private void CustomStatusQuad3EventTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad3EventComboBox, CustomStatusQuad3EventTypeComboBox, CustomStatusQuad3TextBox);
        }

        private void CustomStatusQuad4EventComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad4EventComboBox, CustomStatusQuad4EventTypeComboBox, CustomStatusQuad4TextBox);
        }

        private void CustomStatusQuad4EventTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FillCustomStatusQuad(CustomStatusQuad4EventComboBox, CustomStatusQuad4EventTypeComboBox, CustomStatusQuad4TextBox);
        }

        // One line per plant with an event of the chosen name and type, counted from its latest one.
        private void FillCustomStatusQuad(ComboBox EventCombo, ComboBox TypeCombo, TextBox QuadBox)
        {
            // The box is cleared first because each plant's line is appended to what is already
            // there.
            QuadBox.Text = null;
            // Convert.ToString turns a null selection into an empty string, which then matches
            // only events with an empty name or type.
            string EventName = Convert.ToString(EventCombo.SelectedItem);
            string EventType = Convert.ToString(TypeCombo.SelectedItem);
            var plants = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p;
            foreach (var o in plants)
            {
                // MinValue marks that no matching event has been found yet; any parsed date
                // compares later and replaces it.
                DateTime LastDate = DateTime.MinValue;
                // Only event elements directly under the plant's Events element are read.
                foreach (var t in o.Elements("Events").Elements("event"))
                {
                    try
                    {
                        // An event with a missing element, or a date that does not parse, throws
                        // and is skipped by the empty catch. For example, three matching events
                        // with two valid dates and one blank leave LastDate at the later valid
                        // date.
                        if (t.Element("DisplayName").Value.ToString() == EventName && t.Element("Type").Value.ToString() == EventType
                            && Convert.ToDateTime(t.Element("Date").Value.ToString()) > LastDate)
                        {
                            LastDate = Convert.ToDateTime(t.Element("Date").Value.ToString());
                        }
                    }
                    catch { }
                }
                // Plants with no matching event add no line.
                if (LastDate != DateTime.MinValue)
                {
                    // Each line gives the days, the plant's DisplayName and VisibleID, then the
                    // event name, ending in CRLF. These two plant elements are read outside the
                    // try, so a plant missing either stops the whole fill.
                    QuadBox.Text = QuadBox.Text + GetDaysSince(LastDate) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " had " + EventName + " \r\n";
                }
            }
        }
        #endregion
    }
}
