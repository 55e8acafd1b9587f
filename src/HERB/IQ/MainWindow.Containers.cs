/*
 * When a container is chosen in the list, finds its CONTAINER element under Data/CONTAINERS in
 * HERBIQXDoc by matching the item's Tag against ContainerInternalID. It then copies that element's
 * fields into the edit controls and enables the tab and the delete and save buttons.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Xml.Linq;
using Ionic.Zip;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {

        #region MainTab 1 - CONTAINERS

        private void ContainerListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and in that case the controls keep
            // their current values and enabled state.
            if (ContainerListBox.SelectedIndex >= 0)
            {
                // The Tag of each list item holds the container's internal ID, which is used as
                // the lookup key below.
                var selectedItem = (ListBoxItem)ContainerListBox.SelectedItem;
                ContainerTabControl.IsEnabled = true;
                ContainerDeleteButton.IsEnabled = true;
                ContainerSaveButton.IsEnabled = true;
                // Matching is by exact string. If no element matches, the fields are left
                // unchanged. If several match, each is written in turn, so the last one's values
                // remain.
                var containers = from p in HERBIQXDoc.Descendants("Data").Descendants("CONTAINERS").Descendants("CONTAINER")
                                where p.Element("ContainerInternalID").Value == selectedItem.Tag.ToString()
                                select p;
                foreach (XElement container in containers)
                {
                    ContainerInternalIDTextBox.Text = container.Element("ContainerInternalID").Value;
                    ContainerDisplayNameTextBox.Text = container.Element("ContainerDisplayName").Value;
                    ContainerSizeTextBox.Text = container.Element("ContainerContainerSize").Value;
                    ContainerMediumTypeCombo.Text = container.Element("ContainerMediumType").Value;
                    ContainerVisibleIDTextBox.Text = container.Element("ContainerVisibleID").Value;
                    ContainerQuantityTextBox.Text = container.Element("ContainerQuantity").Value;
                    // An empty or unparseable date clears the picker, so no previous container's
                    // date is shown or saved for this one.
                    try
                    {
                        ContainerLastFlushTextBox.SelectedDate = Convert.ToDateTime(container.Element("ContainerLastFlush").Value.ToString());
                    }
                    catch { ContainerLastFlushTextBox.SelectedDate = null; }
                    try
                    {
                        ContainerLastFeedingTextBox.SelectedDate = Convert.ToDateTime(container.Element("ContainerLastFeeding").Value.ToString());
                    }
                    catch { ContainerLastFeedingTextBox.SelectedDate = null; }
                    // Convert.ToBoolean accepts "True" or "False" in any letter case.
                    ContainerInUseCheckBox.IsChecked = Convert.ToBoolean(container.Element("ContainerInUse").Value.ToString());


                    // ContainerPlantIndex turns the stored plant value into the combo box position
                    // to select.
                    ContainerContainsPlantCombo.SelectedIndex = ContainerPlantIndex(container.Element("ContainerContainsPlant").Value.ToString());

                }

            }
        }

        #endregion
    }
}
