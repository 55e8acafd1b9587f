/*
 * Keeps the phase list and two options (the view box's stretch mode and the data-file check) in
 * the loaded XML document PLANTIQXDoc and writes it to PLANT.IQ.XML. Each handler edits the
 * document in memory first and then saves. When the data-file checkbox is ticked, the save only
 * happens if DataLockIsCurrent returns true, and it runs after DoDataFileWork; otherwise the edit
 * stays in memory only. The phase handlers end with PopulatePhases, which rebuilds four lists from
 * the document, so the screen follows the in-memory state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace PLANT.IQ
{
    public partial class MainWindow : Window
    {
        #region Options phases

        /// <summary>
        /// Fills the three phase combos and the options tab's phase list from Data/PHASES/PHASE and
        /// selects the phase shown before (the first one when it is gone).
        /// </summary>
        private void PopulatePhases()
        {
            // Read before the items are cleared, because clearing the combo drops its selection
            // and the name is needed to select the same phase again.
            string phase = cmbPhase.Text;
            cmbPhase.Items.Clear();
            CopyPhaseComboBox.Items.Clear();
            cmbPromotePhases.Items.Clear();
            PhaseListBox.Items.Clear();

            // Descendants matches at any depth, so every PHASE element under Data/PHASES is
            // listed, in document order.
            IEnumerable<XElement> phaseElements = from p in PLANTIQXDoc.Descendants("Data").Descendants("PHASES").Descendants("PHASE") select p;
            foreach (XElement p in phaseElements)
            {
                // Each control gets its own new item because a WPF element can have only one
                // parent.
                cmbPhase.Items.Add(new ComboBoxItem { Content = p.Value });
                CopyPhaseComboBox.Items.Add(new ComboBoxItem { Content = p.Value });
                cmbPromotePhases.Items.Add(new ComboBoxItem { Content = p.Value });
                PhaseListBox.Items.Add(new ListBoxItem { Content = p.Value });
                // With duplicate names, the last matching item stays selected.
                if (p.Value == phase) cmbPhase.SelectedIndex = cmbPhase.Items.Count - 1;
            }
            // An empty phase list leaves the index at -1.
            if (cmbPhase.SelectedIndex == -1 && cmbPhase.Items.Count > 0) cmbPhase.SelectedIndex = 0;
        }

        private void AddPhaseButton_Click(object sender, RoutedEventArgs e)
        {
            // Empty text adds nothing, but a name already in the list is added again.
            if (PhaseToAddTextBox.Text.Length > 0)
            {
                PLANTIQXDoc.Element("Data").Element("PHASES").Add(new XElement("PHASE", PhaseToAddTextBox.Text));
                PhaseToAddTextBox.Text = "";
                // IsChecked is a bool?, so an indeterminate (null) box takes the direct-save
                // branch.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    // If the lock is not current, the new phase is not written, but PopulatePhases
                    // below still lists it from memory.
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
                PopulatePhases();
            }
        }

        private void DeletePhaseButton_Click(object sender, RoutedEventArgs e)
        {
            if (PhaseListBox.SelectedIndex > -1)
            {
                // The cast holds because PopulatePhases fills this list with ListBoxItems only.
                ListBoxItem lbi = (ListBoxItem)PhaseListBox.SelectedItem;
                // Matching is by text, so two PHASE elements named "Veg" are both removed.
                IEnumerable<XElement> phaseElements = from p in PLANTIQXDoc.Descendants("Data").Descendants("PHASES").Descendants("PHASE")
                                                      where p.Value == lbi.Content.ToString()
                                                      select p;
                // ToList takes a snapshot first, so removing elements does not disturb the lazy
                // query that walks the tree.
                foreach (XElement p in phaseElements.ToList()) p.Remove();
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }
                else
                {
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
                PopulatePhases();
            }
        }
        #endregion

        #region Options display and data file

        private void StretchActivateButton_Click(object sender, RoutedEventArgs e)
        {
            // The combo holds the names of System.Windows.Media.Stretch values (None, Fill, Uniform, UniformToFill)
            if (StretchModeCombo.Text.Length > 0)
            {
                // Enum.Parse throws ArgumentException for text that is not a Stretch name, and the
                // match is case-sensitive.
                MasterViewBox.Stretch = (Stretch)Enum.Parse(typeof(Stretch), StretchModeCombo.Text);
                // The parsed value's own name is stored, and Window_Loaded parses it back with
                // Enum.Parse.
                PLANTIQXDoc.Element("Data").Element("UserOptions").Element("StretchMode").Value = MasterViewBox.Stretch.ToString();
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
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

        /// <summary>
        /// Also fires when Window_Loaded restores IsChecked; that call writes nothing because
        /// Authenticated is still false.
        /// </summary>
        private void CheckDataFileCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // As with the target date option, nothing is written before the start has loaded the data.
            if (Authenticated)
            {
                // Stored as the text "True", which is what Window_Loaded compares against.
                PLANTIQXDoc.Element("Data").Element("DataFileLock").Value = "True";
                // The lock on disk is taken first, so this first checked save is not refused.
                GetDataFileLock();
                if (DataLockIsCurrent())
                {
                    DoDataFileWork();
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
        }

        private void CheckDataFileCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Authenticated)
            {
                // With the flag now False, the save no longer goes through the lock check.
                PLANTIQXDoc.Element("Data").Element("DataFileLock").Value = "False";
                PLANTIQXDoc.Save("PLANT.IQ.XML");
            }
        }
        #endregion
    }
}
