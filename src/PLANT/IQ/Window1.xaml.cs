/*
 * Upgrades the data file PLANT.IQ.XML in the working directory to the current layout, after an
 * optional backup copy. The checkbox and load handlers only show or hide the backup path label and
 * text box. ConvertButton_Click copies the file if asked, loads it, reads the Version of the last
 * Data element, and then runs a chain of version steps in ascending order. A step runs when
 * xVersion starts with its version and sets xVersion to the next version, so the following step
 * runs next. After the last step the document is saved over the same file, the main window is
 * shown and this window closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for upgrade.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // InitializeComponent creates the named controls that the handlers below use, so it
            // must run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// Shows the backup path controls while the box is ticked. ConvertButton_Click reads the
        /// path from the text box only when the box is checked, so hidden text is never used.
        /// </summary>
        private void BackupDataFileCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            BackupDataFileTextBlock.Visibility = Visibility.Visible;
            BackupDataFileTextBox.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the backup path controls when the window loads. This matches an unticked checkbox
        /// and does the same as the Unchecked handler.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BackupDataFileTextBlock.Visibility = Visibility.Collapsed;
            BackupDataFileTextBox.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hiding does not clear the text box, so a path typed earlier is used again if the box is
        /// ticked a second time.
        /// </summary>
        private void BackupDataFileCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            BackupDataFileTextBlock.Visibility = Visibility.Collapsed;
            BackupDataFileTextBox.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Steps are if blocks, not else-ifs, and each one sets xVersion to the version the next
        /// block tests. A 0.1 file therefore passes through every block in one click, for example
        /// 0.1 to 0.2.0 to 0.3.0 and so on up to 0.6.8. A file already at 0.6.8 matches no block
        /// and is saved back unchanged.
        /// </summary>
        private void ConvertButton_Click(object sender, RoutedEventArgs e)
        {
            // Close in the catch does not end this method, so this flag is what keeps the
            // conversion from running after a failed backup.
            bool backupFailed = false;

            if (BackupDataFileCheckBox.IsChecked == true)
            {
                try
                {
                    // An empty path makes File.Copy throw, so an empty box counts as a failed
                    // backup and not as a skipped one.
                    String fn = BackupDataFileTextBox.Text;
                    // File.Copy without the overwrite flag throws when the target exists, so "2x"
                    // is appended. For example "backup.xml" becomes "backup.xml2x". If that name
                    // exists too, the copy throws and the catch reports failure.
                    if (System.IO.File.Exists(fn))
                        fn = fn + "2x";
                    // The source is a relative path, so it is the same working-directory file that
                    // is loaded and saved below. If it is missing, the copy throws and the backup
                    // is reported as failed.
                    System.IO.File.Copy("PLANT.IQ.XML", fn);
                }
                catch
                {
                    // Any exception from the copy ends here. The user is told to back up by hand
                    // and the window closes without touching the data file.
                    System.Windows.MessageBox.Show("Backup failed!\r\n\r\nBackup manually and then start again");
                    backupFailed = true;
                    this.Close();
                }
            }

            if (backupFailed == false)
            {
                // If the data file is missing, nothing happens and this window stays open.
                if (System.IO.File.Exists("PLANT.IQ.XML"))
                {
                    XDocument xDoc = XDocument.Load("PLANT.IQ.XML");

                    String xVersion = string.Empty;
                    // With several Data elements the last one's Version wins. With none, xVersion
                    // stays empty, no step matches, and the file is only re-saved.
                    foreach (var data in from p in xDoc.Descendants("Data") select p)
                    {
                        xVersion = data.Element("Version").Value.ToString();
                    }

                    // StartsWith matches any 0.1 release, such as 0.1.0 or 0.1.3, so they all take
                    // the same step.
                    if (xVersion.StartsWith("0.1"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.2.0";
                            data.Element("Version").Value = "0.2.0";

                            // An XElement given null content is created empty and serializes as a
                            // self-closing element. The later steps use this for every field that
                            // has no value yet.
                            data.Add(new XElement("GROWROOM", null));
                            data.Add(new XElement("BULBS", null));
                            data.Add(new XElement("BALLASTS", null));
                        }

                        // Each plant element under Plants under Data gets the new parent-link
                        // fields, left empty.
                        foreach (var plant in from p in xDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p)
                        {
                            plant.Add(new XElement("MotherPlantID", null));
                            plant.Add(new XElement("FatherPlantID", null));

                            String xDate = "";
                            // VeggedOn is derived from the plant's dates. DateCloned is taken
                            // first, and GermedOn overrides it when present.
                            if (plant.Element("DateCloned").Value.ToString().Length > 0)
                            {
                                xDate = plant.Element("DateCloned").Value.ToString();
                            }

                            // Because this check comes second, a plant with both dates gets
                            // GermedOn. A plant with DateCloned "a" and an empty GermedOn gets
                            // "a".
                            if (plant.Element("GermedOn").Value.ToString().Length > 0)
                            {
                                xDate = plant.Element("GermedOn").Value.ToString();
                            }

                            // Turning an empty string into null makes VeggedOn an empty element
                            // when neither date is set.
                            if (xDate == "")
                            { xDate = null; }

                            plant.Add(new XElement("VeggedOn", xDate));
                        }

                        // Reservoirs get three empty ID fields. The element names are written
                        // exactly as the code spells them, and the reading code must use the same
                        // spelling.
                        foreach (var reservoir in from p in xDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir") select p)
                        {
                            reservoir.Add(new XElement("ResVisibleID", null));
                            reservoir.Add(new XElement("ResevoirInRoomVisibleID", null));
                            reservoir.Add(new XElement("ResevoirInRoomInternalID", null));
                        }

                    }

                    // Each step updates xVersion along with the Version element, as the first
                    // does, so the steps after it run in turn in the same click until the file
                    // is current.
                    if (xVersion.StartsWith("0.2"))
                    {
                        // Stamps 0.3.0, with AutoTrack defaulted to "False" and no start date.
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.3.0";
                            data.Element("Version").Value = "0.3.0";
                            data.Add(new XElement("AutoTrack", "False"));
                            data.Add(new XElement("AutoTrackStartDate", null));
                        }

                        // Plants get numeric and flag fields defaulted to "0" and "False", so a
                        // plain parse of these values finds text it can read.
                        foreach (var plant in from p in xDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p)
                        {
                            plant.Add(new XElement("PhenoType", null));
                            plant.Add(new XElement("TotalHours", "0"));
                            plant.Add(new XElement("AutoTrack", "False"));
                            plant.Add(new XElement("Male", "False"));
                            plant.Add(new XElement("SeedsStoredSince", null));
                            plant.Add(new XElement("InRoomVisibleID", null));
                            plant.Add(new XElement("InRoomInternalId", null));
                        }

                        // For a file that started at 0.1, the BALLASTS container was just added
                        // empty, so only ballast elements already present get the new fields. The
                        // same holds for bulbs below.
                        foreach (var ballast in from p in xDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST") select p)
                        {
                            ballast.Add(new XElement("BallastWattage", "0"));
                            ballast.Add(new XElement("BallastAutoAge", "False"));
                        }

                        foreach (var bulb in from p in xDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB") select p)
                        {
                            bulb.Add(new XElement("BulbWattage", "0"));
                            bulb.Add(new XElement("BulbAutoAge", "False"));
                        }

                    }

                    if (xVersion.StartsWith("0.3"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.4.0";
                            data.Element("Version").Value = "0.4.0";

                            data.Add(new XElement("FANS", null));
                        }

                        // xOnce collects whether any plant was changed, so the message is shown
                        // once after the loop and not once per plant.
                        Boolean xOnce = false;
                        foreach (var plant in from p in xDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p)
                        {
                            // A plant whose CurrentPhase is empty is moved to "Dead". The same
                            // repair runs again in the 0.4 and 0.5.4 steps.
                            if (plant.Element("CurrentPhase").Value.ToString() == "")
                            {
                                plant.Element("CurrentPhase").Value = "Dead";
                                xOnce = true;
                            }

                            // Each plant gets 27 question and rating pairs. Questions 1 to 14 get
                            // a default wording and 15 to 27 are blank. Every rating starts empty.
                            plant.Add(new XElement("RatingQuestion1", "Germ to veg vigor"));
                            plant.Add(new XElement("Rating1", null));
                            plant.Add(new XElement("RatingQuestion2", "Veg vigor"));
                            plant.Add(new XElement("Rating2", null));
                            plant.Add(new XElement("RatingQuestion3", "Veg Smell"));
                            plant.Add(new XElement("Rating3", null));
                            plant.Add(new XElement("RatingQuestion4", "Veg node spacing"));
                            plant.Add(new XElement("Rating4", null));
                            plant.Add(new XElement("RatingQuestion5", "Ideal veg height"));
                            plant.Add(new XElement("Rating5", null));
                            plant.Add(new XElement("RatingQuestion6", "Flower vigor"));
                            plant.Add(new XElement("Rating6", null));
                            plant.Add(new XElement("RatingQuestion7", "Flower smell"));
                            plant.Add(new XElement("Rating7", null));
                            plant.Add(new XElement("RatingQuestion8", "Flower node spacing"));
                            plant.Add(new XElement("Rating8", null));
                            plant.Add(new XElement("RatingQuestion9", "Flower color"));
                            plant.Add(new XElement("Rating9", null));
                            plant.Add(new XElement("RatingQuestion10", "Time to harvest"));
                            plant.Add(new XElement("Rating10", null));
                            plant.Add(new XElement("RatingQuestion11", "Harvest Yield"));
                            plant.Add(new XElement("Rating11", null));
                            plant.Add(new XElement("RatingQuestion12", "Harvest potency"));
                            plant.Add(new XElement("Rating12", null));
                            plant.Add(new XElement("RatingQuestion13", "Harvest trichomes"));
                            plant.Add(new XElement("Rating13", null));
                            plant.Add(new XElement("RatingQuestion14", "Harvest bag appeal"));
                            plant.Add(new XElement("Rating14", null));
                            plant.Add(new XElement("RatingQuestion15", null));
                            plant.Add(new XElement("Rating15", null));
                            plant.Add(new XElement("RatingQuestion16", null));
                            plant.Add(new XElement("Rating16", null));
                            plant.Add(new XElement("RatingQuestion17", null));
                            plant.Add(new XElement("Rating17", null));
                            plant.Add(new XElement("RatingQuestion18", null));
                            plant.Add(new XElement("Rating18", null));
                            plant.Add(new XElement("RatingQuestion19", null));
                            plant.Add(new XElement("Rating19", null));
                            plant.Add(new XElement("RatingQuestion20", null));
                            plant.Add(new XElement("Rating20", null));
                            plant.Add(new XElement("RatingQuestion21", null));
                            plant.Add(new XElement("Rating21", null));
                            plant.Add(new XElement("RatingQuestion22", null));
                            plant.Add(new XElement("Rating22", null));
                            plant.Add(new XElement("RatingQuestion23", null));
                            plant.Add(new XElement("Rating23", null));
                            plant.Add(new XElement("RatingQuestion24", null));
                            plant.Add(new XElement("Rating24", null));
                            plant.Add(new XElement("RatingQuestion25", null));
                            plant.Add(new XElement("Rating25", null));
                            plant.Add(new XElement("RatingQuestion26", null));
                            plant.Add(new XElement("Rating26", null));
                            plant.Add(new XElement("RatingQuestion27", null));
                            plant.Add(new XElement("Rating27", null));
                        }

                        // The message only reports the repair; the conversion goes on either way.
                        if (xOnce == true)
                        {
                            System.Windows.MessageBox.Show("Phase-less plants were found and moved to the phase \"Dead\"");
                        }
                    }

                    if (xVersion.StartsWith("0.4"))
                    {
                        // Plants repaired by the previous step already read "Dead", so a file
                        // coming from 0.3 does not report the same plants twice.
                        Boolean xOnce = false;

                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.5.0";
                            data.Element("Version").Value = "0.5.0";
                            // Each Data element gets a fresh GUID in LastLock, so two conversions
                            // never write the same value.
                            data.Add(new XElement("LastLock", System.Guid.NewGuid().ToString()));
                            data.Add(new XElement("SortHomeMode", "1"));
                            data.Add(new XElement("PATIENTS", null));
                        }
                        // Besides repeating the phase repair, this step adds an empty TargetDate
                        // to every plant.
                        foreach (var plant in from p in xDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p)
                        {
                            if (plant.Element("CurrentPhase").Value.ToString() == "")
                            {
                                plant.Element("CurrentPhase").Value = "Dead";
                                xOnce = true;
                            }
                            plant.Add(new XElement("TargetDate", null));
                        }
                        if (xOnce == true)
                        {
                            System.Windows.MessageBox.Show("Phase-less plants were found and moved to the phase \"Dead\"");
                        }
                    }

                    // From here on the tests use full three-part prefixes, so 0.5.0, 0.5.1 and
                    // 0.5.2 each pick a separate step.
                    if (xVersion.StartsWith("0.5.0"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.5.1";
                            data.Element("Version").Value = "0.5.1";
                            // DataFileLock starts at "0" in every Data element.
                            data.Add(new XElement("DataFileLock", "0"));
                        }
                    }

                    if (xVersion.StartsWith("0.5.1"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.5.2";
                            data.Element("Version").Value = "0.5.2";
                        }

                        // xDoc.Element only looks at the document root, so this and the later
                        // direct additions need the root itself to be named Data. The six phases
                        // include "Dead", the phase given to plants that had none.
                        xDoc.Element("Data").Add(new XElement("PHASES", 
                            new XElement("PHASE", @"Seeds"),
                            new XElement("PHASE", @"Clones"),
                            new XElement("PHASE", @"Veg"),
                            new XElement("PHASE", @"Flowering"),
                            new XElement("PHASE", @"Harvest"),
                            new XElement("PHASE", @"Dead")));

                    }

                    if (xVersion.StartsWith("0.5.2"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            // This step and the next only raise the version number and add no
                            // fields.
                            xVersion = "0.5.3";
                            data.Element("Version").Value = "0.5.3";
                        }
                    }

                    if (xVersion.StartsWith("0.5.3"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.5.4";
                            data.Element("Version").Value = "0.5.4";
                        }
                    }

                    // The new containers and options are added before the version is raised.
                    // Nothing reads the version inside this block, so the order here has no
                    // effect.
                    if (xVersion.StartsWith("0.5.4"))
                    {
                        Boolean xOnce = false;
                        xDoc.Element("Data").Add(new XElement("EXPENSES", null));
                        xDoc.Element("Data").Add(new XElement("INCOMES", null));
                        xDoc.Element("Data").Add(new XElement("NOTES", null));
                        // These options go under an existing UserOptions element of the root. The
                        // window is not maximized, its default size is 650 by 795, and the stretch
                        // mode is Fill.
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("Maximized", "False"));
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("Height", "650"));
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("Width", "795"));
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("StretchMode", "Fill"));
                        // Top and Left are this upgrade window's position at the moment of
                        // conversion, written as text.
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("Top", Top.ToString()));
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("Left", Left.ToString()));

                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.0";
                            data.Element("Version").Value = "0.6.0";
                        }

                        foreach (var plant in from p in xDoc.Descendants("Data").Descendants("Plants").Descendants("plant") select p)
                        {
                            // Third run of the phase repair, with its own xOnce flag, so the
                            // message can appear again only for plants still without a phase.
                            if (plant.Element("CurrentPhase").Value.ToString() == "")
                            {
                                plant.Element("CurrentPhase").Value = "Dead";
                                xOnce = true;
                            }
                        }
                        if (xOnce == true)
                        {
                            System.Windows.MessageBox.Show("Phase-less plants were found and moved to the phase \"Dead\"");
                        }
                    }

                    if (xVersion.StartsWith("0.6.0"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.1";
                            data.Element("Version").Value = "0.6.1";
                        }
                        // Both sensor-load paths start at a fixed file under the default install
                        // folder, and the encryption password starts empty.
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("LastManualSensorLoad", @"C:\Program Files\PLANT.IQ\Sensors\Sensor1\last.xml"));
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("EncryptionPassword", null));
                        xDoc.Element("Data").Add(new XElement("ENVIRONMENTS", null));
                        xDoc.Element("Data").Add(new XElement("CONTAINERS", null));
                        // Six sensor slots are created, SENSOR1 to SENSOR6, each with empty data,
                        // type and room fields and its own new GUID as SensorInternalID.
                        xDoc.Element("Data").Add(new XElement("SENSORS", 
                            new XElement("SENSOR1", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString())),
                            new XElement("SENSOR2", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString())),
                            new XElement("SENSOR3", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString())),
                            new XElement("SENSOR4", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString())),
                            new XElement("SENSOR5", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString())),
                            new XElement("SENSOR6", new XElement("DataPath", null),
                                new XElement("Type", null),
                                new XElement("InRoomInternalID", null),
                                new XElement("InRoomVisibleID", null),
                                new XElement("SensorInternalID", System.Guid.NewGuid().ToString()))));
                    }

                    if (xVersion.StartsWith("0.6.1"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            // This step and the next two only raise the version number.
                            xVersion = "0.6.2";
                            data.Element("Version").Value = "0.6.2";
                        }
                    }

                    if (xVersion.StartsWith("0.6.2"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.3";
                            data.Element("Version").Value = "0.6.3";
                        }
                    }

                    if (xVersion.StartsWith("0.6.3"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.4";
                            data.Element("Version").Value = "0.6.4";
                        }
                    }

                    if (xVersion.StartsWith("0.6.4"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.5";
                            data.Element("Version").Value = "0.6.5";
                        }
                    }

                    if (xVersion.StartsWith("0.6.5"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.6";
                            data.Element("Version").Value = "0.6.6";
                        }
                        // Adds the LoadSensorOnRefresh option, off by default.
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("LoadSensorOnRefresh", "False"));
                    }

                    if (xVersion.StartsWith("0.6.6"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            xVersion = "0.6.7";
                            data.Element("Version").Value = "0.6.7";
                        }
                        // LastGraphSensorLoad starts at the same default file as
                        // LastManualSensorLoad.
                        xDoc.Element("Data").Element("UserOptions").Add(new XElement("LastGraphSensorLoad", @"C:\Program Files\PLANT.IQ\Sensors\Sensor1\last.xml"));
                    }

                    // The last step sets only the Version element. xVersion is not read again, so
                    // it is left at 0.6.7.
                    if (xVersion.StartsWith("0.6.7"))
                    {
                        foreach (var data in from p in xDoc.Descendants("Data") select p)
                        {
                            data.Element("Version").Value = "0.6.8";
                        }
                    }

                    // The save overwrites the file that was loaded. If no backup was ticked, the
                    // old contents are gone once this runs.
                    xDoc.Save("PLANT.IQ.XML");

                    // The main window is opened only after the save has finished, and then this
                    // window closes.
                    new MainWindow().Show();
                    this.Close();
                }
            }
        }
    }
}
