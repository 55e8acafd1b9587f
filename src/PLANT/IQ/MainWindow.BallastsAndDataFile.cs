/*
 * Handles the bulb and ballast editing tabs and the data file buttons of the main window, all
 * working on the shared in-memory XML document PLANTIQXDoc. Each save handler looks up the record
 * whose internal ID equals the Tag of the selected list item and overwrites its child elements
 * from the form controls. If no record matches, it appends a new one instead, then writes the
 * whole document to PLANT.IQ.XML. When CheckDataFileCheckBox is ticked, a write happens only if
 * DataLockIsCurrent returns true, and DoDataFileWork runs just before it. Backup and export write
 * the document as plain XML. Import copies a chosen file over the data file in the install folder,
 * starts a new instance of the program and shuts this one down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Threading;
using System.Diagnostics;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region BulbTabEventHandling
        /// <summary>
        /// A display name is required before anything is written. The other fields are copied as
        /// typed, with no checks on hours, dates or wattage.
        /// </summary>
        private void BulbSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (BulbDisplayNameTextBox.Text.Length > 0)
            {
                string bulbBallastVisibleID = "";
                string bulbBallastInternalID = "";

                ListBoxItem lbi;

                // With no ballast selected, SelectedItem is null and reading Content throws, so
                // both IDs fall back to empty and the bulb is stored without a ballast.
                try
                {
                    lbi = (ListBoxItem)BulbInBallastComboBox.SelectedItem;
                    bulbBallastVisibleID = lbi.Content.ToString();
                    bulbBallastInternalID = lbi.Tag.ToString();
                }
                catch
                {
                    bulbBallastVisibleID = "";
                    bulbBallastInternalID = "";
                }
                // recordsaffected decides two things: whether the append branch below runs, and
                // whether a caught exception is reported. If BulbListBox has no selection, li is
                // null and the query throws as soon as the foreach enumerates it. The count stays
                // 0, no message is shown, and the bulb is added as a new record.
                int recordsaffected = 0;
                try
                {
                    ListBoxItem li = (ListBoxItem)BulbListBox.SelectedItem;
                    // The query is lazy and only runs in the foreach. The BulbInternalID element
                    // it matches on is overwritten further down with BulbInternalID.Text, so a
                    // record is re-keyed if that box differs from the selected item's Tag.
                    IEnumerable<XElement> Records =
                        from p in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                        where p.Element("BulbInternalID").Value.ToString() == li.Tag.ToString()
                        select p;
                    foreach (XElement Record in Records)
                    {
                        recordsaffected = recordsaffected + 1;

                        // Element returns null for a missing child, so a record lacking any of
                        // these elements throws here. Because recordsaffected is already 1 at that
                        // point, the error message is shown and no new record is appended.
                        Record.Element("BulbInUse").Value = BulbInUseCheckBox.IsChecked.ToString();
                        Record.Element("BulbTotalHoursUsed").Value = BulbHoursOfUseTextBox.Text;
                        Record.Element("BulbPurchasedDate").Value = BulbDatePurchasedDatePicker.Text;
                        Record.Element("BulbDisplayName").Value = BulbDisplayNameTextBox.Text;
                        Record.Element("BulbVisibleID").Value = BulbVisibleIDTextBox.Text;
                        Record.Element("BulbInternalID").Value = BulbInternalID.Text;
                        Record.Element("BulbInBallastVisibleID").Value = bulbBallastVisibleID;
                        Record.Element("BulbInBallastInternalID").Value = bulbBallastInternalID;
                        Record.Element("BulbWattage").Value = BulbWattage.Text;
                        Record.Element("BulbAutoAge").Value = BulbAutoAge.IsChecked.ToString();
                        // When the data-file check is on and DataLockIsCurrent returns false, the
                        // edit stays only in memory and the file is not written. The save runs
                        // once per matched record.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                // The lock is currently good so go ahead and save the file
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
                    // There are no Bulbs to view or something...
                    if (recordsaffected > 0) MessageBox.Show("Error saving bulb");
                }
                // The new record's elements are listed in a different order from the update
                // branch. The code here finds elements by name, so the order has no effect on it.
                if (recordsaffected < 1)
                {
                    // If the document has no Data root or no BULBS element, this line throws, and
                    // nothing in this method catches it.
                    PLANTIQXDoc.Element("Data").Element("BULBS")
                    .Add(new XElement("BULB",
                        new XElement("BulbInUse", BulbInUseCheckBox.IsChecked.ToString()),
                        new XElement("BulbTotalHoursUsed", BulbHoursOfUseTextBox.Text),
                        new XElement("BulbPurchasedDate", BulbDatePurchasedDatePicker.Text),
                        new XElement("BulbDisplayName", BulbDisplayNameTextBox.Text),
                        new XElement("BulbVisibleID", BulbVisibleIDTextBox.Text),
                        new XElement("BulbInBallastVisibleID", bulbBallastVisibleID),
                        new XElement("BulbInBallastInternalID", bulbBallastInternalID),
                        new XElement("BulbInternalID", BulbInternalID.Text),
                        new XElement("BulbWattage", BulbWattage.Text),
                        new XElement("BulbAutoAge", BulbAutoAge.IsChecked.ToString())));

                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent() == true)
                        {
                            // The lock is currently good so go ahead and save the file
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                // Refreshes the bulbs shown under the selected ballast before reloading the bulb
                // list, so both views reflect the saved record.
                if (BallastListBox.Items.Count > 0 && BallastListBox.SelectedItem != null)
                {
                    ListBoxItem lbb = (ListBoxItem)BallastListBox.SelectedItem;
                    PopulateBulbsInBallast(lbb.Tag.ToString());
                }
                LoadBULBXML();
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }
        #endregion
        #region BallastTabEventHandling

        /// <summary>
        /// Clearing the list selection makes SelectedItem null, so the next save finds no match and
        /// takes the append path.
        /// </summary>
        private void BallastNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearBallastBoxes();
            BallastSaveButton.IsEnabled = true;
            BallastInternalID.Text = Guid.NewGuid().ToString();
            BallastListBox.SelectedIndex = -1;
            EnableBallastBoxes();
        }

        private void BallastSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (BallastDisplayName.Text.Length > 0)
            {
                // With no room chosen, the first list item is selected so the ballast gets that
                // room's IDs rather than empty ones.
                if (BallastInRoomListBox.SelectedIndex == -1)
                {
                    BallastInRoomListBox.SelectedIndex = 0;
                }
                string ballastRoomVisibleID = "";
                string ballastRoomInternalID = "";

                ListBoxItem lbi;

                try
                {
                    lbi = (ListBoxItem)BallastInRoomListBox.SelectedItem;
                    ballastRoomVisibleID = lbi.Content.ToString();
                    ballastRoomInternalID = lbi.Tag.ToString();
                }
                catch
                {
                    ballastRoomVisibleID = "";
                    ballastRoomInternalID = "";
                }
                int recordsaffected = 0;
                // Works the same as the bulb update above, matched on BallastInternalID. Unlike
                // the bulb case, the internal ID element itself is left unchanged here.
                try
                {
                    ListBoxItem li = (ListBoxItem)BallastListBox.SelectedItem;
                    IEnumerable<XElement> Records =
                        from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                        where p.Element("BallastInternalID").Value.ToString() == li.Tag.ToString()
                        select p;
                    foreach (XElement Record in Records)
                    {
                        recordsaffected = recordsaffected + 1;

                        Record.Element("BallastInUse").Value = BallastInUseCheckBox.IsChecked.ToString();
                        Record.Element("BallastTotalHoursUsed").Value = BallastTotalHoursTextBox.Text;
                        Record.Element("BallastPurchasedDate").Value = BallastDatePurchased.Text;
                        Record.Element("BallastDisplayName").Value = BallastDisplayName.Text;
                        Record.Element("BallastVisibleID").Value = BallastVisibleIDTextBox.Text;
                        Record.Element("BallastInRoomVisibleID").Value = ballastRoomVisibleID;
                        Record.Element("BallastInRoomInternalID").Value = ballastRoomInternalID;
                        Record.Element("BallastWattage").Value = BallastTotalWattage.Text;
                        Record.Element("BallastAutoAge").Value = BallastAutoAgeCheckBox.IsChecked.ToString();
                        // When DataLockIsCurrent returns false, the change is kept in memory only.
                        // The file is written once per matched record.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                // The lock is currently good so go ahead and save the file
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
                   // There are no ballasts to view or something...
                    if (recordsaffected > 0) MessageBox.Show("Error saving ballast");
                }
                // The appended record's BallastInternalID is a Guid generated on this line,
                // independent of the value in BallastInternalID.Text.
                if (recordsaffected < 1)
                {
                    PLANTIQXDoc.Element("Data").Element("BALLASTS")
                    .Add(new XElement("BALLAST",
                        new XElement("BallastInUse", BallastInUseCheckBox.IsChecked.ToString()),
                        new XElement("BallastTotalHoursUsed", BallastTotalHoursTextBox.Text),
                        new XElement("BallastPurchasedDate", BallastDatePurchased.Text),
                        new XElement("BallastDisplayName", BallastDisplayName.Text),
                        new XElement("BallastVisibleID", BallastVisibleIDTextBox.Text),
                        new XElement("BallastInternalID", Guid.NewGuid()),
                        new XElement("BallastInRoomVisibleID", ballastRoomVisibleID),
                        new XElement("BallastInRoomInternalID", ballastRoomInternalID),
                        new XElement("BallastWattage", BallastTotalWattage.Text),
                        new XElement("BallastAutoAge", BallastAutoAgeCheckBox.IsChecked.ToString())));

                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent() == true)
                        {
                            // The lock is currently good so go ahead and save the file
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                {
                    // If no room is selected, lbr is null and the call fails before
                    // PopulateBallastsInRoom. The fallback then reloads only the ballast list, and
                    // PopulateBallastforBulbComboBox is skipped. Any further failure is swallowed.
                    try
                    {
                        ListBoxItem lbr = (ListBoxItem)RoomListBox.SelectedItem;
                        PopulateBallastsInRoom(lbr.Tag.ToString());
                        PopulateBallastforBulbComboBox();
                        LoadBALLASTXML();
                    }
                    catch
                    {
                        try
                        {
                            LoadBALLASTXML();
                        }
                        catch { }
                    }
                }
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        private void BallastDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing to the document unless a ballast is selected, but the button state and
            // combo refresh below still run.
            if (BallastListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;
               
                IEnumerable<XElement> Records =
                    from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                    where p.Element("BallastInternalID").Value.ToString() == lbi.Tag.ToString()
                    select p;
                // ToList takes a snapshot first, because removing elements while the lazy
                // Descendants query is still being enumerated would change the sequence under it.
                // Every record with the matching ID is removed.
                foreach (XElement Record in Records.ToList())
                {
                    Record.Remove();
                }
                BallastListBox.Items.RemoveAt(BallastListBox.SelectedIndex);

                // With the check on and DataLockIsCurrent returning false, the record is gone from
                // memory and from the list box, but the file is not written and the form is not
                // cleared.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        // The lock is currently good so go ahead and save the file
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        ClearBallastBoxes();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    ClearBallastBoxes();
                }
            }
            // With no ballasts left there is nothing to save or delete, so both buttons are
            // disabled.
            if (BallastListBox.Items.Count < 1)
            {
                BallastSaveButton.IsEnabled = false;
                BallastDeleteButton.IsEnabled = false;

            }
            // Runs after the record has left the document, so the bulb tab's ballast choices are
            // rebuilt without it.
            PopulateBallastforBulbComboBox();
        }
        
        #endregion

        private void DataFileBackupButton_Click(object sender, RoutedEventArgs e)
        {
            // The name is year.month.day.minute.second.millisecond with no zero padding and no
            // hour. For example, month 3, day 5, minute 7, second 9 and millisecond 42 give the
            // year followed by ".3.5.7.9.42.PLANT.IQ.XML". The relative name resolves against the
            // current directory.
            string year = DateTime.Now.Year.ToString();
            string day = DateTime.Now.Day.ToString();
            string month = DateTime.Now.Month.ToString();
            string time = DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString() + "." + DateTime.Now.Millisecond.ToString();
            string dt = year + "." + month + "." + day + "." + time;
            PLANTIQXDoc.Save(dt + ".PLANT.IQ.XML");
            MessageBox.Show("Backup saved (Unencrypted!)");
        }


        private void DataFileExportButton_Click(object sender, RoutedEventArgs e)
        {
            string filename;

            // The document is written only when the user confirms the dialog. Cancelling writes
            // nothing.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".XML";
            dlg.Filter = "PLANT.IQ unencrypted XML (.XML)|*.XML";
            filename = string.Empty;
            if (dlg.ShowDialog() == true)
            {
                filename = dlg.FileName;
                PLANTIQXDoc.Save(filename);
                MessageBox.Show("File saved successfully (Unencrypted!)");
            }
            // The file dialog may leave the current directory in the chosen folder
            Environment.CurrentDirectory = CurrentApplicationPath;
        }

        private void ImportDataFileButton_Click_1(object sender, RoutedEventArgs e)
        {
            string filename = string.Empty;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".XML";
            dlg.Filter = "PLANT.IQ unencrypted XML (.XML)|*.XML";
            if (dlg.ShowDialog() == true)
            {
                // Importing a file. An empty box means the program's folder, where the new
                // instance loads the data file from.
                if (InstallBaseDirectoryTextBox.Text.Length == 0) InstallBaseDirectoryTextBox.Text = CurrentApplicationPath;
                // idir is the install folder with one trailing backslash stripped, so appending
                // "\PLANT.IQ.XML" gives a single separator. For example, "X\" becomes "X" and then
                // "X\PLANT.IQ.XML".
                string idir = InstallBaseDirectoryTextBox.Text;
                if (idir.Length > 0)
                {
                    string lastChar = idir.Substring(idir.Length - 1, 1);
                    if (lastChar == "\\")
                    {
                        idir = idir.Substring(0, idir.Length - 1);
                    }
                }
                try
                {
                    // File.Copy without the overwrite flag fails when the target exists, which is
                    // why the old file is deleted first. A failed delete is ignored, and the copy
                    // then reports the error.
                    File.Delete(idir + "\\PLANT.IQ.XML");
                }
                catch
                {
                }
                try
                {
                    File.Copy(dlg.FileName, idir + "\\PLANT.IQ.XML");
                }
                catch
                {
                    MessageBox.Show("Error copying import file to install directory");
                    // The old data file is already deleted, so the loaded data is written back
                    // in its place and the new instance starts on it.
                    if (!File.Exists(idir + "\\PLANT.IQ.XML")) PLANTIQXDoc.Save(idir + "\\PLANT.IQ.XML");
                }
                // The current directory is set from the text box itself, trailing backslash
                // included, right before the new instance is started from this program's own
                // assembly path.
                Directory.SetCurrentDirectory(InstallBaseDirectoryTextBox.Text);
                Importing = true;
                Process.Start(Application.ResourceAssembly.Location);
                // This instance exits straight after starting the new one. Nothing is saved here,
                // so unsaved in-memory edits are not written back over the imported file.
                Application.Current.Shutdown();
            }


        }
    }
}
