/*
 * Adds elapsed on-hours to plants, ballasts and bulbs for the days between two picked dates,
 * records the auto-track start state in the XML document, and deletes bulbs and grow rooms. Each
 * handler edits the shared PLANTIQXDoc in memory and then saves it to PLANT.IQ.XML. When
 * CheckDataFileCheckBox is checked, the save happens only if DataLockIsCurrent returns true, and
 * DoDataFileWork runs just before it; with the box unchecked, only Auto Track Save still calls
 * DoDataFileWork. The daily hours come from GetOnHours for the room an item is in, and each bulb
 * gains the hours just added to the ballast it is linked to. After an aging save, the plant,
 * ballast and bulb forms are reloaded from the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO.Packaging;
using Microsoft.Win32;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;

namespace PLANT.IQ
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Only turns on the stop-date control; any exception from the assignment is swallowed, so
        /// the Checked event itself never fails.
        /// </summary>
        private void RoomTrackingOffButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RoomStopTrackingDate.IsEnabled = true;
            }
            catch { }
        }

        /// <summary>
        /// GetOnHours's result is multiplied by the number of days, so it serves as hours per day.
        /// Example: start 1st, stop 11th gives 240 hours, which is 10 days; a room with 18 on-hours
        /// a day adds 180, so a plant stored at 500 becomes 680.
        /// </summary>
        private void AutoTrackSaveButton_Click(object sender, RoutedEventArgs e)
        {
            // An unset picker converts to DateTime.MinValue, so a missing stop date gives a
            // negative span and ends in the message below; so does a missing start date.
            TimeSpan TsRoomTracking = Convert.ToDateTime(RoomStopTrackingDatePicker.SelectedDate)
                - Convert.ToDateTime(RoomStartTrackingDatePicker.SelectedDate);

            // Equal dates give a span of 0, and a stop date before the start date gives a negative
            // one. Either way the span is under 24 hours and the code falls through to the
            // message.
            if (RoomStartTrackingDatePicker.SelectedDate != null && TsRoomTracking.TotalHours >= 24)
            {
                IEnumerable<XElement> plants =
                from el in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                select el;

                foreach (XElement el in plants)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case. Empty or other text
                    // throws a FormatException, which is not caught here, and the handler ends
                    // before anything is saved.
                    if ((Convert.ToBoolean(el.Element("AutoTrack").Value.ToString()) == true))
                    {
                        double PlantHoursBefore = 0;
                        // A TotalHours value that is missing or won't parse counts as 0, so aging
                        // then starts from zero.
                        try
                        {
                            PlantHoursBefore = Convert.ToDouble(el.Element("TotalHours").Value.ToString());
                        }
                        catch
                        {
                            PlantHoursBefore = 0;
                        }
                        double PlantRoomHoursPerDay = GetOnHours((el.Element("InRoomInternalId").Value.ToString()));
                        // The number of days can be fractional if the picked dates carry a time of
                        // day, for example 36 hours gives 1.5.
                        double trackingDays = TsRoomTracking.TotalHours / 24;
                        double TmpPlantHoursInRoom = trackingDays * PlantRoomHoursPerDay;
                        TmpPlantHoursInRoom = TmpPlantHoursInRoom + PlantHoursBefore;

                        el.Element("TotalHours").Value = (TmpPlantHoursInRoom).ToString();
                    }
                }

                IEnumerable<XElement> ballasts =
                from el in PLANTIQXDoc.Descendants("Data").Descendants("BALLASTS").Descendants("BALLAST")
                select el;

                foreach (XElement el in ballasts)
                {
                    // Ballasts are aged independently of plants. The only shared input is the
                    // span, and each ballast uses the on-hours of its own room.
                    if ((Convert.ToBoolean(el.Element("BallastAutoAge").Value.ToString()) == true))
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

                        double BallastRoomHoursPerDay = GetOnHours((el.Element("BallastInRoomInternalID").Value.ToString()));
                        double TrackingDays = TsRoomTracking.TotalHours / 24;
                        double BallastHoursAdded = TrackingDays * BallastRoomHoursPerDay;
                        double BallastHoursAfter = BallastHoursAdded + BallastHoursBefore;
                        // The ballast is updated before its bulbs, but the bulbs take
                        // BallastHoursAdded and not the new total.
                        el.Element("BallastTotalHoursUsed").Value = (BallastHoursAfter).ToString();


                        // For each auto-aged ballast, this scans every bulb. A bulb linked to a
                        // ballast that is not auto-aged gains nothing. Example: a ballast that
                        // adds 180 moves a linked bulb from 40 to 220.
                        IEnumerable<XElement> bulbs =
                        from elb in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                        select elb;

                        foreach (XElement elb in bulbs)
                        {
                            if ((Convert.ToBoolean(elb.Element("BulbAutoAge").Value.ToString()) == true))
                            {
                                string bulbBallastID = elb.Element("BulbInBallastInternalID").Value.ToString();
                                string ballastID = el.Element("BallastInternalID").Value.ToString();

                                // This is an exact, case-sensitive string match. Several bulbs can
                                // share one ballast, and each of them gains the same hours.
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

                                    elb.Element("BulbTotalHoursUsed").Value = (TmpBulbHoursUsed).ToString();
                                }
                            }
                        }
                    }


                }


                // Every Data element is marked as tracking, and its stored start date is cleared,
                // so a start date saved earlier is dropped once the hours have been applied.
                IEnumerable<XElement> dataElements =
                  from el in PLANTIQXDoc.Descendants("Data")
                  select el;

                foreach (var el in dataElements)
                {
                    el.Element("AutoTrack").Value = "True";
                    el.Element("AutoTrackStartDate").Value = ("");
                }

                // If the lock is not current, nothing is saved and the pickers keep their dates.
                // The in-memory hours stay changed, and the form refresh below still runs.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        try
                        {
                            // Clearing the start date means a second click shows the message
                            // instead of adding the same span again.
                            RoomStartTrackingDatePicker.SelectedDate = null;
                            RoomStopTrackingDatePicker.SelectedDate = null;
                        }
                        catch { }

                    }
                }
                else
                {
                    DoDataFileWork();
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    try
                    {
                        RoomStartTrackingDatePicker.SelectedDate = null;
                        RoomStopTrackingDatePicker.SelectedDate = null;
                    }
                    catch { }
                }
                // The plant, ballast and bulb forms show the new hours, so a later save keeps them.
                PlantSelectionChanged();
                // These handlers are called directly with null sender and event arguments.
                BallastListBox_SelectionChanged(null, null);
                BulbListBox_SelectionChanged(null, null);
            }
            else
            {
                // Also shown when the start date is missing or the stop date is earlier than the
                // start date.
                MessageBox.Show("you must select at least one day");
            }

        }

        /// <summary>
        /// Sets AutoTrack and stores the picked start date on every Data element. Unlike Auto Track
        /// Save, it changes no hours.
        /// </summary>
        private void SaveStartDateButton_Click(object sender, RoutedEventArgs e)
        {
            // this is for when you start the automatic tracking and have previous recorded data.
            IEnumerable<XElement> dataElements =
            from el in PLANTIQXDoc.Descendants("Data")
            select el;

            foreach (XElement el in dataElements)
            {
                el.Element("AutoTrack").Value = "True";
                // Written in the current culture's date format. An unset picker stores an empty
                // date, as Auto Track Save leaves it.
                el.Element("AutoTrackStartDate").Value = (RoomStartTrackingDatePicker.SelectedDate).ToString();

            }


            // If the lock is not current, nothing is written and the flag stays changed only in
            // memory.
            if (CheckDataFileCheckBox.IsChecked == true)
            {
                if (DataLockIsCurrent() == true)
                {
                    DoDataFileWork();
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
            else
            {
                // Unlike the checked branch, this save skips DoDataFileWork.
                PLANTIQXDoc.Save("PLANT.IQ.XML");

            }
        }


        #region Bulb Delete


        /// <summary>
        /// Removes every BULB whose BulbInternalID equals the selected item's Tag, then removes the
        /// list item. With nothing selected, only the button check at the end runs.
        /// </summary>
        private void BulbDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (BulbListBox.SelectedIndex >= 0)
            {


                ListBoxItem lbi = (ListBoxItem)BulbListBox.SelectedItem;

                IEnumerable<XElement> bulbs =
                    from el in PLANTIQXDoc.Descendants("Data").Descendants("BULBS").Descendants("BULB")
                    where el.Element("BulbInternalID").Value.ToString() == lbi.Tag.ToString()
                    select el;

                // The query is copied to a list first, so the removals do not change the sequence
                // that is being walked.
                foreach (XElement el in bulbs.ToList())
                {
                    el.Remove();
                }


                // The list item is removed even when the save below is skipped because the lock is
                // not current.
                BulbListBox.Items.RemoveAt(BulbListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent() == true)
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        ClearBulbBoxes();
                    }

                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    ClearBulbBoxes();
                }
            }

            // This runs on every click, even with no selection, and turns both buttons off once
            // the list is empty.
            if (BulbListBox.Items.Count < 1)
            {
                BulbSaveButton.IsEnabled = false;
                BulbDeleteButton.IsEnabled = false;
            }
        }
        #endregion
        #region Room Delete

        /// <summary>
        /// Requires more than one room in the list, so the last room can never be deleted. Example:
        /// with two rooms, one can be removed; with one room, the message is shown.
        /// </summary>
        private void RoomDeleteButton_Click(object sender, RoutedEventArgs e)
        {

            if (RoomListBox.Items.Count > 1)
            {
                if (RoomListBox.SelectedIndex >= 0)
                {
                    IEnumerable<XElement> rm;
                    ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;

                    // CheckIfRoomInUse returning false is the only case that lets the room be
                    // removed.
                    if (CheckIfRoomInUse(lbi.Tag.ToString()) == false)
                    {
                        rm = from el in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                             where el.Element("RoomInternalID").Value.ToString() == lbi.Tag.ToString()
                             select el;

                        // Copied to a list before removal, for the same reason as in the bulb
                        // delete.
                        foreach (XElement el in rm.ToList()) { el.Remove(); }


                        // The item is removed from the list whether or not the save below is
                        // allowed.
                        RoomListBox.Items.RemoveAt(RoomListBox.SelectedIndex);

                        if (CheckDataFileCheckBox.IsChecked == true)
                        {
                            if (DataLockIsCurrent() == true)
                            {
                                DoDataFileWork();
                                PLANTIQXDoc.Save("PLANT.IQ.XML");
                                ClearRoomData();
                            }

                        }
                        else
                        {
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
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

                // These run after every attempt in this branch, including a refused or unselected
                // one, and leave no room selected.
                // As the room save does, so that the sensor and environment room lists drop a deleted room too.
                LoadGROWROOMXML();
                PopulateRoomsComboBox();
                LoadSensorXML();
                ClearRoomData();
                RoomListBox.SelectedIndex = -1;
            }
            else
            {

                MessageBox.Show("There must be at least one grow room, cannot delete");

            }
        }
        #endregion
    } //end partial
} //end namespace
