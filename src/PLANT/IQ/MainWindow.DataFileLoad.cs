/*
 * Fills the main window's lists, combo boxes and home-page summaries from the XML document already
 * held in PLANTIQXDoc, and from per-record picture and video folders on disk. initXML runs every
 * loader in a fixed order, while LoadXML refills only the plant lists for one phase. The home-page
 * loaders append to text boxes instead of replacing their text, so the call order decides the
 * order of the summary lines. Date lines on the home page are built from named child elements and
 * converted with Convert.ToDateTime, and most of them sit in their own empty try/catch, so a
 * missing or unparsable value only drops that one line.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Interop;
using System.Xml.Linq;
using Microsoft.Win32;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using Timer = System.Windows.Threading.DispatcherTimer;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Delegates to LoadPlantsXML, so the phase string must match a plant's CurrentPhase text
        /// exactly for that plant to appear in PlantsListBox.
        /// </summary>
        private void LoadXML(string phase)
        {
            LoadPlantsXML(phase);
        }

        private void LoadPicturesAndVideos()
        {
            // The folder names below are built from txtInternalID.Text, not from the strain name
            // being tested here. An empty ID gives "Pictures\\" and "Videos\\", so the files lying
            // directly in those base folders are listed.
            if (PlantsStrainDisplayNameComboBox.Text != null)
            {
                // Cleared first so that a new record's files replace the previous record's files
                // instead of adding to them.
                PictureListBox.Items.Clear();
                // The folder is created when it is missing so that Directory.GetFiles below does
                // not throw DirectoryNotFoundException. As a result, each record shown gets its
                // own empty folder.
                if (!Directory.Exists("Pictures\\" + txtInternalID.Text))
                {
                    Directory.CreateDirectory("Pictures\\" + txtInternalID.Text);
                }

                // GetFiles returns paths that keep the relative "Pictures\\<id>" prefix and lists
                // only top-level files, not files in subfolders.
                string[] files = Directory.GetFiles("Pictures\\" + txtInternalID.Text);
                foreach (string file in files)
                {
                    {
                        var fileName = file;
                        // Keeps only the text after the last backslash, so
                        // "Pictures\\42\\leaf.jpg" is shown as "leaf.jpg". A path with no
                        // backslash is shown unchanged.
                        if (file.Contains('\\'))
                        {
                            string[] stringSeparators = new string[] { "\\" };
                            string[] nametemp = file.Split(stringSeparators, StringSplitOptions.None);
                            fileName = nametemp[nametemp.Length - 1];
                        }

                        ListBoxItem LBI = new ListBoxItem();
                        LBI.Content = fileName;
                        // The Tag keeps the full relative path so that later code can open the
                        // file, while the Content holds only the short name for display.
                        LBI.Tag = file;
                        PictureListBox.Items.Add(LBI);
                    }
                }
                // Same steps as the picture list, applied to the record's Videos folder.
                VideosListBox.Items.Clear();
                if (!Directory.Exists("Videos\\" + txtInternalID.Text))
                {
                    Directory.CreateDirectory("Videos\\" + txtInternalID.Text);
                }

                {
                    var vfiles = Directory.GetFiles("Videos\\" + txtInternalID.Text);
                    foreach (var file in vfiles)
                    {
                        {
                            var fileName = file;
                            if (file.Contains('\\'))
                            {
                                string[] stringSeparators = new string[] { "\\" };
                                string[] nametemp = file.Split(stringSeparators, StringSplitOptions.None);
                                fileName = nametemp[nametemp.Length - 1];
                            }

                            ListBoxItem LBI = new ListBoxItem();
                            LBI.Content = fileName;
                            LBI.Tag = file;
                            VideosListBox.Items.Add(LBI);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every loader once. The order matters for the home page: LoadHOMEResevoirXML runs
        /// before LoadHOMEContainerXML, and both append to HOMEnutrientReservoirTextBox, so
        /// reservoir lines come before container lines. None of these calls clears the home text
        /// boxes, so running this again adds duplicate summary lines.
        /// </summary>
        private void initXML()
        {
            LoadPlantsHOMEXML();
            LoadHOMEResevoirXML();
            LoadHOMEContainerXML();
            LoadReservoirXML();

            LoadUserOptionsXML();

            // Uses whatever txtInternalID holds at this point to choose the picture and video
            // folders.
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
            LoadHOMEPageSensorHistoryXML();
        }

        /// <summary>
        /// Fills two combo boxes with identical entries, one per plant record, each showing
        /// "DisplayName - VisibleID" with the InternalID in its Tag.
        /// </summary>
        private void PopulatePlantReport()
        {
            PlantReportPlantCombo.Items.Clear();
            ContainerContainsPlantCombo.Items.Clear();
            // The sort key is the DisplayName element's full XML text, tag included. Because every
            // key shares the same tag, records end up ordered by the name's markup text.
            var plant =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                orderby p.Element("DisplayName").ToString()
                select p;
            foreach (var p in plant)
            {
                // Reading CurrentPhase through .Value throws NullReferenceException if the element
                // is absent, which stops the whole fill. The same applies to DisplayName,
                // VisibleID and InternalID.
                string CurrentPhase = p.Element("CurrentPhase").Value.ToString();
                {
                    var item = new ListBoxItem();
                    item.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString();
                    item.Tag = p.Element("InternalID").Value.ToString();
                    PlantReportPlantCombo.Items.Add(item);
                }

                {
                    // A separate ListBoxItem is created for the second combo because a WPF element
                    // can belong to only one ItemsControl at a time.
                    var item = new ListBoxItem();
                    item.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString();
                    item.Tag = p.Element("InternalID").Value.ToString();
                    ContainerContainsPlantCombo.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// For each reservoir, adds up to two lines to HOMEnutrientReservoirTextBox: days since the
        /// last change and days since the last cleaning. Each line has its own try block, so a
        /// reservoir with an empty or missing DateLastChanged can still report its cleaning date.
        /// GetDaysSince receives the converted DateTime, and its result is concatenated as text.
        /// </summary>
        private void LoadHOMEResevoirXML()
        {
            var reservoirs =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                select p;

            foreach (var p in reservoirs)
            {
                try
                {
                    // Convert.ToDateTime throws FormatException on an empty string and
                    // NullReferenceException comes from .Value on a missing element. Either one is
                    // caught below, and only this line is skipped.
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("DateLastChanged").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " / " + p.Element("TotalCapacity").Value.ToString() + " gallon has been changed \r\n";
                }
                catch
                {
                }

                try
                {
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("DateLastCleaned").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " / " + p.Element("TotalCapacity").Value.ToString() + " gallon has been cleaned \r\n";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern as the reservoir summary, keyed on CONTAINER elements: a flush line and a
        /// feeding line per container, each appended to the same text box after the reservoir
        /// lines.
        /// </summary>
        private void LoadHOMEContainerXML()
        {
            var containers =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                select p;

            foreach (var p in containers)
            {
                try
                {
                    // Containers are labelled "ContainerDisplayName - ContainerVisibleID", unlike
                    // reservoirs, which show "name / capacity gallon".
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("ContainerLastFlush").Value.ToString())) + " days since " + p.Element("ContainerDisplayName").Value.ToString() + " - " + p.Element("ContainerVisibleID").Value.ToString() + " was last flushed \r\n";
                }
                catch
                {
                }


                try
                {
                    HOMEnutrientReservoirTextBox.Text = HOMEnutrientReservoirTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("ContainerLastFeeding").Value.ToString())) + " days since " + p.Element("ContainerDisplayName").Value.ToString() + " - " + p.Element("ContainerVisibleID").Value.ToString() + " was last feed \r\n";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds the event pickers and writes per-phase day counts into three home-page text
        /// boxes. It also totals Quantity across all records to report how many plants and seeds
        /// are tracked.
        /// </summary>
        private void LoadPlantsHOMEXML()
        {
            PlantsEventsNameComboBox.Items.Clear();
            CustomStatusQuad1EventComboBox.Items.Clear();
            CustomStatusQuad1EventTypeComboBox.Items.Clear();
            CustomStatusQuad2EventComboBox.Items.Clear();
            CustomStatusQuad2EventTypeComboBox.Items.Clear();
            CustomStatusQuad3EventComboBox.Items.Clear();
            CustomStatusQuad3EventTypeComboBox.Items.Clear();
            CustomStatusQuad4EventComboBox.Items.Clear();
            CustomStatusQuad4EventTypeComboBox.Items.Clear();

            // Each custom-status combo starts with an empty entry, so the user can leave a
            // quadrant without an event or type selected.
            CustomStatusQuad1EventComboBox.Items.Add("");
            CustomStatusQuad1EventTypeComboBox.Items.Add("");
            CustomStatusQuad2EventComboBox.Items.Add("");
            CustomStatusQuad2EventTypeComboBox.Items.Add("");
            CustomStatusQuad3EventComboBox.Items.Add("");
            CustomStatusQuad3EventTypeComboBox.Items.Add("");
            CustomStatusQuad4EventComboBox.Items.Add("");
            CustomStatusQuad4EventTypeComboBox.Items.Add("");

            int total = 0;
            int totalseeds = 0;
            var plant =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                select p;

            foreach (var p in plant)
            {
                int qt = 0;

                try
                {
                    // A Quantity that is missing or not an integer counts as one. For example, "5"
                    // adds 5 to total, while "abc" or an absent element adds 1.
                    qt = Convert.ToInt32(p.Element("Quantity").Value);
                }
                catch
                {
                    qt = 1;
                }

                total = total + qt;
                // Only direct Events/event children of this plant are scanned. The Contains checks
                // compare plain strings, so each distinct DisplayName or Type is added once per
                // combo, however many plants share it.
                foreach (var e in p.Elements("Events").Elements("event"))
                {
                    try
                    {
                        if (!(PlantsEventsNameComboBox.Items.Contains(e.Element("DisplayName").Value.ToString())))
                        {
                            PlantsEventsNameComboBox.Items.Add(e.Element("DisplayName").Value.ToString());
                        }

                        if (!(PlantsEventsTypeComboBox.Items.Contains(e.Element("Type").Value.ToString())))
                        {
                            PlantsEventsTypeComboBox.Items.Add(e.Element("Type").Value.ToString());
                        }
                    }
                    catch
                    {
                    }

                    // Each quadrant's combo pair is filled in its own try block, so a missing Type
                    // or DisplayName on one event does not stop the other quadrants from receiving
                    // the same value.
                    try
                    {
                        if (!(CustomStatusQuad1EventComboBox.Items.Contains(e.Element("DisplayName").Value.ToString())))
                        {
                            CustomStatusQuad1EventComboBox.Items.Add(e.Element("DisplayName").Value.ToString());
                        }

                        if (!(CustomStatusQuad1EventTypeComboBox.Items.Contains(e.Element("Type").Value.ToString())))
                        {
                            CustomStatusQuad1EventTypeComboBox.Items.Add(e.Element("Type").Value.ToString());
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (!(CustomStatusQuad2EventComboBox.Items.Contains(e.Element("DisplayName").Value.ToString())))
                        {
                            CustomStatusQuad2EventComboBox.Items.Add(e.Element("DisplayName").Value.ToString());
                        }

                        if (!(CustomStatusQuad2EventTypeComboBox.Items.Contains(e.Element("Type").Value.ToString())))
                        {
                            CustomStatusQuad2EventTypeComboBox.Items.Add(e.Element("Type").Value.ToString());
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (!(CustomStatusQuad3EventComboBox.Items.Contains(e.Element("DisplayName").Value.ToString())))
                        {
                            CustomStatusQuad3EventComboBox.Items.Add(e.Element("DisplayName").Value.ToString());
                        }

                        if (!(CustomStatusQuad3EventTypeComboBox.Items.Contains(e.Element("Type").Value.ToString())))
                        {
                            CustomStatusQuad3EventTypeComboBox.Items.Add(e.Element("Type").Value.ToString());
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (!(CustomStatusQuad4EventComboBox.Items.Contains(e.Element("DisplayName").Value.ToString())))
                        {
                            CustomStatusQuad4EventComboBox.Items.Add(e.Element("DisplayName").Value.ToString());
                        }

                        if (!(CustomStatusQuad4EventTypeComboBox.Items.Contains(e.Element("Type").Value.ToString())))
                        {
                            CustomStatusQuad4EventTypeComboBox.Items.Add(e.Element("Type").Value.ToString());
                        }
                    }
                    catch
                    {
                    }
                }

                // IsChecked is a nullable bool, so the == true test treats an unchecked or
                // indeterminate box as "use phase dates". Only a checked box switches every phase
                // to counting down to TargetDate.
                bool usePhaseDates = true;
                if (UseTargetDateCheckBox.IsChecked == true)
                {
                    usePhaseDates = false;
                }

                // The phase checks are separate ifs on exact strings, so a CurrentPhase outside
                // Seeds, Flowering, Clones, Veg and Harvest writes no home line but still counts
                // toward total.
                if (p.Element("CurrentPhase").Value.ToString() == "Seeds")
                {
                    if (usePhaseDates == true)
                    {
                        string dateText = p.Element("GermedOn").Value.ToString();
                        // Only non-empty date text is converted here, so a seed with no GermedOn
                        // value gets no line. Unlike the Veg and Harvest branches, this conversion
                        // has no surrounding try block.
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(p.Element("GermedOn").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been germinated \r\n";
                        }
                    }
                    else
                    {
                        string dateText = p.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(p.Element("TargetDate").Value.ToString())) + " days until " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }

                    try
                    {
                        // Seeds add their Quantity to totalseeds as well as to total, falling back
                        // to 1 as above, so totalseeds is always part of total.
                        totalseeds = totalseeds + Convert.ToInt32(p.Element("Quantity").Value);
                    }
                    catch
                    {
                        totalseeds++;
                    }
                }

                if (p.Element("CurrentPhase").Value.ToString() == "Flowering")
                {
                    if (usePhaseDates == true)
                    {
                        string dateText = p.Element("FloweredOn").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            // Flowering lines go to HOMEFloweringTextBox. Seeds, Clones and Veg
                            // share HOMEPlantsTextBlock, and Harvest uses HOMEharvestTextBox.
                            HOMEFloweringTextBox.Text = HOMEFloweringTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("FloweredOn").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been flowering \r\n";
                        }
                    }
                    else
                    {
                        string dateText = p.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEFloweringTextBox.Text = HOMEFloweringTextBox.Text + GetDaysUntil(Convert.ToDateTime(p.Element("TargetDate").Value.ToString())) + " days until " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                if (p.Element("CurrentPhase").Value.ToString() == "Clones")
                {
                    if (usePhaseDates == true)
                    {
                        string dateText = p.Element("DateCloned").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(p.Element("DateCloned").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been cloned \r\n";
                        }
                    }
                    else
                    {
                        string dateText = p.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(p.Element("TargetDate").Value.ToString())) + " days until " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                if (p.Element("CurrentPhase").Value.ToString() == "Veg")
                {
                    if (usePhaseDates == true)
                    {
                        try
                        {
                            // Veg wraps the conversion in try instead of checking the length, so
                            // an empty, missing or unparsable VeggedOn value silently gives no
                            // line.
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysSince(Convert.ToDateTime(p.Element("VeggedOn").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been in veg \r\n";
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        string dateText = p.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEPlantsTextBlock.Text = HOMEPlantsTextBlock.Text + GetDaysUntil(Convert.ToDateTime(p.Element("TargetDate").Value.ToString())) + " days until " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }

                if (p.Element("CurrentPhase").Value.ToString() == "Harvest")
                {
                    if (usePhaseDates == true)
                    {
                        // A harvested record reports curing when CuringOn converts. The
                        // HarvestedOn "drying" line is tried only when the curing line throws, so
                        // at most one of the two appears for a record.
                        bool worked = true;
                        try
                        {
                            HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("CuringOn").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been curing \r\n";
                        }
                        catch
                        {
                            worked = false;
                        }

                        if (worked == false)
                        {
                            try
                            {
                                HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysSince(Convert.ToDateTime(p.Element("HarvestedOn").Value.ToString())) + " days since " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " has been drying \r\n";
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        string dateText = p.Element("TargetDate").Value.ToString();
                        if (dateText.Length > 0)
                        {
                            HOMEharvestTextBox.Text = HOMEharvestTextBox.Text + GetDaysUntil(Convert.ToDateTime(p.Element("TargetDate").Value.ToString())) + " days until " + p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString() + " target date \r\n";
                        }
                    }
                }
            }

            // Plants are whatever remains of the total once seeds are removed. For example, one
            // seed record with Quantity 10 and one plant record with Quantity 3 give total 13,
            // totalseeds 10 and totalplants 3.
            int totalplants = total;
            try
            {
                totalplants = totalplants - totalseeds;
            }
            catch
            {
                totalplants = 0;
                totalseeds = 0;
            }

            // plant.Count() enumerates the query again and counts records, not quantities. With
            // the example above the line reads "2 - Plant/Seed Records (3 plants / 10 seeds)".
            HomeNumberOfPlantsManagedTextBox.Text = "PLANT.IQ is currently tracking: " + plant.Count().ToString() + " - Plant/Seed Records " + "(" + totalplants.ToString() + " plants / " + totalseeds + " seeds)";
        }

        /// <summary>
        /// Refills the plant list with the records in the given phase, and the mother and father
        /// pickers with every record. The strain and breeder combos are not cleared here, so they
        /// keep earlier names and only gain new distinct ones.
        /// </summary>
        private void LoadPlantsXML(string phase)
        {
            PlantsListBox.Items.Clear();
            PlantsMotherComboBox.Items.Clear();
            PlantsFatherComboBox.Items.Clear();

            // A blank ComboBoxItem with an empty Tag is added first to both parent pickers, so "no
            // mother" or "no father" can be chosen.
            ComboBoxItem LBIX1 = new ComboBoxItem();
            LBIX1.Content = "";
            LBIX1.Tag = "";
            PlantsMotherComboBox.Items.Add(LBIX1);

            ComboBoxItem LBIX2 = new ComboBoxItem();
            LBIX2.Content = "";
            LBIX2.Tag = "";
            PlantsFatherComboBox.Items.Add(LBIX2);

            var plant =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                orderby p.Element("DisplayName").ToString()
                select p;

            foreach (var p in plant)
            {
                // Strain names and breeders are stored as plain strings, so the string Contains
                // check keeps each value once across repeated calls.
                if (!(PlantsStrainDisplayNameComboBox.Items.Contains(p.Element("DisplayName").Value.ToString())))
                {
                    PlantsStrainDisplayNameComboBox.Items.Add(p.Element("DisplayName").Value.ToString());
                }

                if (!(PlantsBreederComboBox.Items.Contains(p.Element("Breeder").Value.ToString())))
                {
                    PlantsBreederComboBox.Items.Add(p.Element("Breeder").Value.ToString());
                }

                if (!(PlantsMotherComboBox.Items.Contains(p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString())))
                {
                    var LBIX = new ComboBoxItem();
                    // Parent entries show "DisplayName - VisibleID" and carry the InternalID in
                    // the Tag, the same scheme used for the plant list below.
                    LBIX.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString();
                    LBIX.Tag = p.Element("InternalID").Value.ToString();
                    PlantsMotherComboBox.Items.Add(LBIX);
                }

                if (!(PlantsFatherComboBox.Items.Contains(p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString())))
                {
                    var LBIX = new ComboBoxItem();
                    LBIX.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString();
                    LBIX.Tag = p.Element("InternalID").Value.ToString();
                    PlantsFatherComboBox.Items.Add(LBIX);
                }

                string CurrentPhase = p.Element("CurrentPhase").Value.ToString();
                // The phase filter is an exact, case-sensitive string comparison against
                // CurrentPhase.
                if (CurrentPhase == phase)
                {
                    var LBI = new ListBoxItem();
                    LBI.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("VisibleID").Value.ToString();
                    LBI.Tag = p.Element("InternalID").Value.ToString();
                    PlantsListBox.Items.Add(LBI);
                }
            }

            // With no plant in this phase, the editing and promotion controls and the plant tab
            // are disabled, and focus moves to New so the user can create one. The early return
            // skips the selection step.
            if (PlantsListBox.Items.Count < 1)
            {
                PlantsDeleteButton.IsEnabled = false;
                PlantsSaveButton.IsEnabled = false;
                PlantsNewButton.Focus();
                cmdPromote.IsEnabled = false;
                cmbPromotePhases.IsEnabled = false;
                cmdPromoteConfirm.IsEnabled = false;
                PlantTabControl.IsEnabled = false;
                return;
            }
            else
            {
                // Selecting the first item raises SelectionChanged for any handler attached to
                // PlantsListBox, which is how a record becomes current after a reload.
                PlantsListBox.SelectedIndex = 0;
                cmdPromote.IsEnabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the nutrient list from scratch. Each entry shows "DisplayName - ID" and stores
        /// the InternalID in its Tag.
        /// </summary>
        private void LoadNutrientsXML()
        {
            NutrientsListBox.Items.Clear();
            var nutrients =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                orderby p.Element("DisplayName").ToString()
                select p;

            foreach (var p in nutrients)
            {
                var LBI = new ListBoxItem();
                LBI.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("ID").Value.ToString();
                LBI.Tag = p.Element("InternalID").Value.ToString();
                NutrientsListBox.Items.Add(LBI);
            }
        }

        /// <summary>
        /// Rebuilds the reservoir list, sorted by the DisplayName element's XML text, with the
        /// InternalID as each item's Tag.
        /// </summary>
        private void LoadReservoirXML()
        {
            ReservoirListBox.Items.Clear();
            var reservoirs =
                from p in
                    PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                orderby p.Element("DisplayName").ToString()
                select p;

            foreach (var p in reservoirs)
            {
                var LBI = new ListBoxItem();
                // An empty ResVisibleID drops the " - id" suffix, so such a reservoir is shown by
                // name alone. A missing element throws instead, because .Value is read on null.
                if (p.Element("ResVisibleID").Value.ToString().Length > 0)
                {
                    LBI.Content = p.Element("DisplayName").Value.ToString() + " - " + p.Element("ResVisibleID").Value.ToString();
                }
                else
                {
                    LBI.Content = p.Element("DisplayName").Value.ToString();
                }

                LBI.Tag = p.Element("InternalID").Value.ToString();
                ReservoirListBox.Items.Add(LBI);
            }
        }

        /// <summary>
        /// Maps a sensor's InternalID to its position in SensorInRoom1 by a linear scan over items
        /// that must all be ListBoxItems with a non-null Tag. The scan does not stop early, so when
        /// several Tags match, the last index wins. When nothing matches, 0 is returned, which is
        /// the same as a match on the first item. For example, Tags "a", "b", "c" give 2 for "c"
        /// and 0 for "z".
        /// </summary>
        private int SensorInRoomIndex(string internalID)
        {
            int ret = 0;
            int count = 0;

            foreach (ListBoxItem LBI in SensorInRoom1.Items)
            {
                if (LBI.Tag.ToString() == internalID)
                {
                    ret = count;
                }

                count++;
            }

            return ret;
        }
    }
}
