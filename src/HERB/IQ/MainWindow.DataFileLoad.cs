/*
 * Restores and rebuilds the password-protected zip that holds the program's XML data file, and
 * fills the home and report views from the in-memory document HERBIQXDoc. At start-up the zip is
 * opened with the password typed in the options box, and the data file is extracted into
 * CurrentApplicationPath. On save, the document is written to the plain file and zipped with
 * AES-256 under the password stored inside the document. The plain file is then removed, and
 * pictures and videos can be zipped the same way. initXML runs the loaders in a fixed order; the
 * loaders here read HERBIQXDoc and append text to, or refill, window controls. Most of them catch
 * errors per record, so a missing or unparsable element drops one line of output rather than
 * stopping the load.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Xml.Linq;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        // =============================
        // DATA FILE & ENCRYPTION
        // =============================
        private void UnzipandDecryptDataFile()
        {
            // Decrypts Data.zip to restore HERB.IQ.420
            string InDataFile = "HERB.IQ.420";
            string InDataZip = "Data.zip";

            // Runs only when no plain data file exists. An existing plain file is left as it is
            // and the zip is not opened.
            if (!System.IO.File.Exists(InDataFile))
            {
                if (System.IO.File.Exists(InDataZip))
                {
                    try
                    {
                        using (var zip = Ionic.Zip.ZipFile.Read(InDataZip))
                        {
                            // Looks the entry up by its bare name, which matches the name the save
                            // step stores. The password comes from the options password box, so
                            // that box must be filled before this call.
                            var e = zip[InDataFile];
                            e.Password = OptionsPasswordTextBox.Password;
                            e.Extract(CurrentApplicationPath);
                        }

                        // The zip is deleted only after a successful extract. A wrong password, a
                        // missing entry or a read error lands in the empty catch, which leaves the
                        // zip in place and no data file on disk.
                        System.IO.File.Delete(InDataZip);
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        /// <summary>
        /// Writes the document to the plain file, then replaces Data.zip with an AES-256 archive of
        /// it and deletes the plain copy. It can also move the Pictures and Videos folders into
        /// their own archives under the same password.
        /// </summary>
        private void ZipandEncryptDataFile()
        {
            // Nothing is written, zipped or deleted unless Authenticated is true.
            if (!Authenticated) return;

            // Save unencrypted data file
            var InDataFile = "HERB.IQ.420";
            var InDataZip = "Data.zip";

            // The document is written only when no plain file exists yet. If one is already on
            // disk, that file is what gets zipped below.
            if (!System.IO.File.Exists(InDataFile))
            {
                try
                {
                    // With the check box ticked, the save happens only when DataLockIsCurrent
                    // returns true, and only after DoDataFileWork has run. Otherwise no plain file
                    // appears, and the existence check below returns early, keeping the old zip.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            HERBIQXDoc.Save(InDataFile);
                        }
                    }
                    else
                    {
                        HERBIQXDoc.Save(InDataFile);
                    }
                }
                catch
                {
                    // Any exception from the save shows this message and falls through to the
                    // existence check, which then returns unless a plain file already exists.
                    MessageBox.Show("Error saving data file");
                }
            }

            // Without a plain file to rebuild it from, the encrypted zip is kept as it is
            if (!System.IO.File.Exists(InDataFile)) return;
            // Ensure zip removed before rebuild
            if (System.IO.File.Exists(InDataZip)) System.IO.File.Delete(InDataZip);

            // The password is taken from Data/UserOptions/EncryptionPassword in the document, not
            // from the options box. If any element in this chain is missing, the chain throws a
            // NullReferenceException, which is not caught here.
            var password = HERBIQXDoc.Element("Data").Element("UserOptions").Element("EncryptionPassword").Value.ToString();
            // The old zip has already been deleted at this point. With an empty password, the data
            // therefore stays only as the plain file, and the else branch runs.
            if (password.Length > 0)
            {
                using (var z = new Ionic.Zip.ZipFile())
                {
                    z.Password = password;
                    // WinZip AES-256 under this password. UnzipandDecryptDataFile later reads it
                    // with the options-box password, so the two must match for the next start to
                    // restore the file.
                    z.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
                    // The file is added by its relative name, so the entry is stored as
                    // HERB.IQ.420, which is the key UnzipandDecryptDataFile looks up.
                    z.AddFile(InDataFile);
                    z.Save(InDataZip);
                }

                // remove plain file after zipping
                System.IO.File.Delete(InDataFile);

                // Media is archived only when this control is checked and a non-empty password
                // exists.
                if (EncryptPicturesTextBox.IsChecked == true)
                {
                    // Pictures
                    try
                    {
                        using (var zp = new Ionic.Zip.ZipFile())
                        {
                            zp.Password = password;
                            zp.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
                            // AddDirectory stores the whole Pictures tree, including the per-plant
                            // subfolders that LoadPicturesAndVideos creates.
                            zp.AddDirectory("Pictures");
                            zp.Save("Pictures.zip");
                        }
                        // The folder is deleted only after Pictures.zip has been saved. A failure
                        // in either step skips the rest of the pictures work but still lets the
                        // video steps run.
                        System.IO.Directory.Delete("Pictures", true);
                    }
                    catch { /* ignore */ }

                    // Videos
                    try
                    {
                        // Playback is stopped and the source cleared before the Videos folder is
                        // zipped and deleted. Any error from the player is ignored.
                        VideoMediaElement.Stop();
                        VideoMediaElement.Source = null;
                    }
                    catch { }

                    try
                    {
                        using (var zv = new Ionic.Zip.ZipFile())
                        {
                            zv.Password = password;
                            zv.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
                            zv.AddDirectory("Videos");
                            zv.Save("Videos.zip");
                        }
                        // Same order as for pictures: the folder is removed only after Videos.zip
                        // has been written.
                        System.IO.Directory.Delete("Videos", true);
                    }
                    catch { /* ignore */ }
                }
            }
            else
            {
                // Reached only when the stored password is empty. The file is created only if it
                // does not already exist.
                if (!System.IO.File.Exists("BigBaller.txt")) System.IO.File.Create("BigBaller.txt");
            }
        }

        // =============================
        // XML LOADING
        // =============================
        private void LoadXML(String phase)
        {
            // Passes the phase straight to LoadPlantsXML and does nothing else.
            LoadPlantsXML(phase);
        }

        /// <summary>
        /// Fills the picture and video lists with the files in Pictures\&lt;id&gt; and
        /// Videos\&lt;id&gt;, where id is the current text of txtInternalID.
        /// </summary>
        private void LoadPicturesAndVideos()
        {
            if (PlantsStrainDisplayNameComboBox.Text != null)
            {
                // PICTURES
                PictureListBox.Items.Clear();
                // The folder is created on first view, so GetFiles below always has a directory to
                // read. With an empty id, the path is just Pictures\, and the files lying directly
                // in that folder are listed.
                if (!System.IO.Directory.Exists("Pictures\\" + txtInternalID.Text))
                    System.IO.Directory.CreateDirectory("Pictures\\" + txtInternalID.Text);

                var files = System.IO.Directory.GetFiles("Pictures\\" + txtInternalID.Text);
                foreach (var file in files)
                {
                    string display = file;
                    // Only the last path segment is shown, while the Tag keeps the relative path.
                    // For example, Pictures\12\leaf.jpg is shown as leaf.jpg and tagged
                    // Pictures\12\leaf.jpg.
                    if (file.Contains('\\'))
                    {
                        var parts = file.Split('\\');
                        display = parts[parts.Length - 1];
                    }
                    var item = new System.Windows.Controls.ListBoxItem();
                    item.Content = display;
                    item.Tag = file;
                    PictureListBox.Items.Add(item);
                }

                // VIDEOS
                VideosListBox.Items.Clear();
                // Same create-then-list step as for pictures, under Videos.
                if (!System.IO.Directory.Exists("Videos\\" + txtInternalID.Text))
                    System.IO.Directory.CreateDirectory("Videos\\" + txtInternalID.Text);

                var vfiles = System.IO.Directory.GetFiles("Videos\\" + txtInternalID.Text);
                foreach (var file in vfiles)
                {
                    string display = file;
                    // Display name and tag are built the same way as for pictures, e.g.
                    // Videos\12\week3.mp4 is shown as week3.mp4.
                    if (file.Contains('\\'))
                    {
                        var parts = file.Split('\\');
                        display = parts[parts.Length - 1];
                    }
                    var item = new System.Windows.Controls.ListBoxItem();
                    item.Content = display;
                    item.Tag = file;
                    VideosListBox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Runs the loaders in this fixed order. LoadPicturesAndVideos uses whatever txtInternalID
        /// holds at that point. The home reservoir loader and the home container loader both append
        /// to HOMEnutrientReservoirTextBox, so reservoir lines come before container lines.
        /// </summary>
        private void initXML()
        {
            LoadPlantsHOMEXML();
            LoadHOMEResevoirXML();
            LoadHOMEContainerXML();
            LoadReservoirXML();
            LoadUserOptionsXML();
            LoadPicturesAndVideos();
            LoadNutrientsXML();
            LoadGROWROOMXML();
            LoadBALLASTXML();
            LoadBULBXML();
            LoadSensorXML();
            LoadIncomeXML();
            LoadExpenseXML();
            LoadNOTESXML();
            LoadFANXML();
            LoadPatientsXML();
            PopulatePlantReport();
            LoadEnvironmentXML();
            LoadContainerXML();
        }

        /// <summary>
        /// Fills the plant-report combo and the container's plant combo with the same entries. A
        /// separate ListBoxItem is built for each combo because a WPF element can have only one
        /// parent.
        /// </summary>
        private void PopulatePlantReport()
        {
            PlantReportPlantCombo.Items.Clear();
            ContainerContainsPlantCombo.Items.Clear();

            // The sort key is the whole DisplayName element as markup, e.g.
            // <DisplayName>Alpha</DisplayName>. Because every key shares the tag prefix, the order
            // mostly follows the name text.
            var plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant").OrderBy(p => p.Element("DisplayName").ToString());
            foreach (var o in plants)
            {
                var phase = o.Element("CurrentPhase").Value.ToString();
                var item = new System.Windows.Controls.ListBoxItem();
                // Shown as name and visible ID, e.g. "Alpha - 7". The Tag holds InternalID so a
                // selection can be matched back to its plant record.
                item.Content = o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString();
                item.Tag = o.Element("InternalID").Value.ToString();
                PlantReportPlantCombo.Items.Add(item);

                var item2 = new System.Windows.Controls.ListBoxItem();
                item2.Content = o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString();
                item2.Tag = o.Element("InternalID").Value.ToString();
                ContainerContainsPlantCombo.Items.Add(item2);
            }
        }

        /// <summary>
        /// For each reservoir, appends up to two lines to the home reservoir text box. Each line
        /// has its own try, so a missing or unparsable DateLastChanged drops only the changed line.
        /// For example, if GetDaysSince returns 3 for a reservoir named Main with TotalCapacity 20,
        /// the line reads "3 days since Main / 20 gallon has been changed".
        /// </summary>
        private void LoadHOMEResevoirXML()
        {
            var reservoirs = from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir") select p;
            foreach (var o in reservoirs)
            {
                try
                {
                    var LastChanged = Convert.ToDateTime(o.Element("DateLastChanged").Value.ToString());
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(LastChanged) + " days since " + o.Element("DisplayName").Value.ToString() + " / " + o.Element("TotalCapacity").Value.ToString() + " gallon has been changed \r\n";
                }
                catch { }

                try
                {
                    var LastCleaned = Convert.ToDateTime(o.Element("DateLastCleaned").Value.ToString());
                    // The cleaned line is built the same way from DateLastCleaned and is appended
                    // after the changed line of the same reservoir.
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(LastCleaned) + " days since " + o.Element("DisplayName").Value.ToString() + " / " + o.Element("TotalCapacity").Value.ToString() + " gallon has been cleaned \r\n";
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads CONTAINERS/CONTAINER records and appends flush and feeding lines to the same text
        /// box as the reservoir loader, after its output.
        /// </summary>
        private void LoadHOMEContainerXML()
        {
            var containers = from p in HERBIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER") select p;
            foreach (var o in containers)
            {
                try
                {
                    var LastFlush = Convert.ToDateTime(o.Element("ContainerLastFlush").Value.ToString());
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(LastFlush) + " days since " + o.Element("ContainerDisplayName").Value.ToString() + " - " + o.Element("ContainerVisibleID").Value.ToString() + " was last flushed \r\n";
                }
                catch { }

                try
                {
                    // Each line's date parse and element reads sit in their own try, so a
                    // container with no ContainerLastFeeding still keeps its flush line.
                    var LastFeeding = Convert.ToDateTime(o.Element("ContainerLastFeeding").Value.ToString());
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(LastFeeding) + " days since " + o.Element("ContainerDisplayName").Value.ToString() + " - " + o.Element("ContainerVisibleID").Value.ToString() + " was last feed \r\n";
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the event-name combos and the home plant summaries from every plant record. It
        /// also counts records and quantities for the tracking line at the end.
        /// </summary>
        private void LoadPlantsHOMEXML()
        {
            // Clear combos
            PlantsEventsNameComboBox.Items.Clear();
            CustomStatusQuad1EventComboBox.Items.Clear();
            CustomStatusQuad1EventTypeComboBox.Items.Clear();
            CustomStatusQuad2EventComboBox.Items.Clear();
            CustomStatusQuad2EventTypeComboBox.Items.Clear();
            CustomStatusQuad3EventComboBox.Items.Clear();
            CustomStatusQuad3EventTypeComboBox.Items.Clear();
            CustomStatusQuad4EventComboBox.Items.Clear();
            CustomStatusQuad4EventTypeComboBox.Items.Clear();

            // Add empty options
            CustomStatusQuad1EventComboBox.Items.Add("");
            // Each custom status combo starts with a blank entry, placed ahead of the event names
            // and types added below.
            CustomStatusQuad1EventTypeComboBox.Items.Add("");
            CustomStatusQuad2EventComboBox.Items.Add("");
            CustomStatusQuad2EventTypeComboBox.Items.Add("");
            CustomStatusQuad3EventComboBox.Items.Add("");
            CustomStatusQuad3EventTypeComboBox.Items.Add("");
            CustomStatusQuad4EventComboBox.Items.Add("");
            CustomStatusQuad4EventTypeComboBox.Items.Add("");

            // Adds up Quantity across plants. A missing or non-numeric Quantity counts as 1, so
            // quantities "3", missing and "x" give 3 + 1 + 1 = 5.
            int PlantCount = 0;
            var plants = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p;

            foreach (var o in plants)
            {
                // Plant count
                int Quantity = 0;
                try { Quantity = Convert.ToInt32(o.Element("Quantity").Value); }
                catch { Quantity = 1; }
                PlantCount = PlantCount + Quantity;

                // Populate Event Lists
                var events = o.Elements("Events").Elements("event");
                // Each event's DisplayName and Type are added to every combo at most once; the
                // Contains check removes duplicates across events and plants. Inside each try the
                // name is added before the type, so an event with no Type still adds its name.
                foreach (var t in events)
                {
                    try
                    {
                        if (!PlantsEventsNameComboBox.Items.Contains(t.Element("DisplayName").Value.ToString()))
                            PlantsEventsNameComboBox.Items.Add(t.Element("DisplayName").Value.ToString());

                        if (!PlantsEventsTypeComboBox.Items.Contains(t.Element("Type").Value.ToString()))
                            PlantsEventsTypeComboBox.Items.Add(t.Element("Type").Value.ToString());
                    }
                    catch { }

                    try
                    {
                        if (!CustomStatusQuad1EventComboBox.Items.Contains(t.Element("DisplayName").Value.ToString()))
                            CustomStatusQuad1EventComboBox.Items.Add(t.Element("DisplayName").Value.ToString());

                        if (!CustomStatusQuad1EventTypeComboBox.Items.Contains(t.Element("Type").Value.ToString()))
                            CustomStatusQuad1EventTypeComboBox.Items.Add(t.Element("Type").Value.ToString());
                    }
                    catch { }

                    try
                    {
                        if (!CustomStatusQuad2EventComboBox.Items.Contains(t.Element("DisplayName").Value.ToString()))
                            CustomStatusQuad2EventComboBox.Items.Add(t.Element("DisplayName").Value.ToString());

                        if (!CustomStatusQuad2EventTypeComboBox.Items.Contains(t.Element("Type").Value.ToString()))
                            CustomStatusQuad2EventTypeComboBox.Items.Add(t.Element("Type").Value.ToString());
                    }
                    catch { }

                    try
                    {
                        if (!CustomStatusQuad3EventComboBox.Items.Contains(t.Element("DisplayName").Value.ToString()))
                            CustomStatusQuad3EventComboBox.Items.Add(t.Element("DisplayName").Value.ToString());

                        if (!CustomStatusQuad3EventTypeComboBox.Items.Contains(t.Element("Type").Value.ToString()))
                            CustomStatusQuad3EventTypeComboBox.Items.Add(t.Element("Type").Value.ToString());
                    }
                    catch { }

                    try
                    {
                        if (!CustomStatusQuad4EventComboBox.Items.Contains(t.Element("DisplayName").Value.ToString()))
                            CustomStatusQuad4EventComboBox.Items.Add(t.Element("DisplayName").Value.ToString());

                        if (!CustomStatusQuad4EventTypeComboBox.Items.Contains(t.Element("Type").Value.ToString()))
                            CustomStatusQuad4EventTypeComboBox.Items.Add(t.Element("Type").Value.ToString());
                    }
                    catch { }
                }

                // Calculate Strain Data by Phase
                var usePhaseDates = true;
                // A checked box sets usePhaseDates to false, which sends every phase to its else
                // branch and reports days until TargetDate. An unchecked or null box reports days
                // since the phase's own start date.
                if (UseTargetDateCheckBox.IsChecked == true)
                {
                    usePhaseDates = false;
                }

                // Phase names are compared exactly and are case-sensitive. A plant in any other
                // phase gets no date line but is still counted.
                if (o.Element("CurrentPhase").Value.ToString() == "Seeds")
                {
                    if (usePhaseDates)
                    {
                        var dateText = o.Element("GermedOn").Value.ToString();
                        // Only an empty date is skipped here. Non-empty text that
                        // Convert.ToDateTime cannot parse throws out of this method.
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(o.Element("GermedOn").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been germinated \r\n";
                        }
                    }
                    else
                    {
                        var dateText = o.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(o.Element("TargetDate").Value.ToString())) + " days until " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                // Flowering plants are written to HOMEFloweringTextBox instead of the general
                // plant text block.
                if (o.Element("CurrentPhase").Value.ToString() == "Flowering")
                {
                    if (usePhaseDates)
                    {
                        var dateText = o.Element("FloweredOn").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEFloweringTextBox.Text = HOMEFloweringTextBox.Text + GetDaysSince(Convert.ToDateTime(o.Element("FloweredOn").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been flowering \r\n";
                        }
                    }
                    else
                    {
                        var dateText = o.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEFloweringTextBox.Text = HOMEFloweringTextBox.Text + GetDaysUntil(Convert.ToDateTime(o.Element("TargetDate").Value.ToString())) + " days until " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                // Clones follow the same rule as Seeds, using DateCloned.
                if (o.Element("CurrentPhase").Value.ToString() == "Clones")
                {
                    if (usePhaseDates)
                    {
                        var dateText = o.Element("DateCloned").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(o.Element("DateCloned").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been cloned \r\n";
                        }
                    }
                    else
                    {
                        var dateText = o.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(o.Element("TargetDate").Value.ToString())) + " days until " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                if (o.Element("CurrentPhase").Value.ToString() == "Veg")
                {
                    if (usePhaseDates)
                    {
                        // Veg uses a try instead of a length check, so an empty or unparsable
                        // VeggedOn drops the line without stopping the loop.
                        try
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(o.Element("VeggedOn").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been in veg \r\n";
                        }
                        catch { }
                    }
                    else
                    {
                        var dateText = o.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(o.Element("TargetDate").Value.ToString())) + " days until " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                if (o.Element("CurrentPhase").Value.ToString() == "Harvest")
                {
                    if (usePhaseDates)
                    {
                        // Harvested plants show the curing line when CuringOn parses. Only if that
                        // fails do they fall back to the drying line from HarvestedOn, so a plant
                        // with both dates shows only curing.
                        bool IsCuring = true;
                        try
                        {
                            HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysSince(Convert.ToDateTime(o.Element("CuringOn").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been curing \r\n";
                        }
                        catch { IsCuring = false; }

                        if (!IsCuring)
                        {
                            try
                            {
                                HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysSince(Convert.ToDateTime(o.Element("HarvestedOn").Value.ToString())) + " days since " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " has been drying \r\n";
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // In target-date mode, every phase writes the same "days until" line from
                        // TargetDate into its own text box, and skips the line when TargetDate is
                        // empty.
                        var dateText = o.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysUntil(Convert.ToDateTime(o.Element("TargetDate").Value.ToString())) + " days until " + o.Element("DisplayName").Value.ToString() + " - " + o.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }
            }

            // plants.Count() counts records, while PlantCount sums quantities. Two records with
            // Quantity 3 and 5 give "2 - Plant/Seed Records (8 plants/seeds)".
            HomeNumberOfPlantsManagedTextBox.Text = "Herb.IQ is currently tracking: " + plants.Count().ToString() + " - Plant/Seed Records (" + PlantCount.ToString() + " plants/seeds)";
        }
    }
}
