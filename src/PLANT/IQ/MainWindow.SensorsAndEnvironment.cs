/*
 * Handles the main window's income deletion, date range test, serial sensor test, sensor settings,
 * manual reading files, per-room environment readings and container form state. Records are kept
 * in the in-memory XDocument PLANTIQXDoc under Data, each found by an internal ID string. Handlers
 * change that document and then write it to PLANT.IQ.XML by relative name. When
 * CheckDataFileCheckBox is checked, the write happens only if DataLockIsCurrent returns true, and
 * only after DoDataFileWork; otherwise the write is direct. Environment readings are listed per
 * room: PopulateEnvironmentInRoom tags each list item with a reading's ID, and the selection
 * handler uses that tag to load the reading back into the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Xml.Linq;
using System.IO;
using PLANT.IQ.SerialPortFixer;
using Microsoft.Win32;
using System.Windows.Controls.DataVisualization.Charting;
using MigraDoc.RtfRendering;
using MigraDocCore.DocumentObjectModel;
using System.Xml;
using System.Xml.XPath;


namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Income Tab

        /// <summary>
        /// Removes the INCOME element whose InternalID equals IncomeInternalIDTextBox's text, not
        /// the element behind the selected list item; the selection only decides whether anything
        /// happens. If the text matches no record, the list item is still removed and the document
        /// is left as it was.
        /// </summary>
        private void IncomeDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (IncomeListBox.SelectedIndex >= 0)
            {


                // The last item is about to go, so Save, Delete and the fields are turned off and
                // no empty form is left editable.
                if (IncomeListBox.Items.Count == 1)
                {
                    IncomeSaveButton.IsEnabled = false;
                    DisableIncomeBoxes();
                    IncomeDeleteButton.IsEnabled = false;
                    
                }



                var QueryIncome = from p in PLANTIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME") where p.Element("InternalID").Value.ToString() == IncomeInternalIDTextBox.Text select p;

                // ToList collects the matches first, so removing elements does not change the
                // sequence while it is being walked.
                foreach (var a in QueryIncome.ToList())
                {
                    a.Remove();
                }

                // The list item is removed whether or not the later lock check allows a write.
                // When it does not, the removal stays only in memory, and the next save that
                // succeeds writes the whole document with it.
                IncomeListBox.Items.RemoveAt(IncomeListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        // The income list is reloaded only after a write has happened.
                        LoadIncomeXML();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadIncomeXML();
                }
            }
        }

        private void DisableIncomeBoxes()
        {
            IncomeDisplayNameCombo.IsEnabled = false;
            IncomePatientCombo.IsEnabled = false;
            IncomeVisibleID.IsEnabled = false;
            IncomeDollarsInTextBox.IsEnabled = false;
            IncomeDescriptionTextBox.IsEnabled = false;
            IncomeDatePicker.IsEnabled = false;
        }

        private void EnableIncomeBoxes()
        {
            IncomeDisplayNameCombo.IsEnabled = true;
            IncomePatientCombo.IsEnabled=true;
            IncomeVisibleID.IsEnabled=true;
            IncomeDollarsInTextBox.IsEnabled=true;
            IncomeDescriptionTextBox.IsEnabled=true;
            IncomeDatePicker.IsEnabled=true;
        }

        #endregion

        #region Totals Tab

        /// <summary>
        /// Both ends count as inside, and times of day are compared too. With StartDate at 08:00
        /// and EndDate at 17:00 on the same day, a sample at 17:00 gives true and one at 17:01
        /// gives false. So an end date at midnight leaves out later times on that day.
        /// </summary>
        private Boolean InDateRange(DateTime StartDate, DateTime EndDate, DateTime SampleDate)
        {
            Boolean retBool = false;

            if (SampleDate >= StartDate && SampleDate <= EndDate)
            {
                retBool = true;
            }

            return retBool;
        }

        private void TotalStartDatePicker_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TotalStartDatePicker.Focus();
        }

        private void TotalEndDatePicker_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TotalEndDatePicker.Focus();
        } 
        #endregion

        #region Sensor Tab

        /// <summary>
        /// Appends each line received on the chosen port to the live list. Any failure ends the
        /// test with one error line: a bad port name, a failed Open, or a ReadLine that gets no
        /// newline within the 5000 ms ReadTimeout. The finally block closes the port on every exit
        /// path.
        /// </summary>
        private async void SensorTestStartButton_Click(object sender, RoutedEventArgs e)
        {
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();
            try
            {
                TestSensor = true;
                // Runs on the port name before the port is configured and opened.
                SerialPortFixer.SerialPortFixer.Execute(SensorTestComPortDropDown.Text);

                port.PortName = SensorTestComPortDropDown.Text;
                port.BaudRate=9600;
                port.Handshake=System.IO.Ports.Handshake.None;
                port.Parity=System.IO.Ports.Parity.None;
                port.DataBits=8;
                port.StopBits=System.IO.Ports.StopBits.One;
                port.ReadTimeout=5000;
                port.WriteTimeout=50;

                port.Open();

                // Each pass waits off the window's thread on ReadLine for up to ReadTimeout (5000 ms),
                // then 1000 ms. The loop ends when Stop sets TestSensor false or an exception is thrown.
                while (TestSensor == true)
                {  

                    // ReadLine blocks on a pool thread. The await resumes on the window's thread,
                    // so Items.Add touches the list from its own thread.
                    SensorTestLiveViewListBox.Items.Add(await System.Threading.Tasks.Task.Run(() => port.ReadLine()));
                    await System.Threading.Tasks.Task.Delay(1000);

                }


            }

            catch
            {
                SensorTestLiveViewListBox.Items.Add("Error connecting to port");
            }
            finally
            {
                port.Close();
            }

        }

        /// <summary>
        /// Only clears the flag. The running loop sees it after its current read and delay, which
        /// can take up to about six seconds, and then its finally block closes the port.
        /// </summary>
        private void SensorTestStopButton_Click(object sender, RoutedEventArgs e)
        {
            TestSensor=false;
        }

        /// <summary>
        /// Copies the form into every SENSOR1 element. If there is none, nothing changes, but the
        /// file is still written. This save does not go through the data lock check.
        /// </summary>
        private void ConfigureSensorSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Forcing index 0 picks the first room when the list has items. With no room at all
            // the sensor is stored with an empty room.
            if (SensorInRoom1.SelectedIndex == -1)
            {
                SensorInRoom1.SelectedIndex = 0;
            }

            var SensorQuery = from p in PLANTIQXDoc.Descendants("Data").Descendants("SENSORS").Descendants("SENSOR1") select p;

            foreach (var a in SensorQuery)
            {
                ListBoxItem selectedlbi = (ListBoxItem)SensorInRoom1.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };
                a.Element("DataPath").Value = SensorDataPathTextBox1.Text;
                a.Element("Type").Value = SensorTypeCombo1.Text;
                a.Element("InRoomVisibleID").Value = selectedlbi.Content.ToString();
                a.Element("InRoomInternalID").Value = selectedlbi.Tag.ToString();
            }



            PLANTIQXDoc.Save("PLANT.IQ.XML");

        }

        /// <summary>
        /// Reads the chosen file with DTDs ignored and no resolver, so no outside resource is
        /// fetched while parsing. The text of each Reading under Data becomes one list line.
        /// </summary>
        private void LastReadingCheck_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(LastReadingTextBox.Text))
            {
                LastReadingListBox.Items.Clear();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XDocument SensorXML;
                using (XmlReader reader = XmlReader.Create(LastReadingTextBox.Text, readerSettings))
                {
                    SensorXML = XDocument.Load(reader);
                }

                var SensorQuery = from p in SensorXML.Descendants("Data").Descendants("Reading") select p;

                foreach (var a in SensorQuery)
                {
                    LastReadingListBox.Items.Add(a.Value.ToString());
                }

            }
            else
            {
                LastReadingListBox.Items.Add("Path not found!  WTF!");
            }

            // The path is stored in UserOptions even when the file was not found. It is only
            // changed in memory here and goes to disk with the next save.
            PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LastManualSensorLoad").Value = LastReadingTextBox.Text;

        }

        /// <summary>
        /// Turns a raw reading such as "$1,2,3,4,5,6,7,8#" into eight boxes. The '$' and '#' become
        /// spaces and are trimmed, giving "1,2,3,4,5,6,7,8", which splits into eight fields. The
        /// empty catch absorbs a null selection after the list is cleared and lines with fewer than
        /// eight fields. In the second case, boxes already set keep their new text and the rest
        /// keep their old text.
        /// </summary>
        private void LastReadingListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Lines of ten characters or fewer are skipped as too short to hold a full
                // reading.
                if (LastReadingListBox.SelectedValue.ToString().Length > 10)
                {
                    string BigString = LastReadingListBox.SelectedValue.ToString();
                    BigString = BigString.Replace('$', ' ').Replace('#', ' ').Trim();
                    var ReadingArray = BigString.Split(',');
                    LastReading0.Text = ReadingArray[0];
                    LastReading1.Text = ReadingArray[1];
                    LastReading2.Text = ReadingArray[2];
                    LastReading3.Text = ReadingArray[3];
                    LastReading4.Text = ReadingArray[4];
                    LastReading5.Text = ReadingArray[5];
                    LastReading6.Text = ReadingArray[6];
                    LastReading7.Text = ReadingArray[7];
                }

            }
            catch
            {
            }
        }

        private void ManualReadingBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            // Configure the Open file Dialog box 
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".XML";
            dialog.Filter = "PLANT.IQ XML (.XML)|*.XML";
            // The text box holds a file path; the dialog is given it as the folder to start in.
            dialog.InitialDirectory = LastReadingTextBox.Text;

            // Show Open file Dialog box 
            // Get the selected file name and display it or use it. 
            if (dialog.ShowDialog() == true)
            {
                LastReadingTextBox.Text = dialog.FileName;
            }
            // The file dialog can change the current directory; the data file is saved by a relative name.
            System.Environment.CurrentDirectory = CurrentApplicationPath;
        }

        #endregion

        #region Environment

        /// <summary>
        /// Only blanks the values. Enabling and disabling are done by the two methods below.
        /// </summary>
        private void ClearEnvironment()
        {
            TempTextBox.Text = "";
            HumidityTextBox.Text = "";
            LightTextBox.Text = "";
            C02textbox.Text = "";
            preassureTextBox.Text = "";
            LoggingDateDatePicker.SelectedDate = null;
        }

        private void DisableEnvironmentControls()
        {
            // Disabling always clears first, so no stale values are left visible in locked fields.
            ClearEnvironment();
            TempTextBox.IsEnabled = false;
            HumidityTextBox.IsEnabled = false;
            LightTextBox.IsEnabled = false;
            C02textbox.IsEnabled = false;
            preassureTextBox.IsEnabled = false;
            LoggingDateDatePicker.IsEnabled = false;
            EnvironmentDeleteButton.IsEnabled = false;
            EnvironmentSaveButton.IsEnabled = false;


        }

        /// <summary>
        /// Does not clear the fields, so a loaded reading stays visible once editing is allowed.
        /// </summary>
        private void EnableEnvironmentControls()
        {
            TempTextBox.IsEnabled = true;
            HumidityTextBox.IsEnabled = true;
            LightTextBox.IsEnabled = true;
            C02textbox.IsEnabled = true;
            preassureTextBox.IsEnabled = true;
            LoggingDateDatePicker.IsEnabled = true;
            EnvironmentDeleteButton.IsEnabled = true;
            EnvironmentSaveButton.IsEnabled = true;
        }

        /// <summary>
        /// Keeps a room selected whenever rooms exist and lists that room's readings, found by the
        /// room's Tag.
        /// </summary>
        private void EnvironmentInRoomCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (EnvironmentInRoomCombo.HasItems)
            {
                if (EnvironmentInRoomCombo.SelectedIndex == -1)
                {
                    EnvironmentInRoomCombo.SelectedIndex = 0;
                }
                ListBoxItem lbi = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                PopulateEnvironmentInRoom(lbi.Tag.ToString());


            }
        }

        /// <summary>
        /// The list is deselected before the controls are enabled. If a reading was selected,
        /// deselecting runs the list's selection handler, which disables and clears the fields, and
        /// enabling afterwards undoes that.
        /// </summary>
        private void EnvironmentNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearEnvironment();
            // The Save handler replaces this ID with a fresh one when it adds a new record.
            EnvironmentInternalID.Text = Guid.NewGuid().ToString();
            EnvironmentListBox.SelectedIndex = -1;
            EnableEnvironmentControls();
            LoggingDateDatePicker.SelectedDate = DateTime.Now;
        }

        /// <summary>
        /// Updates the reading selected in the list, or adds a new one when nothing matched. It
        /// then rebuilds the room's list and selects the saved reading again.
        /// </summary>
        private void EnvironmentSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (LoggingDateDatePicker.SelectedDate == null)
            {
                LoggingDateDatePicker.SelectedDate = DateTime.Now;
            }
            // With no room selected, the reading is stored with an empty room ID.
            string roomInternalID = "";
            try
            {
                ListBoxItem lbi = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                string RoomName = lbi.Content.ToString();
                roomInternalID = lbi.Tag.ToString();
            }
            catch
            {
                roomInternalID = "";
            }
           
            int matches = 0;

            try
            {
                // With no reading selected this is null. The query then throws on selectedlbi.Tag
                // once it is enumerated, and the catch leaves matches at 0, which leads to the add
                // branch.
                ListBoxItem selectedlbi = (ListBoxItem)EnvironmentListBox.SelectedItem;



                var query = from p in PLANTIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == selectedlbi.Tag.ToString() select p;

                foreach (var a in query)
                {
                    // The file is written inside the loop, once for each matching element.
                    matches++;
                    a.Element("EnvironmentTemp").Value = TempTextBox.Text;
                    a.Element("EnvironmentHumidity").Value = HumidityTextBox.Text;
                    a.Element("EnvironmentLight").Value = LightTextBox.Text;
                    a.Element("EnvironmentC02").Value = C02textbox.Text;
                    a.Element("EnvironmentPreassure").Value = preassureTextBox.Text;
                    a.Element("EnvironmentLoggingDate").Value = LoggingDateDatePicker.SelectedDate.ToString();
                    // The ID is rewritten from the text box. After a selection this is the same ID
                    // that the list selection handler loaded.
                    a.Element("EnvironmentInternalID").Value = EnvironmentInternalID.Text;
                    a.Element("EnvironmentInRoomInternalID").Value = roomInternalID;

                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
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
                // A failure after the update began is told; with no reading selected nothing is.
                if (matches > 0) MessageBox.Show("Error saving environment record");
            }

           



            // This also runs when the selected item's ID is no longer in the document, so such a
            // reading is added again under a new ID.
            if (matches < 1)  //add new
            {
                EnvironmentInternalID.Text = Guid.NewGuid().ToString();
                PLANTIQXDoc.Element("Data").Element("ENVIRONMENTS").Add(new XElement("ENVIRONMENT",
                                        new XElement("EnvironmentTemp", TempTextBox.Text),
                                        new XElement("EnvironmentHumidity", HumidityTextBox.Text),
                                        new XElement("EnvironmentLight", LightTextBox.Text),
                                        new XElement("EnvironmentC02", C02textbox.Text),
                                        new XElement("EnvironmentPreassure", preassureTextBox.Text),
                                        new XElement("EnvironmentLoggingDate", LoggingDateDatePicker.SelectedDate.ToString()),
                                        new XElement("EnvironmentInternalID", EnvironmentInternalID.Text),
                                        new XElement("EnvironmentInRoomInternalID", roomInternalID)));

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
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

            // PopulateEnvironmentInRoom clears the list and its selection; the saved reading is
            // then selected again by its ID.
            try
            {
                ListBoxItem lbi = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                PopulateEnvironmentInRoom(lbi.Tag.ToString());
                EnvironmentListBox.SelectedIndex = IndexOfTag(EnvironmentListBox, EnvironmentInternalID.Text);
            }
            catch
            {

            }


        }

        /// <summary>
        /// Finds the record by the EnvironmentInternalID text, which the selection handler fills
        /// from the chosen reading. The list item goes even if the lock check later blocks the
        /// write.
        /// </summary>
        private void EnvironmentDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (EnvironmentListBox.SelectedIndex >= 0)
            {


                if (EnvironmentListBox.Items.Count == 1)
                {
                    EnvironmentSaveButton.IsEnabled = false;
                    EnableEnvironmentControls();
                    EnvironmentDeleteButton.IsEnabled = false;

                }



                var QueryEnvironment = from p in PLANTIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == EnvironmentInternalID.Text select p;

                // The matches are collected before removal so the query is not walked while it is
                // being changed.
                foreach (var a in QueryEnvironment.ToList())
                {
                    a.Remove();
                }

                EnvironmentListBox.Items.RemoveAt(EnvironmentListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        // The fields are cleared only when the file was written.
                        ClearEnvironment();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    ClearEnvironment();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the document each time, in document order. Content is the stored
        /// logging date text and Tag is the reading's ID, which the save, delete and selection
        /// handlers rely on. An empty room ID lists readings saved without a room.
        /// </summary>
        private void PopulateEnvironmentInRoom(String InternalRoomID)
        {
            EnvironmentListBox.Items.Clear();

            var QueryEnvironment = from p in PLANTIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") select p;


            foreach (var a in QueryEnvironment)
            {
                if (InternalRoomID == a.Element("EnvironmentInRoomInternalID").Value.ToString())
                {

                    ListBoxItem lbi = new ListBoxItem();
                    lbi.Content = a.Element("EnvironmentLoggingDate").Value.ToString();
                    lbi.Tag = a.Element("EnvironmentInternalID").Value.ToString();
                    
                    EnvironmentListBox.Items.Add(lbi);
                }

            }
        }

        /// <summary>
        /// Loads the reading whose ID equals the selected item's Tag into the fields. With no
        /// selection, the fields are disabled and cleared.
        /// </summary>
        private void EnvironmentListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (EnvironmentListBox.SelectedIndex >= 0)
            {
                EnableEnvironmentControls();
                EnvironmentSaveButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)EnvironmentListBox.SelectedItem;
                var query = from p in PLANTIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == lbi.Tag.ToString() select p;


                foreach (var a in query)
                {
                    TempTextBox.Text = a.Element("EnvironmentTemp").Value;
                    HumidityTextBox.Text = a.Element("EnvironmentHumidity").Value;
                    LightTextBox.Text = a.Element("EnvironmentLight").Value;
                    C02textbox.Text = a.Element("EnvironmentC02").Value;
                    preassureTextBox.Text = a.Element("EnvironmentPreassure").Value;
                    try
                    {
                        // Dates were saved with SelectedDate.ToString(), which uses the current
                        // culture, and Convert.ToDateTime parses with the current culture as well.
                        // A value that cannot be parsed leaves the picker empty instead of failing
                        // the load.
                        LoggingDateDatePicker.SelectedDate = Convert.ToDateTime(a.Element("EnvironmentLoggingDate").Value.ToString());
                    }
                    catch
                    {
                        LoggingDateDatePicker.SelectedDate = null;
                    }

                    EnvironmentInternalID.Text = a.Element("EnvironmentInternalID").Value.ToString();
                }
            }
            else
            {
                DisableEnvironmentControls();
            }
        }

        #endregion

        #region Containers

        /// <summary>
        /// The controls are enabled before they are cleared. Clearing unchecks In Use, and the
        /// unchecked handler below disables the plant choice when it runs, so the combo can end up
        /// disabled here.
        /// </summary>
        private void ContainerNewButton_Click(object sender, RoutedEventArgs e)
        {
            ContainerSaveButton.IsEnabled = true;
            ContainerDeleteButton.IsEnabled = true;
            ContainerTabControl.IsEnabled = true;
            EnableContainerControls();
            ClearContainerControls();
            ContainerListBox.SelectedIndex = -1;
            // Makes sure a plant is chosen when the combo has items.
            if (ContainerContainsPlantCombo.SelectedIndex == -1)
            {
                ContainerContainsPlantCombo.SelectedIndex = 0;
            }
        }

        private void ClearContainerControls()
        {
            ContainerDisplayNameTextBox.Text="";
            ContainerSizeTextBox.Text="";
            ContainerMediumTypeCombo.Text="";
            ContainerVisibleIDTextBox.Text="";
            // Each clear also creates a new GUID, so clearing is how a new container gets its
            // internal ID.
            ContainerInternalIDTextBox.Text=Guid.NewGuid().ToString();
            ContainerQuantityTextBox.Text="";
            ContainerLastFeedingTextBox.SelectedDate=null;
            ContainerLastFlushTextBox.SelectedDate=null;
            ContainerInUseCheckBox.IsChecked = false;
        }

        private void EnableContainerControls()
        {
            ContainerDisplayNameTextBox.IsEnabled=true;
            ContainerSizeTextBox.IsEnabled=true;
            ContainerMediumTypeCombo.IsEnabled=true;
            ContainerVisibleIDTextBox.IsEnabled=true;
            ContainerInternalIDTextBox.IsEnabled=true;
            ContainerQuantityTextBox.IsEnabled=true;
            ContainerLastFeedingTextBox.IsEnabled=true;
            ContainerLastFlushTextBox.IsEnabled=true;
            ContainerInUseCheckBox.IsEnabled=true;
            ContainerContainsPlantCombo.IsEnabled = true;


        }

        private void DisableContainerControls()
        {
            ContainerDisplayNameTextBox.IsEnabled=false;
            ContainerSizeTextBox.IsEnabled=false;
            ContainerMediumTypeCombo.IsEnabled=false;
            ContainerVisibleIDTextBox.IsEnabled=false;
            ContainerInternalIDTextBox.IsEnabled=false;
            ContainerQuantityTextBox.IsEnabled=false;
            ContainerLastFeedingTextBox.IsEnabled=false;
            ContainerLastFlushTextBox.IsEnabled=false;
            ContainerInUseCheckBox.IsEnabled=false;
            ContainerContainsPlantCombo.IsEnabled = false;

        }

        #endregion

        #region Misc

        /// <summary>
        /// The plant choice is editable only while the container is marked in use.
        /// </summary>
        private void ContainerInUseCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ContainerContainsPlantCombo.IsEnabled = true;
        }

        /// <summary>
        /// Marking the container not in use locks the plant choice and puts it back on the first
        /// entry.
        /// </summary>
        private void ContainerInUseCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            ContainerContainsPlantCombo.IsEnabled = false;
            ContainerContainsPlantCombo.SelectedIndex = 0;
        }


        #endregion

    }
}
