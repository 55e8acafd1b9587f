/*
 * Manages expense, income, note and patient records that all live in one shared XML document,
 * HERBIQXDoc, under the Data element's EXPENSES, INCOMES, NOTES and PATIENTS lists, and sums
 * income against expenses for a date range. Every record kind has a Save that finds the element
 * whose InternalID matches the ID text box or appends a new one, copies each field into it, writes
 * the document and reloads the list, and a selection handler that copies the matching element back
 * into the fields. List items keep the InternalID in their Tag, which is what ties the list, the
 * ID box and the XML together. Writing always passes the same gate: with CheckDataFileCheckBox
 * ticked, the document is saved only when DataLockIsCurrent returns true, right after
 * DoDataFileWork.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        #region Expense Tab

        /// <summary>
        /// Prepares the form for a record that does not exist yet, so the following Save takes the
        /// append path.
        /// </summary>
        private void ExpenseNewButtn_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the selection first raises SelectionChanged, whose else branch disables the
            // boxes; EnableExpenseBoxes at the end must therefore come after this line or the
            // fields would stay locked.
            ExpenseListBox.SelectedIndex = -1;
            ExpenseDisplayNameComboBox.Text = "";
            ExpenseTypeCombo.Text = "";
            ExpenseVisibleTextBox.Text = "";
            ExpenseDollarsOutTextBox.Text = "";
            ExpenseDescriptionTextBox.Text = "";
            ExpenseDatePicker.SelectedDate = DateTime.Today;
            // A fresh GUID guarantees no existing EXPENSE matches, so Save creates a new element
            // rather than overwriting one.
            ExpenseInternalIDTextBox.Text = Guid.NewGuid().ToString();
            ExpenseSaveButton.IsEnabled = true;
            EnableExpenseBoxes();
        }

        /// <summary>
        /// Inserts or updates the EXPENSE whose InternalID is in the ID box, then persists and
        /// reselects it; a blank display name stops everything before the document is touched.
        /// </summary>
        private void ExpenseSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (ExpenseDisplayNameComboBox.Text.Length > 0)
            {
                string ExpenseID = ExpenseInternalIDTextBox.Text;
                // Looks up an existing record by InternalID; FirstOrDefault returns null when the
                // ID came from the New button, which sends control into the append branch below.
                XElement expense = (from p in HERBIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE") where p.Element("InternalID").Value.ToString() == ExpenseID select p).FirstOrDefault();
                // A new element is attached to EXPENSES before its children are set, so it is
                // already part of the document when the values are written.
                if (expense == null)
                {
                    expense = new XElement("EXPENSE");
                    HERBIQXDoc.Element("Data").Element("EXPENSES").Add(expense);
                }
                // SetElementValue adds the child if it is absent and replaces its value if
                // present, so the same lines serve both new and existing records.
                expense.SetElementValue("ExpenseDisplayName", ExpenseDisplayNameComboBox.Text);
                expense.SetElementValue("ExpenseVisibleID", ExpenseVisibleTextBox.Text);
                expense.SetElementValue("InternalID", ExpenseID);
                expense.SetElementValue("ExpenseType", ExpenseTypeCombo.Text);
                expense.SetElementValue("ExpenseDollarsOut", ExpenseDollarsOutTextBox.Text);
                expense.SetElementValue("ExpenseDescription", ExpenseDescriptionTextBox.Text);
                // A nullable date with no value turns into empty text here; reading it back later
                // fails to parse and leaves the picker empty.
                expense.SetElementValue("ExpenseDate", ExpenseDatePicker.SelectedDate.ToString());

                // When the data file check is on and DataLockIsCurrent returns false, the change
                // stays only in the in-memory document and nothing is written to disk.
                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); } } else HERBIQXDoc.Save("HERB.IQ.420");

                // The reload runs whether or not the save happened; the loop then reselects the
                // saved record by matching each item's Tag against the ID, which also refills the
                // fields through SelectionChanged.
                LoadExpenseXML();
                foreach (ListBoxItem lbi in ExpenseListBox.Items)
                    if (lbi.Tag.ToString() == ExpenseID) ExpenseListBox.SelectedItem = lbi;
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Removes every EXPENSE carrying the ID shown in the ID box, drops the selected list item,
        /// then saves and reloads.
        /// </summary>
        private void ExpenseDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (ExpenseListBox.SelectedIndex >= 0)
            {
                // ToList copies the matches before any Remove call, so removing elements does not
                // disturb the lazily evaluated query; duplicate IDs are all removed.
                foreach (var a in (from p in HERBIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE") where p.Element("InternalID").Value.ToString() == ExpenseInternalIDTextBox.Text select p).ToList())
                {
                    a.Remove();
                }

                // Removing the selected item clears the selection, which sends SelectionChanged
                // into its disabling branch.
                ExpenseListBox.Items.RemoveAt(ExpenseListBox.SelectedIndex);

                // Same save gate as Save, except the list is reloaded only when the document was
                // actually written.
                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); LoadExpenseXML(); } } else { HERBIQXDoc.Save("HERB.IQ.420"); LoadExpenseXML(); }
            }
        }

        /// <summary>
        /// Fills the entry boxes from the XML record matching the selected item's Tag; with nothing
        /// selected it only locks the boxes.
        /// </summary>
        private void ExpenseListBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (ExpenseListBox.SelectedIndex >= 0)
            {
                EnableExpenseBoxes();
                ExpenseSaveButton.IsEnabled = true;
                ExpenseDeleteButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)ExpenseListBox.SelectedItem;
                // If more than one element shared the ID, each match is copied in turn and the
                // last one's values are what stay in the boxes.
                foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE") where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString() select p)
                {
                    ExpenseDisplayNameComboBox.Text = (string)a.Element("ExpenseDisplayName");
                    ExpenseVisibleTextBox.Text = (string)a.Element("ExpenseVisibleID");
                    ExpenseInternalIDTextBox.Text = (string)a.Element("InternalID");
                    ExpenseTypeCombo.Text = (string)a.Element("ExpenseType");
                    ExpenseDollarsOutTextBox.Text = (string)a.Element("ExpenseDollarsOut");
                    ExpenseDescriptionTextBox.Text = (string)a.Element("ExpenseDescription");
                    // The stored date may be empty or unparsable text; in that case the picker is
                    // cleared instead of letting the exception escape the handler.
                    try
                    {
                        ExpenseDatePicker.SelectedDate = Convert.ToDateTime(a.Element("ExpenseDate").Value.ToString());
                    }
                    catch
                    {
                        ExpenseDatePicker.SelectedDate = null;
                    }
                }
            }
            else
            {
                DisableExpenseBoxes();
            }
        }

        /// <summary>
        /// Locks every expense entry field; buttons are left as they are.
        /// </summary>
        private void DisableExpenseBoxes()
        {
            ExpenseDisplayNameComboBox.IsEnabled = false;
            ExpenseTypeCombo.IsEnabled = false;
            ExpenseVisibleTextBox.IsEnabled = false;
            ExpenseDollarsOutTextBox.IsEnabled = false;
            ExpenseDescriptionTextBox.IsEnabled = false;
            ExpenseDatePicker.IsEnabled = false;
        }

        private void EnableExpenseBoxes()
        {
            ExpenseDisplayNameComboBox.IsEnabled = true;
            ExpenseTypeCombo.IsEnabled = true;
            ExpenseVisibleTextBox.IsEnabled = true;
            ExpenseDollarsOutTextBox.IsEnabled = true;
            ExpenseDescriptionTextBox.IsEnabled = true;
            ExpenseDatePicker.IsEnabled = true;
        }

        #endregion

        #region Income Tab

        /// <summary>
        /// Clears the income form and gives it a new GUID so the next Save appends a fresh INCOME;
        /// enabling comes last because clearing the selection disables the boxes.
        /// </summary>
        private void IncomeNewButton_Click(object sender, RoutedEventArgs e)
        {
            IncomeListBox.SelectedIndex = -1;
            IncomeDisplayNameCombo.Text = "";
            IncomePatientCombo.Text = "";
            IncomeVisibleID.Text = "";
            IncomeDollarsInTextBox.Text = "";
            IncomeDescriptionTextBox.Text = "";
            IncomeDatePicker.SelectedDate = DateTime.Today;
            IncomeInternalIDTextBox.Text = Guid.NewGuid().ToString();
            IncomeSaveButton.IsEnabled = true;
            EnableIncomeBoxes();
        }

        /// <summary>
        /// Inserts or updates the INCOME matching the ID box, using the same lookup, field copy,
        /// save gate and reselect steps as the expense Save.
        /// </summary>
        private void IncomeSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (IncomeDisplayNameCombo.Text.Length > 0)
            {
                string IncomeID = IncomeInternalIDTextBox.Text;
                // Null here means no INCOME has this ID yet, so a new element is appended under
                // INCOMES.
                XElement income = (from p in HERBIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME") where p.Element("InternalID").Value.ToString() == IncomeID select p).FirstOrDefault();
                if (income == null)
                {
                    income = new XElement("INCOME");
                    HERBIQXDoc.Element("Data").Element("INCOMES").Add(income);
                }
                income.SetElementValue("IncomeDisplayName", IncomeDisplayNameCombo.Text);
                income.SetElementValue("IncomeVisibleID", IncomeVisibleID.Text);
                income.SetElementValue("InternalID", IncomeID);
                income.SetElementValue("IncomePatient", IncomePatientCombo.Text);
                income.SetElementValue("IncomeDollarsIn", IncomeDollarsInTextBox.Text);
                income.SetElementValue("IncomeDescription", IncomeDescriptionTextBox.Text);
                // An unset date is stored as empty text, which later makes the selection handler
                // clear the picker.
                income.SetElementValue("IncomeDate", IncomeDatePicker.SelectedDate.ToString());

                // With the data file check on and DataLockIsCurrent false, the edit remains only
                // in memory.
                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); } } else HERBIQXDoc.Save("HERB.IQ.420");

                LoadIncomeXML();
                // Reselects the saved income by Tag after the list is reloaded.
                foreach (ListBoxItem lbi in IncomeListBox.Items)
                    if (lbi.Tag.ToString() == IncomeID) IncomeListBox.SelectedItem = lbi;
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Deletes the selected income from the document and the list, then saves through the data
        /// file gate.
        /// </summary>
        private void IncomeDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (IncomeListBox.SelectedIndex >= 0)
            {
                // When the last remaining item is being deleted, the form is locked and both
                // buttons are disabled ahead of the removal.
                if (IncomeListBox.Items.Count == 1)
                {
                    IncomeSaveButton.IsEnabled = false;
                    DisableIncomeBoxes();
                    IncomeDeleteButton.IsEnabled = false;
                }

                // Matches on the ID text box rather than the list item's Tag; the two agree once a
                // selection has filled the form.
                var QueryIncome = from p in HERBIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME") where p.Element("InternalID").Value.ToString() == IncomeInternalIDTextBox.Text select p;

                // ToList snapshots the matches so Remove can detach them without breaking
                // enumeration.
                foreach (var a in QueryIncome.ToList())
                {
                    a.Remove();
                }

                IncomeListBox.Items.RemoveAt(IncomeListBox.SelectedIndex);

                // The list is reloaded only on the branches that actually write the document.
                if (CheckDataFileCheckBox.IsChecked == true)
                {
                    if (DataLockIsCurrent())
                    {
                        DoDataFileWork();
                        HERBIQXDoc.Save("HERB.IQ.420");
                        LoadIncomeXML();
                    }
                }
                else
                {
                    HERBIQXDoc.Save("HERB.IQ.420");
                    LoadIncomeXML();
                }
            }
        }

        /// <summary>
        /// Copies the INCOME matching the selected item's Tag into the form; with no selection it
        /// only disables the boxes.
        /// </summary>
        private void IncomeListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IncomeListBox.SelectedIndex >= 0)
            {
                EnableIncomeBoxes();
                IncomeSaveButton.IsEnabled = true;
                IncomeDeleteButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)IncomeListBox.SelectedItem;
                foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME") where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString() select p)
                {
                    IncomeDisplayNameCombo.Text = (string)a.Element("IncomeDisplayName");
                    IncomeVisibleID.Text = (string)a.Element("IncomeVisibleID");
                    IncomeInternalIDTextBox.Text = (string)a.Element("InternalID");
                    IncomePatientCombo.Text = (string)a.Element("IncomePatient");
                    IncomeDollarsInTextBox.Text = (string)a.Element("IncomeDollarsIn");
                    IncomeDescriptionTextBox.Text = (string)a.Element("IncomeDescription");
                    // Empty or unreadable dates leave the picker unset instead of throwing.
                    try
                    {
                        IncomeDatePicker.SelectedDate = Convert.ToDateTime(a.Element("IncomeDate").Value.ToString());
                    }
                    catch
                    {
                        IncomeDatePicker.SelectedDate = null;
                    }
                }
            }
            else
            {
                DisableIncomeBoxes();
            }
        }

        /// <summary>
        /// Locks every income entry field; buttons are left as they are.
        /// </summary>
        private void DisableIncomeBoxes()
        {
            IncomeDisplayNameCombo.IsEnabled = false;
            IncomePatientCombo.IsEnabled = false;
            IncomeVisibleID.IsEnabled = false;
            IncomeDollarsInTextBox.IsEnabled = false;
            IncomeDescriptionTextBox.IsEnabled = false;
            IncomeDatePicker.IsEnabled = false;
        }

        private void EnableIncomeBoxes()
        {
            IncomeDisplayNameCombo.IsEnabled = true;
            IncomePatientCombo.IsEnabled = true;
            IncomeVisibleID.IsEnabled = true;
            IncomeDollarsInTextBox.IsEnabled = true;
            IncomeDescriptionTextBox.IsEnabled = true;
            IncomeDatePicker.IsEnabled = true;
        }

        #endregion

        #region Totals Tab

        /// <summary>
        /// Both ends are inclusive and compared with their time parts.
        /// </summary>
        private Boolean InDateRange(DateTime StartDate, DateTime EndDate, DateTime SampleDate)
        {
            Boolean retBool = false;

            // Example: start 1 Mar 00:00, end 31 Mar 00:00; a record dated 31 Mar 00:00 is
            // counted, one dated 31 Mar 09:00 is not.
            if (SampleDate >= StartDate && SampleDate <= EndDate)
            {
                retBool = true;
            }

            return retBool;
        }

        /// <summary>
        /// Sums the income and the expenses dated within the chosen range (an unset end is open).
        /// A record whose date or amount cannot be read is left out.
        /// </summary>
        private void TotalCalcuateButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty start picker becomes DateTime.MinValue and an empty end picker
            // DateTime.MaxValue, so either side without a date places no limit.
            DateTime StartDate = TotalStartDatePicker.SelectedDate ?? DateTime.MinValue;
            DateTime EndDate = TotalEndDatePicker.SelectedDate ?? DateTime.MaxValue;
            decimal IncomeTotal = 0;
            decimal ExpenseTotal = 0;

            // Each record gets its own try, so one failure skips only that record: a missing
            // element throws on .Value, empty date text fails in ToDateTime, and empty or
            // non-numeric amount text fails in ToDecimal.
            foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("INCOMES").Descendants("INCOME") select p)
            {
                try
                {
                    if (InDateRange(StartDate, EndDate, Convert.ToDateTime(a.Element("IncomeDate").Value.ToString())))
                        IncomeTotal += Convert.ToDecimal(a.Element("IncomeDollarsIn").Value.ToString());
                }
                catch { }
            }

            foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("EXPENSES").Descendants("EXPENSE") select p)
            {
                try
                {
                    if (InDateRange(StartDate, EndDate, Convert.ToDateTime(a.Element("ExpenseDate").Value.ToString())))
                        ExpenseTotal += Convert.ToDecimal(a.Element("ExpenseDollarsOut").Value.ToString());
                }
                catch { }
            }

            // Example: incomes 100 and 50.25 with one 30 expense in range give 150.25, 30 and a
            // difference of 120.25; a negative difference means expenses exceeded income.
            TotalPositiveDifferentTextBox.Text = IncomeTotal.ToString();
            TotalNegativeDifferentTextBox.Text = ExpenseTotal.ToString();
            TotalTotalText.Text = (IncomeTotal - ExpenseTotal).ToString();
        }

        #endregion

        #region Notes Tab

        /// <summary>
        /// Resets the note form and assigns a new GUID; enabling NotesGrid afterwards undoes the
        /// disabling caused by clearing the selection.
        /// </summary>
        private void NotesNewButton_Click(object sender, RoutedEventArgs e)
        {
            NotesListBox.SelectedIndex = -1;
            NotesDisplayNameTextBox.Text = "";
            NotesVisibleIdtextbox.Text = "";
            NotesTypeTextBox.Text = "";
            NotesNotesTextBox.Text = "";
            NoteDatePicker.SelectedDate = DateTime.Today;
            NotesInternalID.Text = Guid.NewGuid().ToString();
            NotesSaveButton.IsEnabled = true;
            NotesGrid.IsEnabled = true;
        }

        /// <summary>
        /// Inserts or updates the NOTE matching NotesInternalID, then saves through the data file
        /// gate and reselects it by Tag after LoadNOTESXML.
        /// </summary>
        private void NotesSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (NotesDisplayNameTextBox.Text.Length > 0)
            {
                string NoteID = NotesInternalID.Text;
                // A null result means the ID is new, so a NOTE element is appended under NOTES.
                XElement note = (from p in HERBIQXDoc.Descendants("Data").Descendants("NOTES").Descendants("NOTE") where p.Element("InternalID").Value.ToString() == NoteID select p).FirstOrDefault();
                if (note == null)
                {
                    note = new XElement("NOTE");
                    HERBIQXDoc.Element("Data").Element("NOTES").Add(note);
                }
                note.SetElementValue("NoteDisplayName", NotesDisplayNameTextBox.Text);
                note.SetElementValue("NoteVisibleID", NotesVisibleIdtextbox.Text);
                note.SetElementValue("InternalID", NoteID);
                note.SetElementValue("NoteType", NotesTypeTextBox.Text);
                note.SetElementValue("NoteNotes", NotesNotesTextBox.Text);
                // An unset date picker is written as empty text.
                note.SetElementValue("NoteDate", NoteDatePicker.SelectedDate.ToString());

                // With the check on and DataLockIsCurrent false, only the in-memory document
                // changes.
                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); } } else HERBIQXDoc.Save("HERB.IQ.420");

                LoadNOTESXML();
                foreach (ListBoxItem lbi in NotesListBox.Items)
                    if (lbi.Tag.ToString() == NoteID) NotesListBox.SelectedItem = lbi;
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Deletes every NOTE whose InternalID matches the ID box, removes the selected list item,
        /// and saves and reloads through the gate.
        /// </summary>
        private void NotesDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (NotesListBox.SelectedIndex >= 0)
            {
                // The query is copied with ToList before elements are removed from the document.
                foreach (var a in (from p in HERBIQXDoc.Descendants("Data").Descendants("NOTES").Descendants("NOTE") where p.Element("InternalID").Value.ToString() == NotesInternalID.Text select p).ToList())
                {
                    a.Remove();
                }

                NotesListBox.Items.RemoveAt(NotesListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); LoadNOTESXML(); } } else { HERBIQXDoc.Save("HERB.IQ.420"); LoadNOTESXML(); }
            }
        }

        /// <summary>
        /// Fills the note form from the element matching the selected item's Tag; notes lock the
        /// whole NotesGrid rather than individual boxes.
        /// </summary>
        private void NotesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (NotesListBox.SelectedIndex >= 0)
            {
                NotesGrid.IsEnabled = true;
                NotesSaveButton.IsEnabled = true;
                NotesDeleteButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)NotesListBox.SelectedItem;
                foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("NOTES").Descendants("NOTE") where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString() select p)
                {
                    NotesDisplayNameTextBox.Text = (string)a.Element("NoteDisplayName");
                    NotesVisibleIdtextbox.Text = (string)a.Element("NoteVisibleID");
                    NotesInternalID.Text = (string)a.Element("InternalID");
                    NotesTypeTextBox.Text = (string)a.Element("NoteType");
                    NotesNotesTextBox.Text = (string)a.Element("NoteNotes");
                    // Empty or unparsable note dates clear the picker instead of raising.
                    try
                    {
                        NoteDatePicker.SelectedDate = Convert.ToDateTime(a.Element("NoteDate").Value.ToString());
                    }
                    catch
                    {
                        NoteDatePicker.SelectedDate = null;
                    }
                }
            }
            else
            {
                NotesGrid.IsEnabled = false;
            }
        }

        #endregion

        #region Patients Tab

        /// <summary>
        /// Rebuilds PatientsListBox from the document, then selects the first entry so its data is
        /// loaded, or disables the patient controls when there are none.
        /// </summary>
        private void LoadPatientsXML()
        {
            // Any failure in the loop, such as a PATIENT lacking PatientVisibleID or
            // PatientDisplayName, lands in the catch and disables the buttons, leaving the items
            // added so far in the list.
            try
            {
                int count = 0;
                PatientsListBox.Items.Clear();

                // Sorts by the element's full XML text, tags included, rather than by its Value.
                var queryPatients = from p in HERBIQXDoc.Descendants("Data").Descendants("PATIENTS").Descendants("PATIENT")
                                    orderby p.Element("PatientDisplayName").ToString()
                                    select p;

                foreach (var x in queryPatients)
                {
                    count += 1;
                    ListBoxItem PatientItem = new ListBoxItem();

                    // Example: name "Ann" with visible ID "P7" shows as "Ann - P7"; an empty
                    // visible ID shows "Ann" alone.
                    if (x.Element("PatientVisibleID").Value.ToString().Length > 0)
                    {
                        PatientItem.Content = x.Element("PatientDisplayName").Value.ToString() + " - " + x.Element("PatientVisibleID").Value.ToString();
                    }
                    else
                    {
                        PatientItem.Content = x.Element("PatientDisplayName").Value.ToString();
                    }

                    // The Tag holds the InternalID that Save, Delete and SelectionChanged use to
                    // find this record again.
                    PatientItem.Tag = x.Element("InternalID").Value.ToString();
                    PatientsListBox.Items.Add(PatientItem);
                }

                if (count > 0)
                {
                    PatientsSaveButton.IsEnabled = true;
                    PatientsDeleteButton.IsEnabled = true;
                    // Selecting index 0 raises SelectionChanged, which copies the first patient
                    // into the form.
                    PatientsListBox.SelectedIndex = 0;
                    PatientTabControl.IsEnabled = true;
                }
                else
                {
                    PatientsSaveButton.IsEnabled = false;
                    PatientsDeleteButton.IsEnabled = false;
                    PatientTabControl.IsEnabled = false;
                }
            }
            catch
            {
                PatientsSaveButton.IsEnabled = false;
                PatientsDeleteButton.IsEnabled = false;
                PatientTabControl.IsEnabled = false;
            }
        }

        /// <summary>
        /// Empties every patient field and assigns a new GUID, so the next Save appends a PATIENT
        /// instead of updating the one previously shown.
        /// </summary>
        private void ClearPatientData()
        {
            PatientNameTextBox.Text = "";
            PatientVisibleIDTextBox.Text = "";
            PatientLicenseTextBox.Text = "";
            PatientLicenseExpiresDatePicker.SelectedDate = null;
            PatientAccountBalanceTextBox.Text = "";
            PatientPlantCountTextBox.Text = "";
            PatientPatientSinceDatePicker.SelectedDate = null;
            PatientLastDispenseDatePicker.SelectedDate = null;
            PatientInternalIDTextBox.Text = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Inserts or updates the PATIENT whose InternalID is in the ID box, saves through the data
        /// file gate, reloads and reselects it by Tag.
        /// </summary>
        private void PatientsSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (PatientNameTextBox.Text.Length > 0)
            {
                string PatientID = PatientInternalIDTextBox.Text;
                // Null means no PATIENT has this ID, so a new element is added under PATIENTS.
                XElement patient = (from p in HERBIQXDoc.Descendants("Data").Descendants("PATIENTS").Descendants("PATIENT") where p.Element("InternalID").Value.ToString() == PatientID select p).FirstOrDefault();
                if (patient == null)
                {
                    patient = new XElement("PATIENT");
                    HERBIQXDoc.Element("Data").Element("PATIENTS").Add(patient);
                }
                patient.SetElementValue("PatientDisplayName", PatientNameTextBox.Text);
                patient.SetElementValue("PatientVisibleID", PatientVisibleIDTextBox.Text);
                patient.SetElementValue("InternalID", PatientID);
                patient.SetElementValue("PatientLicense", PatientLicenseTextBox.Text);
                // The three patient dates are stored as text; an unset picker becomes empty text,
                // which reading treats as no date.
                patient.SetElementValue("PatientLicenseExpires", PatientLicenseExpiresDatePicker.SelectedDate.ToString());
                patient.SetElementValue("PatientAccountBalance", PatientAccountBalanceTextBox.Text);
                patient.SetElementValue("PatientPlantCount", PatientPlantCountTextBox.Text);
                patient.SetElementValue("PatientPatientSince", PatientPatientSinceDatePicker.SelectedDate.ToString());
                patient.SetElementValue("PatientLastDispense", PatientLastDispenseDatePicker.SelectedDate.ToString());

                // With the data file check on and DataLockIsCurrent false, the change is kept only
                // in memory.
                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); } } else HERBIQXDoc.Save("HERB.IQ.420");

                // LoadPatientsXML selects the first item; the loop afterwards moves the selection
                // to the patient just saved.
                LoadPatientsXML();
                foreach (ListBoxItem lbi in PatientsListBox.Items)
                    if (lbi.Tag.ToString() == PatientID) PatientsListBox.SelectedItem = lbi;
            }
            else
            {
                MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Removes every PATIENT with the ID shown, drops the selected list item, then saves and
        /// reloads through the same gate as the other tabs.
        /// </summary>
        private void PatientsDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (PatientsListBox.SelectedIndex >= 0)
            {
                // ToList takes a snapshot so removal does not interfere with the query being
                // enumerated.
                foreach (var a in (from p in HERBIQXDoc.Descendants("Data").Descendants("PATIENTS").Descendants("PATIENT") where p.Element("InternalID").Value.ToString() == PatientInternalIDTextBox.Text select p).ToList())
                {
                    a.Remove();
                }

                PatientsListBox.Items.RemoveAt(PatientsListBox.SelectedIndex);

                if (CheckDataFileCheckBox.IsChecked == true) { if (DataLockIsCurrent()) { DoDataFileWork(); HERBIQXDoc.Save("HERB.IQ.420"); LoadPatientsXML(); } } else { HERBIQXDoc.Save("HERB.IQ.420"); LoadPatientsXML(); }
            }
        }

        /// <summary>
        /// Copies the PATIENT matching the selected item's Tag into the form; unlike the other
        /// tabs, clearing the selection changes nothing here.
        /// </summary>
        private void PatientsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PatientsListBox.SelectedIndex >= 0)
            {
                PatientTabControl.IsEnabled = true;
                PatientsSaveButton.IsEnabled = true;
                PatientsDeleteButton.IsEnabled = true;
                ListBoxItem lbi = (ListBoxItem)PatientsListBox.SelectedItem;
                foreach (var a in from p in HERBIQXDoc.Descendants("Data").Descendants("PATIENTS").Descendants("PATIENT") where p.Element("InternalID").Value.ToString() == lbi.Tag.ToString() select p)
                {
                    PatientNameTextBox.Text = (string)a.Element("PatientDisplayName");
                    PatientVisibleIDTextBox.Text = (string)a.Element("PatientVisibleID");
                    PatientInternalIDTextBox.Text = (string)a.Element("InternalID");
                    PatientLicenseTextBox.Text = (string)a.Element("PatientLicense");
                    PatientAccountBalanceTextBox.Text = (string)a.Element("PatientAccountBalance");
                    PatientPlantCountTextBox.Text = (string)a.Element("PatientPlantCount");
                    // Each date is parsed in its own try, so one bad or empty date clears only its
                    // picker and the other two still load.
                    try { PatientLicenseExpiresDatePicker.SelectedDate = Convert.ToDateTime(a.Element("PatientLicenseExpires").Value.ToString()); } catch { PatientLicenseExpiresDatePicker.SelectedDate = null; }
                    try { PatientPatientSinceDatePicker.SelectedDate = Convert.ToDateTime(a.Element("PatientPatientSince").Value.ToString()); } catch { PatientPatientSinceDatePicker.SelectedDate = null; }
                    try { PatientLastDispenseDatePicker.SelectedDate = Convert.ToDateTime(a.Element("PatientLastDispense").Value.ToString()); } catch { PatientLastDispenseDatePicker.SelectedDate = null; }
                }
            }
        }

        #endregion
    }
}
