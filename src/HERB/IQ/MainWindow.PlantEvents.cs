using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace HERB.IQ {
    public partial class MainWindow {

        /// <summary>
        /// An empty EventInternalID means no event is picked in the grid, so a new event is added.
        /// Otherwise the picked event is edited in place.
        /// </summary>
        private void PlantsEventsSaveButton_Click(object sender, RoutedEventArgs e) {
            if (EventInternalID.Text == null || EventInternalID.Text == "") {
                // The Checked handlers keep only one bulk option ticked. If both were set, both
                // loops below would run.
                bool saveToMany = SaveToAllInPhaseEventCheckBox.IsChecked == true || SaveToAllInRoomEventCheckBox.IsChecked == true;
                if (saveToMany) {
                    string eventName, eventNotes, eventDate, plantInternalID, eventType;
                    if (SaveToAllInPhaseEventCheckBox.IsChecked == true) {
                        eventName = PlantsEventsNameComboBox.Text;
                        eventNotes = PlantsEventsNotes.Text;
                        // A picker with no date gives an empty string here; the add methods then
                        // replace it with the current time.
                        eventDate = PlantsEventsDateDatepicker.SelectedDate.ToString();
                        plantInternalID = txtInternalID.Text;
                        eventType = PlantsEventsTypeComboBox.Text;
                        IEnumerable<XElement> plantsInPhase = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                            .Where(p => p.Element("CurrentPhase").Value.ToString() == cmbPhase.Text);
                        foreach (XElement plant in plantsInPhase) {
                            // Each call saves the document and reloads the grid, so a phase of n
                            // plants gives n saves. Each call also returns early when no plant is
                            // selected in PlantsListBox.
                            PlantsAddEventsByPlantID(plant.Element("InternalID").Value, eventName, eventNotes, eventDate, plantInternalID, eventType);
                        }
                    }
                    if (SaveToAllInRoomEventCheckBox.IsChecked == true) {
                        eventName = PlantsEventsNameComboBox.Text;
                        eventNotes = PlantsEventsNotes.Text;
                        eventDate = PlantsEventsDateDatepicker.SelectedDate.ToString();
                        plantInternalID = txtInternalID.Text;
                        eventType = PlantsEventsTypeComboBox.Text;
                        ListBoxItem selectedRoom = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                        IEnumerable<XElement> plantsInRoom = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                            .Where(p => p.Element("InRoomInternalId").Value.ToString() == selectedRoom.Tag.ToString());
                        foreach (XElement plant in plantsInRoom) {
                            PlantsAddEventsByPlantID(plant.Element("InternalID").Value, eventName, eventNotes, eventDate, plantInternalID, eventType);
                        }
                    }
                    // Both options are cleared after a bulk save, so the next save goes to the
                    // selected plant only.
                    SaveToAllInPhaseEventCheckBox.IsChecked = false;
                    SaveToAllInRoomEventCheckBox.IsChecked = false;
                } else {
                    PlantsAddEvents(PlantsEventsNameComboBox.Text, PlantsEventsNotes.Text, PlantsEventsDateDatepicker.SelectedDate.ToString(), txtInternalID.Text, PlantsEventsTypeComboBox.Text);
                }
            } else {
                IEnumerable<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    .Where(p => p.Element("InternalID").Value.ToString() == txtInternalID.Text);
                foreach (XElement plant in plants) {
                    foreach (XElement plantEvent in plant.Elements("Events").Elements("event")) {
                        if (plantEvent.Element("InternalEventID").Value == EventInternalID.Text) {
                            plantEvent.Element("DisplayName").Value = PlantsEventsNameComboBox.Text;
                            // An edit stores the picker's displayed text, while an add stores
                            // SelectedDate. An empty picker stores the current time.
                            plantEvent.Element("Date").Value = PlantsEventsDateDatepicker.Text.Length > 0 ? PlantsEventsDateDatepicker.Text : DateTime.Now.ToString();
                            plantEvent.Element("Notes").Value = PlantsEventsNotes.Text;
                            // Events stored without a Type element get one on their first edit.
                            XElement typeElement = plantEvent.Element("Type");
                            if (typeElement != null) {
                                typeElement.Value = PlantsEventsTypeComboBox.Text;
                            } else {
                                plantEvent.Add(new XElement("Type", PlantsEventsTypeComboBox.Text));
                            }
                        }
                    }
                }
                // The edit stays in memory even when the stale lock skips the save and the grid
                // reload.
                if (CheckDataFileCheckBox.IsChecked == true) {
                    if (DataLockIsCurrent()) {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadEvents();
                    }
                } else {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadEvents();
                }
            }
        }

        private void PlantsAddEvents(string EventName, string EventNotes, string EventDate, string PlantInternalID, string EventType) {
            // Nothing is added without a selected plant in the list, even when PlantInternalID
            // names one.
            if (PlantsListBox.SelectedIndex < 0) {
                return;
            }
            if (EventDate.Length <= 0) {
                EventDate = DateTime.Now.ToString();
            }
            // The duplicate check runs before anything is built. A duplicate is dropped with no
            // message.
            if (isPlantEventDupe(EventName, EventDate, PlantInternalID)) {
                return;
            }
            // ToList takes the matches first, because adding an Events element under a plant
            // changes the descendants the query walks.
            List<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                .Where(p => p.Element("InternalID").Value.ToString() == PlantInternalID).ToList();
            foreach (XElement plant in plants) {
                // Each event gets a new GUID. Editing, deleting and grid selection find the event
                // by that GUID.
                XElement newEvent = new XElement("event",
                    new XElement("DisplayName", EventName),
                    new XElement("Date", EventDate),
                    new XElement("Notes", EventNotes),
                    new XElement("Type", EventType),
                    new XElement("InternalEventID", Guid.NewGuid().ToString()));
                // New events always go into the first Events element of the plant.
                XElement events = plant.Elements("Events").FirstOrDefault();
                if (events != null) {
                    events.Add(newEvent);
                } else {
                    plant.Add(new XElement("Events", newEvent));
                }
            }
            if (CheckDataFileCheckBox.IsChecked == true) {
                if (DataLockIsCurrent()) {
                    DoDataFileWork();
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadEvents();
                }
            } else {
                HERBIQXDoc.Save("HERB.IQ.420");
                LoadEvents();
            }
        }

        /// <summary>
        /// This works like PlantsAddEvents, but the duplicate check and the plant lookup use
        /// PlantID, so bulk saves can target plants other than the selected one.
        /// </summary>
        private void PlantsAddEventsByPlantID(string PlantID, string EventName, string EventNotes, string EventDate, string PlantInternalID, string EventType) {
            if (PlantsListBox.SelectedIndex < 0) {
                return;
            }
            if (EventDate.Length <= 0) {
                EventDate = DateTime.Now.ToString();
            }
            if (isPlantEventDupe(EventName, EventDate, PlantID)) {
                return;
            }
            List<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                .Where(p => p.Element("InternalID").Value.ToString() == PlantID).ToList();
            foreach (XElement plant in plants) {
                XElement newEvent = new XElement("event",
                    new XElement("DisplayName", EventName),
                    new XElement("Date", EventDate),
                    new XElement("Notes", EventNotes),
                    new XElement("Type", EventType),
                    new XElement("InternalEventID", Guid.NewGuid().ToString()));
                XElement events = plant.Elements("Events").FirstOrDefault();
                if (events != null) {
                    events.Add(newEvent);
                } else {
                    plant.Add(new XElement("Events", newEvent));
                }
            }
            if (CheckDataFileCheckBox.IsChecked == true) {
                if (DataLockIsCurrent()) {
                    DoDataFileWork();
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadEvents();
                }
            } else {
                HERBIQXDoc.Save("HERB.IQ.420");
                LoadEvents();
            }
        }

        private void PlantsEventsDeleteButton_Click(object sender, RoutedEventArgs e) {
            if (PlantsListBox.SelectedIndex >= 0 && EventsDataGrid.SelectedIndex != -1) {
                // The grid rows are the EventToAdd objects built by LoadEvents.
                EventToAdd selectedEvent = (EventToAdd)EventsDataGrid.SelectedValue;
                List<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    .Where(p => p.Element("InternalID").Value.ToString() == txtInternalID.Text).ToList();
                foreach (XElement plant in plants) {
                    foreach (XElement plantEvent in plant.Elements("Events").Elements("event")) {
                        // The GUID matches at most one event per plant.
                        if (selectedEvent.InternalEventID == plantEvent.Element("InternalEventID").Value.ToString()) {
                            plantEvent.Remove();
                        }
                    }
                }
                if (CheckDataFileCheckBox.IsChecked == true) {
                    if (DataLockIsCurrent()) {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadEvents();
                    }
                } else {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadEvents();
                }
            }
        }

        /// <summary>
        /// Rebuilds the event grid of the plant in txtInternalID from the in-memory document.
        /// </summary>
        private void LoadEvents() {
            ClearEventData();
            List<EventToAdd> events = new List<EventToAdd>();
            IEnumerable<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                .Where(p => p.Element("InternalID").Value.ToString() == txtInternalID.Text);
            foreach (XElement plant in plants) {
                foreach (XElement plantEvent in plant.Elements("Events").Elements("event")) {
                    // An event missing DisplayName, Notes or InternalEventID throws and is left
                    // out of the grid. A missing Type gives a null type instead.
                    try {
                        EventToAdd eventToAdd = new EventToAdd();
                        // A date that does not parse leaves the row's date at its default, so the event can still be seen, edited or deleted
                        try { eventToAdd.Date = Convert.ToDateTime(plantEvent.Element("Date").Value.ToString()); } catch { }
                        eventToAdd.DisplayName = plantEvent.Element("DisplayName").Value.ToString();
                        XElement typeElement = plantEvent.Element("Type");
                        eventToAdd.Type = typeElement != null ? typeElement.Value.ToString() : null;
                        eventToAdd.Notes = plantEvent.Element("Notes").Value.ToString();
                        eventToAdd.InternalEventID = plantEvent.Element("InternalEventID").Value.ToString();
                        events.Add(eventToAdd);
                    } catch {
                    }
                }
            }
            // A new list is bound each time, so the grid shows the fresh rows rather than updating
            // the old ones.
            EventsDataGrid.ItemsSource = events;
        }

        /// <summary>
        /// Returns the last matching position, or 0 when no item matches.
        /// </summary>
        private int GetPlantIndexByIntID(string IntID) {
            int index = 0;
            int position = 0;
            foreach (object item in PlantsListBox.Items) {
                ListBoxItem listBoxItem = (ListBoxItem)item;
                if (IntID == listBoxItem.Tag.ToString()) {
                    index = position;
                }
                position++;
            }
            return index;
        }

        private void PlantsDeleteButton_Click(object sender, RoutedEventArgs e) {
            if (PlantsListBox.SelectedIndex < 0) {
                return;
            }
            // A stale lock saves nothing below, so nothing is deleted either, media folders included
            if (CheckDataFileCheckBox.IsChecked == true && !DataLockIsCurrent()) {
                return;
            }
            // The IDs are collected first and the list items removed afterwards, because removing
            // from Items while walking SelectedItems would change that collection.
            ArrayList deletedIDs = new ArrayList();
            foreach (object item in PlantsListBox.SelectedItems) {
                ListBoxItem listBoxItem = (ListBoxItem)item;
                string internalID = listBoxItem.Tag.ToString();
                try {
                    // Folder errors, such as a plant that has no pictures, are swallowed so the
                    // plant is still removed.
                    Directory.Delete("Pictures\\" + internalID, true);
                } catch {
                }
                try {
                    Directory.Delete("Videos\\" + internalID, true);
                } catch {
                }
                List<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    .Where(p => p.Element("InternalID").Value.ToString() == listBoxItem.Tag.ToString()).ToList();
                foreach (XElement plant in plants) {
                    plant.Remove();
                }
                deletedIDs.Add(internalID);
            }
            foreach (object deletedID in deletedIDs) {
                // The position is looked up again for each ID, because each RemoveAt shifts the
                // items after it.
                int index = GetPlantIndexByIntID(deletedID.ToString());
                PlantsListBox.Items.RemoveAt(index);
            }
            if (CheckDataFileCheckBox.IsChecked == true) {
                if (DataLockIsCurrent()) {
                    DoDataFileWork();
                    HERBIQXDoc.Save("HERB.IQ.420");
                    ClearPlantData();
                    LoadXML(cmbPhase.Text);
                }
            } else {
                HERBIQXDoc.Save("HERB.IQ.420");
                ClearPlantData();
                LoadXML(cmbPhase.Text);
            }
            // With no plants left, the save, delete and detail controls are turned off until a
            // plant is selected again.
            if (PlantsListBox.Items.Count < 1) {
                PlantsSaveButton.IsEnabled = false;
                PlantsDeleteButton.IsEnabled = false;
                tabControl3.IsEnabled = false;
            }
        }

        private void PlantsSaveButton_Click(object sender, RoutedEventArgs e) {
            // The display name, "strain - visible ID", is built before the save so the same plant
            // can be found after the list reloads.
            string displayName = PlantsStrainDisplayNameComboBox.Text + " - " + txtVisibleID.Text;
            SavePlantData(null);
            PlantsListBox.Focus();
            // GetPlantIndex returns 0 when no name matches, which selects the first plant.
            PlantsListBox.SelectedIndex = GetPlantIndex(displayName);
        }

        private int GetPlantIndex(string DisplayName) {
            int index = 0;
            int position = 0;
            foreach (ListBoxItem item in PlantsListBox.Items) {
                if (item.Content.ToString() == DisplayName) {
                    index = position;
                }
                position++;
            }
            return index;
        }

        private void EventsDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // A cleared selection gives null here and leaves the form and the delete button
            // unchanged.
            if ((EventToAdd)EventsDataGrid.SelectedValue == null) {
                return;
            }
            PlantsEventsDeleteButton.IsEnabled = true;
            EventToAdd selectedEvent = (EventToAdd)EventsDataGrid.SelectedValue;
            IEnumerable<XElement> plants = HERBIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                .Where(p => p.Element("InternalID").Value.ToString() == txtInternalID.Text);
            foreach (XElement plant in plants) {
                foreach (XElement plantEvent in plant.Elements("Events").Elements("event")) {
                    if (plantEvent.Element("InternalEventID").Value.ToString() == selectedEvent.InternalEventID) {
                        PlantsEventsNameComboBox.Text = plantEvent.Element("DisplayName").Value.ToString();
                        try {
                            PlantsEventsDateDatepicker.SelectedDate = Convert.ToDateTime(plantEvent.Element("Date").Value.ToString());
                        } catch {
                            // An unreadable stored date shows as the current time, and a later
                            // save writes that time back.
                            PlantsEventsDateDatepicker.SelectedDate = DateTime.Now;
                        }
                        XElement typeElement = plantEvent.Element("Type");
                        PlantsEventsTypeComboBox.Text = typeElement != null ? typeElement.Value.ToString() : null;
                        PlantsEventsNotes.Text = plantEvent.Element("Notes").Value.ToString();
                        // Setting EventInternalID makes the next save edit this event instead of
                        // adding one.
                        EventInternalID.Text = plantEvent.Element("InternalEventID").Value.ToString();
                    }
                }
            }
        }

        private void PictureListBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (PictureListBox.HasItems && PictureListBox.SelectedIndex != -1) {
                try {
                    ListBoxItem selectedPicture = (ListBoxItem)PictureListBox.SelectedItem;
                    // The Tag holds a path relative to the program folder.
                    string picturePath = CurrentApplicationPath + "\\" + selectedPicture.Tag.ToString();
                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    // OnLoad reads the whole file during EndInit, so the file is not held open and
                    // can be deleted or replaced while it is shown.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.UriSource = new Uri(picturePath, UriKind.RelativeOrAbsolute);
                    bitmap.EndInit();
                    PictureBox.Source = bitmap;
                    PicturePathTextBlock.Text = picturePath;
                } catch {
                    MessageBox.Show("Error loading picture");
                }
            }
        }

        private void PlantsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                // One message covers any failure while filling the form. Fields filled before the
                // failure keep their new values.
                PlantSelectionChanged();
            } catch {
                MessageBox.Show("Error loading plant");
            }
        }
    }
}
