/*
 * Handles the main window's container editor against the XML document held in PLANTIQXDoc, where
 * each CONTAINER under Data/CONTAINERS is matched by its ContainerInternalID. Selecting a list
 * entry copies that container's elements into the form. Saving writes the form back to the
 * matching container, or adds a new one with a fresh GUID when nothing matched, and deleting
 * removes it. Each change is written to PLANT.IQ.XML; when CheckDataFileCheckBox is ticked, this
 * happens only after DataLockIsCurrent passes and DoDataFileWork runs. After a save,
 * LoadContainerXML rebuilds the list and the edited entry is selected again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Dynamic;
using Microsoft.Win32;
using System.IO.Packaging;
using System.Windows.Media.Animation;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Updates the container whose ID equals the selected list item's Tag, and falls back to
        /// inserting a new container when no element was updated. Every container needs a plant, so
        /// nothing happens while the plant combo is empty.
        /// </summary>
        private void ContainerSaveButton_Click(object sender, RoutedEventArgs e)
        {

            if (ContainerContainsPlantCombo.HasItems)
            {
                if (ContainerContainsPlantCombo.SelectedIndex == -1)
                {
                    // Picks the first plant so that the Tag read later has an item to work on when
                    // the user chose none.
                    ContainerContainsPlantCombo.SelectedIndex = 0;
                }


                // Counts the matched containers; the count decides both whether an error is shown
                // and whether the insert branch runs.
                int NumberUpdated = 0;

                try
                {
                    {
                        // Read before the query, because the query is deferred and compares each
                        // CONTAINER's ID with this item's Tag only while the foreach runs.
                        ListBoxItem lbi = (ListBoxItem)ContainerListBox.SelectedItem;


                        var containers = from p in PLANTIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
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
                            // A nullable date with no value gives an empty string, so a cleared
                            // picker stores empty text, which the selection handler turns back
                            // into no date.
                            container.Element("ContainerLastFlush").Value = ContainerLastFlushTextBox.SelectedDate.ToString();
                            container.Element("ContainerLastFeeding").Value = ContainerLastFeedingTextBox.SelectedDate.ToString();
                            // IsChecked is a nullable bool; a ticked or cleared box is stored as
                            // "True" or "False", which the selection handler reads back with
                            // Convert.ToBoolean.
                            container.Element("ContainerInUse").Value = ContainerInUseCheckBox.IsChecked.ToString();
                            ListBoxItem lbi2 = (ListBoxItem)ContainerContainsPlantCombo.SelectedItem;
                            container.Element("ContainerContainsPlant").Value = lbi2.Tag.ToString();


                            // The document is saved once for each matched container, inside the
                            // loop. When the lock check fails nothing is written, but the edited
                            // values stay in the in-memory document.
                            if (CheckDataFileCheckBox.IsChecked == true)
                            {
                                //our config is to save back to data file before doing anything
                                if (DataLockIsCurrent())   //this check is done all the time in case another user broke our lock, if so we stop workign on this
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

                        // Rebuilding the list replaces its items, so the edited container is found
                        // again by its Tag instead of by the old selected item.
                        LoadContainerXML();
                        if (NumberUpdated > 0) ContainerListBox.SelectedIndex = IndexOfTag(ContainerListBox, lbi.Tag.ToString());
                    }
                }
                catch
                {
                    // With no container selected this is the normal way to the insert below; a
                    // failure after the update began is told.
                    if (NumberUpdated > 0) MessageBox.Show("Error saving container");
                }

                {
                    // Reached when no container was selected, when the selected ID matched
                    // nothing, or when the update failed before its first match.
                    if (NumberUpdated < 1)
                    {
                        //No update happened, so do an insert






                        try
                        {
                            {
                                // The plant is stored by the Tag of its combo item, not by the
                                // displayed text.
                                ListBoxItem lbi2 = (ListBoxItem)ContainerContainsPlantCombo.SelectedItem;

                                string LastFlush = ContainerLastFlushTextBox.SelectedDate.ToString();
                                if (LastFlush == null)
                                {
                                    LastFlush = "";
                                }

                                string LastFeeding = ContainerLastFeedingTextBox.SelectedDate.ToString();
                                if (LastFeeding == null)
                                {
                                    LastFeeding = "";
                                }

                                // Expects the Data and CONTAINERS elements to exist already; the
                                // new container is appended as their last child.
                                var x = PLANTIQXDoc.Element("Data").Element("CONTAINERS");
                                // Each insert gets a new GUID as ContainerInternalID, the key that
                                // the update, delete and selection queries match on.
                                x.Add(new XElement("CONTAINER",
                                                new XElement("ContainerDisplayName", ContainerDisplayNameTextBox.Text),
                                                new XElement("ContainerContainerSize", ContainerSizeTextBox.Text),
                                                new XElement("ContainerMediumType", ContainerMediumTypeCombo.Text),
                                                new XElement("ContainerVisibleID", ContainerVisibleIDTextBox.Text),
                                                new XElement("ContainerQuantity", ContainerQuantityTextBox.Text),
                                                new XElement("ContainerLastFlush", LastFlush),
                                                new XElement("ContainerLastFeeding", LastFeeding),
                                                new XElement("ContainerInternalID", Guid.NewGuid().ToString()),
                                                new XElement("ContainerInUse", ContainerInUseCheckBox.IsChecked.ToString()),
                                                new XElement("ContainerContainsPlant", lbi2.Tag.ToString())
                                                )
                                            );

                                // When the lock check fails, the new container stays in memory and
                                // in the reloaded list but is not written to the file.
                                if (CheckDataFileCheckBox.IsChecked == true)
                                {
                                    //our config is to save back to data file before doing anything
                                    if (DataLockIsCurrent())   //this check is done all the time in case another user broke our lock, if so we stop workign on this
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
                            MessageBox.Show("Error saving container");
                        }




                        // Runs even when the insert threw, so the list still reloads and its last
                        // entry is selected.
                        LoadContainerXML();
                        // Containers are listed in file order, so the one just added is the last.
                        ContainerListBox.SelectedIndex = ContainerListBox.Items.Count - 1;
                    }
                }


















            }
            else
            {
                MessageBox.Show("You can't use containers without plants, save a plant first and then come back and try again");
            }
        }
        /// <summary>
        /// Removes the container whose ID is in ContainerInternalIDTextBox, which the selection
        /// handler fills, then drops the selected list entry and saves.
        /// </summary>
        private void ContainerDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (ContainerListBox.SelectedIndex >= 0)
            {
                // With only one entry left, the form is disabled first, since after removal no
                // container remains to edit.
                if (ContainerListBox.Items.Count == 1)
                {
                    //No need to save we are deleting the last one, so disable all buttons and such
                    ContainerSaveButton.IsEnabled = false;
                    ContainerDeleteButton.IsEnabled = false;
                    ContainerTabControl.IsEnabled = false;
                    DisableContainerControls();
                }

                {


                    IEnumerable<XElement> result = from p in PLANTIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                                                   where p.Element("ContainerInternalID").Value.ToString() == ContainerInternalIDTextBox.Text
                                                   select p;



                    // ToList copies the matches before removal, because removing elements while
                    // the deferred query is still walking the document would disturb the
                    // enumeration.
                    foreach (XElement Node in result.ToList())
                    {
                        Node.Remove();
                    }

                    // The entry is removed from the list directly rather than by reloading the
                    // list from the document.
                    ContainerListBox.Items.RemoveAt(ContainerListBox.SelectedIndex);



                    // When the lock check fails, the container is already gone from the document
                    // and the list, but the file is not written and the form keeps its values.
                    if (CheckDataFileCheckBox.IsChecked == true)
                    {
                        //our config is to save back to data file before doing anything
                        if (DataLockIsCurrent())   //this check is done all the time in case another user broke our lock, if so we stop workign on this
                        {
                            DoDataFileWork();
                            PLANTIQXDoc.Save("PLANT.IQ.XML");
                            ClearContainerControls();

                        }
                    }
                    else
                    {
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                        ClearContainerControls();
                    }





                }

            }
        }
        /// <summary>
        /// Copies the chosen container's stored values into the form and enables editing; if
        /// several containers share the ID, the last one's values remain.
        /// </summary>
        private void ContainerListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the form is then left as it is.
            if (ContainerListBox.SelectedIndex >= 0)
            {
                ListBoxItem lbi = (ListBoxItem)ContainerListBox.SelectedItem;

                ContainerTabControl.IsEnabled = true;
                EnableContainerControls();
                ContainerDeleteButton.IsEnabled = true;
                ContainerSaveButton.IsEnabled = true;

                var containers = from p in PLANTIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                            where p.Element("ContainerInternalID").Value.ToString() == lbi.Tag.ToString()
                            select p;
                foreach (var container in containers)
                {
                    // This text box is the key the delete handler matches on, so it must hold the
                    // ID of the shown container.
                    ContainerInternalIDTextBox.Text = container.Element("ContainerInternalID").Value;
                    ContainerDisplayNameTextBox.Text = container.Element("ContainerDisplayName").Value;
                    ContainerSizeTextBox.Text = container.Element("ContainerContainerSize").Value;
                    ContainerMediumTypeCombo.Text = container.Element("ContainerMediumType").Value;
                    ContainerVisibleIDTextBox.Text = container.Element("ContainerVisibleID").Value;
                    ContainerQuantityTextBox.Text = container.Element("ContainerQuantity").Value;

                    try
                    {
                        // An empty or unparsable stored date throws, and the picker is left
                        // blank rather than keeping the previous container's date.
                        ContainerLastFlushTextBox.SelectedDate = Convert.ToDateTime(container.Element("ContainerLastFlush").Value.ToString());
                    }
                    catch
                    {
                        ContainerLastFlushTextBox.SelectedDate = null;
                    }

                    try
                    {
                        // Handled the same way as the flush date: empty or unparsable text leaves
                        // the picker blank.
                        ContainerLastFeedingTextBox.SelectedDate = Convert.ToDateTime(container.Element("ContainerLastFeeding").Value.ToString());
                    }
                    catch
                    {
                        ContainerLastFeedingTextBox.SelectedDate = null;
                    }






                    // Expects the text the save writes, "True" or "False".
                    ContainerInUseCheckBox.IsChecked = Convert.ToBoolean(container.Element("ContainerInUse").Value.ToString());

                    // ContainerPlantIndex turns the stored plant ID into a combo position, the
                    // reverse of the Tag read on save.
                    ContainerContainsPlantCombo.SelectedIndex = ContainerPlantIndex(container.Element("ContainerContainsPlant").Value.ToString());


                }
            }
        }
        /// <summary>
        /// Only the in-memory option changes here; it reaches PLANT.IQ.XML when a later handler
        /// saves the document.
        /// </summary>
        private void LoadSensorDataOnHomePageCB_Checked(object sender, RoutedEventArgs e)
        {
            PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LoadSensorOnRefresh").Value = "True";
        }
        private void LoadSensorDataOnHomePageCB_Unchecked(object sender, RoutedEventArgs e)
        {
            // Stored as the text "False", matching the "True" the checked handler writes.
            PLANTIQXDoc.Element("Data").Element("UserOptions").Element("LoadSensorOnRefresh").Value = "False";
        }











        /// <summary>
        /// Builds a plant's label from its DisplayName and VisibleID joined by " - "; for example,
        /// Basil and B1 give "Basil - B1". With no matching plant the result is empty, and with
        /// several matches the last one wins.
        /// </summary>
        private string GetDisplayNameFromInternalPlantID(string internalID)
        {
            string ReturnValue = string.Empty;


            // Plants are looked up under Data/Plants/plant by their InternalID, the same value
            // that containers store in ContainerContainsPlant.
            var plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                        where p.Element("InternalID").Value.ToString() == internalID
                        select p;
            foreach (var plant in plants)
            {
                ReturnValue = plant.Element("DisplayName").Value.ToString() + " - " + plant.Element("VisibleID").Value.ToString();
            }


            return ReturnValue;

        }





    }
}
