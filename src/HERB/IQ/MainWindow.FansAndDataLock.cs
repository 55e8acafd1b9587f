/*
 * Edits the in-memory XML document HERBIQXDoc from the main window's fan editor, reservoir
 * history, rating copy, home sort mode and new-patient form, and writes it to the data file
 * "HERB.IQ.420". Each save follows one pattern. When CheckDataFileCheckBox is checked,
 * DataLockIsCurrent rereads the file and compares its LastLock GUID with LastGuidLock. Only on a
 * match does DoDataFileWork stamp a new GUID before Save; on a mismatch the local document is
 * replaced from disk instead. With the box unchecked the document is saved directly. Records are
 * tied to list rows by internal GUIDs kept in ListBoxItem.Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Xml.Linq;
using System.IO;


namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Saves the fan form: updates the FAN whose FanInternalID equals the selected list item's
        /// Tag, or appends a new FAN when none matched, then rebuilds the fan list. Nothing is
        /// written when the display name is empty.
        /// </summary>
        private void FanSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (FanDisplayNameTextBox.Text.Length > 0)
            {
                // With no room chosen the first room entry is selected, so a fan gets a room by
                // default when the room list has entries.
                if (FanInRoom.SelectedIndex == -1)
                    FanInRoom.SelectedIndex = 0;

                string roomVisibleID = "";
                string roomInternalID = "";

                // When reading the room fails, for instance through a null SelectedItem or Tag,
                // both IDs fall back to empty strings and the fan is stored with no room.
                try
                {
                    ListBoxItem roomItem = (ListBoxItem)FanInRoom.SelectedItem;
                    roomVisibleID = roomItem.Content.ToString();
                    roomInternalID = roomItem.Tag.ToString();
                }
                catch
                {
                    roomVisibleID = "";
                    roomInternalID = "";
                }

                // Counts matched FAN elements; a count of zero after the try block sends control
                // to the add branch, which is how update versus insert is decided.
                int fansUpdated = 0;
                /* FAN update */
                // The query is lazy, so a missing selection (lbi null) throws inside the foreach.
                // That lands in the empty catch with fansUpdated still 0, and the fan is then added
                // as a new record below.
                try
                {
                    ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem;
                    IEnumerable<XElement> fanElements =
                      from p in HERBIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                      where
                          p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                      select p;

                    foreach (XElement fan in fanElements)
                    {
                        fansUpdated++;
                        // IsChecked is a nullable bool, so a checked or unchecked box stores
                        // "True" or "False", the form that FanListBox_SelectionChanged reads back
                        // with Convert.ToBoolean.
                        fan.Element("FanInUse").Value = FanInUseCheckBox.IsChecked.ToString();
                        fan.Element("FanTotalHoursUsed").Value = FanTotalHoursTextBox.Text;
                        fan.Element("FanPurchasedDate").Value = FanDatePurchasedDatePicker.Text;
                        fan.Element("FanDisplayName").Value = FanDisplayNameTextBox.Text;
                        fan.Element("FanVisibleID").Value = FanVisibleIDTextBox.Text;
                        fan.Element("FanInRoomVisibleID").Value = roomVisibleID;
                        fan.Element("FanInRoomInternalID").Value = roomInternalID;
                        fan.Element("FanCFM").Value = FanCFMTextBox.Text;
                        // Saving from the form sets FanAutoAge to "False", for updated and for new
                        // fans alike.
                        fan.Element("FanAutoAge").Value = "False";

                        // The save sits inside the loop, so it runs once per matching FAN; with a
                        // unique FanInternalID that is one save. If the lock check fails,
                        // DataLockIsCurrent has already replaced HERBIQXDoc from disk and these
                        // edits are not written.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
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
                }

                // Adding also happens when a fan is selected but its Tag matches no FAN, for
                // example after that record was removed from the file elsewhere and reloaded.
                if (fansUpdated < 1)
                {
                    XElement root = HERBIQXDoc.Element("Data").Element("FANS");
                    root.Add(
                        new XElement("FAN",
                                new XElement("FanInUse", FanInUseCheckBox.IsChecked.ToString()),
                                new XElement("FanTotalHoursUsed", FanTotalHoursTextBox.Text),
                                new XElement("FanPurchasedDate", FanDatePurchasedDatePicker.Text),
                                new XElement("FanDisplayName", FanDisplayNameTextBox.Text),
                                new XElement("FanVisibleID", FanVisibleIDTextBox.Text),
                                new XElement("FanInternalID", Guid.NewGuid()),
                                new XElement("FanInRoomVisibleID", roomVisibleID),
                                new XElement("FanInRoomInternalID", roomInternalID),
                                new XElement("FanCFM", FanCFMTextBox.Text),
                                new XElement("FanAutoAge", "False")
                                )
                            );

                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent() == true)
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
                // LoadFANXML rebuilds the list from HERBIQXDoc; any exception it raises is
                // swallowed, so a failed reload shows no message.
                try
                {
                    LoadFANXML();
                }
                catch { }
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }
        /// <summary>
        /// Removes the selected fan from the document and from the list box, then saves through the
        /// lock check and clears the form.
        /// </summary>
        private void FanDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (FanListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem;
                IEnumerable<XElement> fanElements =
                from p in HERBIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                where
                    p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                select p;

                // ToList takes a snapshot first, because removing nodes while the lazy Descendants
                // query is still walking the tree would disturb that walk.
                foreach (XElement p in fanElements.ToList())
                {
                    p.Remove();
                }
                // The list box row is removed before the save, whatever the outcome of the lock
                // check below.
                FanListBox.Items.RemoveAt(FanListBox.SelectedIndex);
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearFanBoxes();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearFanBoxes();
                }
            }
            // Runs even without a selection, so the save and delete buttons are turned off
            // whenever the list has become empty.
            if (FanListBox.Items.Count < 1)
            {
                FanSaveButton.IsEnabled = false;
                FanDeleteButton.IsEnabled = false;
            }
        }
        /// <summary>
        /// Loads the chosen fan's stored values into the form; a cleared selection (index -1)
        /// disables the fan fields instead.
        /// </summary>
        private void FanListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FanListBox.SelectedIndex >= 0)
            {
                EnableFanBoxes();
                FanSaveButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)FanListBox.SelectedItem;
                IEnumerable<XElement> fanElements =
                from p in HERBIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                where
                    p.Element("FanInternalID").Value.ToString() == lbi.Tag.ToString()
                select p;

                // FanInternalID is expected to be unique; if several FAN elements matched, the
                // last one's values would remain in the form.
                foreach (XElement p in fanElements)
                {
                    FanInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("FanInUse").Value.ToString());
                    FanTotalHoursTextBox.Text = p.Element("FanTotalHoursUsed").Value.ToString();
                    FanDisplayNameTextBox.Text = p.Element("FanDisplayName").Value.ToString();
                    FanVisibleIDTextBox.Text = p.Element("FanVisibleID").Value.ToString();
                    FanDatePurchasedDatePicker.Text = p.Element("FanPurchasedDate").Value.ToString();
                    FanInternalIDTextBox.Text = p.Element("FanInternalID").Value.ToString();

                    // FanInRoomIndex receives the stored room internal ID, not the visible one,
                    // and its result becomes the room selection.
                    FanInRoom.SelectedIndex = FanInRoomIndex(p.Element("FanInRoomInternalID").Value.ToString());
                    FanCFMTextBox.Text = p.Element("FanCFM").Value.ToString();
                }
            }
            else
            {
                DisableFanBoxes();
            }
        }

        /// <summary>
        /// Copies the 27 rating-question texts from the form into every plant element, overwriting
        /// each plant's own values, then saves through the lock check.
        /// </summary>
        private void CopyRatingButton_Click(object sender, RoutedEventArgs e)
        {
            // The texts are read once up front so every plant receives the same values.
            string RatingQuestion1Text = RatingQuestion1.Text;
            string RatingQuestion2Text = RatingQuestion2.Text;
            string RatingQuestion3Text = RatingQuestion3.Text;
            string RatingQuestion4Text = RatingQuestion4.Text;
            string RatingQuestion5Text = RatingQuestion5.Text;
            string RatingQuestion6Text = RatingQuestion6.Text;
            string RatingQuestion7Text = RatingQuestion7.Text;
            string RatingQuestion8Text = RatingQuestion8.Text;
            string RatingQuestion9Text = RatingQuestion9.Text;
            string RatingQuestion10Text = RatingQuestion10.Text;
            string RatingQuestion11Text = RatingQuestion11.Text;
            string RatingQuestion12Text = RatingQuestion12.Text;
            string RatingQuestion13Text = RatingQuestion13.Text;
            string RatingQuestion14Text = RatingQuestion14.Text;
            string RatingQuestion15Text = RatingQuestion15.Text;
            string RatingQuestion16Text = RatingQuestion16.Text;
            string RatingQuestion17Text = RatingQuestion17.Text;
            string RatingQuestion18Text = RatingQuestion18.Text;
            string RatingQuestion19Text = RatingQuestion19.Text;
            string RatingQuestion20Text = RatingQuestion20.Text;
            string RatingQuestion21Text = RatingQuestion21.Text;
            string RatingQuestion22Text = RatingQuestion22.Text;
            string RatingQuestion23Text = RatingQuestion23.Text;
            string RatingQuestion24Text = RatingQuestion24.Text;
            string RatingQuestion25Text = RatingQuestion25.Text;
            string RatingQuestion26Text = RatingQuestion26.Text;
            string RatingQuestion27Text = RatingQuestion27.Text;


            // Each plant element needs all 27 RatingQuestion children, since Element returns null
            // for a missing one and the assignment below would then throw.
            IEnumerable<XElement> plantElements = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p;

            foreach (XElement p in plantElements)
            {

                p.Element("RatingQuestion1").Value = RatingQuestion1Text;
                p.Element("RatingQuestion2").Value = RatingQuestion2Text;
                p.Element("RatingQuestion3").Value = RatingQuestion3Text;
                p.Element("RatingQuestion4").Value = RatingQuestion4Text;
                p.Element("RatingQuestion5").Value = RatingQuestion5Text;
                p.Element("RatingQuestion6").Value = RatingQuestion6Text;
                p.Element("RatingQuestion7").Value = RatingQuestion7Text;
                p.Element("RatingQuestion8").Value = RatingQuestion8Text;
                p.Element("RatingQuestion9").Value = RatingQuestion9Text;
                p.Element("RatingQuestion10").Value = RatingQuestion10Text;
                p.Element("RatingQuestion11").Value = RatingQuestion11Text;
                p.Element("RatingQuestion12").Value = RatingQuestion12Text;
                p.Element("RatingQuestion13").Value = RatingQuestion13Text;
                p.Element("RatingQuestion14").Value = RatingQuestion14Text;
                p.Element("RatingQuestion15").Value = RatingQuestion15Text;
                p.Element("RatingQuestion16").Value = RatingQuestion16Text;
                p.Element("RatingQuestion17").Value = RatingQuestion17Text;
                p.Element("RatingQuestion18").Value = RatingQuestion18Text;
                p.Element("RatingQuestion19").Value = RatingQuestion19Text;
                p.Element("RatingQuestion20").Value = RatingQuestion20Text;
                p.Element("RatingQuestion21").Value = RatingQuestion21Text;
                p.Element("RatingQuestion22").Value = RatingQuestion22Text;
                p.Element("RatingQuestion23").Value = RatingQuestion23Text;
                p.Element("RatingQuestion24").Value = RatingQuestion24Text;
                p.Element("RatingQuestion25").Value = RatingQuestion25Text;
                p.Element("RatingQuestion26").Value = RatingQuestion26Text;
                p.Element("RatingQuestion27").Value = RatingQuestion27Text;
            }

            if (CheckDataFileCheckBox.IsChecked == true)
            {
                if (DataLockIsCurrent() == true)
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

        private void AddDataToProgram()
        {
        }
        private void HelpLink_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/files/HELP/");
        }

        private void RefreshPlantReportButton_Click(object sender, RoutedEventArgs e)
        {
            GeneratePlantReport();
        }

        private void Sflnk_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://code.example/p/project/");
        }

        private void codeplexlnk_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://project.example");
        }

        /// <summary>
        /// Prepares the form for a new reservoir event: clears the fields, puts a new GUID into
        /// ResHistoryInternalID, deselects the history grid and enables the inputs.
        /// </summary>
        private void ResNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearResHistoryEvents();
            ResSaveButton.IsEnabled = true;
            ResHistoryInternalID.Text = Guid.NewGuid().ToString();
            ResHistoryGrid.SelectedIndex = -1;
            EnableResControls();
        }

        /// <summary>
        /// Appends one ResEvent built from the form to the reservoir whose InternalID equals the
        /// selected reservoir item's Tag, creating the ResEvents container on first use, then
        /// reloads the history.
        /// </summary>
        private void ResSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // With no reservoir selected, lbi is null and the lazy query throws inside the
            // foreach; the empty catch swallows it and only the history reload runs.
            try
            {
                ListBoxItem lbi = (ListBoxItem)ReservoirListBox.SelectedItem;
                IEnumerable<XElement> reservoirElements =
                   from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                   where (p.Element("InternalID").Value.ToString() == lbi.Tag.ToString())
                   select p;

                foreach (XElement r in reservoirElements)
                {
                    // The two branches differ only in whether the ResEvents wrapper exists yet;
                    // the event content and the save are the same.
                    if (r.Elements("ResEvents").Count() > 0)
                    {
                        DateTime? UpdatedDate = ResDateDatePicker.SelectedDate;

                        // An empty date picker records the current time instead of leaving the
                        // date blank.
                        if (UpdatedDate == null)
                        {
                            UpdatedDate = DateTime.Now;
                        }


                        // Each stored event gets its own newly generated GUID, which
                        // ResDeleteButton_Click later compares with the grid row's
                        // ResHistoryInternalID.
                        r.Element("ResEvents").Add(new XElement("ResEvent",
                                                                    new XElement("ResHistoryTEMP", ResTempTextBox.Text),
                                                                    new XElement("ResHistoryEC", ResEcTextBox.Text),
                                                                    new XElement("ResHistoryTDS", ResTdsTextBox.Text),
                                                                    new XElement("ResHistoryNotes", ResHistoryNotes.Text),
                                                                    new XElement("ResHistoryPH", ResPhTextBox.Text),
                                                                    new XElement("ResHistoryPPM", ResPpmTextBox.Text),
                                                                    new XElement("ResHistoryDate", UpdatedDate),
                                                                    new XElement("ResHistoryInternalID", Guid.NewGuid().ToString())
                                                                    ));
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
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
                    else
                    {
                        DateTime? UpdatedDate = ResDateDatePicker.SelectedDate;

                        if (UpdatedDate == null)
                        {
                            UpdatedDate = DateTime.Now;
                        }

                        // First event for this reservoir: the wrapper is created together with it,
                        // so later saves take the branch above.
                        r.Add(new XElement("ResEvents",
                                            new XElement("ResEvent",
                                                        new XElement("ResHistoryTEMP", ResTempTextBox.Text),
                                                        new XElement("ResHistoryEC", ResEcTextBox.Text),
                                                        new XElement("ResHistoryTDS", ResTdsTextBox.Text),
                                                        new XElement("ResHistoryNotes", ResHistoryNotes.Text),
                                                        new XElement("ResHistoryPH", ResPhTextBox.Text),
                                                        new XElement("ResHistoryPPM", ResPpmTextBox.Text),
                                                        new XElement("ResHistoryDate", UpdatedDate),
                                                        new XElement("ResHistoryInternalID", Guid.NewGuid().ToString())
                                                        )
                                            )
                                        );
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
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
            }
            catch
            {
            }
            // Runs whether or not anything was saved, so the grid reflects HERBIQXDoc, including a
            // version just reloaded by a failed lock check.
            LoadResHistoryXML();
        }

        /// <summary>
        /// Deletes the ResEvent whose ResHistoryInternalID equals that of the grid's selected row;
        /// both a reservoir and a grid row must be selected.
        /// </summary>
        private void ResDeleteButton_Click(object sender, RoutedEventArgs e)
        {

            if ((ReservoirListBox.SelectedIndex >= 0) && (ResHistoryGrid.SelectedIndex != -1))
            {

                // SelectedValue is the row's ResevoirEventToAdd object, whose ResHistoryInternalID
                // identifies the XML event to remove.
                ResevoirEventToAdd resEvent = (ResevoirEventToAdd)(ResHistoryGrid.SelectedValue);

                // Here the reservoir is found through ReservoirInternalIDTextBox, not through the
                // list item's Tag as on save.
                IEnumerable<XElement> reservoirElements =
                    from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                    where (p.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text)
                    select p;

                // ToList fixes the set of reservoirs before events are removed from under them.
                foreach (XElement p in reservoirElements.ToList())
                {
                    foreach (XElement ce in p.Elements("ResEvents").Elements("ResEvent"))
                    {
                        if (resEvent.ResHistoryInternalID == ce.Element("ResHistoryInternalID").Value.ToString())
                        {
                            ce.Remove();
                        }
                    }
                }
                // The history grid is reloaded only on the paths that save.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadResHistoryXML();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadResHistoryXML();
                }
            }
        }

        /// <summary>
        /// Resets the reservoir event inputs; the date becomes now rather than empty.
        /// </summary>
        private void ClearResHistoryEvents()
        {
            ResDateDatePicker.SelectedDate = DateTime.Now;
            ResEcTextBox.Text = "";
            ResHistoryInternalID.Text = "";
            ResHistoryNotes.Text = "";
            ResPhTextBox.Text = "";
            ResPpmTextBox.Text = "";
            ResTdsTextBox.Text = "";
            ResTempTextBox.Text = "";

        }
        /// <summary>
        /// Counterpart of EnableResControls; both switch the same eight inputs.
        /// </summary>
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
        /// Returns whether the LastLock GUID in the file on disk still equals LastGuidLock, so a
        /// save by another instance since this one last read or wrote the lock is detected. A
        /// missing file counts as current. On a mismatch it reloads everything from disk and adopts
        /// the file's lock, and the caller skips its save.
        /// </summary>
        private bool DataLockIsCurrent()
        {
            bool granted = true;

            if (File.Exists("HERB.IQ.420"))
            {
                // The file is read fresh into its own document, separate from HERBIQXDoc, so the
                // comparison sees writes made by other instances.
                XDocument LockXDoc = XDocument.Load("HERB.IQ.420");

                IEnumerable<XElement> lockElements =
                   from p in LockXDoc.Descendants("Data")
                   select p;

                // Every Data element is checked, and one mismatch is enough to refuse.
                foreach (XElement p in lockElements)
                {
                    string currentGuid = p.Element("LastLock").Value.ToString();
                    if (currentGuid != LastGuidLock.ToString())
                    {
                        granted = false;
                    }
                }


                if (!granted)
                {
                    MessageBox.Show("Data was updated remotely, updated failed refreshing local data");


                    // The home summary fields are emptied before the reload, then refilled through
                    // initXML and SortHomeBoxes.
                    HOMEFloweringTextBox.Text = null;
                    HOMEharvestTextBox.Text = null;
                    HOMEnutrientReservoirTextBox.Text = null;
                    HOMEPlantsTextBlock.Text = null;

                    // Replaces the whole in-memory document, discarding unsaved edits, including
                    // the one whose save triggered this check.
                    HERBIQXDoc = XDocument.Load("HERB.IQ.420");
                    initXML();
                    SortHomeBoxes();

                    PlantSelectionChanged();
                    // Takes over the file's current LastLock, so the next check passes unless the
                    // file is written again by someone else.
                    GetDataFileLock();
                }
            }
            return granted;
        }
        /// <summary>
        /// Sets LastGuidLock from the file's LastLock when lock checking is on and the file exists;
        /// otherwise LastGuidLock is left unchanged. The Guid constructor throws on a LastLock
        /// value that is not a GUID.
        /// </summary>
        private void GetDataFileLock()
        {
            if (CheckDataFileCheckBox.IsChecked == true)
            {
                if (File.Exists("HERB.IQ.420"))
                {
                    XDocument LockXDoc = XDocument.Load("HERB.IQ.420");

                    IEnumerable<XElement> lockElements =
                       from p in LockXDoc.Descendants("Data")
                       select p;


                    // With several Data elements the last one's LastLock wins.
                    foreach (XElement p in lockElements)
                    {
                        LastGuidLock = new Guid(p.Element("LastLock").Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Each Data element of HERBIQXDoc (the caller saves it next) gets a fresh GUID, and LastGuidLock ends up holding
        /// the last one generated.
        /// </summary>
        private void SetDataFileLock()
        {
            // The existence test is on the disk file, but the GUID is written into HERBIQXDoc;
            // without a file no lock is stamped and LastGuidLock stays as it was.
            if (File.Exists("HERB.IQ.420"))
            {
                IEnumerable<XElement> lockElements =
                   from p in HERBIQXDoc.Descendants("Data")
                   select p;

                foreach (XElement p in lockElements)
                {
                    // Keeping the new GUID in LastGuidLock means that after the caller saves, this
                    // instance's next DataLockIsCurrent finds a match, while instances still
                    // holding the previous value do not.
                    LastGuidLock = Guid.NewGuid();
                    p.Element("LastLock").Value = LastGuidLock.ToString();
                }
            }
        }


        /// <summary>
        /// Called just before each save in lock mode; SetDataFileLock has to run before Save so the
        /// new GUID reaches the file.
        /// </summary>
        private void DoDataFileWork()
        {
            SetDataFileLock();
        }
        /// <summary>
        /// Stores SortHomeMode "2" in every Data element and saves through the lock check; while
        /// Authenticated is false, toggling the box leaves the document untouched.
        /// </summary>
        private void UseTargetDateCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (Authenticated)
            {

                IEnumerable<XElement> dataElements = from p in HERBIQXDoc.Descendants("Data") select p;

                foreach (XElement p in dataElements)
                {
                    p.Element("SortHomeMode").Value = "2";

                }

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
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

        /// <summary>
        /// Mirrors the Checked handler but stores "1".
        /// </summary>
        private void UseTargetDateCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Authenticated)
            {

                IEnumerable<XElement> dataElements = from p in HERBIQXDoc.Descendants("Data") select p;
                foreach (XElement p in dataElements)
                {
                    p.Element("SortHomeMode").Value = "1";
                }

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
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

        /// <summary>
        /// Returns SortHomeMode from the last Data element, or an empty string when the document
        /// has no Data element.
        /// </summary>
        private string GetHomeMode()
        {
            string sortMode = string.Empty;
            IEnumerable<XElement> dataElements = from p in HERBIQXDoc.Descendants("Data") select p;
            foreach (XElement p in dataElements)
            {
                sortMode = p.Element("SortHomeMode").Value.ToString();
            }

            return sortMode;
        }

        /// <summary>
        /// Starts a new patient entry: clears the form, deselects the patient list, enables and
        /// shows the tab control, and only then focuses the name box, since WPF will not focus a
        /// control that is disabled or not visible.
        /// </summary>
        private void PatientsNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearPatientData();
            PatientTabControl.IsEnabled = true;
            PatientsSaveButton.IsEnabled = true;
            PatientsListBox.SelectedItem = null;
            PatientTabControl.Visibility = Visibility.Visible;
            PatientNameTextBox.Focus();
        }
    }
}
