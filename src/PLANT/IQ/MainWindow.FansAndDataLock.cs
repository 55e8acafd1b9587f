/*
 * Manages the fan editor, the reservoir reading history, copying the rating question texts onto
 * every plant, a few link and report handlers, and the lock that guards the shared XML data file.
 * Every edit changes the in-memory PLANTIQXDoc and is then saved to PLANT.IQ.XML by one repeated
 * pattern. When CheckDataFileCheckBox is checked, DataLockIsCurrent first compares the file's
 * LastLock value with LastGuidLock. Only if they match does DoDataFileWork stamp a new GUID before
 * the save. Otherwise the save is skipped and local data is reloaded from disk. With the box
 * unchecked, the document is saved directly. Fans are matched by the FanInternalID kept in each
 * ListBoxItem's Tag, reservoirs by InternalID, and readings by ResHistoryInternalID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using Microsoft.Win32;
using PLANT.IQ;
using System.Security.Cryptography;
using System.Windows.Media;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using RtfColor = MigraDocCore.DocumentObjectModel.Color;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        //fan

        private void FanSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // A non-empty display name is required before anything is written; otherwise the
            // message in the else branch is shown and no save happens.
            if (FanDisplayNameTextBox.Text.Length > 0)
            {
                // Defaults the room to the first entry when none is chosen. If the selection still
                // cannot be read below, the catch leaves both room IDs empty and the fan is stored
                // with no room.
                if (FanInRoom.SelectedIndex == -1)
                {
                    FanInRoom.SelectedIndex = 0;
                }
                string RoomVisibleID = "";
                string RoomInternalID = "";
               
                try 
                {
                    // The room's Content is stored as the visible ID and its Tag as the internal
                    // ID, which FanListBox_SelectionChanged later maps back to a list index.
                    ListBoxItem selectedRoom = (ListBoxItem)FanInRoom.SelectedItem;
                    RoomVisibleID = selectedRoom.Content.ToString();
                    RoomInternalID = selectedRoom.Tag.ToString();
                }
                catch
                {
                    RoomVisibleID = "";
                    RoomInternalID = "";
                }
                // Counts the FAN elements updated. It stays 0 when no fan is selected, because lbi
                // is null and the query throws, or when no element matches. Either case leads to
                // creating a new fan below.
                int foundit = 0;
                try
                {
                    ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem;

                    // Every FAN whose FanInternalID equals the selected item's Tag is updated in
                    // place. The save runs inside the loop, so it happens once per matching
                    // element.
                    foreach (var fan in from p in PLANTIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                                            where p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                                            select p)
                    {
                        foundit++;
                        fan.Element("FanInUse").Value = FanInUseCheckBox.IsChecked.ToString();
                        fan.Element("FanTotalHoursUsed").Value = FanTotalHoursTextBox.Text;
                        fan.Element("FanPurchasedDate").Value = FanDatePurchasedDatePicker.Text;
                        fan.Element("FanDisplayName").Value = FanDisplayNameTextBox.Text;
                        fan.Element("FanVisibleID").Value = FanVisibleIDTextBox.Text;
                        fan.Element("FanInRoomVisibleID").Value = RoomVisibleID;
                        fan.Element("FanInRoomInternalID").Value = RoomInternalID;
                        fan.Element("FanCFM").Value = FanCFMTextBox.Text;
                        // A manual save always resets FanAutoAge to "False", for both updated and
                        // new fans.
                        fan.Element("FanAutoAge").Value = "False";

                        // If the lock is stale, nothing is saved, and DataLockIsCurrent reloads
                        // PLANTIQXDoc from disk, which drops this edit.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                DoDataFileWork();
                                PLANTIQXDoc.Save("PLANT.IQ.XML");
                            }
                        }
                        else
                        {
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }

                }
                catch
                {
                    // With no fan selected this is the normal way to a new fan; a failure after
                    // the update began is told.
                    if (foundit > 0) MessageBox.Show("Error saving fan");
                }
                // Runs only when no existing fan was updated. An exception thrown after foundit
                // was incremented skips this, so a failed update never adds a duplicate.
                if (foundit < 1)
                {
                    // Requires Data/FANS to exist in the document. The new fan gets a fresh GUID
                    // as FanInternalID, which becomes the key used by selection and delete.
                    PLANTIQXDoc.Element("Data").Element("FANS").Add(new XElement("FAN",
                                    new XElement("FanInUse", FanInUseCheckBox.IsChecked.ToString()),
                                    new XElement("FanTotalHoursUsed", FanTotalHoursTextBox.Text),
                                    new XElement("FanPurchasedDate", FanDatePurchasedDatePicker.Text),
                                    new XElement("FanDisplayName", FanDisplayNameTextBox.Text),
                                    new XElement("FanVisibleID", FanVisibleIDTextBox.Text),
                                    new XElement("FanInternalID", Guid.NewGuid()),
                                    new XElement("FanInRoomVisibleID", RoomVisibleID),
                                    new XElement("FanInRoomInternalID", RoomInternalID),
                                    new XElement("FanCFM", FanCFMTextBox.Text),
                                    new XElement("FanAutoAge", "False")
                                 
                                    ));
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent() == true)
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                try
                {
                    // Rebuilds the fan list from the document so a new fan appears. Errors during
                    // the reload are ignored.
                    LoadFANXML();
                }
                catch
                {
                }
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        private void FanDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection, nothing is removed, but the button state check at the end still
            // runs.
            if (FanListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem;

                // ToList gathers the matches first, so removing elements does not disturb the
                // query that is finding them.
                foreach (var fan in (from p in PLANTIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                                      where p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                                      select p).ToList())
                {
                    fan.Remove();
                }

                // The list entry is removed right after the XML removal and before the lock check
                // decides whether the document is saved.
                FanListBox.Items.RemoveAt(FanListBox.SelectedIndex);
                
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        // The edit boxes are cleared only after a save actually happened.
                        ClearFanBoxes();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    ClearFanBoxes();

                }

            }
            // With no fans left there is nothing to save or delete, so both buttons are disabled.
            if (FanListBox.Items.Count < 1)
            {
                FanSaveButton.IsEnabled = false;
                FanDeleteButton.IsEnabled = false;
            }
        }

        private void FanListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex becomes -1 when FanDeleteButton_Click removes the selected item, which
            // takes the DisableFanBoxes path.
            if (FanListBox.SelectedIndex >= 0)
            {
                EnableFanBoxes();
                FanSaveButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem; ;
                foreach (var fan in from p in PLANTIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                                      where p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                                      select p)
                {
                    // Reads back the "True"/"False" text that FanSaveButton_Click writes from
                    // IsChecked.ToString().
                    FanInUseCheckBox.IsChecked = Convert.ToBoolean(fan.Element("FanInUse").Value.ToString());
                    FanTotalHoursTextBox.Text = fan.Element("FanTotalHoursUsed").Value.ToString();
                    FanDisplayNameTextBox.Text = fan.Element("FanDisplayName").Value.ToString();
                    FanVisibleIDTextBox.Text = fan.Element("FanVisibleID").Value.ToString();
                    FanDatePurchasedDatePicker.Text = fan.Element("FanPurchasedDate").Value.ToString();
                    FanInternalIDTextBox.Text = fan.Element("FanInternalID").Value.ToString();
                    // FanInRoomIndex turns the stored room internal ID back into a position in
                    // FanInRoom.
                    FanInRoom.SelectedIndex = (FanInRoomIndex(fan.Element("FanInRoomInternalID").Value.ToString()));
                    FanCFMTextBox.Text = fan.Element("FanCFM").Value.ToString();
                  
                }
            }
            else
            {
                DisableFanBoxes();
            }
        }

        private void CopyRatingButton_Click(object sender, RoutedEventArgs e)
        {
            // All 27 question texts are read once, then the same values are written to every
            // plant.
            string q1 = RatingQuestion1.Text;
            string q2 = RatingQuestion2.Text;
            string q3 = RatingQuestion3.Text;
            string q4 = RatingQuestion4.Text;
            string q5 = RatingQuestion5.Text;
            string q6 = RatingQuestion6.Text;
            string q7 = RatingQuestion7.Text;
            string q8 = RatingQuestion8.Text;
            string q9 = RatingQuestion9.Text;
            string q10 = RatingQuestion10.Text;
            string q11 = RatingQuestion11.Text;
            string q12 = RatingQuestion12.Text;
            string q13 = RatingQuestion13.Text;
            string q14 = RatingQuestion14.Text;
            string q15 = RatingQuestion15.Text;
            string q16 = RatingQuestion16.Text;
            string q17 = RatingQuestion17.Text;
            string q18 = RatingQuestion18.Text;
            string q19 = RatingQuestion19.Text;
            string q20 = RatingQuestion20.Text;
            string q21 = RatingQuestion21.Text;
            string q22 = RatingQuestion22.Text;
            string q23 = RatingQuestion23.Text;
            string q24 = RatingQuestion24.Text;
            string q25 = RatingQuestion25.Text;
            string q26 = RatingQuestion26.Text;
            string q27 = RatingQuestion27.Text;
            // Overwrites the rating questions on every plant under Data/Plants, not just the
            // selected one. Each plant must already contain all 27 RatingQuestion elements.
            foreach (var myPlant in from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                    select p)
            {
                myPlant.Element("RatingQuestion1").Value = q1;
                myPlant.Element("RatingQuestion2").Value = q2;
                myPlant.Element("RatingQuestion3").Value = q3;
                myPlant.Element("RatingQuestion4").Value = q4;
                myPlant.Element("RatingQuestion5").Value = q5;
                myPlant.Element("RatingQuestion6").Value = q6;
                myPlant.Element("RatingQuestion7").Value = q7;
                myPlant.Element("RatingQuestion8").Value = q8;
                myPlant.Element("RatingQuestion9").Value = q9;
                myPlant.Element("RatingQuestion10").Value = q10;
                myPlant.Element("RatingQuestion11").Value = q11;
                myPlant.Element("RatingQuestion12").Value = q12;
                myPlant.Element("RatingQuestion13").Value = q13;
                myPlant.Element("RatingQuestion14").Value = q14;
                myPlant.Element("RatingQuestion15").Value = q15;
                myPlant.Element("RatingQuestion16").Value = q16;
                myPlant.Element("RatingQuestion17").Value = q17;
                myPlant.Element("RatingQuestion18").Value = q18;
                myPlant.Element("RatingQuestion19").Value = q19;
                myPlant.Element("RatingQuestion20").Value = q20;
                myPlant.Element("RatingQuestion21").Value = q21;
                myPlant.Element("RatingQuestion22").Value = q22;
                myPlant.Element("RatingQuestion23").Value = q23;
                myPlant.Element("RatingQuestion24").Value = q24;
                myPlant.Element("RatingQuestion25").Value = q25;
                myPlant.Element("RatingQuestion26").Value = q26;
                myPlant.Element("RatingQuestion27").Value = q27;

            }
            // A single save follows the loop, so all plants are written in one lock-checked save.
            if (CheckDataFileCheckBox.IsChecked == true)
            {
                if (DataLockIsCurrent() == true)
                {
                    DoDataFileWork();
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
            else
            {
                PLANTIQXDoc.Save("PLANT.IQ.XML");
            }
        }

        void AddDataToProgram()
        {

        }

        private void HelpLink_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("https://sourceforge.net/projects/PLANTIQ/files/HELP/");
        }

        private void RefreshPlantReportButton_Click(object sender, RoutedEventArgs e)
        {
            GeneratePlantReport();
        }

        private void Sflnk_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("http://code.google.com/p/PLANTIQ/");
        }

        private void codeplexlnk_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("http://PLANTIQ.codeplex.com");
        }


        private void ResNewButton_Click(object sender, RoutedEventArgs e)
        {
            // Starts a blank reading. The GUID shown here is for display only, because
            // ResSaveButton_Click gives each saved reading its own new GUID.
            ClearResHistoryEvents();
            ResSaveButton.IsEnabled = true;
            ResHistoryInternalID.Text = Guid.NewGuid().ToString();
            ResHistoryGrid.SelectedIndex = -1;
            EnableResControls();
        }

        private void ResSaveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ListBoxItem lbi = (ListBoxItem)ReservoirListBox.SelectedItem;
                // With no reservoir selected, lbi is null and the query throws. The catch tells
                // that the reading was not saved, and LoadResHistoryXML below still runs.
                foreach (var reservoir in from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                     where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString()
                                       select p)
                {
                    // The first reading for a reservoir also creates its ResEvents container in
                    // the else branch. Later readings are appended to the existing container.
                    if (reservoir.Elements("ResEvents").Count() != 0)
                    {
                        // An empty date picker falls back to the current time, so every reading
                        // has a date.
                        DateTime? date = ResDateDatePicker.SelectedDate;
                        if (date == null)
                        {
                            date = DateTime.Now;
                        }
                        reservoir.Element("ResEvents").Add(new XElement("ResEvent",
                            new XElement("ResHistoryTEMP", ResTempTextBox.Text),
                            new XElement("ResHistoryEC", ResEcTextBox.Text),
                            new XElement("ResHistoryTDS", ResTdsTextBox.Text),
                            new XElement("ResHistoryNotes", ResHistoryNotes.Text),
                            new XElement("ResHistoryPH", ResPhTextBox.Text),
                            new XElement("ResHistoryPPM", ResPpmTextBox.Text),
                            new XElement("ResHistoryDate", date),
                            new XElement("ResHistoryInternalID", Guid.NewGuid().ToString())
                            ));
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                DoDataFileWork();
                                PLANTIQXDoc.Save("PLANT.IQ.XML");
                            }
                        }
                        else
                        {
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        DateTime? date = ResDateDatePicker.SelectedDate;
                        if (date == null)
                        {
                            date = DateTime.Now;
                        }
                        reservoir.Add(new XElement("ResEvents", new XElement("ResEvent", new XElement("ResHistoryTEMP", ResTempTextBox.Text),
                        new XElement("ResHistoryEC", ResEcTextBox.Text),
                        new XElement("ResHistoryTDS", ResTdsTextBox.Text),
                        new XElement("ResHistoryNotes", ResHistoryNotes.Text),
                        new XElement("ResHistoryPH", ResPhTextBox.Text),
                        new XElement("ResHistoryPPM", ResPpmTextBox.Text),
                        new XElement("ResHistoryDate", date),
                        new XElement("ResHistoryInternalID", Guid.NewGuid().ToString()))));
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                DoDataFileWork();
                                PLANTIQXDoc.Save("PLANT.IQ.XML");
                            }                          
                        }
                        else
                        {
                             PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }


                }
            }
            catch
            {
                MessageBox.Show("Error saving reservoir reading");
            }
            // Runs even after an error, so the grid always reflects the document's current state.
            LoadResHistoryXML();
        }


        private void ResDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Needs both a selected reservoir and a selected reading row before anything is
            // removed.
            if (ReservoirListBox.SelectedIndex >= 0 && ResHistoryGrid.SelectedIndex != -1)
            {
                ResevoirEventToAdd o = (ResevoirEventToAdd)ResHistoryGrid.SelectedValue;
                // The reservoir is matched by the text in ReservoirInternalIDTextBox, not by the
                // list item's Tag.
                foreach (var reservoir in (from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                     where p.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text
                                     select p).ToList())
                {
                    // A reading is removed when its ResHistoryInternalID equals the selected row's
                    // ID. Each saved reading gets a fresh GUID, so one match is expected.
                    foreach (var resEv in (reservoir.Elements("ResEvents")).Elements("ResEvent"))
                    {
                        if (o.ResHistoryInternalID.ToString() == resEv.Element("ResHistoryInternalID").Value.ToString())
                        {
                            resEv.Remove();
                        }
                    }

                }
                // The grid is reloaded only when a save happens. When the lock is stale,
                // DataLockIsCurrent has already refreshed the data.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadResHistoryXML();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadResHistoryXML();
                }
            }
        }

        private void ClearResHistoryEvents()
        {
            // The date resets to now rather than to empty, matching the fallback used when saving.
            ResDateDatePicker.SelectedDate = DateTime.Now;
            ResEcTextBox.Text = "";

            ResHistoryInternalID.Text = "";

            ResHistoryNotes.Text = "";
            ResPhTextBox.Text = "";
            ResPpmTextBox.Text = "";
            ResTdsTextBox.Text = "";
            ResTempTextBox.Text = "";
        }

        private void DisableResControls()
        {
            ResDateDatePicker.IsEnabled = false;
            ResEcTextBox.IsEnabled = false;
            ResHistoryInternalID.IsEnabled = false;

            ResHistoryNotes.IsEnabled = false;
            ResPhTextBox.IsEnabled = false;
            ResPpmTextBox.IsEnabled = false;
            ResTdsTextBox.IsEnabled = false;
            ResTempTextBox.IsEnabled = false;
        }

        private void EnableResControls()
        {
            ResDateDatePicker.IsEnabled = true;
            ResEcTextBox.IsEnabled = true;

            ResHistoryInternalID.IsEnabled = true;

            ResHistoryNotes.IsEnabled = true;
            ResPhTextBox.IsEnabled = true;
            ResPpmTextBox.IsEnabled = true;
            ResTdsTextBox.IsEnabled = true;
            ResTempTextBox.IsEnabled = true;
        }

        /// <summary>
        /// Returns true when PLANT.IQ.XML does not exist or when the LastLock of every Data element
        /// on disk equals LastGuidLock. Example: this window holds G1, and another instance saved
        /// and wrote G2. The file then shows G2, which differs from G1, so the method returns false
        /// and the caller skips its save. An exception from loading the file or a missing LastLock
        /// is not caught here.
        /// </summary>
        bool DataLockIsCurrent()
        {
            bool OkToSave = true;
            if (File.Exists("PLANT.IQ.XML"))
            {
                XDocument LockXDoc = XDocument.Load("PLANT.IQ.XML");
                foreach (var FileData in from p in LockXDoc.Descendants("Data") select p)
                {
                    string t = FileData.Element("LastLock").Value.ToString();
                    if (t != LastGuidLock.ToString())
                    {
                        OkToSave = false;
                    }
                }
                if (OkToSave == false)
                {
                    // On a mismatch, the home boxes are cleared and the whole document is reloaded
                    // from disk. Any unsaved in-memory edits are lost.
                    MessageBox.Show("Data was updated remotely, updated failed refreshing local data");
                    HOMEFloweringTextBox.Text = null;
                    HOMEharvestTextBox.Text = null;
                    HOMEnutrientReservoirTextBox.Text = null;
                    HOMEPlantsTextBlock.Text = null;
                    // The file is reloaded before initXML, SortHomeBoxes and PlantSelectionChanged
                    // run, so those rebuild the screen from the fresh data.
                    PLANTIQXDoc = XDocument.Load("PLANT.IQ.XML");
                    initXML();
                    SortHomeBoxes();
                    PlantSelectionChanged();
                    // Adopts the file's current LastLock, so the next save attempt from this
                    // window can pass the check.
                    GetDataFileLock();
                }
            }
            return OkToSave;
        }

        /// <summary>
        /// Copies LastLock from the file on disk into LastGuidLock, but only while
        /// CheckDataFileCheckBox is checked. Any failure, such as a missing element or text that is
        /// not a GUID, is swallowed and LastGuidLock stays unchanged.
        /// </summary>
        void GetDataFileLock()
        {
            try
            {
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (File.Exists("PLANT.IQ.XML"))
                    {
                        XDocument LockXDoc = XDocument.Load("PLANT.IQ.XML");
                        foreach (var FileData in from p in LockXDoc.Descendants("Data") select p)
                        {
                            LastGuidLock = new Guid(FileData.Element("LastLock").Value.ToString());
                        }


                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes into the in-memory document, not the file, and only when PLANT.IQ.XML already
        /// exists. Before the first save, no lock is stamped. Errors are swallowed.
        /// </summary>
        void SetDataFileLock()
        {
            try
            {
                if (File.Exists("PLANT.IQ.XML"))
                {
                    string guid;
                    foreach (var FileData in from p in PLANTIQXDoc.Descendants("Data") select p)
                    {
                        // A new GUID is assigned to LastGuidLock and written into PLANTIQXDoc, which
                        // the caller saves next.
                        guid = Guid.NewGuid().ToString();
                        LastGuidLock = new Guid(guid);
                        FileData.Element("LastLock").Value = guid;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Must run after DataLockIsCurrent returns true and before Save. The save then puts the
        /// new lock on disk, and any other instance still holding the old value fails its next
        /// check.
        /// </summary>
        void DoDataFileWork()
        {
            SetDataFileLock();
        }

        private void UseTargetDateCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Nothing is changed or saved while Authenticated is false.
            if (Authenticated == true)
            {
                foreach (var FileData in from p in PLANTIQXDoc.Descendants("Data") select p)
                {
                    // Checking stores sort mode "2" and unchecking stores "1", both as text in
                    // SortHomeMode.
                    FileData.Element("SortHomeMode").Value = "2";
                }
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
        }

        private void UseTargetDateCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Authenticated == true)
            {
                foreach (var FileData in from p in PLANTIQXDoc.Descendants("Data") select p)
                {
                    FileData.Element("SortHomeMode").Value = "1";
                }
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
        }
    }
}
