/*
 * Fills the main window's lists, combo boxes and option controls from the in-memory XML document
 * PLANTIQXDoc, each loader reading one section under the Data root. Most list loaders turn each
 * entry into a ListBoxItem. Its Content is the display name, with " - " and the visible ID
 * appended when that ID is non-empty, and its Tag holds the internal ID string. They then enable
 * or disable that tab's buttons and edit controls according to whether any entries were found.
 * LoadGROWROOMXML refills the room pickers that LoadSensorXML and LoadEnvironmentXML select from,
 * so rooms must be loaded before those two for their selections to find anything. The remaining
 * methods show the newest sensor reading from an external file, the history of the selected
 * reservoir, the saved user options, and whether a plant already has a given event.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;

namespace PLANT.IQ {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Restores the sensor tab from the SENSOR1 elements. Each pass overwrites the same
        /// controls, so with several elements the last one wins. Nothing here catches, so a missing
        /// option or child element throws. Text other than True or False in LoadSensorOnRefresh
        /// makes Convert.ToBoolean throw.
        /// </summary>
        private void LoadSensorXML() {
            // loads the internal xml file with the values from the last load
            LoadSensorDataOnHomePageCB.IsChecked = Convert.ToBoolean(PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LoadSensorOnRefresh").Value.ToString());


            // Descendants finds SENSOR1 elements at any depth below SENSORS, not only direct
            // children.
            var sensors = from p in PLANTIQXDoc.Descendants("Data").Descendants("SENSORS").Descendants("SENSOR1")
                           select p;

            foreach (var sensor in sensors)
            {
                
                // SensorInRoomIndex turns the saved room ID into a position in the room picker. If
                // SelectedIndex ends up -1, the check further down falls back to the first room.
                SensorInRoom1.SelectedIndex = SensorInRoomIndex(sensor.Element("InRoomInternalID").Value.ToString());
                SensorDataPathTextBox1.Text = sensor.Element("DataPath").Value;
                // The sensor type is restored by its text. When no item matches, SelectedIndex
                // stays -1, and the check below picks the first type.
                SensorTypeCombo1.Text = sensor.Element("Type").Value;

                 if (SensorTypeCombo1.SelectedIndex == -1)
                    {
                        SensorTypeCombo1.SelectedIndex = 0;
                    }
                 if (SensorInRoom1.SelectedIndex == -1)
                    {
                        SensorInRoom1.SelectedIndex = 0;
                    }

            }

        
            
        }

        /// <summary>
        /// Selects the first room in the environment picker and loads that room's environment
        /// entries through its Tag. An empty picker leaves SelectedItem null, so reading Tag throws
        /// and the catch disables the environment controls. An exception from
        /// PopulateEnvironmentInRoom lands in the same catch.
        /// </summary>
        private void LoadEnvironmentXML() {

            EnvironmentInRoomCombo.SelectedIndex = 0;
            try
            {
                ListBoxItem lbi1 = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                PopulateEnvironmentInRoom(lbi1.Tag.ToString());

            }
            catch
            {
                DisableEnvironmentControls();
            }

            
            // Even when loading succeeds, a room with no environment entries leaves the list
            // empty, so the controls are disabled in that case as well.
            if (EnvironmentListBox.Items.Count == 0)
            {
                DisableEnvironmentControls();
            }

        }

        private void LoadContainerXML() {
            // loads the internal xml file with the values from the last load
            Int32 _i = 0;

            // Clearing first stops a reload from appending a second copy of every container.
            ContainerListBox.Items.Clear();

            // There is no orderby here, unlike the other list loaders, so containers appear in
            // document order.
            var containers = from p in PLANTIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                           select p;

            foreach (var container in containers)
            {
                ListBoxItem lbi = new ListBoxItem();
                // Example: display name "Tray" with visible ID "7" gives "Tray - 7", and an empty
                // visible ID gives just "Tray". A missing element throws a NullReferenceException
                // that this method does not catch.
                if (container.Element("ContainerVisibleID").Value.ToString().Length > 0)
                    lbi.Content = container.Element("ContainerDisplayName").Value.ToString() + " - " + container.Element("ContainerVisibleID").Value.ToString();
                else
                    lbi.Content = container.Element("ContainerDisplayName").Value.ToString();

                // The Tag keeps the internal ID apart from the text shown, so two items with the
                // same label still carry distinct IDs.
                lbi.Tag = container.Element("ContainerInternalID").Value.ToString();
                ContainerListBox.Items.Add(lbi);
                _i++;
            }
            // _i counts the containers added. When it is zero, the whole container tab and its
            // save and delete buttons are switched off.
            if (_i > 0)
            {
                // Both the tab control and the individual edit controls are enabled, so a tab
                // disabled by an earlier empty load becomes usable again.
                ContainerTabControl.IsEnabled = true;
                EnableContainerControls();
                ContainerSaveButton.IsEnabled = true;
                ContainerDeleteButton.IsEnabled = true;
            }
            else
            {
                DisableContainerControls();
                ContainerTabControl.IsEnabled = false;
                ContainerSaveButton.IsEnabled = false;
                ContainerDeleteButton.IsEnabled = false;
            }

        }

        /// <summary>
        /// Rebuilds the room list, plus the sensor and environment room pickers, from the same ROOM
        /// entries.
        /// </summary>
        void LoadGROWROOMXML() {
        
            Int32 _i = 0;
            RoomListBox.Items.Clear();
            SensorInRoom1.Items.Clear();
            EnvironmentInRoomCombo.Items.Clear();
            

            // The sort key is the ToString of the RoomDisplayName element, which is its serialized
            // XML including the tags rather than its Value. The other sorted loaders here use the
            // same key form.
            var rooms = from p in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                            orderby p.Element("RoomDisplayName").ToString()
                           select p;

            foreach (var room in rooms)
            {
                _i++;
               
                ListBoxItem lbi = new ListBoxItem();
                if (room.Element("RoomVisibleID").Value.ToString().Length > 0)
                    
                    lbi.Content = room.Element("RoomDisplayName").Value.ToString() + " - " + room.Element("RoomVisibleID").Value.ToString();
                else
                    lbi.Content = room.Element("RoomDisplayName").Value.ToString();

                  lbi.Tag = room.Element("RoomInternalID").Value.ToString();
                  RoomListBox.Items.Add(lbi);
           
                  // Each control gets its own ListBoxItem copy because a WPF element can have only
                  // one parent at a time. Adding lbi itself to a second list would throw.
                  ListBoxItem lbi1 = new ListBoxItem();
                  lbi1.Content = lbi.Content;
                  lbi1.Tag = lbi.Tag;

                  ListBoxItem lbi3 = new ListBoxItem();
                  lbi3.Content = lbi.Content;
                  lbi3.Tag = lbi.Tag;

                  SensorInRoom1.Items.Add(lbi1);
                  EnvironmentInRoomCombo.Items.Add(lbi3);
                  // This runs on every pass, so after the loop the environment picker points at
                  // its first room.
                  EnvironmentInRoomCombo.SelectedIndex = 0;
                
            }

            // With at least one room, the first is selected, which lets the check below enable the
            // room controls. With none, the cleared list keeps SelectedIndex at -1 and the
            // controls are disabled.
            if (_i > 0)
            {
                RoomSaveButton.IsEnabled = true;
                RoomDeleteButton.IsEnabled = true;
                RoomListBox.SelectedIndex = 0;
               
            }
            

                // Runs after the room list is rebuilt and selected, whatever the room count.
                PopulateRoomsComboBox();

            if (RoomListBox.SelectedIndex >= 0)
            {
                EnableRoomControls();
            }
            else
            {
                DisableRoomControls();
            }


        }

        /// <summary>
        /// Builds the ballast list the same way as rooms. It then refreshes the ballast choices for
        /// bulbs through PopulateBallastforBulbComboBox, and finally tries to reselect the current
        /// room.
        /// </summary>
        private void LoadBALLASTXML() {

            Int32 _i = 0;

            BallastListBox.Items.Clear();

            var ballasts = from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                            orderby p.Element("BallastDisplayName").ToString()
                           select p;

            foreach (var ballast in ballasts)
            {
                _i++;
                ListBoxItem lbi = new ListBoxItem();
                if (ballast.Element("BallastVisibleID").Value.ToString().Length > 0)
                    lbi.Content = ballast.Element("BallastDisplayName").Value.ToString() + " - " + ballast.Element("BallastVisibleID").Value.ToString();
                else
                    lbi.Content = ballast.Element("BallastDisplayName").Value.ToString();

                lbi.Tag = ballast.Element("BallastInternalID").Value.ToString();
                BallastListBox.Items.Add(lbi);
            }

            if (_i > 0)
            {
                BallastSaveButton.IsEnabled = true;
                BallastDeleteButton.IsEnabled = true;
                BallastListBox.SelectedIndex = 0;
                
            }

            PopulateBallastforBulbComboBox();

            if (BallastListBox.SelectedIndex >= 0)
            {
                EnableBallastBoxes();
            }
            else
            {
                DisableBallastBoxes();
            }


             try
            {
            // Reselects the current room by its Tag through BallastInRoomIndex. With nothing selected,
            // Tag access throws and the catch leaves the selection as it was.
            ListBoxItem lbi1 = (ListBoxItem)BallastInRoomListBox.SelectedItem;
            BallastInRoomListBox.SelectedIndex = BallastInRoomIndex(lbi1.Tag.ToString());
            }
             catch
             {

             }

        }

        /// <summary>
        /// Shows the newest sensor reading on the home page, but only when the LoadSensorOnRefresh
        /// option is true. Any failure inside the try, such as a missing file, bad XML or a short
        /// reading line, is swallowed and leaves the three home text boxes unchanged.
        /// </summary>
        void LoadHOMEPageSensorHistoryXML() {
            Boolean _connectToSensor = Convert.ToBoolean(PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LoadSensorOnRefresh").Value.ToString());
            if (_connectToSensor)
            {
                try
                {
                // The path comes from the LastManualSensorLoad option and is opened as an XML
                // file.
                string _lastsensorPath = PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LastManualSensorLoad").Value.ToString();
                String _lastLine = String.Empty;
                XDocument xDoc;
                XmlReaderSettings _settings = new XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so the reader does not fetch external
                // resources that the file names.
                _settings.DtdProcessing = DtdProcessing.Ignore;
                _settings.XmlResolver = null;
                using (XmlReader _reader = XmlReader.Create(_lastsensorPath, _settings))
                {
                    xDoc = XDocument.Load(_reader);
                }
                var readings = from p in xDoc.Descendants("Data").Descendants("Reading")
                               select p;

                // Only the last Reading element's text survives the loop, making it the newest
                // reading by document order.
                foreach (var reading in readings)
                {
                    _lastLine = reading.Value.ToString();
                }
                // '$' and '#' become spaces and are trimmed away. Example: "$55.2,23.1,a,b,c,410#"
                // becomes "55.2,23.1,a,b,c,410", giving humidity "55.2", temperature "23.1" and
                // light "410" from fields 0, 1 and 5.
                _lastLine = _lastLine.Replace('$', ' ').Replace('#', ' ').Trim();
                string[] _readingComponents = _lastLine.Split(',');

                // A line with fewer than six fields throws here, before any text box is written,
                // so the display is never half updated. With no readings the line is empty, splits
                // into one field, and also throws.
                string _humidity = _readingComponents[0];
                string _temp = _readingComponents[1];
                string _light = _readingComponents[5];

                HOMEhumidity.Text = _humidity;
                HomeTemp.Text = _temp;
                HomeLight.Text = _light;
                
                    
                }
                catch
                {

                }

            }


        }
        
        /// <summary>
        /// Rebuilds the reservoir history grid for the selected reservoir only. With nothing
        /// selected, the grid keeps its previous rows.
        /// </summary>
        void LoadResHistoryXML()
        {

            //current listboxitem selected and its internalid
            //go thru the RESHISTORY ITEMS and display only those with the same id as listboxitem

            if (ReservoirListBox.SelectedIndex != -1)
            {
                ListBoxItem _lbi = (ListBoxItem)ReservoirListBox.SelectedItem;
                List<ResevoirEventToAdd> _list = new List<ResevoirEventToAdd>();


                 // Matches the reservoir elements whose InternalID equals the selected item's Tag.
                 var reservoirs = from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                where p.Element("InternalID").Value.ToString() == _lbi.Tag.ToString()
                              select p;

                 // ToList materializes the matching reservoirs before the nested loop walks their
                 // ResEvent children.
                 foreach (var p in reservoirs.ToList())
                 {
                     foreach (var resEvent in p.Elements("ResEvents").Elements("ResEvent"))
                     {

                         ResevoirEventToAdd _res = new ResevoirEventToAdd();

                         _res.ResHistoryEC = (resEvent.Element("ResHistoryEC").Value.ToString());
                         _res.ResHistoryNotes = (resEvent.Element("ResHistoryNotes").Value.ToString());
                         _res.ResHistoryPH = (resEvent.Element("ResHistoryPH").Value.ToString());
                         _res.ResHistoryPPM = (resEvent.Element("ResHistoryPPM").Value.ToString());
                         _res.ResHistoryTDS = (resEvent.Element("ResHistoryTDS").Value.ToString());
                         _res.ResHistoryTEMP = (resEvent.Element("ResHistoryTEMP").Value.ToString());
                         _res.ResHistoryInternalID = (resEvent.Element("ResHistoryInternalID").Value.ToString());
                         // Convert.ToDateTime parses with the current culture. A missing element
                         // or an unparsable date throws out of the method, since nothing here
                         // catches, and the grid is then not updated.
                         _res.ResHistoryDate = Convert.ToDateTime(resEvent.Element("ResHistoryDate").Value.ToString());

                         _list.Add(_res);

                     }

                 }
                // A new list replaces ItemsSource on every call.
                ResHistoryGrid.ItemsSource = _list;
            }


        }

        /// <summary>
        /// Builds the fan list like the ballast one. It then tries to reselect FanInRoom's item by
        /// its Tag through FanInRoomIndex. With no room selected, reading Tag throws and the empty
        /// catch leaves the selection as it was.
        /// </summary>
        void LoadFANXML()
        {

            Int32 _i = 0;

            FanListBox.Items.Clear();

            var fans = from p in PLANTIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                           orderby p.Element("FanDisplayName").ToString()
                           select p;

            foreach (var fan in fans)
            {
                _i++;
                ListBoxItem lbi = new ListBoxItem();
                if (fan.Element("FanVisibleID").Value.ToString().Length > 0)
                    lbi.Content = fan.Element("FanDisplayName").Value.ToString() + " - " + fan.Element("FanVisibleID").Value.ToString();
                else
                    lbi.Content = fan.Element("FanDisplayName").Value.ToString();

                lbi.Tag = fan.Element("FanInternalID").Value.ToString();
                FanListBox.Items.Add(lbi);
            }

            if (_i > 0)
            {
                FanSaveButton.IsEnabled = true;
                FanDeleteButton.IsEnabled = true;
                FanListBox.SelectedIndex = 0;

            }

            if (FanListBox.SelectedIndex >= 0)
            {
                EnableFanBoxes();
            }
            else
            {
                DisableFanBoxes();
            }

            try
            {
                ListBoxItem lbi1 = (ListBoxItem)FanInRoom.SelectedItem;
                FanInRoom.SelectedIndex = FanInRoomIndex(lbi1.Tag.ToString());
            }
            catch
            {

            }

        }
        
        /// <summary>
        /// Lists EXPENSE entries with the whole load inside a try. A missing element therefore
        /// disables the save, delete and edit controls instead of throwing. Items added before the
        /// failure stay in the list.
        /// </summary>
        void LoadExpenseXML()
        {

            try
            {
                Int32 _i = 0;

                ExpenseListBox.Items.Clear();

                var expenses = from p in PLANTIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE")
                               orderby p.Element("ExpenseDisplayName").ToString()
                               select p;

                foreach (var expense in expenses)
                {
                    _i++;
                    ListBoxItem lbi = new ListBoxItem();
                    if (expense.Element("ExpenseVisibleID").Value.ToString().Length > 0)
                        lbi.Content = expense.Element("ExpenseDisplayName").Value.ToString() + " - " + expense.Element("ExpenseVisibleID").Value.ToString();
                    else
                        lbi.Content = expense.Element("ExpenseDisplayName").Value.ToString();

                    // Expense entries keep their ID in an element named InternalID, not in a
                    // type-prefixed name as rooms and fans do.
                    lbi.Tag = expense.Element("InternalID").Value.ToString();
                    ExpenseListBox.Items.Add(lbi);
                }

                if (_i > 0)
                {
                    ExpenseSaveButton.IsEnabled = true;
                    ExpenseDeleteButton.IsEnabled = true;
                    ExpenseListBox.SelectedIndex = 0;
                    EnableExpenseBoxes();
                }
                else
                {
                    ExpenseSaveButton.IsEnabled = false;
                    ExpenseDeleteButton.IsEnabled = false;
                    DisableExpenseBoxes();

                }
            }
            catch
            {
                ExpenseSaveButton.IsEnabled = false;
                ExpenseDeleteButton.IsEnabled = false;
                DisableExpenseBoxes();
            }

        }
        
        /// <summary>
        /// Mirrors the expense loader for INCOME entries, including its failure handling and its
        /// InternalID element.
        /// </summary>
        void LoadIncomeXML()
        {

            try
            {
                Int32 _i = 0;

                IncomeListBox.Items.Clear();

                var incomes = from p in PLANTIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME")
                               orderby p.Element("IncomeDisplayName").ToString()
                               select p;

                foreach (var income in incomes)
                {
                    _i++;
                    ListBoxItem lbi = new ListBoxItem();
                    if (income.Element("IncomeVisibleID").Value.ToString().Length > 0)
                        lbi.Content = income.Element("IncomeDisplayName").Value.ToString() + " - " + income.Element("IncomeVisibleID").Value.ToString();
                    else
                        lbi.Content = income.Element("IncomeDisplayName").Value.ToString();

                    lbi.Tag = income.Element("InternalID").Value.ToString();
                    IncomeListBox.Items.Add(lbi);
                }

                if (_i > 0)
                {
                    IncomeSaveButton.IsEnabled = true;
                    IncomeDeleteButton.IsEnabled = true;
                    IncomeListBox.SelectedIndex = 0;
                    EnableIncomeBoxes();
                }
                else
                {
                    IncomeSaveButton.IsEnabled = false;
                    IncomeDeleteButton.IsEnabled = false;
                    DisableIncomeBoxes();

                }
            }
            catch
            {
                IncomeSaveButton.IsEnabled = false;
                IncomeDeleteButton.IsEnabled = false;
                DisableIncomeBoxes();
            }

        }
        
        /// <summary>
        /// Follows the same pattern for NOTE entries, but enables or disables the whole NotesGrid
        /// rather than separate edit boxes.
        /// </summary>
        void LoadNOTESXML()
        {

            try
            {
                Int32 _i = 0;

                NotesListBox.Items.Clear();

                var notes = from p in PLANTIQXDoc.Descendants("Data").Descendants("NOTES").Descendants("NOTE")
                               orderby p.Element("NoteDisplayName").ToString()
                               select p;

                foreach (var note in notes)
                {
                    _i++;
                    ListBoxItem lbi = new ListBoxItem();
                    if (note.Element("NoteVisibleID").Value.ToString().Length > 0)
                        lbi.Content = note.Element("NoteDisplayName").Value.ToString() + " - " + note.Element("NoteVisibleID").Value.ToString();
                    else
                        lbi.Content = note.Element("NoteDisplayName").Value.ToString();

                    lbi.Tag = note.Element("InternalID").Value.ToString();
                    NotesListBox.Items.Add(lbi);
                }

                if (_i > 0)
                {
                    NotesSaveButton.IsEnabled = true;
                    NotesDeleteButton.IsEnabled = true;
                    NotesListBox.SelectedIndex = 0;
                    NotesGrid.IsEnabled = true;
                }
                else
                {
                    NotesSaveButton.IsEnabled = false;
                    NotesDeleteButton.IsEnabled = false;
                    NotesGrid.IsEnabled = false;

                }
            }
            catch
            {
                NotesSaveButton.IsEnabled = false;
                NotesDeleteButton.IsEnabled = false;
                NotesGrid.IsEnabled = false;
            }

        }

        /// <summary>
        /// Builds the bulb list like the others. With no bulbs only the edit boxes are disabled,
        /// and the save and delete buttons are left as they were.
        /// </summary>
        void LoadBULBXML()
        {

            Int32 _i = 0;

            BulbListBox.Items.Clear();

            var bulbs = from p in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                            orderby p.Element("BulbDisplayName").ToString()
                           select p;

            foreach (var bulb in bulbs)
            {
                _i++;
                ListBoxItem lbi = new ListBoxItem();
                if (bulb.Element("BulbVisibleID").Value.ToString().Length > 0)
                    lbi.Content = bulb.Element("BulbDisplayName").Value.ToString() + " - " + bulb.Element("BulbVisibleID").Value.ToString();
                else
                    lbi.Content = bulb.Element("BulbDisplayName").Value.ToString();

                lbi.Tag = bulb.Element("BulbInternalID").Value.ToString();
                BulbListBox.Items.Add(lbi);
            }

            if (_i > 0)
            {
                BulbSaveButton.IsEnabled = true;
                BulbDeleteButton.IsEnabled = true;
                BulbListBox.SelectedIndex = 0;
                EnableBulbBoxes();
            }
            else
            {
                DisableBulbBoxes();
            }

        }
        
        /// <summary>
        /// Copies the saved user options into the options tab and fills the event name and type
        /// pickers from the default event list.
        /// </summary>
        void LoadUserOptionsXML()
        {

            var dataElements = from p in PLANTIQXDoc.Descendants("Data")
                           select p;

            foreach (var data in dataElements)
            {
                // AutoTrack is read directly under Data, not under UserOptions. The comparison is
                // case-sensitive, so only the exact text "True" restores the start date. A bad
                // date is ignored and the picker keeps its value.
                string _val = data.Element("AutoTrack").Value.ToString();
                if (_val == "True")
                {
                    try
                    {
                        RoomStartTrackingDatePicker.SelectedDate = Convert.ToDateTime(data.Element("AutoTrackStartDate").Value.ToString());
                    }
                    catch
                    {
                    }

                }

            }
            
            LastReadingTextBox.Text = PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LastManualSensorLoad").Value.ToString();
            GraphDataPathTextBox.Text = PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LastGraphSensorLoad").Value.ToString();

            var plantsAutoEvents = from p in PLANTIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("PlantsAutoEvents")
                            select p;

            foreach (var option in plantsAutoEvents)
            {
                // Exactly "True" checks the box, and any other text, including "true", unchecks
                // it. If several elements exist, the last one decides.
                if (option.Value.ToString() == "True")
                {
                    OptionsPlantsAutoEventsCheckBox.IsChecked = true;
                }
                else
                {
                    OptionsPlantsAutoEventsCheckBox.IsChecked = false;
                }

            }

            var populateDefaultEvents = from p in PLANTIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("PopulateDefaultEvents")
                            select p;

            foreach (var option in populateDefaultEvents)
            {
                if (option.Value.ToString() == "True")
                {
                    OptionsDefaultEventsCheckBox.IsChecked = true;
                }
                else
                {
                    OptionsDefaultEventsCheckBox.IsChecked = false;
                }

            }

            var defaultEvents = from p in PLANTIQXDoc.Descendants("Data").Descendants("UserOptions").Descendants("DefaultEvents")
                            select p;

            foreach (var option in defaultEvents)
            {

                try
                {

                    OptionsDefaultEventsTextBox.Text = option.Value.ToString();
                    // DefaultEvents holds comma-separated name:type pairs. Example:
                    // "Water:Care,Flower:Stage" adds the names "Water" and "Flower" and the types
                    // "Care" and "Stage".
                    string input = option.Value.ToString();
                    foreach (string tuple in input.Split(','))
                    {
                        string[] split = tuple.Split(':');
                        // The Contains checks stop repeated loads or repeated pairs from adding
                        // the same text twice.
                        if (!PlantsEventsNameComboBox.Items.Contains(split[0]))
                        {
                            PlantsEventsNameComboBox.Items.Add(split[0]);
                        }
                        if (!PlantsEventsTypeComboBox.Items.Contains(split[1]))
                        {
                            PlantsEventsTypeComboBox.Items.Add(split[1]);
                        }
                    }

                }
                catch
                {
                    // A pair without a colon makes split[1] throw, so the text box is cleared, but
                    // names and types added before the bad pair remain. An empty value adds an
                    // empty name before throwing the same way.
                    OptionsDefaultEventsTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns true when the plant with iPlantInternalID already has an event whose DisplayName
        /// and Date both equal the given strings.
        /// </summary>
        private bool isPlantEventDupe(string iDisplayName, string iDate, string iPlantInternalID)
        {
            bool isDupe = false;

            // The plant is the one the event is for, matched on its InternalID.
            var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                           where p.Element("InternalID").Value.ToString() == iPlantInternalID
                           select p;
            foreach (var p in plants)
            {
                foreach (var ev in p.Elements("Events").Elements("event"))
                {
                    // Both fields are compared as exact text, so the same date written in another
                    // format does not count as a duplicate. The loop does not stop at the first
                    // match, but the result is the same either way.
                    if (ev.Element("DisplayName").Value.ToString() == iDisplayName && ev.Element("Date").Value.ToString() == iDate)
                    {
                        isDupe = true;
                    }


                    }    

            }
            
            // False when no plant has the ID or its plant has no events.
            return isDupe;
    
        }

 
 
        }
    }

#pragma warning restore 1591
