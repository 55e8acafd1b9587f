/*
 * Adds lit hours to plant, ballast and bulb records over a chosen date span, records when tracking
 * started, and runs the sensor tab: a live serial read, the sensor's settings and readings loaded
 * from a chosen XML file. All of it reads and changes the in-memory HERBIQXDoc and writes it to
 * HERB.IQ.420 by a relative name, which is why the browse dialog resets the current directory.
 * Most saves follow one rule: with CheckDataFileCheckBox ticked the file is written only when
 * DataLockIsCurrent returns true, after DoDataFileWork. The serial test loop and the stop button
 * share the TestSensor field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using PLANT.IQ.SerialPortFixer;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        #region Auto Track

        /// <summary>
        /// Adds the hours the lights were on during the chosen span to every auto-tracked plant,
        /// every auto-aged ballast and the auto-aged bulbs in those ballasts, then empties the
        /// stored start date and saves. Example: start and stop three days apart give 72 hours, so
        /// 3 tracking days; a plant in a room whose cycle is 18/6 gets 3 × 18 = 54 hours added to
        /// its TotalHours.
        /// </summary>
        private void AutoTrackSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Stop minus start; an unset picker's null converts to DateTime.MinValue rather than
            // throwing.
            TimeSpan TsRoomTracking = Convert.ToDateTime(RoomStopTrackingDatePicker.SelectedDate)
                - Convert.ToDateTime(RoomStartTrackingDatePicker.SelectedDate);

            // A span under 24 hours changes nothing and shows the message below, and so does a
            // stop date before the start date, which gives a negative span.
            if (TsRoomTracking.TotalHours >= 24)
            {
                IEnumerable<XElement> plants =
                from el in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                select el;

                foreach (XElement el in plants)
                {
                    // Plants whose AutoTrack is False keep their hours.
                    if (Convert.ToBoolean(el.Element("AutoTrack").Value.ToString()) == true)
                    {
                        double PlantHoursBefore = 0;
                        // A TotalHours that is not a number counts as 0, so the plant ends with
                        // only the added hours.
                        try
                        {
                            PlantHoursBefore = Convert.ToDouble(el.Element("TotalHours").Value.ToString());
                        }
                        catch
                        {
                            PlantHoursBefore = 0;
                        }
                        // The room's lit hours per day; an unknown room or an unreadable cycle
                        // gives 0, and the plant then gains nothing.
                        double PlantRoomHoursPerDay = GetOnHours(el.Element("InRoomInternalId").Value.ToString());
                        // Fractional days count: 36 hours is 1.5 days.
                        double trackingDays = TsRoomTracking.TotalHours / 24;
                        double TmpPlantHoursInRoom = trackingDays * PlantRoomHoursPerDay;
                        TmpPlantHoursInRoom = TmpPlantHoursInRoom + PlantHoursBefore;

                        el.Element("TotalHours").Value = TmpPlantHoursInRoom.ToString();
                    }
                }

                IEnumerable<XElement> ballasts =
                from el in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                select el;

                foreach (XElement el in ballasts)
                {
                    if (Convert.ToBoolean(el.Element("BallastAutoAge").Value.ToString()) == true)
                    {
                        double BallastHoursBefore = 0;

                        try
                        {
                            BallastHoursBefore = Convert.ToDouble(el.Element("BallastTotalHoursUsed").Value.ToString());
                        }
                        catch
                        {
                            BallastHoursBefore = 0;
                        }

                        // Same calculation as for plants, using the ballast's own room.
                        double BallastRoomHoursPerDay = GetOnHours(el.Element("BallastInRoomInternalID").Value.ToString());
                        double TrackingDays = TsRoomTracking.TotalHours / 24;
                        double BallastHoursAdded = TrackingDays * BallastRoomHoursPerDay;
                        double BallastHoursAfter = BallastHoursAdded + BallastHoursBefore;
                        el.Element("BallastTotalHoursUsed").Value = BallastHoursAfter.ToString();


                        // Bulbs take the hours their ballast gained, not hours from their own
                        // room, and only when both the bulb and the ballast are auto-aged; all
                        // bulbs are scanned once for each auto-aged ballast.
                        IEnumerable<XElement> bulbs =
                        from elb in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                        select elb;

                        foreach (XElement elb in bulbs)
                        {
                            if (Convert.ToBoolean(elb.Element("BulbAutoAge").Value.ToString()) == true)
                            {
                                string bulbBallastID = elb.Element("BulbInBallastInternalID").Value.ToString();
                                string ballastID = el.Element("BallastInternalID").Value.ToString();

                                // Matched on the ballast's internal ID; a ballast that gained 54
                                // hours turns a bulb at 100 into 154.
                                if (bulbBallastID == ballastID)
                                {
                                    double bulbBefore = 0;

                                    try
                                    {
                                        bulbBefore = Convert.ToDouble(elb.Element("BulbTotalHoursUsed").Value.ToString());
                                    }
                                    catch
                                    {
                                        bulbBefore = 0;
                                    }

                                    double TmpBulbHoursUsed = BallastHoursAdded + bulbBefore;

                                    elb.Element("BulbTotalHoursUsed").Value = TmpBulbHoursUsed.ToString();
                                }
                            }
                        }
                    }


                }


                // Every Data element is flagged for auto tracking, and the start date stored by
                // SaveStartDateButton_Click is emptied.
                IEnumerable<XElement> dataElements =
                  from el in HERBIQXDoc.Descendants("Data")
                  select el;

                foreach (var el in dataElements)
                {
                    el.Element("AutoTrack").Value = "True";
                    el.Element("AutoTrackStartDate").Value = "";
                }

                // With the lock check on and the lock not current, nothing is written and the
                // pickers keep their dates, but the hours already changed in memory remain and are
                // shown below.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        try
                        {
                            // With both pickers empty, pressing save again gives a span of 0 and
                            // shows the message, so the same span is not added twice.
                            RoomStartTrackingDatePicker.SelectedDate = null;
                            RoomStopTrackingDatePicker.SelectedDate = null;
                        }
                        catch { }

                    }
                }
                else
                {
                    DoDataFileWork();
                    HERBIQXDoc.Save("HERB.IQ.420");
                    try
                    {
                        RoomStartTrackingDatePicker.SelectedDate = null;
                        RoomStopTrackingDatePicker.SelectedDate = null;
                    }
                    catch { }
                }
                // The plant, ballast and bulb forms show the new hours, so a later save keeps them.
                PlantSelectionChanged();
                BallastListBox_SelectionChanged(null, null);
                BulbListBox_SelectionChanged(null, null);
            }
            else
            {
                MessageBox.Show("you must select at least one day");
            }

        }

        /// <summary>
        /// Stores the start picker's date as text in every Data element's AutoTrackStartDate and
        /// flags auto tracking; an unset picker stores DateTime.MinValue as text.
        /// </summary>
        private void SaveStartDateButton_Click(object sender, RoutedEventArgs e)
        {
            // this is for when you start the automatic tracking and have previous recorded data.
            IEnumerable<XElement> dataElements =
            from el in HERBIQXDoc.Descendants("Data")
            select el;

            foreach (XElement el in dataElements)
            {
                el.Element("AutoTrack").Value = "True";
                el.Element("AutoTrackStartDate").Value = Convert.ToDateTime(RoomStartTrackingDatePicker.SelectedDate).ToString();

            }


            // Unlike AutoTrackSaveButton_Click, DoDataFileWork runs here only when the lock check
            // is on.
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

        /// <summary>
        /// The light hours of a day in the room: the first number of its RoomLightCycle, so
        /// "18/6" gives 18. An unknown room or a cycle that is not a number gives 0.
        /// </summary>
        private double GetOnHours(string roomId)
        {
            double OnHours = 0;

            var rm = from el in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                     where el.Element("RoomInternalID").Value == roomId
                     select el;

            // If several rooms share the ID, the last one's cycle is returned, because each pass
            // overwrites OnHours.
            foreach (XElement el in rm)
            {
                try
                {
                    // A cycle with no slash, such as 12, is taken whole and gives 12.
                    OnHours = Convert.ToDouble(el.Element("RoomLightCycle").Value.Split('/')[0]);
                }
                catch
                {
                    OnHours = 0;
                }
            }

            return OnHours;
        }

        #endregion

        #region Totals Tab

        /// <summary>
        /// Hovering over either totals date picker gives it keyboard focus.
        /// </summary>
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
        /// Reads lines from the chosen COM port (9600 baud, 8 data bits, no parity, one stop bit,
        /// no handshake) into the live view, about once a second, until Stop is pressed.
        /// </summary>
        private async void SensorTestStartButton_Click(object sender, RoutedEventArgs e)
        {
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();
            try
            {
                // TestSensor is shared with SensorTestStopButton_Click; setting it to true here
                // keeps the loop below running.
                TestSensor = true;
                SerialPortFixer.Execute(SensorTestComPortDropDown.Text);

                port.PortName = SensorTestComPortDropDown.Text;
                port.BaudRate=9600;
                port.Handshake=System.IO.Ports.Handshake.None;
                port.Parity=System.IO.Ports.Parity.None;
                port.DataBits=8;
                port.StopBits=System.IO.Ports.StopBits.One;
                // A line not completed within 5000 ms throws TimeoutException. The catch turns it
                // into the same error line that a failed open gives, and the test ends.
                port.ReadTimeout=5000;
                port.WriteTimeout=50;

                port.Open();

                // Each pass waits off the window's thread on ReadLine for up to ReadTimeout (5000 ms),
                // then 1000 ms. The loop ends when Stop sets TestSensor false or an exception is thrown.
                while (TestSensor == true)
                {  

                    // The blocking read runs on a pool thread; after each await the code resumes
                    // on the window's thread, so only that thread touches the list box.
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
                // Reached on every exit, including when Open failed, so the port is closed before
                // the next test.
                port.Close();
            }

        }

        private void SensorTestStopButton_Click(object sender, RoutedEventArgs e)
        {
            // The running loop sees this only at its next check, after its current read and delay
            // finish, so stopping can take up to about 6 seconds (5000 ms read plus 1000 ms
            // delay).
            TestSensor=false;
        }

        private void ConfigureSensorSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Forcing index 0 picks the first room when the list has items. With no room at all
            // the sensor is stored with an empty room.
            if (SensorInRoom1.SelectedIndex == -1)
            {
                SensorInRoom1.SelectedIndex = 0;
            }

            // Every SENSOR1 element under SENSORS gets the same values; if there is none, nothing
            // changes but the file is still saved.
            var SensorQuery = from p in HERBIQXDoc.Descendants("Data").Descendants("SENSORS").Descendants("SENSOR1") select p;

            foreach (var a in SensorQuery)
            {
                // The fallback item has empty Content and Tag, so the room fields are written as
                // empty strings.
                ListBoxItem selectedlbi = (ListBoxItem)SensorInRoom1.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };
                a.Element("DataPath").Value = SensorDataPathTextBox1.Text;
                a.Element("Type").Value = SensorTypeCombo1.Text;
                a.Element("InRoomVisibleID").Value = selectedlbi.Content.ToString();
                a.Element("InRoomInternalID").Value = selectedlbi.Tag.ToString();
            }



            // Written whatever CheckDataFileCheckBox holds.
            HERBIQXDoc.Save("HERB.IQ.420");

        }

        /// <summary>
        /// Lists the text of each Data/Reading element from the XML file named in the text box,
        /// replacing the previous list.
        /// </summary>
        private void LastReadingCheck_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(LastReadingTextBox.Text))
            {
                LastReadingListBox.Items.Clear();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so no external resource the file refers
                // to is fetched.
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
                // This path does not clear the list: the message is appended after any earlier
                // readings.
                LastReadingListBox.Items.Add("Path not found!  WTF!");
            }

            // The path is remembered even when the file was not found; it reaches disk only with a
            // later save.
            HERBIQXDoc.Element("Data").Element("UserOptions").Element("LastManualSensorLoad").Value = LastReadingTextBox.Text;

        }

        /// <summary>
        /// Splits the selected reading into its first eight comma-separated fields after turning $
        /// and # into spaces and trimming; $1,2,3,4,5,6,7,8# fills LastReading0 through
        /// LastReading7 with 1 through 8.
        /// </summary>
        private void LastReadingListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Readings of ten characters or fewer are ignored. With no selection,
                // SelectedValue is null and the exception is swallowed. A reading with fewer than
                // eight fields fills the boxes up to the missing field, and the rest keep their
                // old text.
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

        /// <summary>
        /// Lets the user pick a reading file; only a confirmed choice replaces the path in the text
        /// box.
        /// </summary>
        private void ManualReadingBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            // Configure the Open file Dialog box 
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".XML";
            dialog.Filter = "HERB.IQ XML (.XML)|*.XML";
            dialog.InitialDirectory = LastReadingTextBox.Text;

            // Show Open file Dialog box 
            Nullable<bool> result = dialog.ShowDialog();

            // Get the selected file name and display it or use it. 
            if (result == true)
            {
                LastReadingTextBox.Text = dialog.FileName;
            }
            // The file dialog can change the current directory; the data file is saved by a relative name.
            System.Environment.CurrentDirectory = CurrentApplicationPath;
        }

        #endregion
    }
}
