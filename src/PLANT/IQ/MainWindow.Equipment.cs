/*
 * Drives the room, ballast and bulb forms from the in-memory PLANTIQXDoc. The lists and combos
 * filled here hold ListBoxItems: each Content is the display name, followed by " - " and the
 * visible ID when one is set, and each Tag is the internal ID. The selection handlers use the Tag
 * to find the XML element and copy its fields into the boxes, and IndexOfTag maps a stored ID back
 * to a list position. The refill methods remember the selected item's Tag before clearing and
 * reselect it afterwards. A negative selection only disables the boxes; the Clear methods are what
 * empty them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace PLANT.IQ
{
    /// <summary>
    /// Rooms, ballasts and bulbs: list selection, the room combos and the room/ballast/bulb
    /// boxes.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Grow Room

        /// <summary>
        /// Shows the selected room: copies its fields, then fills the room's plant, ballast,
        /// reservoir and fan lists by its internal ID. If several rooms share the ID, the boxes
        /// keep the last matching room's values.
        /// </summary>
        private void RoomListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (RoomListBox.SelectedIndex >= 0)
            {
                EnableRoomControls();
                RoomSaveButton.IsEnabled = true;
                RoomDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;
                // The selected item's Tag holds the room's internal ID, which is compared with
                // each RoomInternalID.
                var rooms = from p in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                            where p.Element("RoomInternalID").Value.ToString() == lbi.Tag.ToString()
                            select p;

                foreach (XElement p in rooms)
                {
                    // RoomInUse must read True or False, since Convert.ToBoolean throws on any
                    // other text.
                    RoomInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("RoomInUse").Value.ToString());
                    NameOfRoomTextBox.Text = p.Element("RoomDisplayName").Value.ToString();
                    RoomVisibleIdTextBox.Text = p.Element("RoomVisibleID").Value.ToString();
                    InternalGrowRoomIDTextBox.Text = p.Element("RoomInternalID").Value.ToString();
                    RoomLightCycleTextBox.Text = p.Element("RoomLightCycle").Value.ToString();
                }

                // These lists are filled from the item's Tag, not from the ID box, so an unsaved
                // edit in that box does not change which items are listed.
                PopulatePlantsInRoom(lbi.Tag.ToString());
                PopulateBallastsInRoom(lbi.Tag.ToString());
                PopulateResevoirsInRoom(lbi.Tag.ToString());
                PopulateFansInRoom(lbi.Tag.ToString());
            }
            else
            {
                // The boxes are disabled but keep the last room's values; ClearRoomData is what
                // empties them.
                DisableRoomControls();
            }
        }

        /// <summary>
        /// Refills every combo that picks a room (plant, ballast, fan, reservoir) and keeps the
        /// room each one had selected.
        /// </summary>
        private void PopulateRoomsComboBox()
        {
            // The query is deferred, so it runs again for each of the four combos.
            var queryRooms = from p in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                             orderby p.Element("RoomDisplayName").ToString()
                             select p;

            foreach (ComboBox combo in new ComboBox[] { PlantInRoomComboBox, BallastInRoomListBox, FanInRoom, InRoomResvoirCombo })
            {
                // Read before Clear, because clearing the items drops the selection.
                ListBoxItem selected = (ListBoxItem)combo.SelectedItem;
                combo.Items.Clear();

                foreach (var x in queryRooms)
                {
                    ListBoxItem roomItem = new ListBoxItem();
                    // A room with an empty visible ID shows only its name.
                    if (x.Element("RoomVisibleID").Value.ToString().Length > 0)
                        roomItem.Content = x.Element("RoomDisplayName").Value.ToString() + " - " + x.Element("RoomVisibleID").Value.ToString();
                    else
                        roomItem.Content = x.Element("RoomDisplayName").Value.ToString();
                    roomItem.Tag = x.Element("RoomInternalID").Value.ToString();
                    combo.Items.Add(roomItem);
                }

                // IndexOfTag gives 0 when the remembered room is gone, so the first room becomes
                // selected; a combo that had nothing selected stays unselected.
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
            XElement data = PLANTIQXDoc.Element("Data");
            // Any stops at the first match, and each later test runs only when the ones before it
            // found nothing. Reservoirs use a string cast, so a reservoir without
            // ResevoirInRoomInternalID counts as no match; the other kinds read .Value, which
            // needs the element to be present.
            return data.Descendants("Plants").Descendants("plant").Any(p => p.Element("InRoomInternalId").Value == InternalRoomID)
                || data.Descendants("BALLASTS").Descendants("BALLAST").Any(p => p.Element("BallastInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("FANS").Descendants("FAN").Any(p => p.Element("FanInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("Reservoirs").Descendants("reservoir").Any(p => (string)p.Element("ResevoirInRoomInternalID") == InternalRoomID)
                || data.Descendants("ENVIRONMENTS").Descendants("ENVIRONMENT").Any(p => p.Element("EnvironmentInRoomInternalID").Value == InternalRoomID)
                || data.Descendants("SENSORS").Descendants("SENSOR1").Any(p => p.Element("InRoomInternalID").Value == InternalRoomID);
        }

        /// <summary>
        /// Empties the room fields, the room's four lists and the two totals; the boxes' enabled
        /// state is left as it is.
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
        /// Covers only the five field boxes; RoomListBox_SelectionChanged turns the save and delete
        /// buttons on, and DisableRoomControls never turns them off.
        /// </summary>
        private void EnableRoomControls()
        {
            RoomInUseCheckBox.IsEnabled = true;
            NameOfRoomTextBox.IsEnabled = true;
            RoomVisibleIdTextBox.IsEnabled = true;
            InternalGrowRoomIDTextBox.IsEnabled = true;
            RoomLightCycleTextBox.IsEnabled = true;
        }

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
            // Cleared first, so a room with no ballasts shows an empty list and a total of 0.
            RoomBallastListBox.Items.Clear();
            double totalWattage = 0;

            // Only ballasts whose BallastInRoomInternalID equals the room's ID.
            var queryBallasts = from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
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

                double wattage;
                // Wattage that does not parse adds nothing: 600, 400 and an empty value total
                // 1000.
                if (double.TryParse(x.Element("BallastWattage").Value.ToString(), out wattage))
                    totalWattage = totalWattage + wattage;
            }
            RoomTotalWattage.Text = totalWattage.ToString();
        }

        private void PopulateResevoirsInRoom(string InternalRoomID)
        {
            // Same pattern as the ballast list but without a total; the room test uses a string
            // cast, so a reservoir that lacks the room element is left out.
            RoomResListBox.Items.Clear();

            var queryReservoirs = from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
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
                // Reservoirs keep their ID in InternalID, without the prefix the other kinds use
                // in the element name.
                reservoirItem.Tag = x.Element("InternalID").Value.ToString();
                RoomResListBox.Items.Add(reservoirItem);
            }
        }

        private void PopulateFansInRoom(string InternalRoomID)
        {
            RoomFanListBox.Items.Clear();

            // Same pattern, keyed on FanInRoomInternalID.
            var queryFans = from p in PLANTIQXDoc.Descendants("Data").Descendants("FANS").Descendants("FAN")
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
        /// Shows the selected ballast's fields and then the bulbs in it, both found by the list
        /// item's Tag.
        /// </summary>
        private void BallastListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BallastListBox.SelectedIndex >= 0)
            {
                EnableBallastBoxes();
                BallastSaveButton.IsEnabled = true;
                BallastDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)BallastListBox.SelectedItem;
                var ballasts = from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                               where p.Element("BallastInternalID").Value.ToString() == lbi.Tag.ToString()
                               select p;

                foreach (XElement p in ballasts)
                {
                    BallastInUseCheckBox.IsChecked = Convert.ToBoolean(p.Element("BallastInUse").Value.ToString());
                    BallastTotalHoursTextBox.Text = p.Element("BallastTotalHoursUsed").Value.ToString();
                    // The stored date text is handed to the date picker, which parses it.
                    BallastDatePurchased.Text = p.Element("BallastPurchasedDate").Value.ToString();
                    BallastDisplayName.Text = p.Element("BallastDisplayName").Value.ToString();
                    BallastVisibleIDTextBox.Text = p.Element("BallastVisibleID").Value.ToString();
                    BallastInternalID.Text = p.Element("BallastInternalID").Value.ToString();
                    // BallastInRoomIndex returns 0 for a room it cannot find, so such a ballast
                    // shows the first room in the combo; this relies on the combo having been
                    // filled by PopulateRoomsComboBox.
                    BallastInRoomListBox.SelectedIndex = BallastInRoomIndex(p.Element("BallastInRoomInternalID").Value.ToString());
                    BallastTotalWattage.Text = p.Element("BallastWattage").Value.ToString();
                    // BallastAutoAge must read True or False for Convert.ToBoolean.
                    BallastAutoAgeCheckBox.IsChecked = Convert.ToBoolean(p.Element("BallastAutoAge").Value.ToString());
                }

                PopulateBulbsInBallast(lbi.Tag.ToString());
            }
            else
            {
                // The boxes are disabled but keep their values.
                DisableBallastBoxes();
            }
        }

        /// <summary>
        /// Fills the bulb tab's ballast combo (Content "Name - VisibleID", Tag BallastInternalID)
        /// and keeps the ballast it had selected.
        /// </summary>
        private void PopulateBallastforBulbComboBox()
        {
            // Remembered before Clear and restored by Tag below; if that ballast is gone,
            // IndexOfTag gives 0 and the first ballast is selected.
            ListBoxItem selected = (ListBoxItem)BulbInBallastComboBox.SelectedItem;
            BulbInBallastComboBox.Items.Clear();

            var queryBallasts = from p in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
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
        /// Also empties RoomBulbListBox, the list of bulbs shown for the ballast.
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

        /// <summary>
        /// Covers the nine ballast fields; BallastListBox_SelectionChanged turns on the save and
        /// delete buttons.
        /// </summary>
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
        /// Shows the selected bulb's fields; here the ballast combo is matched directly rather than
        /// through IndexOfTag.
        /// </summary>
        private void BulbListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BulbListBox.SelectedIndex >= 0)
            {
                EnableBulbBoxes();
                BulbSaveButton.IsEnabled = true;
                BulbDeleteButton.IsEnabled = true;

                ListBoxItem lbi = (ListBoxItem)BulbListBox.SelectedItem;
                var bulbs = from p in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                            where p.Element("BulbInternalID").Value.ToString() == lbi.Tag.ToString()
                            select p;

                foreach (XElement p in bulbs)
                {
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
        /// The boxes are disabled but keep their values; the save and delete buttons are not
        /// touched.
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
        /// Walks every item and keeps the position of the last one whose Tag equals internalID.
        /// With tags A, B, A a search for A gives 2, while a search for C gives 0, the same result
        /// as a match on the first item. Each item must be a ListBoxItem with a non-null Tag, or
        /// the cast or ToString throws.
        /// </summary>
        private int IndexOfTag(ItemsControl list, string internalID)
        {
            // Stays 0 when nothing matches, including when the list is empty.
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
    }
}
