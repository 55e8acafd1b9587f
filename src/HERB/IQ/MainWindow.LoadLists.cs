using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Ionic.Zip;
using System.Security.Cryptography;

namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the plant list for one growth phase, along with the strain, breeder, mother and
        /// father pickers. Every plant feeds the pickers, but only plants whose CurrentPhase text
        /// equals phase go into PlantsListBox. For example, with phase "Veg", a plant in "Flower"
        /// still appears as a possible mother or father but not in the list. List and parent items
        /// show "DisplayName - VisibleID" and carry InternalID in Tag.
        /// </summary>
        private void LoadPlantsXML(string phase)
        {
            // Only these three lists are cleared; the strain and breeder combos keep their earlier
            // entries, and the Contains checks below stop the same string from being added again
            // on a later call.
            PlantsListBox.Items.Clear();
            PlantsMotherComboBox.Items.Clear();
            PlantsFatherComboBox.Items.Clear();

            //add blank item
            ComboBoxItem BlankMotherComboBoxItem1 = new ComboBoxItem();
            // Index 0 of each parent combo is an empty entry with an empty Tag, so choosing it
            // gives an empty parent id.
            BlankMotherComboBoxItem1.Content = "";
            BlankMotherComboBoxItem1.Tag = "";
            PlantsMotherComboBox.Items.Add(BlankMotherComboBoxItem1);

            ComboBoxItem BlankFatherComboBoxItem1 = new ComboBoxItem();
            BlankFatherComboBoxItem1.Content = "";
            BlankFatherComboBoxItem1.Tag = "";
            PlantsFatherComboBox.Items.Add(BlankFatherComboBoxItem1);

            // Read the data from the plant list
            var queryPlants = from p in HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                              orderby p.Element("DisplayName").ToString()
                              select p;

            // Add each plant to the listbox
            ComboBoxItem comboPlantItem;
            string plantPhase;
            ListBoxItem plantItem;

            // The deferred query runs here. Its sort key is the full markup of DisplayName, tags
            // included, and because every key starts with the same opening tag, the order follows
            // the name text. A plant lacking DisplayName, Breeder, VisibleID, InternalID or
            // CurrentPhase throws NullReferenceException out of this method.
            foreach (XElement x in queryPlants)
            {
                // get values for comboboxes
                //see if this strain is already in the list
                if (!PlantsStrainDisplayNameComboBox.Items.Contains(x.Element("DisplayName").Value.ToString()))
                    PlantsStrainDisplayNameComboBox.Items.Add(x.Element("DisplayName").Value.ToString());
                // The strain and breeder combos hold plain strings, so Contains compares by value;
                // two plants from breeder "X" add "X" only once.
                if (!PlantsBreederComboBox.Items.Contains(x.Element("Breeder").Value.ToString()))
                    PlantsBreederComboBox.Items.Add(x.Element("Breeder").Value.ToString());
                // The parent combos receive plants from every phase, not just the phase being
                // listed.
                if (!PlantsMotherComboBox.Items.Contains(x.Element("DisplayName").Value.ToString() + " - " + x.Element("VisibleID").Value.ToString()))
                {
                    comboPlantItem = new ComboBoxItem();
                    comboPlantItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("VisibleID").Value.ToString();
                    // Tag stores InternalID rather than the shown label, so code reading the
                    // selection gets the id even when two plants share a display text.
                    comboPlantItem.Tag = x.Element("InternalID").Value.ToString();
                    PlantsMotherComboBox.Items.Add(comboPlantItem);
                }

                if (!PlantsFatherComboBox.Items.Contains(x.Element("DisplayName").Value.ToString() + " - " + x.Element("VisibleID").Value.ToString()))
                {
                    comboPlantItem = new ComboBoxItem();
                    comboPlantItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("VisibleID").Value.ToString();
                    comboPlantItem.Tag = x.Element("InternalID").Value.ToString();
                    PlantsFatherComboBox.Items.Add(comboPlantItem);
                }

                // See look for phase to add
                plantPhase = x.Element("CurrentPhase").Value.ToString();
                // This is an exact, case-sensitive string match; a plant whose CurrentPhase
                // differs in case or spacing is left out of PlantsListBox.
                if (plantPhase == phase)
                {
                    plantItem = new ListBoxItem();
                    plantItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("VisibleID").Value.ToString();
                    plantItem.Tag = x.Element("InternalID").Value.ToString();
                    PlantsListBox.Items.Add(plantItem);
                }
            }

            // If there are items, then save and delete buttons on
            if (PlantsListBox.Items.Count < 1)
            {
                // no items, so disable buttons
                PlantsDeleteButton.IsEnabled = false;
                // With nothing to edit, the edit and promote controls and tabControl3 are turned
                // off, and focus moves to the New button.
                PlantsSaveButton.IsEnabled = false;

                PlantsNewButton.Focus();

                // disable promote
                cmdPromote.IsEnabled = false;
                cmbPromotePhases.IsEnabled = false;
                cmdPromoteConfirm.IsEnabled = false;

                // Tab control
                tabControl3.IsEnabled = false;
            }
            else
            {
                // Selecting the first plant raises the list's SelectionChanged event if the
                // selection changes, so any attached handler runs at this point. Only cmdPromote
                // is switched on here; the other controls are left as they are.
                PlantsListBox.SelectedIndex = 0;

                // enable promote
                cmdPromote.IsEnabled = true;
            }
        }

        /// <summary>
        /// Fills NutrientsListBox with every nutrient in name order, shown as "DisplayName - ID"
        /// with InternalID in Tag. Unlike the reservoir and room loaders, it always appends the ID,
        /// so an empty ID gives "Name - ". It selects nothing and changes no buttons.
        /// </summary>
        private void LoadNutrientsXML()
        {
            NutrientsListBox.Items.Clear();

            // Read the data 
            var queryNutrients = from p in HERBIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                                 orderby p.Element("DisplayName").ToString()
                                 select p;

            // Add each to the listbox
            ListBoxItem nutrientItem;

            // The deferred query runs here; a nutrient lacking DisplayName, ID or InternalID
            // throws NullReferenceException.
            foreach (XElement x in queryNutrients)
            {
                // add nutrients
                nutrientItem = new ListBoxItem();
                nutrientItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("ID").Value.ToString();
                nutrientItem.Tag = x.Element("InternalID").Value.ToString();
                NutrientsListBox.Items.Add(nutrientItem);

            }
        }

        /// <summary>
        /// Fills ReservoirListBox in name order, adding " - ResVisibleID" only when that id is
        /// non-empty. For example, "Main" with id "R2" shows as "Main - R2", and with an empty id
        /// it shows as just "Main". No item is selected afterwards.
        /// </summary>
        private void LoadReservoirXML()
        {
            ReservoirListBox.Items.Clear();

            // Read the data 
            var queryReservoirs = from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                 orderby p.Element("DisplayName").ToString()
                                 select p;

            // Add each to the listbox
            ListBoxItem reservoirItem;

            foreach (XElement x in queryReservoirs)
            {
                // add reservoirs
                reservoirItem = new ListBoxItem();

                if (x.Element("ResVisibleID").Value.ToString().Length > 0)
                {
                    reservoirItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("ResVisibleID").Value.ToString();
                }
                else
                {
                    reservoirItem.Content = x.Element("DisplayName").Value.ToString();
                }

                // LoadResHistoryXML compares this InternalID with reservoir elements to find the
                // selected reservoir's events.
                reservoirItem.Tag = x.Element("InternalID").Value.ToString();
                ReservoirListBox.Items.Add(reservoirItem);

            }
        }

        /// <summary>
        /// Finds the position in SensorInRoom1 of the room whose Tag equals internalID by scanning
        /// every item. A later match overwrites an earlier one, so duplicates resolve to the last.
        /// It returns 0, not -1, when nothing matches or the list is empty. Example: with tags "a",
        /// "b", "c", id "c" gives 2 and id "z" gives 0, which is the first room.
        /// </summary>
        private int SensorInRoomIndex(string internalID)
        {
            int index = 0;
            int count = 0;

            foreach (ListBoxItem lb in SensorInRoom1.Items)
            {
                // Items added by LoadGROWROOMXML always carry the room id as a string Tag, so
                // ToString here has a value to work on.
                if (lb.Tag.ToString() == internalID)
                {
                    index = count;
                }
                count = count + 1;
            }

            return index;
        }

        /// <summary>
        /// Restores the sensor settings from each SENSOR1 element in document order. Every element
        /// overwrites the same three controls, so with several elements the last one wins. It reads
        /// SensorInRoom1, so LoadGROWROOMXML must fill that list first; otherwise no room can be
        /// matched.
        /// </summary>
        private void LoadSensorXML()
        {
            var querySensors = from p in HERBIQXDoc.Descendants("Data").Descendants("SENSORS").Descendants("SENSOR1")
                               select p;

            foreach (var x in querySensors)
            {
                // add sensor
                SensorInRoom1.SelectedIndex = SensorInRoomIndex(x.Element("InRoomInternalID").Value.ToString());
                SensorDataPathTextBox1.Text = x.Element("DataPath").Value;
                // When the Type text matches no entry in the combo, its selection can be -1; the
                // check below then picks the first type.
                SensorTypeCombo1.Text = x.Element("Type").Value;

                if (SensorTypeCombo1.SelectedIndex == -1)
                    SensorTypeCombo1.SelectedIndex = 0;

                if (SensorInRoom1.SelectedIndex == -1)
                    SensorInRoom1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the environment of the first room, using EnvironmentInRoomCombo as filled by
        /// LoadGROWROOMXML. With no rooms, the selected item is null and reading its Tag throws, so
        /// the catch disables the environment controls instead. Any exception from
        /// PopulateEnvironmentInRoom ends in the same catch.
        /// </summary>
        private void LoadEnvironmentXML()
        {
            // Show first room environment on load
            EnvironmentInRoomCombo.SelectedIndex = 0;

            // update display
            try
            {
                ListBoxItem lbi = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                PopulateEnvironmentInRoom(lbi.Tag.ToString());
            }
            catch
            {
                DisableEnvironmentControls();
            }
        }

        /// <summary>
        /// Fills ContainerListBox in document order, because this query has no orderby. Each label
        /// is ContainerDisplayName, plus " - ContainerVisibleID" when that id is non-empty. Unlike
        /// the room and fan loaders, it selects no container; it only switches the tab control and
        /// the save and delete buttons by count.
        /// </summary>
        private void LoadContainerXML()
        {
            // Clear the listbox
            ContainerListBox.Items.Clear();
            int count = 0;

            // Read the container list
            var queryContainers = from p in HERBIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                                  select p;

            // Add each container to the listbox
            ListBoxItem containerItem;

            foreach (XElement x in queryContainers)
            {
                containerItem = new ListBoxItem();

                if (x.Element("ContainerVisibleID").Value.ToString().Length > 0)
                {
                    containerItem.Content = x.Element("ContainerDisplayName").Value.ToString() + " - " + x.Element("ContainerVisibleID").Value.ToString();
                }
                else
                {
                    containerItem.Content = x.Element("ContainerDisplayName").Value.ToString();
                }

                containerItem.Tag = x.Element("ContainerInternalID").Value.ToString();
                ContainerListBox.Items.Add(containerItem);
                // After the loop, count equals the number of items added, which matches
                // ContainerListBox.Items.Count.
                count++;
            }

            if (count > 0)
            {
                ContainerTabControl.IsEnabled = true;
                ContainerSaveButton.IsEnabled = true;
                ContainerDeleteButton.IsEnabled = true;
            }
            else
            {
                ContainerTabControl.IsEnabled = false;
                ContainerSaveButton.IsEnabled = false;
                ContainerDeleteButton.IsEnabled=false;
            }
        }

        /// <summary>
        /// Rebuilds the room list and the room pickers for the sensor and environment panes from
        /// the same sorted ROOM elements, then refreshes the rooms combo and the room detail
        /// controls. Run it before LoadSensorXML and LoadEnvironmentXML, which read the pickers
        /// filled here.
        /// </summary>
        private void LoadGROWROOMXML()
        {

            int count = 0;
            RoomListBox.Items.Clear();
            // These pickers are cleared together with RoomListBox, so all three end up holding the
            // same rooms in the same order.
            SensorInRoom1.Items.Clear();
            EnvironmentInRoomCombo.Items.Clear();

            var queryRooms = from p in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                             orderby p.Element("RoomDisplayName").ToString()
                             select p;

            foreach (var x in queryRooms)
            {
                count += 1;
                ListBoxItem roomItem = new ListBoxItem();

                if (x.Element("RoomVisibleID").Value.ToString().Length > 0)
                {
                    roomItem.Content = x.Element("RoomDisplayName").Value.ToString() + " - " + x.Element("RoomVisibleID").Value.ToString();
                }
                else
                {
                    roomItem.Content = x.Element("RoomDisplayName").Value.ToString();
                }

                roomItem.Tag = x.Element("RoomInternalID").Value.ToString();
                RoomListBox.Items.Add(roomItem);

                // Each control needs its own ListBoxItem because a WPF element can have only one
                // parent, so roomItem cannot be added to a second list. Only the Content and Tag
                // strings are copied over.
                ListBoxItem sensorRoomItem = new ListBoxItem();
                sensorRoomItem.Content = roomItem.Content;
                sensorRoomItem.Tag = roomItem.Tag;
                //adds to sensor combo boxes
                SensorInRoom1.Items.Add(sensorRoomItem);
                //adds to environment combo
                ListBoxItem environmentItem = new ListBoxItem();
                environmentItem.Content = roomItem.Content;
                environmentItem.Tag = roomItem.Tag;
                EnvironmentInRoomCombo.Items.Add(environmentItem);
                // This is set on every pass, but it stays 0, so the first sorted room ends up
                // selected.
                EnvironmentInRoomCombo.SelectedIndex = 0;
            }

            // The buttons are only switched on here; with no rooms they keep their earlier state
            // and no room gets selected.
            if (count > 0)
            {
                RoomSaveButton.IsEnabled = true;
                RoomDeleteButton.IsEnabled = true;
                RoomListBox.SelectedIndex = 0;
            }

            // This is called after RoomListBox is filled and its first item selected; the room
            // controls are then enabled only if a room is selected.
            PopulateRoomsComboBox();

            // Show room information
            if (RoomListBox.SelectedIndex >= 0)
                EnableRoomControls();
            else
                DisableRoomControls();

        }

        /// <summary>
        /// Rebuilds BallastListBox in name order, selects the first ballast when any exist, and
        /// refreshes the bulb form's ballast combo. It then toggles the ballast boxes by selection
        /// and reapplies the current BallastInRoomListBox choice.
        /// </summary>
        private void LoadBALLASTXML()
        {
            int count = 0;
            BallastListBox.Items.Clear();

            var queryBallasts = from p in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                                orderby p.Element("BallastDisplayName").ToString()
                                select p;

            foreach (var x in queryBallasts)
            {
                count += 1;
                ListBoxItem BallastItem = new ListBoxItem();

                if (x.Element("BallastVisibleID").Value.ToString().Length > 0)
                {
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString() + " - " + x.Element("BallastVisibleID").Value.ToString();
                }
                else
                {
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString();
                }

                BallastItem.Tag = x.Element("BallastInternalID").Value.ToString();
                BallastListBox.Items.Add(BallastItem);
            }

            if (count > 0)
            {
                BallastSaveButton.IsEnabled = true;
                BallastDeleteButton.IsEnabled = true;
                BallastListBox.SelectedIndex = 0;
            }

            // refresh the combo list used to add bulbs
            PopulateBallastforBulbComboBox();

            // Show ballast information
            if (BallastListBox.SelectedIndex >= 0)
                EnableBallastBoxes();
            else
                DisableBallastBoxes();

            // Reselect ballast
            try
            {
                // Looks up the selected room entry's Tag through BallastInRoomIndex and selects
                // that position again. If nothing is selected, lbi is null, reading Tag throws,
                // and the empty catch leaves the selection unchanged.
                ListBoxItem lbi = (ListBoxItem)BallastInRoomListBox.SelectedItem;
                BallastInRoomListBox.SelectedIndex = BallastInRoomIndex(lbi.Tag.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Shows the event history of the reservoir selected in ReservoirListBox in ResHistoryGrid.
        /// With no selection it does nothing, and the grid keeps its previous rows. Every reservoir
        /// whose InternalID equals the selected Tag contributes, so reservoirs sharing an id have
        /// their events merged in document order.
        /// </summary>
        private void LoadResHistoryXML()
        {
            if (ReservoirListBox.SelectedIndex != -1)
            {
                ListBoxItem lbi = (ListBoxItem)ReservoirListBox.SelectedItem;
                List<ResevoirEventToAdd> reservoirEvents = new List<ResevoirEventToAdd>();

                var reservoirs = from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir").Where(i => i.Element("InternalID").Value == lbi.Tag.ToString())
                                select p;

                // ToList runs the reservoir query once, before the nested loops start.
                foreach (var record in reservoirs.ToList())
                {
                    var queryRecords = from p in record.Elements("ResEvents").Elements("ResEvent")
                                       select p;

                    foreach (XElement x in queryRecords)
                    {
                        ResevoirEventToAdd reservoirEvent = new ResevoirEventToAdd();

                        reservoirEvent.ResHistoryEC = x.Element("ResHistoryEC").Value.ToString();
                        reservoirEvent.ResHistoryNotes = x.Element("ResHistoryNotes").Value.ToString();
                        reservoirEvent.ResHistoryPH = x.Element("ResHistoryPH").Value.ToString();
                        reservoirEvent.ResHistoryPPM = x.Element("ResHistoryPPM").Value.ToString();
                        reservoirEvent.ResHistoryTDS = x.Element("ResHistoryTDS").Value.ToString();
                        reservoirEvent.ResHistoryTEMP = x.Element("ResHistoryTEMP").Value.ToString();
                        reservoirEvent.ResHistoryInternalID = x.Element("ResHistoryInternalID").Value.ToString();
                        // Convert.ToDateTime parses using the current culture. Text it cannot
                        // parse throws FormatException, and a missing child element throws
                        // NullReferenceException; neither is caught in this method.
                        reservoirEvent.ResHistoryDate = Convert.ToDateTime(x.Element("ResHistoryDate").Value.ToString());

                        reservoirEvents.Add(reservoirEvent);
                    }
                }

                // A new List is assigned on each call; List<T> raises no change notifications, so
                // the grid shows later additions only after it receives a new source.
                ResHistoryGrid.ItemsSource = reservoirEvents;
            }
        }

        /// <summary>
        /// Rebuilds FanListBox in name order, selects the first fan when any exist, toggles the fan
        /// boxes by selection, and reapplies the current FanInRoom choice.
        /// </summary>
        private void LoadFANXML()
        {
            int count = 0;
            FanListBox.Items.Clear();

            var queryFans = from p in HERBIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                            orderby p.Element("FanDisplayName").ToString()
                            select p;

            foreach (var x in queryFans)
            {
                count += 1;
                ListBoxItem FanItem = new ListBoxItem();

                if (x.Element("FanVisibleID").Value.ToString().Length > 0)
                {
                    FanItem.Content = x.Element("FanDisplayName").Value.ToString() + " - " + x.Element("FanVisibleID").Value.ToString();
                }
                else
                {
                    FanItem.Content = x.Element("FanDisplayName").Value.ToString();
                }

                FanItem.Tag = x.Element("FanInternalID").Value.ToString();
                FanListBox.Items.Add(FanItem);
            }

            if (count > 0)
            {
                FanSaveButton.IsEnabled = true;
                FanDeleteButton.IsEnabled = true;

                FanListBox.SelectedIndex = 0;
            }

            // Show fan information
            if (FanListBox.SelectedIndex >= 0)
                EnableFanBoxes();
            else
                DisableFanBoxes();

            // Reselect fan room
            try
            {
                // Uses the same reselection as for ballasts: the current FanInRoom entry's Tag is
                // mapped back through FanInRoomIndex. A null selection throws, and the empty catch
                // ignores it.
                ListBoxItem lbi = (ListBoxItem)FanInRoom.SelectedItem;
                FanInRoom.SelectedIndex = FanInRoomIndex(lbi.Tag.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds ExpenseListBox in name order, tagging each item with its InternalID. The whole
        /// load runs inside a try, so any failure, such as an expense lacking ExpenseVisibleID,
        /// leaves the save and delete buttons and the expense boxes disabled. Items added before
        /// the failure remain in the list.
        /// </summary>
        private void LoadExpenseXML()
        {
            try
            {
                int count = 0;
                ExpenseListBox.Items.Clear();

                var queryExpenses = from p in HERBIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE")
                                    orderby p.Element("ExpenseDisplayName").ToString()
                                    select p;

                foreach (var x in queryExpenses)
                {
                    count += 1;
                    ListBoxItem ExpenseItem = new ListBoxItem();

                    if (x.Element("ExpenseVisibleID").Value.ToString().Length > 0)
                    {
                        ExpenseItem.Content = x.Element("ExpenseDisplayName").Value.ToString() + " - " + x.Element("ExpenseVisibleID").Value.ToString();
                    }
                    else
                    {
                        ExpenseItem.Content = x.Element("ExpenseDisplayName").Value.ToString();
                    }

                    ExpenseItem.Tag = x.Element("InternalID").Value.ToString();
                    ExpenseListBox.Items.Add(ExpenseItem);
                }

                // With at least one expense, the first is selected before the boxes are enabled,
                // so they open on a chosen record.
                if (count > 0)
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
        /// Follows the LoadExpenseXML pattern for INCOME elements, including the catch that
        /// disables saving, deleting and the income boxes on any failure.
        /// </summary>
        private void LoadIncomeXML()
        {
            try
            {
                int count = 0;
                IncomeListBox.Items.Clear();

                var queryIncomes = from p in HERBIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME")
                                   orderby p.Element("IncomeDisplayName").ToString()
                                   select p;

                foreach (var x in queryIncomes)
                {
                    count += 1;
                    ListBoxItem IncomeItem = new ListBoxItem();

                    if (x.Element("IncomeVisibleID").Value.ToString().Length > 0)
                    {
                        IncomeItem.Content = x.Element("IncomeDisplayName").Value.ToString() + " - " + x.Element("IncomeVisibleID").Value.ToString();
                    }
                    else
                    {
                        IncomeItem.Content = x.Element("IncomeDisplayName").Value.ToString();
                    }

                    IncomeItem.Tag = x.Element("InternalID").Value.ToString();
                    IncomeListBox.Items.Add(IncomeItem);
                }

                if (count > 0)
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
        /// Follows the same pattern for NOTE elements, except that the edit area is NotesGrid,
        /// which is enabled or disabled as a whole.
        /// </summary>
        private void LoadNOTESXML()
        {
            try
            {
                int count = 0;
                NotesListBox.Items.Clear();

                var queryNotes = from p in HERBIQXDoc.Descendants("Data").Descendants("NOTES").Descendants("NOTE")
                                 orderby p.Element("NoteDisplayName").ToString()
                                 select p;

                foreach (var x in queryNotes)
                {
                    count += 1;
                    ListBoxItem NoteItem = new ListBoxItem();

                    if (x.Element("NoteVisibleID").Value.ToString().Length > 0)
                    {
                        NoteItem.Content = x.Element("NoteDisplayName").Value.ToString() + " - " + x.Element("NoteVisibleID").Value.ToString();
                    }
                    else
                    {
                        NoteItem.Content = x.Element("NoteDisplayName").Value.ToString();
                    }

                    NoteItem.Tag = x.Element("InternalID").Value.ToString();
                    NotesListBox.Items.Add(NoteItem);
                }

                if (count > 0)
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
        /// Rebuilds BulbListBox in name order. There is no try here, so a bulb lacking a child
        /// element throws out of the method. With no bulbs, only DisableBulbBoxes runs, and the
        /// save and delete buttons keep their current state.
        /// </summary>
        private void LoadBULBXML()
        {
            int count = 0;
            BulbListBox.Items.Clear();

            var queryBulbs = from p in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                             orderby p.Element("BulbDisplayName").ToString()
                             select p;

            foreach (var x in queryBulbs)
            {
                count += 1;
                ListBoxItem BulbItem = new ListBoxItem();

                if (x.Element("BulbVisibleID").Value.ToString().Length > 0)
                {
                    BulbItem.Content = x.Element("BulbDisplayName").Value.ToString() + " - " + x.Element("BulbVisibleID").Value.ToString();
                }
                else
                {
                    BulbItem.Content = x.Element("BulbDisplayName").Value.ToString();
                }

                BulbItem.Tag = x.Element("BulbInternalID").Value.ToString();
                BulbListBox.Items.Add(BulbItem);
            }

            if (count > 0)
            {
                BulbSaveButton.IsEnabled = true;
                BulbDeleteButton.IsEnabled = true;

                // The first bulb is selected before EnableBulbBoxes runs, so the boxes are enabled
                // with a bulb already chosen.
                BulbListBox.SelectedIndex = 0;
                EnableBulbBoxes();
            }
            else
                DisableBulbBoxes();

        }
    }
}
