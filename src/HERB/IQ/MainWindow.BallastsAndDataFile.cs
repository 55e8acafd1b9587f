/*
 * Handles the main window's bulb and ballast editing buttons and its data file buttons, all
 * working on the shared in-memory XDocument HERBIQXDoc. Each bulb or ballast save or delete
 * changes the BULBS or BALLASTS section of that document and then writes it to HERB.IQ.420 in the
 * current directory. When CheckDataFileCheckBox is ticked, that write happens only if
 * DataLockIsCurrent returns true, after DoDataFileWork; otherwise the change stays in memory only.
 * Backup and export write the document as plain XML or inside an AES-256 zip protected by the
 * options password. Import copies a chosen file into the install directory and restarts the
 * program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Windows.Controls.DataVisualization.Charting;
using System.Diagnostics;
using System.IO;
using Ionic.Zip;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Updates the BULB whose BulbInternalID matches the Tag of the selected BulbListBox item,
        /// or appends a new BULB when nothing matched or nothing is selected; a non-empty display
        /// name is the only required field.
        /// </summary>
        private void BulbSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (BulbDisplayNameTextBox.Text.Length > 0)
            {
                // Empty strings stand for no ballast and are stored as they are in the bulb's
                // ballast fields.
                string ballastVisibleid = "";
                string ballastInternalId = "";
                try
                {
                    // With no combo selection the cast yields null and reading Content throws,
                    // which the catch turns into the empty defaults.
                    ListBoxItem ballastItem = (ListBoxItem)BulbInBallastComboBox.SelectedItem;
                    ballastVisibleid = ballastItem.Content.ToString();
                    ballastInternalId = ballastItem.Tag.ToString();
                }
                catch
                {
                    ballastVisibleid = "";
                    ballastInternalId = "";
                }
                // i counts matched BULB elements and chooses between the update path and the add
                // path below.
                int i = 0;
                try
                {
                    ListBoxItem lbi = (ListBoxItem)BulbListBox.SelectedItem;

                    // The query is deferred, so a null lbi (no bulb selected) throws only when the
                    // foreach starts, before i is raised; the empty catch then leaves i at 0 and
                    // the bulb is added as new.
                    var selectedBulbs = from z in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB") where z.Element("BulbInternalID").Value == lbi.Tag.ToString() select z;

                    foreach (XElement r in selectedBulbs)
                    {
                        i++;
                        // IsChecked is a nullable bool, so this stores True, False, or an empty
                        // string for the indeterminate state.
                        r.Element("BulbInUse").Value = BulbInUseCheckBox.IsChecked.ToString();
                        r.Element("BulbTotalHoursUsed").Value = BulbHoursOfUseTextBox.Text;
                        r.Element("BulbPurchasedDate").Value = BulbDatePurchasedDatePicker.Text;
                        r.Element("BulbDisplayName").Value = BulbDisplayNameTextBox.Text;
                        r.Element("BulbVisibleID").Value = BulbVisibleIDTextBox.Text;
                        // The internal id is rewritten from the BulbInternalID box, so the next
                        // save matches the element by this new value.
                        r.Element("BulbInternalID").Value = BulbInternalID.Text;
                        r.Element("BulbInBallastVisibleID").Value = ballastVisibleid;
                        r.Element("BulbInBallastInternalID").Value = ballastInternalId;
                        r.Element("BulbWattage").Value = BulbWattage.Text;
                        r.Element("BulbAutoAge").Value = BulbAutoAge.IsChecked.ToString();
                        // The document is written once per matched element; with the lock check on
                        // and the lock not current, the edit stays in memory only.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent())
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
                // A new BULB takes its id from the BulbInternalID box as it stands; its child
                // order differs from the update path, which finds children by name and does not
                // depend on order.
                if (i < 1)
                {
                    XElement bulbs = HERBIQXDoc.Element("Data").Element("BULBS");
                    bulbs.Add(new XElement("BULB", 
                        new XElement("BulbInUse", BulbInUseCheckBox.IsChecked.ToString()), 
                        new XElement ("BulbTotalHoursUsed", BulbHoursOfUseTextBox.Text),
                        new XElement ("BulbPurchasedDate", BulbDatePurchasedDatePicker.Text), 
                        new XElement ("BulbDisplayName", BulbDisplayNameTextBox.Text), 
                        new XElement ("BulbVisibleID", BulbVisibleIDTextBox.Text),
                        new XElement ("BulbInBallastVisibleID", ballastVisibleid), 
                        new XElement ("BulbInBallastInternalID", ballastInternalId),
                        new XElement ("BulbInternalID", BulbInternalID.Text),
                        new XElement ("BulbWattage", BulbWattage.Text),
                        new XElement ("BulbAutoAge", BulbAutoAge.IsChecked.ToString())
                    ));
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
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
                // The bulbs shown for the selected ballast are rebuilt so a changed ballast
                // assignment shows at once, then LoadBULBXML reloads the full bulb list.
                if (BallastListBox.Items.Count > 0 && BallastListBox.SelectedItem != null)
                {
                    ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;
                    PopulateBulbsInBallast(lbi.Tag.ToString());
                }
                LoadBULBXML();
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Prepares the ballast fields for a new entry; clearing the list selection makes the next
        /// save find no match and take the add path.
        /// </summary>
        private void BallastNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearBallastBoxes();
            BallastSaveButton.IsEnabled = true;
            BallastInternalID.Text = Guid.NewGuid().ToString();
            BallastListBox.SelectedIndex = -1;
            EnableBallastBoxes();
        }

        /// <summary>
        /// Updates the BALLAST matching the selected BallastListBox item, or appends one when none
        /// matched; the room fields come from BallastInRoomListBox.
        /// </summary>
        private void BallastSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (BallastDisplayName.Text.Length > 0)
            {
                // With no room chosen, the save falls back to the first room in the list.
                if (BallastInRoomListBox.SelectedIndex == -1)
                    BallastInRoomListBox.SelectedIndex = 0;
                // Empty strings remain when the room list yields no usable item.
                string listBoxSelectedItemVisibleId = "";
                string listBoxSelectedItemInternalId = "";
                try
                {
                    ListBoxItem roomItem = (ListBoxItem)BallastInRoomListBox.SelectedItem;
                    listBoxSelectedItemVisibleId = roomItem.Content.ToString();
                    listBoxSelectedItemInternalId = roomItem.Tag.ToString();
                }
                catch
                {
                    listBoxSelectedItemVisibleId = "";
                    listBoxSelectedItemInternalId = "";
                }
                int i = 0;
                try
                {
                    ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;

                    // Deferred like the bulb query: with no ballast selected, lbi.Tag throws as
                    // the foreach begins.
                    var selectedBallasts = from z in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST") where z.Element("BallastInternalID").Value.ToString() == lbi.Tag.ToString() select z;

                    foreach (XElement r in selectedBallasts)
                    {
                        i++;
                        r.Element("BallastInUse").Value = BallastInUseCheckBox.IsChecked.ToString();
                        r.Element("BallastTotalHoursUsed").Value = BallastTotalHoursTextBox.Text;
                        r.Element("BallastPurchasedDate").Value = BallastDatePurchased.Text;
                        r.Element("BallastDisplayName").Value = BallastDisplayName.Text;
                        r.Element("BallastVisibleID").Value = BallastVisibleIDTextBox.Text;
                        r.Element("BallastInRoomVisibleID").Value = listBoxSelectedItemVisibleId;
                        r.Element("BallastInRoomInternalID").Value = listBoxSelectedItemInternalId;
                        r.Element("BallastWattage").Value = BallastTotalWattage.Text;
                        r.Element("BallastAutoAge").Value = BallastAutoAgeCheckBox.IsChecked.ToString();
                        // The document is written once per matched element; if the lock check is
                        // on and fails, nothing reaches disk.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent())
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
                    // Without a selection the lookup throws before i is raised: that is a new ballast.
                    if (i > 0) MessageBox.Show("Error saving ballast");
                }
                // The add path runs only when no element was counted, so a failure after the first
                // match never adds a second copy.
                if (i < 1)
                {
                    XElement ballasts = HERBIQXDoc.Element("Data").Element("BALLASTS");
                    // The add path does not read the BallastInternalID box: each new BALLAST gets
                    // its own Guid here.
                    ballasts.Add(new XElement("BALLAST", 
                        new XElement("BallastInUse", BallastInUseCheckBox.IsChecked.ToString()), 
                        new XElement ("BallastTotalHoursUsed", BallastTotalHoursTextBox.Text),
                        new XElement ("BallastPurchasedDate", BallastDatePurchased.Text), 
                        new XElement ("BallastDisplayName", BallastDisplayName.Text), 
                        new XElement ("BallastVisibleID", BallastVisibleIDTextBox.Text),
                        new XElement ("BallastInternalID", Guid.NewGuid()),
                        new XElement ("BallastInRoomVisibleID", listBoxSelectedItemVisibleId), 
                        new XElement ("BallastInRoomInternalID", listBoxSelectedItemInternalId),
                        new XElement ("BallastWattage", BallastTotalWattage.Text),
                        new XElement ("BallastAutoAge", BallastAutoAgeCheckBox.IsChecked.ToString())
                    ));
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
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
                // With a room selected, that room's ballast list and the bulb form's ballast combo
                // are rebuilt before the full ballast list. With none, lbi is null and the catch
                // reloads only the full list, ignoring any failure there.
                try
                {
                    ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;

                    PopulateBallastsInRoom(lbi.Tag.ToString());
                    PopulateBallastforBulbComboBox();
                    LoadBALLASTXML();
                }
                catch
                {
                    try
                    {
                        LoadBALLASTXML();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Removes every BALLAST whose internal id matches the selected item, then removes its list
        /// entry.
        /// </summary>
        private void BallastDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (BallastListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;

                var ballastsToDelete = from z in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST") where z.Element("BallastInternalID").Value.ToString() == lbi.Tag.ToString() select z;

                // ToList takes a snapshot first, since removing elements while the lazy
                // Descendants query is still walking the tree would disturb that walk.
                foreach (XElement r in ballastsToDelete.ToList()) r.Remove();
                // The list entry goes even when the lock check below blocks the write; the removal
                // then exists only in memory and the boxes stay filled.
                BallastListBox.Items.RemoveAt(BallastListBox.SelectedIndex);
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearBallastBoxes();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearBallastBoxes();
                }
            }
            // This runs whether or not anything was selected, so an empty list always leaves save
            // and delete disabled.
            if (BallastListBox.Items.Count < 1)
            {
                BallastSaveButton.IsEnabled = false;
                BallastDeleteButton.IsEnabled = false;
            }
            // The bulb form's ballast choices are repopulated after every click, including one
            // with no selection.
            PopulateBallastforBulbComboBox();
        }

        /// <summary>
        /// Writes a timestamped copy of the data to the current directory: either plain XML named
        /// &lt;stamp&gt;.HERB.IQ.420, or the freshly saved HERB.IQ.420 inside an AES-256 zip named
        /// &lt;stamp&gt;.Data.zip.
        /// </summary>
        private void DataFileBackupButton_Click(object sender, RoutedEventArgs e)
        {
            string year = DateTime.Now.Year.ToString();
            string day = DateTime.Now.Day.ToString();
            string month = DateTime.Now.Month.ToString();
            string time = DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString() + "." + DateTime.Now.Millisecond.ToString();
            // The stamp joins year, month, day, minute, second and millisecond without zero
            // padding. Month 3, day 5, minute 7, second 9 and millisecond 45 in year Y give
            // Y.3.5.7.9.45.
            string dt = year + "." + month + "." + day + "." + time;
            if (DataFileBackupEncryptCheckBox.IsChecked == false)
            {
                // The plain backup skips the lock check and does not touch HERB.IQ.420.
                HERBIQXDoc.Save(dt + ".HERB.IQ.420");
                MessageBox.Show("Backup saved (Unencrypted!)");
            }
            else
            {

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // When the lock is not current, nothing is written and no message appears.
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();

                        // The data file is saved first so the zip captures the current in-memory
                        // document rather than whatever was last written.
                        HERBIQXDoc.Save("HERB.IQ.420");

                        using (ZipFile zip = new ZipFile())
                        {
                            // The zip password is whatever the options password box holds at the
                            // moment of the click.
                            zip.Password = OptionsPasswordTextBox.Password;
                            zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                            zip.AddFile("HERB.IQ.420");
                            zip.Save(dt + ".Data.zip");
                        }

                        MessageBox.Show("Backup saved (encrypted)");

                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");

                    using (ZipFile zip = new ZipFile())
                    {
                        zip.Password = OptionsPasswordTextBox.Password;
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.AddFile("HERB.IQ.420");
                        zip.Save(dt + ".Data.zip");
                    }

                    MessageBox.Show("Backup saved (encrypted)");
                }
            }
        }

        /// <summary>
        /// Saves the document to a path picked in a dialog, as plain XML or as an AES-256 zip whose
        /// single entry is HERB.IQ.420; unlike backup, this makes no lock check.
        /// </summary>
        private void DataFileExportButton_Click(object sender, RoutedEventArgs e)
        {
            string year = DateTime.Now.Year.ToString();
            string day = DateTime.Now.Day.ToString();
            string month = DateTime.Now.Month.ToString();
            string time = DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString() + "." + DateTime.Now.Millisecond.ToString();
            // The stamp has the same format as the backup's, but here it only names the temporary
            // copy in the encrypted branch.
            string dt = year + "." + month + "." + day + "." + time;
            if (DataFileBackupEncryptCheckBox.IsChecked == false)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.DefaultExt = ".420";
                saveFileDialog1.Filter = "HERB.iQ unencrypted XML (.420)|*.420";

                string filenameSaveAs = string.Empty;
                // Cancelling the dialog writes nothing; the current directory is still reset at
                // the end.
                if (saveFileDialog1.ShowDialog() == true)
                {
                    filenameSaveAs = saveFileDialog1.FileName;
                    HERBIQXDoc.Save(filenameSaveAs);
                    MessageBox.Show("File saved successfully (Unencrypted!)");
                }

            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.DefaultExt = ".ZIP";
                saveFileDialog1.Filter = "HERB.iQ encrypted ZIP (.ZIP)|*.ZIP";

                string filenameSaveAs = string.Empty;
                if (saveFileDialog1.ShowDialog() == true)
                {
                    filenameSaveAs = saveFileDialog1.FileName;
                    // A timestamped copy is written because AddFile needs a file on disk. That
                    // name is not kept: the entry is HERB.IQ.420, the name the start and the import read.
                    HERBIQXDoc.Save(dt + ".HERB.IQ.420");

                    using (ZipFile zip = new ZipFile())
                    {
                        zip.Password = OptionsPasswordTextBox.Password;
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.AddFile(dt + ".HERB.IQ.420").FileName = "HERB.IQ.420";
                        zip.Save(filenameSaveAs);
                    }

                    // Save, AddFile and Delete use the same relative name, so they reach the same
                    // folder even if the dialog moved the current directory. The zip reads the
                    // file while saving, so the delete comes after the using block.
                    File.Delete(dt + ".HERB.IQ.420");

                    MessageBox.Show("File saved successfully (encrypted)");
                }
            }
            // The file dialog may leave the current directory in the chosen folder
            Environment.CurrentDirectory = CurrentApplicationPath;
        }

        /// <summary>
        /// Replaces the data file in the install directory with a chosen file and restarts the
        /// program. The encrypt box decides whether a zip is copied to Data.zip or plain XML to
        /// HERB.IQ.420.
        /// </summary>
        private void ImportDataFileButton_Click_1(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            if (DataFileBackupEncryptCheckBox.IsChecked == true)
            {
                openFileDialog.DefaultExt = ".ZIP";
                openFileDialog.Filter = "HERB.iQ encrypted ZIP (.ZIP)|*.ZIP";
            }
            else
            {
                openFileDialog.DefaultExt = ".420";
                openFileDialog.Filter = "HERB.iQ unencrypted XML (.420)|*.420";
            }

            if (openFileDialog.ShowDialog() == true)
            {
                // An empty box means the program's folder, where the new instance loads the data file from.
                if (InstallBaseDirectoryTextBox.Text.Length == 0) InstallBaseDirectoryTextBox.Text = CurrentApplicationPath;
                string installBaseDirectory = InstallBaseDirectoryTextBox.Text;
                if (installBaseDirectory.Length > 0)
                {
                    // One trailing backslash is cut so the joins below get a single separator:
                    // X:\dir\ becomes X:\dir, then X:\dir\Data.zip.
                    string lastCharacter = installBaseDirectory.Substring(installBaseDirectory.Length - 1, 1);
                    if (lastCharacter == @"\")
                    {
                        installBaseDirectory = installBaseDirectory.Substring(0, installBaseDirectory.Length - 1);
                    }
                }
                // An encrypted import leaves Data.zip in place and removes HERB.IQ.420 from the
                // install directory once the copy succeeded.
                if (DataFileBackupEncryptCheckBox.IsChecked == true)
                {
                    try
                    {
                        // File.Copy without overwrite fails when the target exists, so the old
                        // Data.zip is removed first; a failed delete is ignored and then surfaces
                        // as a copy error.
                        File.Delete(installBaseDirectory + @"\Data.zip");
                    }
                    catch
                    {
                    }
                    try
                    {
                        File.Copy(openFileDialog.FileName, installBaseDirectory + @"\Data.zip");
                    }
                    catch
                    {
                        MessageBox.Show("Error copying import file to install directory");
                        // HERB.IQ.420 is kept and this instance carries on; the dialog may have moved the current directory
                        Environment.CurrentDirectory = CurrentApplicationPath;
                        return;
                    }
                    if (File.Exists(installBaseDirectory + @"\HERB.IQ.420"))
                    {
                        try
                        {
                            File.Delete(installBaseDirectory + @"\HERB.IQ.420");
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    try
                    {
                        // The old data file is removed so the copy can create it afresh.
                        File.Delete(installBaseDirectory + @"\HERB.IQ.420");
                    }
                    catch
                    {
                    }
                    try
                    {
                        File.Copy(openFileDialog.FileName, installBaseDirectory + @"\HERB.IQ.420");
                    }
                    catch
                    {
                        MessageBox.Show("Error copying import file to install directory");
                        // The old data file is already deleted, so the loaded data is written back
                        // in its place and the new instance starts on it.
                        if (!File.Exists(installBaseDirectory + @"\HERB.IQ.420")) HERBIQXDoc.Save(installBaseDirectory + @"\HERB.IQ.420");
                    }
                }

                // This uses the box text as typed, not the trimmed path. From here on, relative
                // names such as HERB.IQ.420 resolve against the install directory.
                System.IO.Directory.SetCurrentDirectory(InstallBaseDirectoryTextBox.Text);
                Importing = true;
                // The new instance is started before this one shuts down. After a failed plain
                // copy it starts on the data written back above.
                System.Diagnostics.Process.Start(System.Windows.Application.ResourceAssembly.Location);
                System.Windows.Application.Current.Shutdown();
            }
        }
    }
}
