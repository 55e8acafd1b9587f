/*
 * Handles the options tab: the list of phases, the viewbox stretch mode, the data-file option and
 * the encryption password, all kept as elements under Data in the shared HERBIQXDoc. Each change
 * first edits that document in memory and then saves it to HERB.IQ.420 in one of two ways. When
 * CheckDataFileCheckBox is unchecked, the file is written at once. When it is checked, the file is
 * written only if DataLockIsCurrent returns true, with DoDataFileWork run first. If that check
 * fails, the edit stays in memory only. Phase edits end with PopulatePhases, which rebuilds all
 * four phase lists from the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

namespace HERB.IQ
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
            // The current phase text is read before the combo is cleared, because clearing drops
            // the selection. The name is then used to select the same phase again after the
            // rebuild.
            string phase = cmbPhase.Text;
            cmbPhase.Items.Clear();
            CopyPhaseComboBox.Items.Clear();
            cmbPromotePhases.Items.Clear();
            PhaseListBox.Items.Clear();

            // Descendants matches PHASE elements at any depth below PHASES, in document order, so
            // the lists show phases in the order they were added.
            IEnumerable<XElement> phaseElements = from p in HERBIQXDoc.Descendants("Data").Descendants("PHASES").Descendants("PHASE") select p;
            foreach (XElement p in phaseElements)
            {
                cmbPhase.Items.Add(new ComboBoxItem { Content = p.Value });
                CopyPhaseComboBox.Items.Add(new ComboBoxItem { Content = p.Value });
                cmbPromotePhases.Items.Add(new ComboBoxItem { Content = p.Value });
                PhaseListBox.Items.Add(new ListBoxItem { Content = p.Value });
                // Every match sets the index, so with duplicate names the last one is selected.
                // For example, phases Seedling, Veg, Flower with saved text Veg select index 1.
                if (p.Value == phase) cmbPhase.SelectedIndex = cmbPhase.Items.Count - 1;
            }
            // A blank remembered name, or one that was just deleted, falls back to the first
            // phase; with no phases at all the combo stays at -1.
            if (cmbPhase.SelectedIndex == -1 && cmbPhase.Items.Count > 0) cmbPhase.SelectedIndex = 0;
        }

        private void AddPhaseButton_Click(object sender, RoutedEventArgs e)
        {
            // Empty text adds nothing. Names are not checked against those already listed, so a
            // repeated name gives a second PHASE element.
            if (PhaseToAddTextBox.Text.Length > 0)
            {
                // The new phase goes at the end of PHASES, so it appears last in every list.
                HERBIQXDoc.Element("Data").Element("PHASES").Add(new XElement("PHASE", PhaseToAddTextBox.Text));
                PhaseToAddTextBox.Text = "";
                // This is the save rule every option in this file follows: with the data-file
                // option on, the save waits for the lock check; otherwise the file is written at
                // once.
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
                // Runs whether or not the save happened, so the lists always show the in-memory
                // document.
                PopulatePhases();
            }
        }

        private void DeletePhaseButton_Click(object sender, RoutedEventArgs e)
        {
            if (PhaseListBox.SelectedIndex > -1)
            {
                ListBoxItem lbi = (ListBoxItem)PhaseListBox.SelectedItem;
                // Matching is by text, so deleting one entry removes every PHASE with that same
                // name.
                IEnumerable<XElement> phaseElements = from p in HERBIQXDoc.Descendants("Data").Descendants("PHASES").Descendants("PHASE")
                                                      where p.Value == lbi.Content.ToString()
                                                      select p;
                // ToList copies the matches first; removing elements while the lazy query is still
                // walking them could skip later matches.
                foreach (XElement p in phaseElements.ToList()) p.Remove();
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
                // The combo text must be exactly one of those names, case included, or Enum.Parse
                // throws and nothing is stored.
                MasterViewBox.Stretch = (Stretch)Enum.Parse(typeof(Stretch), StretchModeCombo.Text);
                // The parsed value's name is stored rather than the raw combo text.
                HERBIQXDoc.Element("Data").Element("UserOptions").Element("StretchMode").Value = MasterViewBox.Stretch.ToString();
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

        private void CheckDataFileCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // As with the target date option, nothing is written before the start has loaded the data.
            if (Authenticated)
            {
                // The flag is written to the document before the save below, so the saved file
                // records the option as on.
                HERBIQXDoc.Element("Data").Element("DataFileLock").Value = "True";
                // The lock on disk is taken first, so this first checked save is not refused.
                GetDataFileLock();
                if (DataLockIsCurrent())
                {
                    DoDataFileWork();
                    HERBIQXDoc.Save("HERB.IQ.420");
                }
            }
        }

        private void CheckDataFileCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Authenticated)
            {
                // Unchecking writes False and saves straight away with no lock check, since the
                // option is now off.
                HERBIQXDoc.Element("Data").Element("DataFileLock").Value = "False";
                HERBIQXDoc.Save("HERB.IQ.420");
            }
        }
        #endregion

        #region Options password

        /// <summary>
        /// Stores the new password in Data/UserOptions/EncryptionPassword; the close zips the data
        /// file with it (ZipandEncryptDataFile).
        /// </summary>
        private void OptionsPasswordButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty password also fails this test and gets the mismatch message, even when both
            // boxes are empty.
            if (OptionsPasswordTextBox.Password.Length > 0 && OptionsPasswordTextBox.Password == OptionsPasswordTextBoxConfirm.Password)
            {
                // Replaces any earlier stored password, including the empty one
                // DisablePasswordCheckBox_Checked writes.
                HERBIQXDoc.Element("Data").Element("UserOptions").Element("EncryptionPassword").Value = OptionsPasswordTextBox.Password;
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
                // Only the confirmation is cleared. The password box keeps its text, which
                // DisablePasswordCheckBox_Unchecked stores again.
                OptionsPasswordTextBoxConfirm.Password = "";
                MessageBox.Show("Password set, the data file is encrypted with it when the program closes");
            }
            else
            {
                MessageBox.Show("The password and its confirmation do not match");
            }
        }

        /// <summary>
        /// The plain copy follows each change only while the show option is ticked.
        /// </summary>
        private void OptionsPasswordTextBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ShowPasswordPlaintextCheckBox.IsChecked == true) PlaintextPassword.Text = OptionsPasswordTextBox.Password;
        }

        private void OptionsPasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here only moves focus to the confirmation box; it does not submit.
            if (e.Key == Key.Enter) OptionsPasswordTextBoxConfirm.Focus();
        }

        private void OptionsPasswordTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Every character is taken as typed; PlaintextPassword follows PasswordChanged.
        }

        private void OptionsPasswordTextBoxConfirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PlaintextPassword shows the password box, not its confirmation.
        }

        private void OptionsPasswordTextBoxConfirm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the confirmation box submits. KeyEventArgs is a RoutedEventArgs, so it can
            // be passed on as the click's arguments.
            if (e.Key == Key.Enter) OptionsPasswordButton_Click(sender, e);
        }

        private void OptionsPasswordTextBoxConfirm_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Every character is taken as typed.
        }

        /// <summary>
        /// Checking copies the current password once; later edits reach PlaintextPassword through
        /// PasswordChanged.
        /// </summary>
        private void ShowPasswordPlaintextCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            PlaintextPassword.Text = OptionsPasswordTextBox.Password;
        }

        /// <summary>
        /// Unchecking blanks only the plain copy; the password box is left as it is.
        /// </summary>
        private void ShowPasswordPlaintextCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            PlaintextPassword.Text = "";
        }

        /// <summary>
        /// An empty stored password makes the next close leave HERB.IQ.420 plain; unchecking stores
        /// the password in the password box again.
        /// </summary>
        private void DisablePasswordCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            HERBIQXDoc.Element("Data").Element("UserOptions").Element("EncryptionPassword").Value = "";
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

        private void DisablePasswordCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // If the password box is empty at this point, the stored password stays empty and the
            // next close leaves the file plain.
            HERBIQXDoc.Element("Data").Element("UserOptions").Element("EncryptionPassword").Value = OptionsPasswordTextBox.Password;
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

        /// <summary>
        /// Writes the unlocked data as a plain file beside the program, to keep in a safe place;
        /// the plain import (.420) reads it back.
        /// </summary>
        private void GenRecoveryFileButton_Click(object sender, RoutedEventArgs e)
        {
            // Written directly, with no data-file lock check, and to a separate file, so
            // HERB.IQ.420 itself is not changed.
            HERBIQXDoc.Save("Recovery.HERB.IQ.420");
            MessageBox.Show("Recovery file Recovery.HERB.IQ.420 saved (Unencrypted!)");
        }
        #endregion
    }
}
