/*
 * Adds, edits and deletes plant events and deletes whole plants, all by changing the shared XML
 * document PLANTIQXDoc and then refreshing the window from it. The event save button adds a new
 * event when EventInternalID is empty and otherwise updates the event with that ID; a new event
 * goes to the selected plant, to every plant in the chosen phase, or to every plant in the chosen
 * room. Each path that changes events ends the same way: with the data-file box ticked,
 * DataLockIsCurrent must pass before DoDataFileWork runs and PLANT.IQ.XML is written, otherwise
 * the file is written directly; LoadEvents then rebuilds the grid. Picking a grid row copies that
 * event into the editor and fills EventInternalID, which is what turns the next save into an
 * update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;

namespace PLANT.IQ
{
    public partial class MainWindow
    {
        /// <summary>
        /// An empty EventInternalID means add and any text means update. If both check boxes are
        /// ticked, the phase loop runs and then the room loop, so a plant in both groups goes
        /// through PlantsAddEventsByPlantID twice.
        /// </summary>
        private void PlantsEventsSaveButton_Click(object sender, RoutedEventArgs e)
        {
            ///New Plant Event
            if (EventInternalID.Text==null||EventInternalID.Text=="")
            {
                ///Plants in Same Selected Phase
                if (SaveToAllInPhaseEventCheckBox.IsChecked == true || SaveToAllInRoomEventCheckBox.IsChecked == true)
                {
                    ///All Plants in Phase
                    if (SaveToAllInPhaseEventCheckBox.IsChecked == true)
                    {
                        // The control values are read once before the loop, so every plant in the
                        // phase gets the values as they stood at the click.
                        string PlantsEventsNameComboBoxText= PlantsEventsNameComboBox.Text;
                        string PlantsEventsNotesText = PlantsEventsNotes.Text;
                        // SelectedDate is a nullable DateTime, so with no date picked this gives
                        // an empty string, which the add methods then replace with the current
                        // time.
                        string PlantsEventsDateDatepickerText = PlantsEventsDateDatepicker.SelectedDate.ToString();
                        string txtInternalIDText = txtInternalID.Text;
                        string PlantsEventsTypeComboBoxText = PlantsEventsTypeComboBox.Text;
                        // Matches plants whose CurrentPhase text equals the phase combo text
                        // exactly; a plant without a CurrentPhase element makes the query throw
                        // when enumerated.
                        var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                     where p.Element("CurrentPhase").Value.ToString() == cmbPhase.Text
                                     select p;

                        foreach (XElement plant in plants)
                        {
                            // Each call does its own lock check, save and LoadEvents, so a phase
                            // holding five plants writes the file five times.
                            PlantsAddEventsByPlantID(
                                plant.Element("InternalID").Value,
                                PlantsEventsNameComboBoxText,
                                PlantsEventsNotesText,
                                PlantsEventsDateDatepickerText,
                                txtInternalIDText,
                                PlantsEventsTypeComboBoxText);
                        }
                    }
                    ///All Plants In Room
                    if (SaveToAllInRoomEventCheckBox.IsChecked == true)
                    {
                        string PlantsEventsNameComboBoxText = PlantsEventsNameComboBox.Text;
                        string PlantsEventsNotesText = PlantsEventsNotes.Text;
                        string PlantsEventsDateDatepickerText = PlantsEventsDateDatepicker.SelectedDate.ToString();
                        string txtInternalIDText = txtInternalID.Text;
                        string PlantsEventsTypeComboBoxText = PlantsEventsTypeComboBox.Text;
                        // A room must be selected; with none, roomItem is null and reading its Tag
                        // throws when the query is enumerated.
                        ListBoxItem roomItem = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                        // Plants are matched by comparing their InRoomInternalId text with the Tag
                        // of the selected room item.
                        var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                     where p.Element("InRoomInternalId").Value.ToString() == roomItem.Tag.ToString()
                                     select p;
                        foreach (XElement plant in plants)
                        {
                            PlantsAddEventsByPlantID(
                                plant.Element("InternalID").Value,
                                PlantsEventsNameComboBoxText,
                                PlantsEventsNotesText,
                                PlantsEventsDateDatepickerText,
                                txtInternalIDText,
                                PlantsEventsTypeComboBoxText);
                        }
                    }
                    // Both boxes are cleared after the bulk save, so the next save goes back to
                    // single-plant mode unless they are ticked again.
                    SaveToAllInPhaseEventCheckBox.IsChecked = false;
                    SaveToAllInRoomEventCheckBox.IsChecked = false;
                }
                else
                {
                    string PlantsEventsNameComboBoxText = PlantsEventsNameComboBox.Text;
                    string PlantsEventsNotesText = PlantsEventsNotes.Text;
                    string PlantsEventsDateDatepickerText = PlantsEventsDateDatepicker.SelectedDate.ToString();
                    string txtInternalIDText = txtInternalID.Text;
                    string PlantsEventsTypeComboBoxText = PlantsEventsTypeComboBox.Text;
                    // Single-plant mode targets the plant whose ID is in txtInternalID.
                    PlantsAddEvents(
                        PlantsEventsNameComboBoxText,
                        PlantsEventsNotesText,
                        PlantsEventsDateDatepickerText,
                        txtInternalIDText,
                        PlantsEventsTypeComboBoxText);
                }
                
            }
            else
            {
                ///Update Plant Event
                var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                             where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                             select p;
                // Finds the selected plant by txtInternalID, then its event by EventInternalID,
                // and overwrites the fields in place; unlike the add path, no duplicate check is
                // made here.
                foreach (XElement plant in plants)
                {
                    foreach (XElement ev in plant.Elements("Events").Elements("event"))
                    {
                        if (ev.Element("InternalEventID").Value == EventInternalID.Text)
                        {
                            ev.Element("DisplayName").Value = PlantsEventsNameComboBox.Text;
                            // The date is stored from the picker's display Text, not from
                            // SelectedDate.ToString() as on the add path, so the stored format
                            // follows what the picker shows.
                            ev.Element("Date").Value = PlantsEventsDateDatepicker.Text;
                            ev.Element("Notes").Value = PlantsEventsNotes.Text;
                            // Older events may lack a Type element; Element then returns null,
                            // setting Value throws, and the catch adds the missing Type child
                            // instead.
                            try
                            {
                                ev.Element("Type").Value = PlantsEventsTypeComboBox.Text;
                            }
                            catch
                            {
                                ev.Add(new XElement("Type", PlantsEventsTypeComboBox.Text));
                            }
                        }
                    }
                }
                ///***************************************
                ///This new section should test to see if the data file option was marked, if it was,
                ///checkif current has been called and has passed in order to update the Data file, otherwise just continue with update as normal.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // If the lock check fails, nothing is written and the grid is not reloaded,
                    // but the edits stay in PLANTIQXDoc and are written by the next save that
                    // succeeds.
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadEvents();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadEvents();
                }
                ///***************************************
            }
            
        }

        /// <summary>
        /// Adds one event to the plant whose ID is PlantInternalID. Nothing happens unless a plant
        /// is selected in PlantsListBox, and nothing is added or saved when isPlantEventDupe
        /// reports the same name, date and plant.
        /// </summary>
        private void PlantsAddEvents(string EventName, string EventNotes, string EventDate, string PlantInternalID, string EventType)
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                if (EventDate.Length <= 0)
                {
                    // Example: with no date picked, EventDate arrives as "" and becomes the
                    // current time formatted in the current culture, and that string is what the
                    // duplicate check and the stored Date use.
                    EventDate = DateTime.Now.ToString();
                }
                if (!isPlantEventDupe(EventName, EventDate, PlantInternalID))
                {
                    var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                 where p.Element("InternalID").Value.ToString() == PlantInternalID
                                 select p;

                    // ToList takes a snapshot of the matches before elements are added under them.
                    foreach (XElement plant in plants.ToList())
                    {
                        // An existing Events element gets the new event, and the break keeps it to
                        // the first such element; a plant without one gets a new Events wrapper
                        // holding the event.
                        if (plant.Elements("Events").Count() > 0)
                        {
                            foreach (XElement events in plant.Elements("Events"))
                            {
                                // A fresh GUID becomes InternalEventID, the key that update,
                                // delete and grid selection all match on.
                                events.Add(new XElement("event", new XElement("DisplayName", EventName),
                                                                   new XElement("Date", EventDate),
                                                                   new XElement("Notes", EventNotes),
                                                                   new XElement("Type", EventType),
                                                                   new XElement("InternalEventID", Guid.NewGuid().ToString())));
                                break;
                            }
                        }
                        else
                        {
                            plant.Add(new XElement("Events", new XElement("event", new XElement("DisplayName", EventName),
                                                                                       new XElement("Date", EventDate),
                                                                                       new XElement("Notes", EventNotes),
                                                                                       new XElement("Type", EventType),
                                                                                       new XElement("InternalEventID", Guid.NewGuid().ToString()))));
                        }
                    }
                    ///***************************************
                    ///This new section should test to see if the data file option was marked, if it was,
                    ///checkif current has been called and has passed in order to update the Data file, otherwise just continue with update as normal.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                            LoadEvents();
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadEvents();
                    }
                    ///***************************************
                }
            }
        }
        /// <summary>
        /// Same steps as PlantsAddEvents, but the target plant and the duplicate check use PlantID,
        /// so the bulk phase and room loops can reach plants other than the selected one. A plant
        /// must still be selected in PlantsListBox.
        /// </summary>
        private void PlantsAddEventsByPlantID(string PlantID, string EventName, string EventNotes, string EventDate, string PlantInternalID, string EventType)
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                if (EventDate.Length <= 0)
                {
                    EventDate = DateTime.Now.ToString();
                }
                if (!isPlantEventDupe(EventName, EventDate, PlantID))
                {
                    var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                 where p.Element("InternalID").Value.ToString() == PlantID
                                 select p;
                    foreach (XElement plant in plants.ToList())
                    {
                        if (plant.Elements("Events").Count() > 0)
                        {
                            foreach (XElement events in plant.Elements("Events"))
                            {
                                events.Add(new XElement("event", new XElement("DisplayName", EventName),
                                                                   new XElement("Date", EventDate),
                                                                   new XElement("Notes", EventNotes),
                                                                   new XElement("Type", EventType),
                                                                   new XElement("InternalEventID", Guid.NewGuid().ToString())));
                                break;
                            }
                        }
                        else
                        {
                            plant.Add(new XElement("Events", new XElement("event", new XElement("DisplayName", EventName),
                                                                                       new XElement("Date", EventDate),
                                                                                       new XElement("Notes", EventNotes),
                                                                                       new XElement("Type", EventType),
                                                                                       new XElement("InternalEventID", Guid.NewGuid().ToString()))));
                        }
                    }
                    ///***************************************
                    ///This new section should test to see if the data file option was marked, if it was,
                    ///checkif current has been called and has passed in order to update the Data file, otherwise just continue with update as normal.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (DataLockIsCurrent())
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                            LoadEvents();
                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadEvents();
                    }
                    ///***************************************
                }
            }
        }

        /// <summary>
        /// Deletes the grid's selected event from the selected plant; both a plant and a grid row
        /// must be selected, and the event is found by comparing InternalEventID with the row's
        /// EventToAdd.
        /// </summary>
        private void PlantsEventsDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (PlantsListBox.SelectedIndex >= 0 && EventsDataGrid.SelectedIndex != -1)
            {
               
                EventToAdd removeme = (EventToAdd)EventsDataGrid.SelectedValue;
                var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                             where p.Element("InternalID").Value.ToString() == txtInternalID.Text
                             select p;
                foreach (XElement plant in plants.ToList())
                {
                    foreach (XElement ev in plant.Elements("Events").Elements("event"))
                    {
                        if (removeme.InternalEventID.ToString()==ev.Element("InternalEventID").Value.ToString())
                        {
                            ev.Remove();
                        }
                    }
                }
                ///***************************************
                ///This new section should test to see if the data file option was marked, if it was,
                ///checkif current has been called and has passed in order to update the Data file, otherwise just continue with update as normal.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // If the lock check fails, the event is already gone from PLANTIQXDoc but is
                    // not yet written to the file.
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        LoadEvents();
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    LoadEvents();
                }
                ///***************************************
            }
        }

        /// <summary>
        /// Rebuilds the event grid from the events of the plant in txtInternalID, assigning a new
        /// list each time. An event whose Date fails Convert.ToDateTime, or that lacks DisplayName,
        /// Notes or InternalEventID, is skipped without notice; a missing Type only leaves Type
        /// null.
        /// </summary>
        private void LoadEvents()
        {
            ClearEventData();
            List<EventToAdd> EventsToAdd = new List<EventToAdd>();
            var EventsPlants = from ep in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                               where ep.Element("InternalID").Value.ToString() == txtInternalID.Text
                               select ep;
            foreach (XElement p in EventsPlants)
            {
                foreach (XElement ev in p.Elements("Events").Elements("event"))
                {
                    try
                    {
                        EventToAdd eta = new EventToAdd();
                        eta.Date = Convert.ToDateTime(ev.Element("Date").Value.ToString());
                        eta.DisplayName = ev.Element("DisplayName").Value.ToString();
                        try
                        {
                            eta.Type = ev.Element("Type").Value.ToString();
                        }
                        catch
                        {
                            eta.Type = null;
                        }
                        eta.Notes = ev.Element("Notes").Value.ToString();
                        eta.InternalEventID = ev.Element("InternalEventID").Value.ToString();
                        EventsToAdd.Add(eta);
                    }
                    catch
                    {
                    }
                }
            }
            EventsDataGrid.ItemsSource = EventsToAdd;
        }

        /// <summary>
        /// Scans the list box items and returns the index of the last item whose Tag equals IntID,
        /// or 0 when none matches. Example: tags A, B, C give 2 for "C" and 0 for "Z". Every item
        /// must be a ListBoxItem with non-null Content and Tag, or the cast or ToString throws.
        /// </summary>
        private int GetPlantIndexByIntID(string IntID)
        {
            int rt = 0;
            IList ListItems = PlantsListBox.Items;
            int ct = 0;
            ///Discovers used Item tag
            foreach (object item in ListItems)
            {
                ListBoxItem lbi = (ListBoxItem)item;
                string plantDisplayName = lbi.Content.ToString();
                string plantIntID = lbi.Tag.ToString();
                if (IntID == plantIntID)
                {
                    rt = ct;
                }
                ct++;
            }
            return rt;
        }

        private void PlantsDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // The lock is checked before any folder is deleted, so a refused save loses no media.
            if (PlantsListBox.SelectedIndex >= 0 && (CheckDataFileCheckBox.IsChecked != true || DataLockIsCurrent()))
            {
                // Plant IDs are collected in RemoveItems and removed from the list box only after
                // this loop, because the loop is iterating the box's own selected items.
                IList SelectedItems = PlantsListBox.SelectedItems;
                ArrayList RemoveItems = new ArrayList();
                ///Discovers used Item tag
                foreach (object item in SelectedItems)
                {
                    ListBoxItem lbi = (ListBoxItem)item;
                    string plantDisplayName =lbi.Content.ToString();
                    string plantIntID=lbi.Tag.ToString();
                    try
                    {
                       // The media folders are found by plant ID relative to the working directory
                       // and deleted with their contents; errors such as a folder that does not
                       // exist are ignored.
                       Directory.Delete(@"Pictures\"+plantIntID, true);
                    }
                    catch
                    {
                    }
                    try
                    {
                        Directory.Delete(@"Videos\" + plantIntID, true);
                    }
                    catch
                    {
                    }
                    var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                 where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString()
                                 select p;
                    foreach (XElement plant in plants.ToList())
                    {
                        // ToList above lets each matching plant element be removed without
                        // disturbing the query being read.
                        plant.Remove();
                    }
                    RemoveItems.Add(plantIntID);
                }

                // The index is looked up fresh for each ID, because every removal shifts the
                // positions of the items after it.
                foreach(object i in RemoveItems){
                PlantsListBox.Items.RemoveAt(GetPlantIndexByIntID(i.ToString()));
                }
                ///***************************************
                ///This new section should test to see if the data file option was marked, if it was,
                ///checkif current has been called and has passed in order to update the Data file, otherwise just continue with update as normal.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // After a successful save, the plant fields are cleared and the list is
                    // reloaded for the current phase through LoadXML.
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        ClearPlantData();
                        LoadXML(cmbPhase.Text);
                    }
                 }
                 else
                 {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                    ClearPlantData();
                    LoadXML(cmbPhase.Text);
                 }
                 ///***************************************
                if (PlantsListBox.Items.Count < 1)
                {
                    // With no plants left, the save and delete buttons and the plant tabs are
                    // disabled until a plant exists again.
                    PlantsSaveButton.IsEnabled = false;
                    PlantsDeleteButton.IsEnabled = false;
                    PlantTabControl.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// The display name "strain - visible ID" is built from the fields before SavePlantData
        /// runs, then used to reselect that plant. Example: strain "X" and visible ID "12" give "X
        /// - 12".
        /// </summary>
        private void PlantsSaveButton_Click(object sender, RoutedEventArgs e)
        {
            string selplant = PlantsStrainDisplayNameComboBox.Text + " - " + txtVisibleID.Text;
            SavePlantData(null);
            PlantsListBox.Focus();
            PlantsListBox.SelectedIndex = GetPlantIndex(selplant);
        }
        /// <summary>
        /// Returns the index of the last item whose Content text equals DisplayName, or 0 when none
        /// matches, so a missing name selects the first plant.
        /// </summary>
        private int GetPlantIndex(string DisplayName)
        {
            int rt = 0;
            int ct = 0;
            foreach (ListBoxItem lbi in PlantsListBox.Items)
            {
                if (lbi.Content.ToString() == DisplayName)
                {
                    rt = ct;
                }
                ct++;
            }
            return rt;
        }

        /// <summary>
        /// Copies the selected event into the editor fields and enables delete. Setting
        /// EventInternalID makes the next save update this event instead of adding a new one.
        /// </summary>
        private void EventsDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((EventToAdd)EventsDataGrid.SelectedValue != null)
            {
                PlantsEventsDeleteButton.IsEnabled = true;
                EventToAdd eta = (EventToAdd)EventsDataGrid.SelectedValue;
                var plants = from ep in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                             where ep.Element("InternalID").Value.ToString() == txtInternalID.Text
                             select ep;
                foreach (XElement p in plants)
                {
                    foreach (XElement ev in p.Elements("Events").Elements("event"))
                    {
                        if (ev.Element("InternalEventID").Value.ToString() == eta.InternalEventID.ToString())
                        {
                            PlantsEventsNameComboBox.Text = ev.Element("DisplayName").Value.ToString();
                            try
                            {
                                // An unparseable stored date shows as today rather than stopping
                                // the load.
                                PlantsEventsDateDatepicker.SelectedDate = Convert.ToDateTime(ev.Element("Date").Value.ToString());
                            }
                            catch
                            {
                                PlantsEventsDateDatepicker.SelectedDate = DateTime.Now;
                            }
                            try
                            {
                                PlantsEventsTypeComboBox.Text = ev.Element("Type").Value.ToString();
                            }
                            catch
                            {
                                // An event without a Type element leaves the type box empty.
                                PlantsEventsTypeComboBox.Text =null;
                            }
                            PlantsEventsNotes.Text = ev.Element("Notes").Value.ToString();
                            EventInternalID.Text = ev.Element("InternalEventID").Value.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The selected item's Tag holds a picture path relative to CurrentApplicationPath.
        /// </summary>
        private void PictureListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PictureListBox.HasItems)
            {
                if (PictureListBox.SelectedIndex != -1)
                {
                    try
                    {
                        ListBoxItem lbi = (ListBoxItem)PictureListBox.SelectedItem;
                        string picturePath = CurrentApplicationPath + "\\" + lbi.Tag.ToString();
                        System.Windows.Media.Imaging.BitmapImage source = new System.Windows.Media.Imaging.BitmapImage();
                        source.BeginInit();
                        // OnLoad decodes the whole image during EndInit, so a bad file raises its
                        // error inside this try and the shown image does not read from the file
                        // afterwards.
                        source.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                        source.UriSource = new Uri(picturePath, UriKind.RelativeOrAbsolute);
                        source.EndInit();
                        PictureBox.Source = source;
                        PicturePathTextBlock.Text = picturePath;
                    }
                    catch
                    {
                        MessageBox.Show("Error loading picture");
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from PlantSelectionChanged is caught here and only reported with a message
        /// box, so a malformed plant cannot end the application.
        /// </summary>
        private void PlantsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                PlantSelectionChanged();
            }
            catch
            {
                MessageBox.Show("Error loading plant");
            }
        }

    }
}
