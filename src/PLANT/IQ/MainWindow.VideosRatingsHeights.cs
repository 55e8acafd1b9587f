/*
 * Keeps MainWindow's controls in step with the in-memory XML document PLANTIQXDoc for reservoirs,
 * imported plant videos, a 27-box rating total, per-plant height events, day counts and the fan
 * form. Reads query PLANTIQXDoc for an element whose InternalID matches either a list item's Tag
 * or txtInternalID.Text, and copy its child values into the controls. Height edits change the XML
 * tree in place, save it to PLANT.IQ.XML, then rebuild the grid through LoadHeightEvents. When
 * CheckDataFileCheckBox is checked, a save happens only if DataLockIsCurrent returns true, and
 * DoDataFileWork runs before it. Imported videos are copied under CurrentApplicationPath into
 * Videos\<plant InternalID>, and each list item keeps that relative path in its Tag.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Diagnostics;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Blanks the reservoir detail fields, including both date pickers through their Text. It
        /// leaves InRoomResvoirCombo and the list selection alone.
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


        /// <summary>
        /// When SelectedIndex is -1, nothing runs, so the fields and the enabled buttons keep
        /// whatever they last held.
        /// </summary>
        private void ReservoirListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReservoirListBox.SelectedIndex >= 0)
            {
                // The cast expects the list to hold ListBoxItem objects whose Tag is a reservoir's
                // InternalID text.
                ListBoxItem lbi = (ListBoxItem)ReservoirListBox.SelectedItem;
                ReservoirTabControl.IsEnabled = true;
                ReservoirDeleteButton.IsEnabled = true;
                ReservoirSaveButton.IsEnabled = true;


                // Descendants is used at every level, so reservoir elements nested anywhere under
                // Data/Reservoirs can match. If several share the InternalID, each one is copied
                // into the fields in turn and the last one wins. If none match, the fields keep
                // their previous values.
                var query =
                    from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                    where (p.Element("InternalID").Value.ToString() == lbi.Tag.ToString())
                    select p;

                
                foreach (XElement XE in query)
                {
                    // These six children are read without a guard, so each reservoir element needs
                    // them. A missing one makes .Value throw out of the handler. The optional
                    // children below are wrapped in try blocks instead.
                    ReservoirNameTextBox.Text = XE.Element("DisplayName").Value.ToString();
                    ReservoirBrandTextBox.Text = XE.Element("Brand").Value.ToString();
                    ReservoirTotalCapacityTextBox.Text = XE.Element("TotalCapacity").Value.ToString();
                    ReservoirCurrentCapacityTextBox.Text = XE.Element("CurrentCapacity").Value.ToString();
                    ReservoirCurrentContentsTextBox.Text = XE.Element("CurrentContents").Value.ToString();
                    ReservoirInternalIDTextBox.Text = XE.Element("InternalID").Value.ToString();
                    try
                    {
                        // A missing ResVisibleID element makes .Value throw, and the catch shows
                        // empty text.
                        ResevoirVisibleID.Text= XE.Element("ResVisibleID").Value.ToString();
                    }
                    catch { ResevoirVisibleID.Text = ""; }
                    try
                    {
                        // ReservoirInRoomIndex turns the stored room InternalID into a combo
                        // index. Any exception, including a missing element, leaves the combo with
                        // no selection.
                        InRoomResvoirCombo.SelectedIndex = ReservoirInRoomIndex(XE.Element("ResevoirInRoomInternalID").Value.ToString());
                    }
                    catch { InRoomResvoirCombo.SelectedIndex = -1; }
                    try
                    {
                        // Convert.ToDateTime parses with the current culture. A missing or
                        // unparsable value leaves the picker empty.
                        ReservoirDateLastCleanedDatePicker.SelectedDate = Convert.ToDateTime(XE.Element("DateLastCleaned").Value.ToString());
                    }
                    catch { ReservoirDateLastCleanedDatePicker.SelectedDate = null; }
                    try
                    {
                        ReservoirDateLastChangedDatePicker.SelectedDate = Convert.ToDateTime(XE.Element("DateLastChanged").Value.ToString());
                    } catch { ReservoirDateLastChangedDatePicker.SelectedDate = null; }      
                }
                // Runs once per selection, after the fields have been filled.
                LoadResHistoryXML();
               
            }
        }

        /// <summary>
        /// The two directory checks use paths relative to the current directory, so they expect it
        /// to already be CurrentApplicationPath. The copy destination itself is built from
        /// CurrentApplicationPath. When txtInternalID.Text is empty, the plant folder is just
        /// Videos.
        /// </summary>
        private void ImportVideoButton_Click(object sender, RoutedEventArgs e)
        {
            if (!Directory.Exists("Videos"))
            {
                Directory.CreateDirectory("Videos");
            }
            if (!Directory.Exists("Videos\\" + txtInternalID.Text))
            {
                Directory.CreateDirectory("Videos\\" + txtInternalID.Text);
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Choose the video you want to import";
            // With several files chosen, each is copied on its own, so one failure does not stop
            // the rest.
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == true)
            {
                string[] fFiles = dialog.FileNames;
                foreach (string fFileName in fFiles)
                {
                    try
                    {
                        // The open dialog can leave the process's current directory changed, so it
                        // is reset before each copy.
                        System.Environment.CurrentDirectory = CurrentApplicationPath;
                        // Keeps the last backslash-separated segment. For example, C:\clips\a.mp4
                        // gives a.mp4.
                        string[] TempString = fFileName.Split('\\');
                        string justFileName = TempString[TempString.Length - 1];
                        string dest = CurrentApplicationPath + "\\Videos\\" + txtInternalID.Text + "\\" + justFileName;
                        // File.Copy does not overwrite. If a file of the same name already exists
                        // for this plant, the copy throws, the catch tells the user and skips it,
                        // and it is not added to the list.
                        File.Copy(fFileName, dest);

                        //add to List

                        ListBoxItem lb1 = new ListBoxItem();
                        lb1.Content = justFileName;
                        // The Tag holds a path relative to CurrentApplicationPath.
                        // VideosListBox_SelectionChanged and VideoPlayButton_Click put that path
                        // in front to make it absolute.
                        lb1.Tag = "Videos\\" + txtInternalID.Text + "\\" + justFileName;
                        VideosListBox.Items.Add(lb1);
                    }
                    catch
                    {
                        // The failed file gets no list item.
                        MessageBox.Show("Error importing video " + fFileName);
                    }
                }
            }
            // Resets the directory again after the dialog, which also covers a cancelled dialog.
            System.Environment.CurrentDirectory = CurrentApplicationPath;
        }

        /// <summary>
        /// First builds an absolute URI from CurrentApplicationPath and the relative Tag and plays
        /// it inside the window. If that throws, it hands the relative Tag to Process.Start, which
        /// resolves it against the current directory. Only exceptions thrown here reach the
        /// fallback; MediaElement reports media load failures through its MediaFailed event
        /// instead.
        /// </summary>
        private void VideoPlayButton_Click(object sender, RoutedEventArgs e)
        {
            if (VideosListBox.SelectedIndex != -1)
            {
                try
                {
                    ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                    VideoMediaElement.Source = new Uri(CurrentApplicationPath + "\\" + lbi.Tag.ToString(), UriKind.RelativeOrAbsolute);
                    VideoMediaElement.Play();
                }
                catch
                {
                    try
                    {
                        ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                        Process.Start(lbi.Tag.ToString());
                    }
                    catch
                    {
                        MessageBox.Show("Error playing video");
                    }
                }
            }
        }

        /// <summary>
        /// The path to delete comes from VideoPathTextBlock, which VideosListBox_SelectionChanged
        /// filled with the absolute path. The index is saved in si before the selection is cleared,
        /// because RemoveAt needs it afterwards. The player source is cleared before File.Delete,
        /// so the element no longer points at the file. The list item is removed even when the
        /// delete fails.
        /// </summary>
        private void VideoDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (VideosListBox.SelectedIndex >= 0)
            {
                string theVideo = VideoPathTextBlock.Text;
                int si = VideosListBox.SelectedIndex;
                VideosListBox.SelectedIndex = -1;
                VideoMediaElement.Source = null;
                VideoPathTextBlock.Text = null;
                VideosListBox.Items.RemoveAt(si);
                try
                {
                    // An empty or missing path makes File.Delete throw, and the catch shows the
                    // message.
                    File.Delete(theVideo);
                }
                catch
                {
                    MessageBox.Show("Error deleting file, delete manually");
                }
            }
        }

        /// <summary>
        /// Opens the file with the Tag path relative to the current directory. With nothing
        /// selected, lbi is null, the dereference throws, and the catch shows the message.
        /// </summary>
        private void VideosListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                Process.Start(lbi.Tag.ToString());
            }
            catch
            {
                MessageBox.Show("Error playing video");
            }
        }

        

        /// <summary>
        /// Keeps VideoPathTextBlock holding the absolute path of the selected video, which
        /// VideoDeleteButton_Click later deletes. Clearing the selection to -1 skips the update, so
        /// the text keeps its last value until something else clears it.
        /// </summary>
        private void VideosListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((VideosListBox.HasItems == true) && (VideosListBox.SelectedIndex != -1))
            {
                try
                {
                    ListBoxItem lbi = (ListBoxItem)VideosListBox.SelectedItem;
                    VideoPathTextBlock.Text = CurrentApplicationPath + "\\" + lbi.Tag.ToString();
                }
                catch
                {
                    MessageBox.Show("Error loading picture");
                }
            }
        }

        /// <summary>
        /// Sums Rating1 through Rating27 as integers. A single blank or non-integer box makes
        /// Convert.ToInt32 throw, so the total shows -error- until all 27 boxes hold whole numbers.
        /// For example, twenty-six boxes holding 3 and one holding 4 give 82.
        /// </summary>
        private void TrackRating()
        {
            try
            {

                int score = Convert.ToInt32(Rating1.Text) + Convert.ToInt32(Rating2.Text) + Convert.ToInt32(Rating3.Text) + Convert.ToInt32(Rating4.Text) +
                    Convert.ToInt32(Rating5.Text) + Convert.ToInt32(Rating6.Text) + Convert.ToInt32(Rating7.Text) + Convert.ToInt32(Rating8.Text) +
                    Convert.ToInt32(Rating9.Text) + Convert.ToInt32(Rating10.Text) + Convert.ToInt32(Rating11.Text) + Convert.ToInt32(Rating12.Text) +
                    Convert.ToInt32(Rating13.Text)+ Convert.ToInt32(Rating14.Text) + Convert.ToInt32(Rating15.Text) + Convert.ToInt32(Rating16.Text) +
                    Convert.ToInt32(Rating17.Text) + Convert.ToInt32(Rating18.Text) + Convert.ToInt32(Rating19.Text) + Convert.ToInt32(Rating20.Text) +
                    Convert.ToInt32(Rating21.Text) + Convert.ToInt32(Rating22.Text) + Convert.ToInt32(Rating23.Text) + Convert.ToInt32(Rating24.Text) +
                    Convert.ToInt32(Rating25.Text)  + Convert.ToInt32(Rating26.Text) + Convert.ToInt32(Rating27.Text);
                RatingTotalScore.Text = score.ToString();
            }
            catch
            {
                RatingTotalScore.Text = "-error-";
            }
        }

        /// <summary>
        /// This handler and each of the 27 RatingN_KeyUp handlers only recompute the total, so it
        /// refreshes after every key release in any rating box.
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



        /// <summary>
        /// Blanks the hidden id box, so the next HeightSave_Click takes the add path instead of
        /// updating an existing event.
        /// </summary>
        private void HeightNew_Click(object sender, RoutedEventArgs e)
        {
            HeightInternalIdTextBox.Text = "";
            HeightTextBox.Text = "";
            HeightDate.SelectedDate = null;
            
            
        }

        /// <summary>
        /// An empty HeightInternalIdTextBox means a new event. Otherwise the event with that
        /// InternalHeightID is updated in place. The add path saves and reloads inside
        /// HeightTrackingAddHeight. The update path saves and reloads here.
        /// </summary>
        private void HeightSave_Click(object sender, RoutedEventArgs e)
        {
            if ((HeightInternalIdTextBox.Text == null) || (HeightInternalIdTextBox.Text == ""))
            {
                // When no date is picked, SelectedDate is a null DateTime?, and its ToString gives
                // an empty string. HeightTrackingAddHeight then replaces that with the current
                // time. Only the add path runs the duplicate check.
                HeightTrackingAddHeight(HeightTextBox.Text, HeightDate.SelectedDate.ToString(), Guid.NewGuid().ToString(), txtInternalID.Text);
            }

            else
            {
                // Update Within the HeightTracking within the Plant
                var plantQuery =
                    from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where (p.Element("InternalID").Value.ToString() == txtInternalID.Text)
                    select p;

                // Every event whose InternalHeightID matches is updated, in every plant with the
                // current InternalID. If nothing matches, the tree is unchanged but it is still
                // saved.
                foreach (XElement plant in plantQuery)
                {
                    foreach (XElement HE in plant.Elements("HeightTracking").Elements("HeightEvent"))
                    {
                        if (HE.Element("InternalHeightID").Value == HeightInternalIdTextBox.Text)
                        {
                            HE.Element("Height").Value = HeightTextBox.Text;
                            // The date is stored as the picker's displayed text. LoadHeightEvents
                            // parses it back with Convert.ToDateTime, so it must parse in the
                            // current culture; an empty picker stores the current time, as
                            // HeightTrackingAddHeight does.
                            HE.Element("Date").Value = HeightDate.Text.Length > 0 ? HeightDate.Text : DateTime.Now.ToString();
                        }
                    }
                }




                // Save

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // When the check is on and DataLockIsCurrent is false, the edit stays only in
                    // memory and the grid is not reloaded.
                    if (DataLockIsCurrent() == true)
                    {
                        // DoDataFileWork runs before Save, so the file is written only after it
                        // returns.
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        // The reload also clears the entry fields through ClearHeightData.
                        LoadHeightEvents();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadHeightEvents();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid's rows from the current plant's HeightEvent elements, after first
        /// blanking the entry fields. Each stored Date is parsed with Convert.ToDateTime in the
        /// current culture, so one unparsable or missing date throws out of this method. A missing
        /// InternalHeightID or Height element does the same.
        /// </summary>
        private void LoadHeightEvents()
        {
            ClearHeightData();
            List<HeightEventToAdd> heList = new List<HeightEventToAdd>();


            var query =
                from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                where (p.Element("InternalID").Value.ToString() == txtInternalID.Text)
                select p;

            foreach (XElement plant in query)
            {
                foreach (XElement HE in plant.Elements("HeightTracking").Elements("HeightEvent"))
                {
                    HeightEventToAdd HETA = new HeightEventToAdd();
                    HETA.InternalHeightID = HE.Element("InternalHeightID").Value.ToString();
                    HETA.HeightDate = Convert.ToDateTime(HE.Element("Date").Value.ToString());
                    HETA.HeightTextBox = HE.Element("Height").Value.ToString();
                    heList.Add(HETA);


                }
            }

            // A new List is built and assigned on every call, and a plain List raises no change
            // notices. That is why every edit path calls this method again instead of changing the
            // rows directly.
            HeightTrackingDataGrid.ItemsSource = heList;
        }



        private void ClearHeightData()
        {
            HeightDate.SelectedDate = null;
            HeightInternalIdTextBox.Text = "";
            HeightTextBox.Text = "";
        }


        /// <summary>
        /// Matches the plant by its InternalID. The parameter iHeight is compared with the
        /// Height element. A duplicate means the same height text and the same date text.
        /// </summary>
        private bool isHeightEventDupe(string iHeight, string iDate, string iPlantInternalID)
        {
            // The scan goes through all events and does not stop at the first match. The compare
            // is exact ordinal text, so a height of 12 and one of 12.0 are not duplicates, and
            // dates must match character for character.
            bool retVal = false;
            var plantQuery =
                    from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where (p.Element("InternalID").Value.ToString() == iPlantInternalID)
                    select p;

            foreach (XElement plant in plantQuery)
            {
                foreach (XElement HE in plant.Elements("HeightTracking").Elements("HeightEvent"))
                {
                    if ((HE.Element("Height").Value.ToString() == iHeight) && (HE.Element("Date").Value.ToString() == iDate))
                    {
                        retVal = true;
                    }
                }
            }

            return retVal;
        }





        /// <summary>
        /// Does nothing unless some plant is selected in PlantsListBox, but the target plant is
        /// still found through PlantInternalID. Each new event gets a freshly generated
        /// InternalHeightID. Nothing is added or saved when isHeightEventDupe finds the same height
        /// and date text.
        /// </summary>
        private void HeightTrackingAddHeight(string Height, string Date, string Guid, string PlantInternalID)
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                // The current-time text is substituted before the duplicate check. Because that
                // text carries seconds, two adds with no date seldom count as duplicates.
                if (Date.Length <= 0)
                {
                    //have to have a day or it falls apart when converting to date time objects
                    Date = DateTime.Now.ToString();
                }

                if (isHeightEventDupe(Height, Date, PlantInternalID) == false)
                {
                    var query =
                        from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                        where (p.Element("InternalID").Value.ToString() == PlantInternalID)
                        select p;

                    // ToList takes a snapshot of the matching plants first, so adding elements to
                    // the tree during the loop does not affect the query being walked.
                    foreach (XElement plant in query.ToList())
                    {
                        // If the plant already has one or more HeightTracking elements, the event
                        // goes into the first one. The break at the end of the loop keeps it from
                        // going into the others.
                        if (plant.Elements("HeightTracking").Count() > 0)
                        {
                            foreach (XElement ele in plant.Elements("HeightTracking"))
                            {
                                ele.Add(new XElement("HeightEvent", new XElement("Height", Height), new XElement("Date", Date),
                                    new XElement("InternalHeightID", System.Guid.NewGuid().ToString()))
                                            );
                                break;
                            }
                        }

                        else
                        {
                            // The plant's first event also creates its HeightTracking container.
                            plant.Add(new XElement("HeightTracking", new XElement("HeightEvent", new XElement("Height", Height), 
                                new XElement("Date", Date), new XElement("InternalHeightID", System.Guid.NewGuid().ToString()))));
                        }
                    }

                    //save

                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent() == true)
                        {
                            // Same gate as in HeightSave_Click: when the lock check fails, the new
                            // event exists only in memory.
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                            LoadHeightEvents();
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadHeightEvents();
                    }
                }
            }
            
        }

        private void HeightDelete_Click(object sender, RoutedEventArgs e)
        {
            if ((PlantsListBox.SelectedIndex >= 0) && (HeightTrackingDataGrid.SelectedIndex != -1))
            {
                // With no SelectedValuePath set, SelectedValue is the selected row object, which
                // here is the HeightEventToAdd built in LoadHeightEvents.
                HeightEventToAdd HETA = (HeightEventToAdd)HeightTrackingDataGrid.SelectedValue;
                //Remove Height Recording from within the plant
                var plantQuery =
                    from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where (p.Element("InternalID").Value.ToString() == txtInternalID.Text)
                    select p;

                foreach (XElement plant in plantQuery.ToList())
                {
                    foreach (XElement HEToDelete in plant.Elements("HeightTracking").Elements("HeightEvent"))
                    {
                        // Events are matched only by InternalHeightID, so two events with equal
                        // height and date are still told apart.
                        if (HETA.InternalHeightID.ToString() == HEToDelete.Element("InternalHeightID").Value.ToString())
                        {
                            HEToDelete.Remove();
                        }
                        
                    }
                }

                
                // Save

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        // When the data-file check is on and the lock is not current, the removal
                        // stays only in memory and the grid still shows the row.
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadHeightEvents();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadHeightEvents();
                }

            }
        }

        private void PlantReportPlantCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The report is regenerated on every selection change, including a change to no
            // selection.
            GeneratePlantReport();
        }

        /// <summary>
        /// Returns the days elapsed since EventDate as text, cut (not rounded) to one decimal. For
        /// 36 hours, 2160 minutes / 60 / 24 = 1.5 gives 1.5. For 77 hours, 3.2083 gives 3.2. A
        /// whole 2 has no period and becomes 2.0. A future date gives a negative value. When
        /// EventDate's text equals that of the fixed date parsed on the same line, the result is 0.
        /// </summary>
        private string GetDaysSince(DateTime EventDate)
        {
            double t_daysSince = 0;
            string returnString = string.Empty;
            if (EventDate.ToString() != Convert.ToDateTime("01/01/1901 12:00:00 AM").ToString())
            {
                TimeSpan tsSinceEvent = DateTime.Now - EventDate;
                t_daysSince = (tsSinceEvent.TotalMinutes / 60) / 24;
                returnString = t_daysSince.ToString();
                if (returnString.Contains('.'))
                {
                    string[] returnString2 = returnString.Split('.');
                    returnString = returnString2[0] + "." + returnString2[1].Substring(0, 1);
                }
                else
                {
                    returnString += ".0";
                }
            }

            else { returnString = "0"; }

            return (returnString);
        }

        /// <summary>
        /// Mirrors GetDaysSince with the subtraction reversed, so a date 36 hours ahead gives 1.5
        /// and a past date gives a negative value. The same fixed-date text compare returns 0.
        /// </summary>
        private string GetDaysUntil(DateTime EventDate)
        {
            double t_daysUntil = 0;
            string returnString = string.Empty;
            if (EventDate.ToString() != Convert.ToDateTime("01/01/1901 12:00:00 AM").ToString())
            {
                TimeSpan tsUntilEvent = EventDate - DateTime.Now;
                t_daysUntil = (tsUntilEvent.TotalMinutes / 60) / 24;
                returnString = t_daysUntil.ToString();
                if (returnString.Contains('.'))
                {
                    string[] returnString2 = returnString.Split('.');
                    returnString = returnString2[0] + "." + returnString2[1].Substring(0, 1);
                }
                else
                {
                    returnString += ".0";
                }
            }

            else { returnString = "0"; }

            return (returnString);
        }

        /// <summary>
        /// Prepares the fan form for a new entry. The new Guid is assigned after ClearFanBoxes,
        /// because that method blanks FanInternalIDTextBox. The list selection is then cleared so
        /// no existing fan stays selected while the new one is edited.
        /// </summary>
        private void FanNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearFanBoxes();
            FanSaveButton.IsEnabled = true;
            FanInternalIDTextBox.Text = Guid.NewGuid().ToString();
            FanListBox.SelectedIndex = -1;
            EnableFanBoxes();
        }

        /// <summary>
        /// Also blanks FanInternalIDTextBox, so any caller that needs an id must set it afterwards.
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

        /// <summary>
        /// Turns on the same eight fan controls that DisableFanBoxes turns off. FanSaveButton is
        /// handled separately by its callers.
        /// </summary>
        private void EnableFanBoxes()
        {
            FanDisplayNameTextBox.IsEnabled = true;
            FanDatePurchasedDatePicker.IsEnabled = true;
            FanCFMTextBox.IsEnabled = true;
            FanInRoom.IsEnabled = true;
            FanInternalIDTextBox.IsEnabled = true;
            FanInUseCheckBox.IsEnabled = true;
            FanTotalHoursTextBox.IsEnabled = true;
            FanVisibleIDTextBox.IsEnabled = true;
        }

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
    }
}
