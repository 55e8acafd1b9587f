/*
 * Drives several tabs of the main window over the shared XDocument HERBIQXDoc: reservoirs, plant
 * videos, a 27-box rating total, plant height tracking, day counts for the report tab and the fan
 * form. Records are found by matching an InternalID element to a list item's Tag or to
 * txtInternalID.Text, the open plant. Height adds, edits and deletes change the document in
 * memory. They then save it, either directly or, when CheckDataFileCheckBox is checked, only if
 * DataLockIsCurrent returns true and after DoDataFileWork, and reload the grid through
 * LoadHeightEvents. Videos are copied into a per-plant folder and referenced by paths relative to
 * CurrentApplicationPath.
 */
using System;
using Ionic.Zip;  
using System.IO; 
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using System.Xml.Linq;

namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region "Reservoir Code"
        /// <summary>
        /// Fills the reservoir form from the reservoir element whose InternalID equals the selected
        /// item's Tag, then loads its history. An index of -1, as when the selection is cleared,
        /// leaves the form and the enabled buttons as they were.
        /// </summary>
        private void ReservoirListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReservoirListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)ReservoirListBox.SelectedItem;

                // Only enable if the user selected a reservoir already in the listbox
                ReservoirTabControl.IsEnabled = true;
                ReservoirDeleteButton.IsEnabled = true;
                ReservoirSaveButton.IsEnabled = true;
                // Reservoirs are matched on InternalID against the item's Tag. If IDs repeat,
                // each match overwrites the fields and the last one in the file is shown.
                var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                        where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString()
                        select p;
                foreach (XElement x in q)
                {
                    // These six elements are read without a guard, so a reservoir lacking any of
                    // them throws out of the handler before the history is loaded.
                    ReservoirNameTextBox.Text = x.Element("DisplayName").Value.ToString();
                    ReservoirBrandTextBox.Text = x.Element("Brand").Value.ToString();
                    ReservoirTotalCapacityTextBox.Text = x.Element("TotalCapacity").Value.ToString();
                    ReservoirCurrentCapacityTextBox.Text = x.Element("CurrentCapacity").Value.ToString();
                    ReservoirCurrentContentsTextBox.Text = x.Element("CurrentContents").Value.ToString();
                    ReservoirInternalIDTextBox.Text = x.Element("InternalID").Value.ToString();
                    // Element returns null when the element is absent, and reading Value then
                    // throws. The catch resets the control so the previous reservoir's value is
                    // not left showing.
                    try
                    {
                        ResevoirVisibleID.Text = x.Element("ResVisibleID").Value.ToString();
                    }
                    catch
                    {
                        ResevoirVisibleID.Text = "";
                    }
                    try
                    {
                        // ReservoirInRoomIndex turns the stored room InternalID into a combo
                        // position; any failure leaves no room selected.
                        InRoomResvoirCombo.SelectedIndex = ReservoirInRoomIndex(x.Element("ResevoirInRoomInternalID").Value.ToString());
                    }
                    catch { InRoomResvoirCombo.SelectedIndex = -1; }
                    try
                    {
                        // Convert.ToDateTime parses with the current culture; empty or unparseable
                        // text throws and clears the picker.
                        ReservoirDateLastCleanedDatePicker.SelectedDate = Convert.ToDateTime(x.Element("DateLastCleaned").Value.ToString());
                    }
                    catch { ReservoirDateLastCleanedDatePicker.SelectedDate = null; }
                    try
                    {
                        ReservoirDateLastChangedDatePicker.SelectedDate = Convert.ToDateTime(x.Element("DateLastChanged").Value.ToString());
                    }
                    catch { ReservoirDateLastChangedDatePicker.SelectedDate = null; }
                }

                // Load the History of the reservoir
                LoadResHistoryXML();
            }

        }

        #endregion

        #region "Videos"
        /// <summary>
        /// Copies each file the user picks into Videos\&lt;plant InternalID&gt; under the
        /// application folder. Each copy is listed with a Tag holding its path relative to
        /// CurrentApplicationPath.
        /// </summary>
        private void ImportVideoButton_Click(object sender, RoutedEventArgs e)
        {
            // These folders are created relative to whatever the process's current directory is at
            // this moment.
            if (!Directory.Exists("Videos"))
            {
                Directory.CreateDirectory("Videos");
            }
            if (!Directory.Exists(@"Videos\" + txtInternalID.Text))
            {
                Directory.CreateDirectory(@"Videos\" + txtInternalID.Text);
            }

            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Title = "Choose the video you want to import";
            ofd.Multiselect = true;
            var userClickedOK = ofd.ShowDialog();
            if (userClickedOK == true)
            {
                string[] fileNames = ofd.FileNames;
                foreach (var path in fileNames)
                {
                    try
                    {
                        // Set on every pass so the copy target and the relative Tag line up with
                        // CurrentApplicationPath even if the dialog moved the current directory.
                        Environment.CurrentDirectory = CurrentApplicationPath;
                        // Takes the last backslash-separated part as the name, e.g.
                        // C:\clips\week2.mp4 gives week2.mp4.
                        var split = path.Split('\\');
                        var fileName = split[split.Length - 1];
                        var newPath = CurrentApplicationPath + @"\Videos\" + txtInternalID.Text + "\\" + fileName;
                        // File.Copy without overwrite throws if the target already exists. The
                        // empty catch then skips that file, so no list item is added, and the
                        // remaining files still import.
                        File.Copy(path, newPath);
                        ListBoxItem lbi = new ListBoxItem();
                        lbi.Content = fileName;
                        lbi.Tag = @"Videos\" + txtInternalID.Text + "\\" + fileName;
                        this.VideosListBox.Items.Add(lbi);
                    }
                    catch { }
                }
            }

            // Reset the current directory
            Environment.CurrentDirectory = CurrentApplicationPath;
        }

        /// <summary>
        /// Plays the selected video in the embedded MediaElement from its absolute path. If
        /// building the Uri or starting playback throws, it falls back to handing the relative Tag
        /// to Process.Start, which opens the file with the shell's default program.
        /// </summary>
        private void VideoPlayButton_Click(object sender, RoutedEventArgs e)
        {
            if (VideosListBox.SelectedIndex != -1)
            {
                try
                {
                    ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                    // Tags are relative, e.g. Videos\<id>\clip.mp4, so the application folder is
                    // prepended.
                    string videoPath = CurrentApplicationPath + "\\" + lbi.Tag.ToString();
                    VideoMediaElement.Source = new Uri(videoPath, UriKind.RelativeOrAbsolute);
                    VideoMediaElement.Play();
                }
                catch
                {
                    try
                    {
                        ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                        // The relative Tag resolves against the current directory, which the
                        // import handler leaves at CurrentApplicationPath.
                        Process.Start(lbi.Tag.ToString());
                    }
                    catch { MessageBox.Show("Error playing video"); }
                }
            }
        }
        /// <summary>
        /// Removes the selected video from the list and deletes its file. The path comes from
        /// VideoPathTextBlock, which VideosListBox_SelectionChanged fills with the absolute path.
        /// </summary>
        private void VideoDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (VideosListBox.SelectedIndex >= 0)
            {
                // Read first because the steps below blank the text block.
                var videoPath = VideoPathTextBlock.Text;
                int selected = VideosListBox.SelectedIndex;
                // SelectionChanged ignores index -1, so clearing the selection here does not
                // refill the text block before it is nulled.
                VideosListBox.SelectedIndex = -1;
                // Detaches the player from the file before File.Delete runs on it.
                VideoMediaElement.Source = null;
                VideoPathTextBlock.Text = null;
                VideosListBox.Items.RemoveAt(selected);
                // By now the item is already gone from the list, so if deletion fails the file
                // stays on disk and the user is told to remove it by hand.
                try
                {
                    System.IO.File.Delete(videoPath);
                }
                catch { MessageBox.Show("Error deleting file, delete manually"); }
            }
        }
        /// <summary>
        /// Opens the selected video with the shell's default program. With no selection the cast
        /// yields null, and the exception from reading Tag shows the error message.
        /// </summary>
        private void VideosListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                Process.Start(lbi.Tag.ToString());
            }
            catch { MessageBox.Show("Error playing video"); }
        }
        /// <summary>
        /// Keeps VideoPathTextBlock holding the absolute path of the selected video, which the
        /// delete handler relies on.
        /// </summary>
        private void VideosListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VideosListBox.HasItems && VideosListBox.SelectedIndex != -1)
            {
                try
                {
                    ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                    VideoPathTextBlock.Text = CurrentApplicationPath + "\\" + lbi.Tag.ToString();
                }
                catch { MessageBox.Show("Error loading picture"); }
            }
        }
        #endregion

        #region "Rating"
        /// <summary>
        /// Sums the 27 rating boxes into RatingTotalScore; e.g. all 27 set to 3 gives 81.
        /// Convert.ToInt32 throws on an empty or non-integer box, so the total shows -error- until
        /// every box holds a whole number.
        /// </summary>
        private void TrackRating()
        {
            try
            {
                int r1 = Convert.ToInt32(Rating1.Text);
                int r2 = Convert.ToInt32(Rating2.Text);
                int r3 = Convert.ToInt32(Rating3.Text);
                int r4 = Convert.ToInt32(Rating4.Text);
                int r5 = Convert.ToInt32(Rating5.Text);
                int r6 = Convert.ToInt32(Rating6.Text);
                int r7 = Convert.ToInt32(Rating7.Text);
                int r8 = Convert.ToInt32(Rating8.Text);
                int r9 = Convert.ToInt32(Rating9.Text);
                int r10 = Convert.ToInt32(Rating10.Text);
                int r11 = Convert.ToInt32(Rating11.Text);
                int r12 = Convert.ToInt32(Rating12.Text);
                int r13 = Convert.ToInt32(Rating13.Text);
                int r14 = Convert.ToInt32(Rating14.Text);
                int r15 = Convert.ToInt32(Rating15.Text);
                int r16 = Convert.ToInt32(Rating16.Text);
                int r17 = Convert.ToInt32(Rating17.Text);
                int r18 = Convert.ToInt32(Rating18.Text);
                int r19 = Convert.ToInt32(Rating19.Text);
                int r20 = Convert.ToInt32(Rating20.Text);
                int r21 = Convert.ToInt32(Rating21.Text);
                int r22 = Convert.ToInt32(Rating22.Text);
                int r23 = Convert.ToInt32(Rating23.Text);
                int r24 = Convert.ToInt32(Rating24.Text);
                int r25 = Convert.ToInt32(Rating25.Text);
                int r26 = Convert.ToInt32(Rating26.Text);
                int r27 = Convert.ToInt32(Rating27.Text);
                int Total = r1 + r2 + r3 + r4 + r5 + r6 + r7 + r8 + r9 + r10 + r11 + r12 + r13 + r14 + r15 + r16 + r17 + r18 + r19 + r20 + r21 + r22 + r23 + r24 + r25 + r26 + r27;
                RatingTotalScore.Text = Total.ToString();
            }
            catch { RatingTotalScore.Text = "-error-"; }
        }

        /// <summary>
        /// Each of the 27 KeyUp handlers only recalculates the total, so it updates as the user
        /// types in any box.
        /// </summary>
        private void Rating1_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating2_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating3_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating4_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating5_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating6_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating7_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating8_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating9_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating10_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating11_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating12_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating13_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating14_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating15_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating16_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating17_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating18_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating19_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating20_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating21_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating22_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating23_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating24_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating25_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating26_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }

        private void Rating27_KeyUp(object sender, KeyEventArgs e)
        {
            TrackRating();
        }
        #endregion

        #region "Height Tracking"
        /// <summary>
        /// Blanks the height form. An empty HeightInternalIdTextBox is what makes the next save add
        /// a new event rather than edit one.
        /// </summary>
        private void HeightNew_Click(object sender, RoutedEventArgs e)
        {
            HeightInternalIdTextBox.Text = "";
            HeightTextBox.Text = "";
            HeightDate.SelectedDate = null;
        }

        /// <summary>
        /// Adds a new height event when the form has no InternalHeightID, and otherwise edits the
        /// matching event of the open plant. With no date picked, SelectedDate.ToString() on the
        /// empty nullable gives an empty string, which HeightTrackingAddHeight replaces with the
        /// current time.
        /// </summary>
        private void HeightSave_Click(object sender, RoutedEventArgs e)
        {
            if (HeightInternalIdTextBox.Text == null || HeightInternalIdTextBox.Text == "")
            {
                // Its new, just use add
                HeightTrackingAddHeight(HeightTextBox.Text, HeightDate.SelectedDate.ToString(), Guid.NewGuid().ToString(), txtInternalID.Text);
            }
            else
            {
                // Matches on txtInternalID.Text, the plant currently open.
                var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                        where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                        select p;

                foreach (XElement plant in q)
                {
                    foreach (XElement heightEvent in plant.Elements("HeightTracking").Elements("HeightEvent"))
                    {
                        // Only the event whose InternalHeightID matches the form is changed.
                        if (heightEvent.Element("InternalHeightID").Value == HeightInternalIdTextBox.Text)
                        {
                            heightEvent.Element("Height").Value = HeightTextBox.Text;
                            // The date is stored as the picker's text. LoadHeightEvents runs
                            // Convert.ToDateTime on every stored Date, so an empty picker is
                            // stamped with the current time, as HeightTrackingAddHeight does.
                            heightEvent.Element("Date").Value = HeightDate.Text.Length > 0 ? HeightDate.Text : DateTime.Now.ToString();
                        }
                    }
                }

                // When the box is checked, the document is saved and the grid reloaded only if
                // DataLockIsCurrent returns true. Otherwise the edit stays in the in-memory
                // document, unsaved, and the form keeps its values.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        // Saves the whole document to HERB.IQ.420, relative to the current
                        // directory.
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadHeightEvents();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadHeightEvents();
                }
            }
        }

        /// <summary>
        /// Rebuilds the height grid from the document for the plant in txtInternalID.Text. The form
        /// is cleared first, and a fresh list is assigned each time so the grid shows the new rows.
        /// </summary>
        private void LoadHeightEvents()
        { 
            ClearHeightData();
            

            List<HeightEventToAdd> hlist = new List<HeightEventToAdd>();

            var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                    select p;
            HeightEventToAdd HeightToAdd;
            foreach (XElement plant in q)
            {
                foreach (XElement heightEvent in plant.Elements("HeightTracking").Elements("HeightEvent"))
                {
                    HeightToAdd = new HeightEventToAdd();
                    HeightToAdd.InternalHeightID = heightEvent.Element("InternalHeightID").Value.ToString();
                    // A Date that Convert.ToDateTime cannot parse throws here, before ItemsSource
                    // is replaced, so the grid keeps its old rows.
                    HeightToAdd.HeightDate = Convert.ToDateTime(heightEvent.Element("Date").Value.ToString());
                    HeightToAdd.HeightTextBox = heightEvent.Element("Height").Value.ToString();
                    hlist.Add(HeightToAdd);
                }
            }
            HeightTrackingDataGrid.ItemsSource = hlist;
        }
        private void ClearHeightData()
        {
            HeightDate.SelectedDate = null;
            HeightInternalIdTextBox.Text = "";
            HeightTextBox.Text = "";
        }
        /// <summary>
        /// Returns true when the plant matched by its InternalID already has an event with the same
        /// height text and the same date text. Both checks are plain string comparisons.
        /// </summary>
        private Boolean isHeightEventDupe(string iHeight, string iDate, string iPlantInternalID)
        {
            Boolean result = false;
            var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where p.Element("InternalID").Value.ToString() == iPlantInternalID
                    select p;

            foreach (XElement plant in q)
            {
                foreach (XElement heightEvent in plant.Elements("HeightTracking").Elements("HeightEvent"))
                {
                    // Date text must match exactly, so the same moment written in two formats is
                    // not treated as a duplicate.
                    if (heightEvent.Element("Height").Value.ToString() == iHeight && heightEvent.Element("Date").Value.ToString() == iDate)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Appends a height event to the plant with PlantInternalID, then saves. This happens only
        /// while a plant is selected in PlantsListBox and no event with the same height and date
        /// text exists. The new event gets its own InternalHeightID from a fresh Guid.
        /// </summary>
        private void HeightTrackingAddHeight(string Height, string Date, string Guid, string PlantInternalID)
        {
            // Check for duplication
            if (PlantsListBox.SelectedIndex >= 0)
            {
                // The default is applied before the duplicate check. If the same height is added
                // twice without a date, the second add is dropped whenever DateTime.Now.ToString()
                // yields the same text both times.
                if (Date.Length <= 0)
                {
                    Date = DateTime.Now.ToString();
                }

                if (!isHeightEventDupe(Height, Date, PlantInternalID))
                {
                    var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                            where p.Element("InternalID").Value.ToString() == PlantInternalID
                            select p;

                    // ToList fixes the matches before the tree is changed inside the loop.
                    foreach (XElement plant in q.ToList())
                    {
                        // The event goes into the first HeightTracking element only. A plant
                        // without one gets a HeightTracking element created around the event.
                        if (plant.Elements("HeightTracking").Count() > 0)
                        {
                            foreach (XElement HeightTracking in plant.Elements("HeightTracking"))
                            {
                                HeightTracking.Add(new XElement("HeightEvent", new XElement("Height", Height), new XElement("Date", Date), new XElement("InternalHeightID", System.Guid.NewGuid().ToString())));
                                break;
                            }
                        }
                        else
                        {
                            plant.Add(new XElement("HeightTracking", new XElement("HeightEvent", new XElement("Height", Height), new XElement("Date", Date), new XElement("InternalHeightID", System.Guid.NewGuid().ToString()))));
                        }
                    }
                    // Saving follows the same lock gating as HeightSave_Click.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {

                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                            LoadHeightEvents();
                        }
                    }
                    else
                    {
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadHeightEvents();
                    }
                }
            }

        }

        /// <summary>
        /// Removes the event selected in the grid from the open plant, matched by InternalHeightID.
        /// It then saves under the same gating as the other height handlers.
        /// </summary>
        private void HeightDelete_Click(object sender, RoutedEventArgs e)
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                if (HeightTrackingDataGrid.SelectedIndex != -1)
                {
                    // With no value path set, SelectedValue is the bound HeightEventToAdd row
                    // built by LoadHeightEvents.
                    HeightEventToAdd HeightEventToDel = (HeightEventToAdd)HeightTrackingDataGrid.SelectedValue;
                    var q = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                            where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                            select p;

                    foreach (XElement plant in q.ToList())
                    {
                        foreach (XElement heightEvent in plant.Elements("HeightTracking").Elements("HeightEvent"))
                        {
                            if (HeightEventToDel.InternalHeightID == heightEvent.Element("InternalHeightID").Value.ToString())
                            {
                                heightEvent.Remove();
                            }
                        }
                    }
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {

                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            HERBIQXDoc.Save("HERB.IQ.420");
                            LoadHeightEvents();
                        }
                    }
                    else
                    {
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadHeightEvents();
                    }
                }
            }

        }

        #endregion


        #region Report Tab
        /// <summary>
        /// Rebuilds the plant report whenever another plant is chosen in the combo.
        /// </summary>
        private void PlantReportPlantCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GeneratePlantReport();
        }

        /// <summary>
        /// Returns the days from EventDate to now as text with one decimal, truncated rather than
        /// rounded. For example, 36 hours gives 1.5, 71 hours (2.958 days) gives 2.9, and exactly 3
        /// days gives 3, which becomes 3.0. A date equal to the 1901 value returns "0".
        /// </summary>
        private string GetDaysSince(DateTime EventDate)
        {
            double days = 0;
            string daysText = string.Empty;
            // Both dates are compared as text in the current culture, so only that exact moment
            // takes the "0" branch.
            if (EventDate.ToString() != Convert.ToDateTime("01/01/1901 12:00:00 AM").ToString())
            {
                TimeSpan span = DateTime.Now - EventDate;
                // Dividing TotalMinutes by 60 and then 24 gives the span in days.
                days = span.TotalMinutes / 60 / 24;
                daysText = days.ToString();
                if (daysText.Contains('.'))
                {
                    var parts = daysText.Split('.');
                    daysText = parts[0] + "." + parts[1].Substring(0, 1);
                } else { daysText += ".0"; }
            }
            else
            {
                daysText = "0";
            }
            return daysText;
        }
        /// <summary>
        /// Mirrors GetDaysSince but counts from now to EventDate, so a past date gives a negative
        /// value; e.g. 12 hours ago gives -0.5.
        /// </summary>
        private string GetDaysUntil(DateTime EventDate)
        {
            double days = 0;
            string daysText = string.Empty;
            if (EventDate.ToString() != Convert.ToDateTime("01/01/1901 12:00:00 AM").ToString())
            {
                TimeSpan span = EventDate - DateTime.Now;
                days = span.TotalMinutes / 60 / 24;
                daysText = days.ToString();
                if (daysText.Contains('.'))
                {
                    var parts = daysText.Split('.');
                    daysText = parts[0] + "." + parts[1].Substring(0, 1);
                } else { daysText += ".0"; }
            }
            else
            {
                daysText = "0";
            }
            return daysText;
        }
        #endregion

        #region Fan Settings
        /// <summary>
        /// Starts a new fan entry: clears the form, gives it a fresh InternalID, deselects the list
        /// and unlocks the fields for entry.
        /// </summary>
        private void FanNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearFanBoxes();
            FanSaveButton.IsEnabled = true;
            // Must come after ClearFanBoxes, which blanks this box.
            FanInternalIDTextBox.Text = Guid.NewGuid().ToString();
            FanListBox.SelectedIndex = -1;
            EnableFanBoxes();

        }
        /// <summary>
        /// Resets every fan field to empty, unselected or unchecked, including the InternalID.
        /// </summary>
        private void ClearFanBoxes()
        {
            FanDisplayNameTextBox.Text = "";
            FanDatePurchasedDatePicker.SelectedDate = null;
            FanCFMTextBox.Text = "";
            FanInRoom.SelectedIndex = -1;
            FanInternalIDTextBox.Text = "";
            FanInUseCheckBox.IsChecked = false;
            FanTotalHoursTextBox.Text = "";
            FanVisibleIDTextBox.Text = "";
        }

        private void EnableFanBoxes()
        {
            FanDisplayNameTextBox.IsEnabled = true;
            FanDatePurchasedDatePicker.IsEnabled =true;
            FanCFMTextBox.IsEnabled = true;
            FanInRoom.IsEnabled = true;
            FanInternalIDTextBox.IsEnabled = true;
            FanInUseCheckBox.IsEnabled = true;
            FanTotalHoursTextBox.IsEnabled = true;
            FanVisibleIDTextBox.IsEnabled = true;
        }
        /// <summary>
        /// Locks the same eight fields that EnableFanBoxes unlocks.
        /// </summary>
        private void DisableFanBoxes()
        {
            FanDisplayNameTextBox.IsEnabled = false;
            FanDatePurchasedDatePicker.IsEnabled = false;
            FanCFMTextBox.IsEnabled = false;
            FanInRoom.IsEnabled = false;
            FanInternalIDTextBox.IsEnabled = false;
            FanInUseCheckBox.IsEnabled = false;
            FanTotalHoursTextBox.IsEnabled = false;
            FanVisibleIDTextBox.IsEnabled = false;
        }
        #endregion
    }
}
