/*
 * Provides the main window's editors for grow rooms, ballasts, bulbs, environment readings and
 * containers, all working on the shared XML document HERBIQXDoc. The room, ballast, bulb and
 * environment selection handlers find the element whose internal ID equals the selected
 * ListBoxItem's Tag and copy its child values into the form. Pickers hold ListBoxItems whose
 * Content reads "Name - VisibleID" and whose Tag is the internal ID, and IndexOfTag turns a stored
 * ID back into a list position. Save and delete handlers change the in-memory document first, then
 * write it to the data file. When CheckDataFileCheckBox is ticked, the file is written only after
 * DataLockIsCurrent succeeds and DoDataFileWork runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace HERB.IQ
{
    /// <summary>
    /// Rooms, ballasts and bulbs: list selection, the room combos and the room/ballast/bulb
    /// boxes; the room, bulb, environment and container handlers PLANT has.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Grow Room

        /// <summary>
        /// Shows the chosen room by copying its stored fields into the editor and refilling its
        /// plant, ballast, reservoir and fan lists, all keyed by the room's internal ID from the
        /// selected item's Tag. A cleared selection (index -1, as after a delete) only disables the
        /// editor and leaves whatever values it last showed.
        /// </summary>
        private void RoomListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (RoomListBox.SelectedIndex >= 0)
            {
                EnableRoomControls();
                RoomSaveButton.IsEnabled = true;
                RoomDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;
                // The query is deferred and runs in the foreach below; with duplicate internal IDs
                // the loop runs once per match, and the last match's values are the ones left on
                // screen.
                var rooms = from p in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                            where p.Element("RoomInternalID").Value.ToString() == lbi.Tag.ToString()
                            select p;

                foreach (XElement p in rooms)
                {
                    // RoomInUse must read "True" or "False" (any case) or Convert.ToBoolean throws
                    // a FormatException; each element read here must exist, since .Value on a
                    // missing element throws.
                    RoomInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("RoomInUse").Value.ToString());
                    NameOfRoomTextBox.Text = p.Element("RoomDisplayName").Value.ToString();
                    RoomVisibleIdTextBox.Text = p.Element("RoomVisibleID").Value.ToString();
                    InternalGrowRoomIDTextBox.Text = p.Element("RoomInternalID").Value.ToString();
                    RoomLightCycleTextBox.Text = p.Element("RoomLightCycle").Value.ToString();
                }

                // Every fill takes the same room ID; the ballast, reservoir and fan fills each
                // clear their list first, so reselecting a room does not duplicate entries.
                PopulatePlantsInRoom(lbi.Tag.ToString());
                PopulateBallastsInRoom(lbi.Tag.ToString());
                PopulateResevoirsInRoom(lbi.Tag.ToString());
                PopulateFansInRoom(lbi.Tag.ToString());
            }
            else
            {
                DisableRoomControls();
            }
        }

        /// <summary>
        /// Refills every combo that picks a room (plant, ballast, fan, reservoir) and keeps the
        /// room each one had selected.
        /// </summary>
        private void PopulateRoomsComboBox()
        {
            // Being deferred, this query runs again for each of the four combos; its sort key is
            // the RoomDisplayName element's XML text with the tags included, not just its value.
            var queryRooms = from p in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                             orderby p.Element("RoomDisplayName").ToString()
                             select p;

            foreach (ComboBox combo in new ComboBox[] { PlantInRoomComboBox, BallastInRoomListBox, FanInRoom, InRoomResvoirCombo })
            {
                // The old selection must be read before Clear, which drops it; the cast relies on
                // every item being a ListBoxItem, which is all this method adds.
                ListBoxItem selected = (ListBoxItem)combo.SelectedItem;
                combo.Items.Clear();

                foreach (var x in queryRooms)
                {
                    ListBoxItem roomItem = new ListBoxItem();
                    // Content reads "Name - VisibleID", e.g. "Tent - A2", or just "Tent" when the
                    // visible ID is empty, while Tag keeps the internal ID that other records
                    // point to.
                    if (x.Element("RoomVisibleID").Value.ToString().Length > 0)
                        roomItem.Content = x.Element("RoomDisplayName").Value.ToString() + " - " + x.Element("RoomVisibleID").Value.ToString();
                    else
                        roomItem.Content = x.Element("RoomDisplayName").Value.ToString();
                    roomItem.Tag = x.Element("RoomInternalID").Value.ToString();
                    combo.Items.Add(roomItem);
                }

                // The selection is restored by ID rather than position, since added or renamed
                // rooms shift positions; if the old room is gone, IndexOfTag gives 0 and the first
                // room is picked. A combo that had no selection stays unselected.
                if (selected != null)
                    combo.SelectedIndex = IndexOfTag(combo, selected.Tag.ToString());
            }
        }

        /// <summary>
        /// A room is in use while a plant, ballast, fan, reservoir, environment reading or the
        /// sensor refers to it.
        /// </summary>
        private bool CheckIfRoomInUse(string InternalRoomID)
        {
            // The or-chain stops at the first collection holding a match, so later collections are
            // not scanned once one refers to the room. Each element read with .Value must exist in
            // every record or the check throws. The reservoir test casts to string instead, so a
            // reservoir without a room element counts as not being in this room.
            XElement data = HERBIQXDoc.Element("Data");
            return data.Descendants("Plants").Descendants("plant").Any(p => p.Element("InRoomInternalId").Value == InternalRoomID)
                || data.Descendants("BALLASTS").Descendants("BALLAST").Any(p => p.Element("BallastInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("FANS").Descendants("FAN").Any(p => p.Element("FanInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("Reservoirs").Descendants("reservoir").Any(p => (string)p.Element("ResevoirInRoomInternalID") == InternalRoomID)
                || data.Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT").Any(p => p.Element("EnvironmentInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("SENSORS").Descendants("SENSOR1").Any(p => p.Element("InRoomInternalID").Value == InternalRoomID);
        }

        /// <summary>
        /// Resets the room fields, the four per-room lists and both totals; it changes neither
        /// enabled state nor the list selection.
        /// </summary>
        private void ClearRoomData()
        {
            RoomInUseCheckBox.IsChecked = false;
            NameOfRoomTextBox.Text = "";
            RoomVisibleIdTextBox.Text = "";
            InternalGrowRoomIDTextBox.Text = "";
            RoomLightCycleTextBox.Text = "";
            RoomPlatListBox.Items.Clear();
            RoomBallastListBox.Items.Clear();
            RoomResListBox.Items.Clear();
            RoomFanListBox.Items.Clear();
            RoomTotalPlantsTextBox.Text = "";
            RoomTotalWattage.Text = "";
        }

        /// <summary>
        /// Turns on only the five editable room fields; callers set the save and delete buttons
        /// themselves.
        /// </summary>
        private void EnableRoomControls()
        {
            RoomInUseCheckBox.IsEnabled = true;
            NameOfRoomTextBox.IsEnabled = true;
            RoomVisibleIdTextBox.IsEnabled = true;
            InternalGrowRoomIDTextBox.IsEnabled = true;
            RoomLightCycleTextBox.IsEnabled = true;
        }

        /// <summary>
        /// Turns off the same five fields without clearing them.
        /// </summary>
        private void DisableRoomControls()
        {
            RoomInUseCheckBox.IsEnabled = false;
            NameOfRoomTextBox.IsEnabled = false;
            RoomVisibleIdTextBox.IsEnabled = false;
            InternalGrowRoomIDTextBox.IsEnabled = false;
            RoomLightCycleTextBox.IsEnabled = false;
        }

        /// <summary>
        /// Lists the ballasts of the room and totals their wattage, as PopulatePlantsInRoom
        /// counts its plants.
        /// </summary>
        private void PopulateBallastsInRoom(string InternalRoomID)
        {
            RoomBallastListBox.Items.Clear();
            // The sum starts at 0, so a room without ballasts shows "0" as its total wattage.
            double totalWattage = 0;

            // Matches BallastInRoomInternalID against the room ID; like the room combo, it sorts
            // on the display-name element's XML text.
            var queryBallasts = from p in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                                where p.Element("BallastInRoomInternalID").Value.ToString() == InternalRoomID
                                orderby p.Element("BallastDisplayName").ToString()
                                select p;

            foreach (var x in queryBallasts)
            {
                ListBoxItem BallastItem = new ListBoxItem();
                if (x.Element("BallastVisibleID").Value.ToString().Length > 0)
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString() + " - " + x.Element("BallastVisibleID").Value.ToString();
                else
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString();
                BallastItem.Tag = x.Element("BallastInternalID").Value.ToString();
                RoomBallastListBox.Items.Add(BallastItem);

                // Wattage text that does not parse as a double in the current culture is left out
                // of the total but the ballast is still listed: "400", "600" and "n/a" give a
                // total of 1000.
                double wattage;
                if (double.TryParse(x.Element("BallastWattage").Value.ToString(), out wattage))
                    totalWattage = totalWattage + wattage;
            }
            RoomTotalWattage.Text = totalWattage.ToString();
        }

        /// <summary>
        /// Lists reservoirs whose room element equals the room ID; the string cast means a
        /// reservoir without ResevoirInRoomInternalID is skipped instead of throwing. No total is
        /// kept for reservoirs.
        /// </summary>
        private void PopulateResevoirsInRoom(string InternalRoomID)
        {
            RoomResListBox.Items.Clear();

            var queryReservoirs = from p in HERBIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                  where (string)p.Element("ResevoirInRoomInternalID") == InternalRoomID
                                  orderby p.Element("DisplayName").ToString()
                                  select p;

            foreach (var x in queryReservoirs)
            {
                ListBoxItem reservoirItem = new ListBoxItem();
                if (x.Element("ResVisibleID").Value.ToString().Length > 0)
                    reservoirItem.Content = x.Element("DisplayName").Value.ToString() + " - " + x.Element("ResVisibleID").Value.ToString();
                else
                    reservoirItem.Content = x.Element("DisplayName").Value.ToString();
                reservoirItem.Tag = x.Element("InternalID").Value.ToString();
                RoomResListBox.Items.Add(reservoirItem);
            }
        }

        /// <summary>
        /// Lists the room's fans the same way, but reads FanInRoomInternalID with .Value, so every
        /// FAN record needs that element.
        /// </summary>
        private void PopulateFansInRoom(string InternalRoomID)
        {
            RoomFanListBox.Items.Clear();

            var queryFans = from p in HERBIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
                            where p.Element("FanInRoomInternalID").Value.ToString() == InternalRoomID
                            orderby p.Element("FanDisplayName").ToString()
                            select p;

            foreach (var x in queryFans)
            {
                ListBoxItem FanItem = new ListBoxItem();
                if (x.Element("FanVisibleID").Value.ToString().Length > 0)
                    FanItem.Content = x.Element("FanDisplayName").Value.ToString() + " - " + x.Element("FanVisibleID").Value.ToString();
                else
                    FanItem.Content = x.Element("FanDisplayName").Value.ToString();
                FanItem.Tag = x.Element("FanInternalID").Value.ToString();
                RoomFanListBox.Items.Add(FanItem);
            }
        }

        #endregion

        #region Ballasts

        /// <summary>
        /// Loads the selected ballast into the editor and lists its bulbs; a cleared selection only
        /// disables the boxes.
        /// </summary>
        private void BallastListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BallastListBox.SelectedIndex >= 0)
            {
                EnableBallastBoxes();
                BallastSaveButton.IsEnabled = true;
                BallastDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;
                var ballasts = from p in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                               where p.Element("BallastInternalID").Value.ToString() == lbi.Tag.ToString()
                               select p;

                foreach (XElement p in ballasts)
                {
                    // BallastInUse and BallastAutoAge must hold "True" or "False" text or
                    // Convert.ToBoolean throws.
                    BallastInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("BallastInUse").Value.ToString());
                    BallastTotalHoursTextBox.Text = p.Element("BallastTotalHoursUsed").Value.ToString();
                    // The stored purchase date is handed to the DatePicker as text for it to
                    // parse, while ClearBallastBoxes resets SelectedDate directly.
                    BallastDatePurchased.Text = p.Element("BallastPurchasedDate").Value.ToString();
                    BallastDisplayName.Text = p.Element("BallastDisplayName").Value.ToString();
                    BallastVisibleIDTextBox.Text = p.Element("BallastVisibleID").Value.ToString();
                    BallastInternalID.Text = p.Element("BallastInternalID").Value.ToString();
                    // BallastInRoomIndex returns 0 for an unknown room ID, so a ballast whose room
                    // is gone shows the first room rather than none; the combo must already be
                    // filled by PopulateRoomsComboBox or nothing is found.
                    BallastInRoomListBox.SelectedIndex = BallastInRoomIndex(p.Element("BallastInRoomInternalID").Value.ToString());
                    BallastTotalWattage.Text = p.Element("BallastWattage").Value.ToString();
                    BallastAutoAgeCheckBox.IsChecked = Convert.ToBoolean(p.Element("BallastAutoAge").Value.ToString());
                }

                // Bulbs are looked up by the same ballast internal ID that drove the query above.
                PopulateBulbsInBallast(lbi.Tag.ToString());
            }
            else
            {
                DisableBallastBoxes();
            }
        }

        /// <summary>
        /// Fills the bulb tab's ballast combo (Content "Name - VisibleID", Tag BallastInternalID)
        /// and keeps the ballast it had selected.
        /// </summary>
        private void PopulateBallastforBulbComboBox()
        {
            // Uses the same keep-selection pattern as the room combos: the item is remembered
            // before Clear, the list is rebuilt, and the item is found again by Tag. A ballast
            // that no longer exists falls back to index 0.
            ListBoxItem selected = (ListBoxItem)BulbInBallastComboBox.SelectedItem;
            BulbInBallastComboBox.Items.Clear();

            var queryBallasts = from p in HERBIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                                orderby p.Element("BallastDisplayName").ToString()
                                select p;

            foreach (var x in queryBallasts)
            {
                ListBoxItem BallastItem = new ListBoxItem();
                if (x.Element("BallastVisibleID").Value.ToString().Length > 0)
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString() + " - " + x.Element("BallastVisibleID").Value.ToString();
                else
                    BallastItem.Content = x.Element("BallastDisplayName").Value.ToString();
                BallastItem.Tag = x.Element("BallastInternalID").Value.ToString();
                BulbInBallastComboBox.Items.Add(BallastItem);
            }

            if (selected != null)
                BulbInBallastComboBox.SelectedIndex = IndexOfTag(BulbInBallastComboBox, selected.Tag.ToString());
        }

        /// <summary>
        /// Also empties RoomBulbListBox, the selected ballast's bulb list; enabled state is left as
        /// it was.
        /// </summary>
        private void ClearBallastBoxes()
        {
            BallastInUseCheckBox.IsChecked = false;
            BallastTotalHoursTextBox.Text = "";
            BallastDatePurchased.SelectedDate = null;
            BallastDisplayName.Text = "";
            BallastVisibleIDTextBox.Text = "";
            BallastInternalID.Text = "";
            BallastInRoomListBox.SelectedIndex = -1;
            BallastTotalWattage.Text = "";
            BallastAutoAgeCheckBox.IsChecked = false;
            RoomBulbListBox.Items.Clear();
        }

        private void EnableBallastBoxes()
        {
            BallastInUseCheckBox.IsEnabled = true;
            BallastTotalHoursTextBox.IsEnabled = true;
            BallastDatePurchased.IsEnabled = true;
            BallastDisplayName.IsEnabled = true;
            BallastVisibleIDTextBox.IsEnabled = true;
            BallastInternalID.IsEnabled = true;
            BallastInRoomListBox.IsEnabled = true;
            BallastTotalWattage.IsEnabled = true;
            BallastAutoAgeCheckBox.IsEnabled = true;
        }

        private void DisableBallastBoxes()
        {
            BallastInUseCheckBox.IsEnabled = false;
            BallastTotalHoursTextBox.IsEnabled = false;
            BallastDatePurchased.IsEnabled = false;
            BallastDisplayName.IsEnabled = false;
            BallastVisibleIDTextBox.IsEnabled = false;
            BallastInternalID.IsEnabled = false;
            BallastInRoomListBox.IsEnabled = false;
            BallastTotalWattage.IsEnabled = false;
            BallastAutoAgeCheckBox.IsEnabled = false;
        }

        #endregion

        #region Bulbs

        /// <summary>
        /// Loads the selected bulb into the editor. The ballast combo is set by item through
        /// LastOrDefault rather than by IndexOfTag, so when no ballast matches, the combo is left
        /// unselected instead of showing the first entry.
        /// </summary>
        private void BulbListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BulbListBox.SelectedIndex >= 0)
            {
                EnableBulbBoxes();
                BulbSaveButton.IsEnabled = true;
                BulbDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)BulbListBox.SelectedItem;
                var bulbs = from p in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                            where p.Element("BulbInternalID").Value.ToString() == lbi.Tag.ToString()
                            select p;

                foreach (XElement p in bulbs)
                {
                    // BulbInUse and BulbAutoAge must hold "True" or "False" text, and each element
                    // read here must exist in the BULB record.
                    BulbInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("BulbInUse").Value.ToString());
                    BulbHoursOfUseTextBox.Text = p.Element("BulbTotalHoursUsed").Value.ToString();
                    BulbDatePurchasedDatePicker.Text = p.Element("BulbPurchasedDate").Value.ToString();
                    BulbDisplayNameTextBox.Text = p.Element("BulbDisplayName").Value.ToString();
                    BulbVisibleIDTextBox.Text = p.Element("BulbVisibleID").Value.ToString();
                    BulbInternalID.Text = p.Element("BulbInternalID").Value.ToString();
                    // A bulb saved without a ballast (or whose ballast is gone) shows none
                    BulbInBallastComboBox.SelectedItem = BulbInBallastComboBox.Items.Cast<ListBoxItem>().LastOrDefault(b => b.Tag.ToString() == p.Element("BulbInBallastInternalID").Value.ToString());
                    BulbWattage.Text = p.Element("BulbWattage").Value.ToString();
                    BulbAutoAge.IsChecked = Convert.ToBoolean(p.Element("BulbAutoAge").Value.ToString());
                }
            }
            else
            {
                DisableBulbBoxes();
            }
        }

        /// <summary>
        /// Turns on the bulb fields, including the ballast combo; the save and delete buttons are
        /// set by the selection handler.
        /// </summary>
        private void EnableBulbBoxes()
        {
            BulbInUseCheckBox.IsEnabled = true;
            BulbDisplayNameTextBox.IsEnabled = true;
            BulbHoursOfUseTextBox.IsEnabled = true;
            BulbDatePurchasedDatePicker.IsEnabled = true;
            BulbVisibleIDTextBox.IsEnabled = true;
            BulbInBallastComboBox.IsEnabled = true;
            BulbInternalID.IsEnabled = true;
            BulbAutoAge.IsEnabled = true;
            BulbWattage.IsEnabled = true;
        }

        /// <summary>
        /// Turns off the same fields without clearing them.
        /// </summary>
        private void DisableBulbBoxes()
        {
            BulbInUseCheckBox.IsEnabled = false;
            BulbDisplayNameTextBox.IsEnabled = false;
            BulbHoursOfUseTextBox.IsEnabled = false;
            BulbDatePurchasedDatePicker.IsEnabled = false;
            BulbVisibleIDTextBox.IsEnabled = false;
            BulbInBallastComboBox.IsEnabled = false;
            BulbInternalID.IsEnabled = false;
            BulbAutoAge.IsEnabled = false;
            BulbWattage.IsEnabled = false;
        }

        #endregion

        #region Index lookups

        // Each returns the position of the item whose Tag holds internalID in its list, as
        // SensorInRoomIndex does: the last match wins, and 0 when none matches.
        private int BallastInRoomIndex(string internalID) { return IndexOfTag(BallastInRoomListBox, internalID); }

        private int ReservoirInRoomIndex(string internalID) { return IndexOfTag(InRoomResvoirCombo, internalID); }

        private int PlantInRoomIndex(string internalID) { return IndexOfTag(PlantInRoomComboBox, internalID); }

        private int FanInRoomIndex(string internalID) { return IndexOfTag(FanInRoom, internalID); }

        private int ContainerPlantIndex(string internalID) { return IndexOfTag(ContainerContainsPlantCombo, internalID); }

        /// <summary>
        /// Scans every item and overwrites index on each hit. For tags "r1", "r2", "r1" and ID "r1"
        /// it returns 2; for an absent ID or an empty list it returns 0, the same as a hit on the
        /// first item. Every item must be a ListBoxItem with a non-null Tag, or the foreach cast or
        /// Tag.ToString() throws.
        /// </summary>
        private int IndexOfTag(ItemsControl list, string internalID)
        {
            int index = 0;
            int count = 0;

            foreach (ListBoxItem lb in list.Items)
            {
                if (lb.Tag.ToString() == internalID)
                {
                    index = count;
                }
                count = count + 1;
            }

            return index;
        }

        #endregion

        #region Room Delete

        /// <summary>
        /// Deletes the selected room only while more than one room is listed and no other record
        /// refers to it. It then writes the file when allowed and reloads every room list and
        /// picker.
        /// </summary>
        private void RoomDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // At least one room must always remain.
            if (RoomListBox.Items.Count > 1)
            {
                // With no room selected nothing is removed, but the reload steps below still run.
                if (RoomListBox.SelectedIndex >= 0)
                {
                    ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;

                    // Other records store this room's internal ID, so the in-use check must pass
                    // before the element is removed; otherwise the user is told why and nothing
                    // changes.
                    if (CheckIfRoomInUse(lbi.Tag.ToString()) == false)
                    {
                        IEnumerable<XElement> rm = from el in HERBIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                                                   where el.Element("RoomInternalID").Value.ToString() == lbi.Tag.ToString()
                                                   select el;

                        // ToList copies the matches first, because removing nodes while
                        // Descendants is still being walked would disturb the enumeration.
                        foreach (XElement el in rm.ToList()) { el.Remove(); }

                        // The list entry is removed by its position once the XML element is gone,
                        // keeping the list and the document in step.
                        RoomListBox.Items.RemoveAt(RoomListBox.SelectedIndex);

                        // When CheckDataFileCheckBox is ticked, the file is written only if
                        // DataLockIsCurrent returns true, after DoDataFileWork; if it returns
                        // false, the removal exists only in HERBIQXDoc until a later save. The
                        // same rule is used by every save and delete below.
                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                DoDataFileWork();
                                HERBIQXDoc.Save("HERB.IQ.420");
                                ClearRoomData();
                            }
                        }
                        else
                        {
                            HERBIQXDoc.Save("HERB.IQ.420");
                            ClearRoomData();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Other resources are still using this room, cannot be deleted");
                    }
                }

                if (RoomListBox.Items.Count < 1)
                {
                    RoomSaveButton.IsEnabled = false;
                    RoomDeleteButton.IsEnabled = false;
                }

                // As the room save does, so that the sensor and environment room lists drop a deleted room too.
                LoadGROWROOMXML();
                // The pickers are rebuilt after LoadGROWROOMXML, so the plant, ballast, fan and
                // reservoir room combos lose the deleted room, and a combo that showed it falls
                // back to the first room.
                PopulateRoomsComboBox();
                LoadSensorXML();
                // Runs after every attempt, including a refused one, so the editor ends up empty
                // with no room selected.
                ClearRoomData();
                RoomListBox.SelectedIndex = -1;
            }
            else
            {
                MessageBox.Show("There must be at least one grow room, cannot delete");
            }
        }

        #endregion

        #region Bulb Delete

        /// <summary>
        /// Removes the bulb whose internal ID is in the selected item's Tag, drops its list entry
        /// and writes the file under the lock rule above.
        /// </summary>
        private void BulbDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (BulbListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)BulbListBox.SelectedItem;

                IEnumerable<XElement> bulbs =
                    from el in HERBIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                    where el.Element("BulbInternalID").Value.ToString() == lbi.Tag.ToString()
                    select el;

                foreach (XElement el in bulbs.ToList())
                {
                    el.Remove();
                }

                BulbListBox.Items.RemoveAt(BulbListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearBulbBoxes();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearBulbBoxes();
                }
            }

            // This is checked after every click, even with nothing selected, so an empty list
            // always ends with both bulb buttons off.
            if (BulbListBox.Items.Count < 1)
            {
                BulbSaveButton.IsEnabled = false;
                BulbDeleteButton.IsEnabled = false;
            }
        }

        #endregion

        #region Environment

        /// <summary>
        /// Empties the reading fields and the date; EnvironmentInternalID and enabled state are not
        /// touched.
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

        /// <summary>
        /// The fields are cleared before being disabled, so a disabled editor never shows the
        /// previous reading.
        /// </summary>
        private void DisableEnvironmentControls()
        {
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
        /// Refills the readings for the chosen room. When the combo has items but no selection, it
        /// selects index 0, which raises this event again, so the list can be filled twice for the
        /// same room.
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
        /// Prepares a blank reading with a new Guid and the current time. Clearing the list
        /// selection makes the next save add a record, because the save matches on the selected
        /// list item.
        /// </summary>
        private void EnvironmentNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearEnvironment();
            EnvironmentInternalID.Text = Guid.NewGuid().ToString();
            EnvironmentListBox.SelectedIndex = -1;
            EnableEnvironmentControls();
            LoggingDateDatePicker.SelectedDate = DateTime.Now;
        }

        /// <summary>
        /// Updates the reading whose ID equals the selected list item's Tag, or adds a new one when
        /// none matches. It then rebuilds the list for the chosen room and reselects the saved
        /// reading by its ID.
        /// </summary>
        private void EnvironmentSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // A record is never saved without a logging date.
            if (LoggingDateDatePicker.SelectedDate == null)
            {
                LoggingDateDatePicker.SelectedDate = DateTime.Now;
            }
            // With no room selected, the cast gives null, the Tag read throws, and the reading is
            // stored with an empty room ID.
            string roomInternalID = "";
            try
            {
                ListBoxItem lbi = (ListBoxItem)EnvironmentInRoomCombo.SelectedItem;
                roomInternalID = lbi.Tag.ToString();
            }
            catch
            {
                roomInternalID = "";
            }

            int matches = 0;

            // With no list selection, selectedlbi is null and the query throws; matches stays 0
            // and the reading is added below.
            try
            {
                ListBoxItem selectedlbi = (ListBoxItem)EnvironmentListBox.SelectedItem;
                var query = from p in HERBIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == selectedlbi.Tag.ToString() select p;

                // Every field, including the internal ID taken from EnvironmentInternalID, is
                // overwritten from the editor, and the file is written once for each matching
                // record.
                foreach (var a in query)
                {
                    matches++;
                    a.Element("EnvironmentTemp").Value = TempTextBox.Text;
                    a.Element("EnvironmentHumidity").Value = HumidityTextBox.Text;
                    a.Element("EnvironmentLight").Value = LightTextBox.Text;
                    a.Element("EnvironmentC02").Value = C02textbox.Text;
                    a.Element("EnvironmentPreassure").Value = preassureTextBox.Text;
                    a.Element("EnvironmentLoggingDate").Value = LoggingDateDatePicker.SelectedDate.ToString();
                    a.Element("EnvironmentInternalID").Value = EnvironmentInternalID.Text;
                    a.Element("EnvironmentInRoomInternalID").Value = roomInternalID;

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
            { }

            if (matches < 1)  //add new
            {
                // An added reading gets a fresh Guid here, replacing the one
                // EnvironmentNewButton_Click put in the box; the box is updated so that the
                // reselect below finds it. Data must already contain an ENVIRONMENTS element for
                // Add to work.
                EnvironmentInternalID.Text = Guid.NewGuid().ToString();
                HERBIQXDoc.Element("Data").Element("ENVIRONMENTS").Add(new XElement("ENVIRONMENT",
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
                        HERBIQXDoc.Save("HERB.IQ.420");
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                }
            }

            // With no room selected, the Tag read throws and the catch skips the refresh.
            // Otherwise the list is rebuilt, and IndexOfTag reselects the saved reading, or the
            // first entry if its ID is not listed.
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
        /// Removes the reading whose ID is in EnvironmentInternalID, which the selection handler
        /// fills, then drops the list entry at the selected position.
        /// </summary>
        private void EnvironmentDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (EnvironmentListBox.SelectedIndex >= 0)
            {
                // For the last reading the steps run in this order: save is turned off,
                // EnableEnvironmentControls turns save and delete back on, then delete is turned
                // off, so only save stays enabled.
                if (EnvironmentListBox.Items.Count == 1)
                {
                    EnvironmentSaveButton.IsEnabled = false;
                    EnableEnvironmentControls();
                    EnvironmentDeleteButton.IsEnabled = false;
                }

                // The match uses the ID box text rather than the selected item's Tag, so the two
                // must agree for the right record to go.
                var QueryEnvironment = from p in HERBIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == EnvironmentInternalID.Text select p;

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
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearEnvironment();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearEnvironment();
                }
            }
        }

        /// <summary>
        /// Scans all readings and keeps those whose room ID equals InternalRoomID, in document
        /// order with no sorting. Each ENVIRONMENT needs an EnvironmentInRoomInternalID element.
        /// </summary>
        private void PopulateEnvironmentInRoom(String InternalRoomID)
        {
            EnvironmentListBox.Items.Clear();

            var QueryEnvironment = from p in HERBIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") select p;

            foreach (var a in QueryEnvironment)
            {
                // Each reading of this room shows its logging date and carries its ID in Tag.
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
        /// Loads the selected reading into the editor; EnableEnvironmentControls also turns on the
        /// delete button.
        /// </summary>
        private void EnvironmentListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (EnvironmentListBox.SelectedIndex >= 0)
            {
                EnableEnvironmentControls();
                EnvironmentSaveButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)EnvironmentListBox.SelectedItem;
                var query = from p in HERBIQXDoc.Descendants("Data").Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT") where p.Element("EnvironmentInternalID").Value.ToString() == lbi.Tag.ToString() select p;

                foreach (var a in query)
                {
                    TempTextBox.Text = a.Element("EnvironmentTemp").Value;
                    HumidityTextBox.Text = a.Element("EnvironmentHumidity").Value;
                    LightTextBox.Text = a.Element("EnvironmentLight").Value;
                    C02textbox.Text = a.Element("EnvironmentC02").Value;
                    preassureTextBox.Text = a.Element("EnvironmentPreassure").Value;
                    try
                    {
                        // A stored date that Convert.ToDateTime cannot parse in the current
                        // culture leaves the picker empty rather than failing the rest of the
                        // load.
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
        /// Opens a blank container. ClearContainerControls puts a new Guid in the ID box,
        /// unselecting the list makes the next save add rather than update, and the plant combo
        /// defaults to its first plant.
        /// </summary>
        private void ContainerNewButton_Click(object sender, RoutedEventArgs e)
        {
            ContainerSaveButton.IsEnabled = true;
            ContainerDeleteButton.IsEnabled = true;
            ContainerTabControl.IsEnabled = true;
            EnableContainerControls();
            ClearContainerControls();
            ContainerListBox.SelectedIndex = -1;
            if (ContainerContainsPlantCombo.SelectedIndex == -1)
            {
                ContainerContainsPlantCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Also writes a new Guid into ContainerInternalIDTextBox on every call, including after a
        /// delete.
        /// </summary>
        private void ClearContainerControls()
        {
            ContainerDisplayNameTextBox.Text = "";
            ContainerSizeTextBox.Text = "";
            ContainerMediumTypeCombo.Text = "";
            ContainerVisibleIDTextBox.Text = "";
            ContainerInternalIDTextBox.Text = Guid.NewGuid().ToString();
            ContainerQuantityTextBox.Text = "";
            ContainerLastFeedingTextBox.SelectedDate = null;
            ContainerLastFlushTextBox.SelectedDate = null;
            ContainerInUseCheckBox.IsChecked = false;
        }

        private void EnableContainerControls()
        {
            ContainerDisplayNameTextBox.IsEnabled = true;
            ContainerSizeTextBox.IsEnabled = true;
            ContainerMediumTypeCombo.IsEnabled = true;
            ContainerVisibleIDTextBox.IsEnabled = true;
            ContainerInternalIDTextBox.IsEnabled = true;
            ContainerQuantityTextBox.IsEnabled = true;
            ContainerLastFeedingTextBox.IsEnabled = true;
            ContainerLastFlushTextBox.IsEnabled = true;
            ContainerInUseCheckBox.IsEnabled = true;
            ContainerContainsPlantCombo.IsEnabled = true;
        }

        private void DisableContainerControls()
        {
            ContainerDisplayNameTextBox.IsEnabled = false;
            ContainerSizeTextBox.IsEnabled = false;
            ContainerMediumTypeCombo.IsEnabled = false;
            ContainerVisibleIDTextBox.IsEnabled = false;
            ContainerInternalIDTextBox.IsEnabled = false;
            ContainerQuantityTextBox.IsEnabled = false;
            ContainerLastFeedingTextBox.IsEnabled = false;
            ContainerLastFlushTextBox.IsEnabled = false;
            ContainerInUseCheckBox.IsEnabled = false;
            ContainerContainsPlantCombo.IsEnabled = false;
        }

        /// <summary>
        /// Saving needs at least one plant, because each container stores the Tag of the plant
        /// chosen in ContainerContainsPlantCombo. If plants exist but none is chosen, the first
        /// plant is used.
        /// </summary>
        private void ContainerSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (ContainerContainsPlantCombo.HasItems)
            {
                if (ContainerContainsPlantCombo.SelectedIndex == -1)
                {
                    ContainerContainsPlantCombo.SelectedIndex = 0;
                }

                // Stays 0 when nothing is selected (lbi is null and the query throws) or no
                // CONTAINER has the selected tag: the container is then added below.
                int NumberUpdated = 0;

                try
                {
                    ListBoxItem lbi = (ListBoxItem)ContainerListBox.SelectedItem;
                    var containers = from p in HERBIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                                where p.Element("ContainerInternalID").Value.ToString() == lbi.Tag.ToString()
                                select p;

                    foreach (var container in containers)
                    {
                        NumberUpdated = NumberUpdated + 1;
                        container.Element("ContainerDisplayName").Value = ContainerDisplayNameTextBox.Text;
                        container.Element("ContainerContainerSize").Value = ContainerSizeTextBox.Text;
                        container.Element("ContainerMediumType").Value = ContainerMediumTypeCombo.Text;
                        container.Element("ContainerVisibleID").Value = ContainerVisibleIDTextBox.Text;
                        container.Element("ContainerQuantity").Value = ContainerQuantityTextBox.Text;
                        // An unset date is written as an empty string, since a Nullable<DateTime>
                        // without a value prints as ""; IsChecked prints as "True" or "False".
                        container.Element("ContainerLastFlush").Value = ContainerLastFlushTextBox.SelectedDate.ToString();
                        container.Element("ContainerLastFeeding").Value = ContainerLastFeedingTextBox.SelectedDate.ToString();
                        container.Element("ContainerInUse").Value = ContainerInUseCheckBox.IsChecked.ToString();
                        // The stored plant link is the internal ID held in the plant combo item's
                        // Tag.
                        ListBoxItem lbi2 = (ListBoxItem)ContainerContainsPlantCombo.SelectedItem;
                        container.Element("ContainerContainsPlant").Value = lbi2.Tag.ToString();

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

                    // This is reached only when the query ran without throwing. The list is
                    // reloaded from the document and, after an update, reselected by the
                    // container's ID, because reloading can move its position.
                    LoadContainerXML();
                    if (NumberUpdated > 0) ContainerListBox.SelectedIndex = IndexOfTag(ContainerListBox, lbi.Tag.ToString());
                }
                catch
                {
                }

                if (NumberUpdated < 1)
                {
                    // A null plant item, or a missing CONTAINERS element, throws inside this try,
                    // and the catch skips both the add and the save.
                    try
                    {
                        ListBoxItem lbi2 = (ListBoxItem)ContainerContainsPlantCombo.SelectedItem;

                        // The stored ID is a new Guid, not the one ClearContainerControls put in
                        // ContainerInternalIDTextBox.
                        HERBIQXDoc.Element("Data").Element("CONTAINERS").Add(new XElement("CONTAINER",
                                        new XElement("ContainerDisplayName", ContainerDisplayNameTextBox.Text),
                                        new XElement("ContainerContainerSize", ContainerSizeTextBox.Text),
                                        new XElement("ContainerMediumType", ContainerMediumTypeCombo.Text),
                                        new XElement("ContainerVisibleID", ContainerVisibleIDTextBox.Text),
                                        new XElement("ContainerQuantity", ContainerQuantityTextBox.Text),
                                        new XElement("ContainerLastFlush", ContainerLastFlushTextBox.SelectedDate.ToString()),
                                        new XElement("ContainerLastFeeding", ContainerLastFeedingTextBox.SelectedDate.ToString()),
                                        new XElement("ContainerInternalID", Guid.NewGuid().ToString()),
                                        new XElement("ContainerInUse", ContainerInUseCheckBox.IsChecked.ToString()),
                                        new XElement("ContainerContainsPlant", lbi2.Tag.ToString())));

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
                    catch
                    {
                    }

                    LoadContainerXML();
                    // Containers are listed in file order, so the one just added is the last.
                    ContainerListBox.SelectedIndex = ContainerListBox.Items.Count - 1;
                }
            }
            else
            {
                MessageBox.Show("You can't use containers without plants, save a plant first and then come back and try again");
            }
        }

        /// <summary>
        /// Removes the container whose ID is in ContainerInternalIDTextBox, drops the list entry at
        /// the selected position, then saves under the lock rule above.
        /// </summary>
        private void ContainerDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (ContainerListBox.SelectedIndex >= 0)
            {
                // Deleting the only container leaves nothing to select, so the editor is shut off.
                if (ContainerListBox.Items.Count == 1)
                {
                    ContainerSaveButton.IsEnabled = false;
                    ContainerDeleteButton.IsEnabled = false;
                    ContainerTabControl.IsEnabled = false;
                    DisableContainerControls();
                }

                IEnumerable<XElement> result = from p in HERBIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                                               where p.Element("ContainerInternalID").Value.ToString() == ContainerInternalIDTextBox.Text
                                               select p;

                // ToList copies the matches before any node is removed, so removing does not
                // disturb the query being walked.
                foreach (XElement Node in result.ToList())
                {
                    Node.Remove();
                }

                ContainerListBox.Items.RemoveAt(ContainerListBox.SelectedIndex);

                // ClearContainerControls runs only when the file is written, and it leaves a fresh
                // Guid in the ID box for the next new container.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        ClearContainerControls();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearContainerControls();
                }
            }
        }

        #endregion
    }
}
