/*
 * Handlers for the Plants, Clones, Report and Home tabs, all reading plants and their events from
 * PLANTIQXDoc. They cover keeping the two bulk-save checkboxes exclusive, enabling the clone
 * inputs that apply, copying a plant's media folder, and filling the plant report with dates plus
 * day counts from GetDaysSince. The report can be printed, and each of the four Home status quads
 * is rebuilt from its event-name and event-type combos. None of these methods saves the document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace PLANT.IQ
{
    public partial class MainWindow : Window
    {
        #region Plants
        // The two bulk options run one loop each, so only one of them is ticked at a time.
        private void SaveToAllInRoomEventCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked to false raises Unchecked, not Checked, so the two handlers do not
            // call each other in a loop.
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
            // The box stays enabled or disabled in step with the checkbox, so its value only
            // counts while grouping is on.
            NumberOfGroupsTextBox.IsEnabled = true;
        }

        private void GroupCopiesTextBox_Unchecked(object sender, RoutedEventArgs e)
        {
            NumberOfGroupsTextBox.IsEnabled = false;
        }

        private void AutoIncrementCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CloneIdIncrementStart.IsEnabled = true;
        }

        private void AutoIncrementCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CloneIdIncrementStart.IsEnabled = false;
        }

        // Copies the files of a plant's Pictures or Videos folder into the clone's folder.
        private void Copy(string sourceDirectory, string targetDirectory)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(targetDirectory);
            // GetFiles lists only the top level, so subfolders and their files are not copied.
            foreach (string file in Directory.GetFiles(sourceDirectory))
            {
                // The overwrite flag is true, so a file of the same name in the target is
                // replaced.
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), true);
            }
        }
        #endregion

        #region Report Tab
        private void GeneratePlantReport()
        {
            // With no plant chosen, the report fields keep whatever they showed before.
            if (PlantReportPlantCombo.SelectedIndex != -1)
            {
                // The combo's items are ListBoxItems whose Tag holds the plant's InternalID, which
                // the query below matches on.
                ListBoxItem selectedPlant = (ListBoxItem)PlantReportPlantCombo.SelectedItem;

                IEnumerable<XElement> plants =
                    from el in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where el.Element("InternalID").Value.ToString() == selectedPlant.Tag.ToString()
                    select el;

                // If several plants share the ID, the fields end up showing the last one.
                foreach (XElement el in plants)
                {
                    PlantReportInternalID.Text = el.Element("InternalID").Value.ToString();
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
                // A missing element gives a NullReferenceException and text that is empty or not a
                // date gives a FormatException; the catch turns both into "". The date is parsed
                // with the current culture.
                DateTime EventDate = Convert.ToDateTime(plant.Element(DateElement).Value.ToString());
                // For example, a parsed date for which GetDaysSince gives 12 is shown as the short
                // date followed by " (12 days)".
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
            if (printDialog.ShowDialog() == true)
            {
                // PrintVisual prints the canvas as it is laid out, as a single page, so anything
                // beyond the page is cut off.
                printDialog.PrintVisual(PrintCanvas, "PLANT.IQ Plant Report");
            }
        }
        #endregion

        #region Home
        /// <summary>
        /// Both combos of a quad call the same refresh, so a change to either one recomputes that
        /// quad's text from scratch.
        /// </summary>
        private void CustomStatusQuad1EventComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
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
            // Cleared first because the lines below are appended to the existing text.
            QuadBox.Text = null;
            // Convert.ToString gives "" for no selection, so no event then matches unless its
            // DisplayName is empty.
            string EventName = Convert.ToString(EventCombo.SelectedItem);
            string EventType = Convert.ToString(TypeCombo.SelectedItem);
            var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p;
            foreach (var o in plants)
            {
                // MinValue marks "no matching event yet"; any parsed date is later than it.
                DateTime LastDate = DateTime.MinValue;
                foreach (var t in o.Elements("Events").Elements("event"))
                {
                    // An event that lacks DisplayName, Type or Date, or has a date that does not
                    // parse, throws here and is skipped; a date is parsed only once name and type
                    // match, because && short-circuits.
                    try
                    {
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
                    // If GetDaysSince gives 5 for the latest "Topping" event of plant "Blue" with
                    // VisibleID "B1", the line reads "5 days since Blue - B1 had Topping".
                    QuadBox.Text = QuadBox.Text + GetDaysSince(LastDate) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " had " + EventName + " \r\n";
                }
            }
        }
        #endregion
    }
}
