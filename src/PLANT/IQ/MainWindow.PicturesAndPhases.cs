/*
 * Handles part of the main window's work: checking typed characters, managing plant picture files,
 * moving selected plants to a new phase, and creating, updating and deleting reservoir and
 * nutrient records. All of the records live in the shared XDocument PLANTIQXDoc. Each record is
 * found by the GUID string in its InternalID child, and the same string is kept in the Tag of its
 * ListBoxItem. Every write follows one save rule. When CheckDataFileCheckBox is checked,
 * DoDataFileWork runs and the document is saved only if DataLockIsCurrent returns true. Otherwise
 * the document is saved straight to PLANT.IQ.XML, which is a path relative to the current
 * directory.
 */
namespace PLANT.IQ {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Xml.Linq;
    using System.Windows.Controls.DataVisualization.Charting;
    
    
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// Returns true in two cases: the whole string equals one of the current culture's number
        /// symbols, or every character is a digit. Because the symbol check compares the whole
        /// string, "-" passes but "-5" fails, since the loop finds '-' is not a digit.
        /// </summary>
        private bool AreAllValidNumericChars(string str)
        {
            bool ret = true;

            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
            {
                return ret;
            }

            // An empty string skips the loop and returns true. Once ret is false, the &= keeps it
            // false, so one bad character anywhere fails the whole string.
            int length = str.Length;
            for (int i = 0; i < length; i++)
            {
                char ch = str[i];
                // char.IsDigit accepts any Unicode decimal digit, not just 0 to 9.
                ret &= char.IsDigit(ch);
            }

            return ret;

        }

        /// <summary>
        /// Same test as AreAllValidNumericChars, but a lone backslash or forward slash also passes.
        /// A slash is accepted only as the whole string: "/" returns true, but "1/2" returns false
        /// because the loop rejects '/'.
        /// </summary>
        private bool AreAllValidNumericCharsAndSlashes(string str)
        {
            bool ret = true;

            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol || str == "\\" || str == "/" || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
            {
                return ret;
            }

            int length = str.Length;
            for (int i = 0; i < length; i++)
            {
                char ch = str[i];
                ret &= char.IsDigit(ch);
            }

            return ret;

        }

        /// <summary>
        /// The picture box click, the list double-click and the Open button all call OpenPicture.
        /// Opening works only from the current list selection.
        /// </summary>
        private void PictureBox_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OpenPicture();

        }

        private void PictureListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OpenPicture();
        }

        private void PictureOpenButton_Click(object sender, RoutedEventArgs e)
        {
            OpenPicture();
        }

        private void OpenPicture()
        {
            // With nothing selected, nothing happens.
            if (PictureListBox.SelectedIndex != -1)
            {

                ListBoxItem TempListBoxItem = (ListBoxItem)PictureListBox.SelectedItem;

                // The Tag holds the relative path built at import, such as
                // Pictures\<InternalID>\a.jpg. It resolves against the current directory, which
                // the import handler resets to CurrentApplicationPath.
                Process.Start(TempListBoxItem.Tag.ToString());

            }

        }

        /// <summary>
        /// Copies each chosen file into this plant's Pictures\&lt;InternalID&gt; folder under the
        /// application path and adds a list item for each file that copied. A failed file shows a
        /// message and the loop moves on to the next one.
        /// </summary>
        private void ImportPictureButton_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Title = "Choose the picture or pictures you want to import";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == true)
            {

                foreach (string file in dlg.FileNames)
                {
                    try
                    {
                        // Relative paths used elsewhere, such as the picture Tags and
                        // PLANT.IQ.XML, resolve against the current directory, so it is pinned to
                        // the application folder for each file.
                        Environment.CurrentDirectory = CurrentApplicationPath;
                        string[] pathParts = file.Split('\\');
                        string destFile;
                        // Takes the text after the last backslash. For C:\Photos\a.jpg that gives
                        // a.jpg. Forward slashes are not split on.
                        string fileName = pathParts[pathParts.Length - 1];
                        destFile = CurrentApplicationPath + @"\Pictures\" + (txtInternalID.Text) + @"\" + fileName;
                        // File.Copy does not overwrite, so a name already in this plant's folder
                        // throws, as does a missing Pictures\<InternalID> folder. The catch tells
                        // the user and skips that file, and no list item is added for it.
                        System.IO.File.Copy(file, destFile);

                        ListBoxItem TempListBoxItem = new ListBoxItem();
                        TempListBoxItem.Content = fileName;
                        // The Tag is relative, unlike destFile, so OpenPicture depends on the
                        // current directory being the application folder.
                        TempListBoxItem.Tag = @"Pictures\" + txtInternalID.Text + "\\" + fileName;

                        PictureListBox.Items.Add(TempListBoxItem);
                    }
                    catch
                    {
                        MessageBox.Show("Error importing picture " + file);
                    }
                }
            }

            // Runs even when the dialog is cancelled, so the current directory is always reset on
            // exit.
            Environment.CurrentDirectory = CurrentApplicationPath;
        }

        /// <summary>
        /// Removes the selected picture from the list and then deletes the file whose path the text
        /// block shows.
        /// </summary>
        private void DeletePictureButton_Click(object sender, RoutedEventArgs e)
        {
            if (PictureListBox.SelectedIndex >= 0)
            {

                // The path is read before the next lines clear PicturePathTextBlock. Read after
                // them, it would be null.
                string todelete = PicturePathTextBlock.Text;
                int SelIndex = PictureListBox.SelectedIndex;

                PictureListBox.SelectedIndex = -1;
                PictureBox.Source = null;
                PicturePathTextBlock.Text = null;
                // The list item is removed before the delete is tried, so it leaves the list even
                // if the file stays on disk. The message then asks the user to remove the file.
                PictureListBox.Items.RemoveAt(SelIndex);

                try
                {
                    System.IO.File.Delete(todelete);
                }
                catch
                {
                    MessageBox.Show("Error deleting file, delete manually");

                }
            }
        }

        /// <summary>
        /// Only unlocks the phase combo and the confirm button. The phase change itself happens in
        /// cmdPromoteConfirm_Click.
        /// </summary>
        private void cmdPromote_Click(object sender, RoutedEventArgs e)
        {
            this.cmbPromotePhases.IsEnabled = true;
            this.cmdPromoteConfirm.IsEnabled = true;

        }

        /// <summary>
        /// Sets the chosen phase on every selected plant, saves under the lock rule, and reloads
        /// the plant list.
        /// </summary>
        private void cmdPromoteConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Text of length 0 or 1 is ignored, so a one-character phase name cannot be applied.
            if (this.cmbPromotePhases.Text.Length > 1)
            {
                System.Collections.IList selectedItems = PlantsListBox.SelectedItems;

                foreach (Object item in selectedItems)
                {
                    ListBoxItem lstItem = (ListBoxItem)item;

                    // Each plant list item's Tag is that plant's InternalID, which ChangePhase
                    // matches against the XML.
                    ChangePhase(lstItem.Tag.ToString(), this.cmbPromotePhases.Text);
                }

                // When the lock check fails, the phase changes stay only in memory and the list is
                // not reloaded.
                if (this.CheckDataFileCheckBox.IsChecked == true)
                {
                    if (this.DataLockIsCurrent())
                    {
                        //do the work, save the main file and finish
                        this.DoDataFileWork();
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                        // Reloads using the phase currently shown in cmbPhase, not the phase just
                        // applied. Promoted plants may therefore drop out of the filtered list.
                        this.LoadXML(this.cmbPhase.Text);

                    }
                }
                else
                {
                    this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                    this.LoadXML(this.cmbPhase.Text);
                }
            }
        }

        /// <summary>
        /// Sets CurrentPhase on every plant element whose InternalID equals hInternalID. With no
        /// match it does nothing, and with duplicates it updates all of them. It writes only to
        /// memory. Every plant must have InternalID and CurrentPhase children, or Element returns
        /// null and the line throws.
        /// </summary>
        private void ChangePhase(string hInternalID, string hPhase)
        {
            IEnumerable<XElement> plants = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                                              where p.Element("InternalID").Value.ToString() == hInternalID
                                              select p;

            foreach (XElement p in plants)
                p.Element("CurrentPhase").Value = hPhase;

        }

        /// <summary>
        /// Prepares the form for a plant that is not in the list yet. It clears the selection and
        /// the fields, enables editing and saving, and fills in the default rating questions.
        /// </summary>
        private void PlantsNewButton_Click(object sender, RoutedEventArgs e)
        {
            PlantsListBox.SelectedItem = null;
            PlantTabControl.IsEnabled = true;
            PlantsSaveButton.IsEnabled = true;
            ClearPlantData();
            PlantsStrainDisplayNameComboBox.Focus();

            // Promotion acts on the list selection, which the first line just cleared, so the
            // promote controls are turned off.
            this.cmbPromotePhases.IsEnabled = false;
            this.cmdPromoteConfirm.IsEnabled = false;
            this.cmdPromote.IsEnabled = false;

            PreGenRatingQuestions();

        }

        /// <summary>
        /// Fills the fourteen rating-question boxes with fixed default texts for a new plant.
        /// </summary>
        private void PreGenRatingQuestions()
        {
            RatingQuestion1.Text = "Germ to veg vigor";
            RatingQuestion2.Text = "Veg vigor";
            RatingQuestion3.Text = "Veg smell";
            RatingQuestion4.Text = "Veg node spacing";
            RatingQuestion5.Text = "Ideal veg height";
            RatingQuestion6.Text = "Flower vigor";
            RatingQuestion7.Text = "Flower smell";
            RatingQuestion8.Text = "Flower node spacing";
            RatingQuestion9.Text = "Flower color";
            RatingQuestion10.Text = "Time to harvest";
            RatingQuestion11.Text = "Harvest Yield";
            RatingQuestion12.Text = "Harvest potency";
            RatingQuestion13.Text = "Harvest trichomes";
            RatingQuestion14.Text = "Harvest bag appeal";

        }

        /// <summary>
        /// Deletes the reservoir whose ID is in ReservoirInternalIDTextBox. It removes the XML
        /// element and the selected list item, then saves under the lock rule.
        /// </summary>
        private void ReservoirDeleteButton_Click(object sender, RoutedEventArgs e)
        {


            if (ReservoirListBox.SelectedIndex >= 0)
            {
                // Deleting the last item leaves nothing to edit, so the editing controls are
                // disabled before the removal.
                if (ReservoirListBox.Items.Count == 1)
                {
                    ReservoirSaveButton.IsEnabled = false;
                    ReservoirTabControl.IsEnabled = false;
                    ReservoirDeleteButton.IsEnabled = false;
                }

                // The match uses the ID text box, not the list item's Tag. The text box must hold
                // the selected reservoir's ID, or a different record, or none, is removed.
                IEnumerable<XElement> reservoirs = from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                                  where p.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text
                                                  select p;

                // ToList copies the matches first, because removing nodes while the lazy query is
                // still walking the tree would break the iteration.
                foreach (XElement p in reservoirs.ToList<XElement>())
                    p.Remove();

                ReservoirListBox.Items.RemoveAt(ReservoirListBox.SelectedIndex);

                // The fields are cleared only after a save. If the lock check fails, the element
                // and list item are already gone from memory but the file keeps the reservoir.
                if (this.CheckDataFileCheckBox.IsChecked == true)
                {
                    if (this.DataLockIsCurrent())
                    {
                        //do the work, save the main file and finish
                        this.DoDataFileWork();
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                        this.ClearReservoirData();
                    }
                }
                else
                {
                    this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                    this.ClearReservoirData();
                }

            }


        }

        /// <summary>
        /// Updates the reservoir whose InternalID is in the text box. If none matches, it adds a
        /// new one with a fresh GUID. It then saves, refreshes the lists and reselects the
        /// reservoir.
        /// </summary>
        private void ReservoirSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (ReservoirNameTextBox.Text.Length > 0)
            {
                // With no room chosen, the first room is selected so the reservoir gets a room
                // link.
                if (InRoomResvoirCombo.SelectedIndex == -1)
                    InRoomResvoirCombo.SelectedIndex = 0;

                Int32 itemcounter = 0;
                IEnumerable<XElement> reservoirs = from p in PLANTIQXDoc.Descendants("Data").Descendants("Reservoirs").Descendants("reservoir")
                                                  where p.Element("InternalID").Value.ToString() == ReservoirInternalIDTextBox.Text
                                                  select p;

                // itemcounter counts matches. Zero matches, for example when the ID box is empty,
                // sends control to the add branch below.
                foreach (XElement p in reservoirs)
                {
                    itemcounter++;
                    p.Element("DisplayName").Value = ReservoirNameTextBox.Text;
                    p.Element("Brand").Value = ReservoirBrandTextBox.Text;
                    p.Element("TotalCapacity").Value = ReservoirTotalCapacityTextBox.Text;
                    p.Element("CurrentCapacity").Value = ReservoirCurrentCapacityTextBox.Text;
                    p.Element("CurrentContents").Value = ReservoirCurrentContentsTextBox.Text;
                    // A DatePicker with no date gives a null Nullable<DateTime>, whose ToString is
                    // an empty string. Set dates are written in the current culture's format.
                    p.Element("DateLastCleaned").Value = (ReservoirDateLastCleanedDatePicker.SelectedDate).ToString();
                    p.Element("DateLastChanged").Value = (ReservoirDateLastChangedDatePicker.SelectedDate).ToString();
                    p.Element("ResVisibleID").Value = ResevoirVisibleID.Text;
                    // If no room is selected, a blank item stands in, so the two room fields are
                    // written as empty strings instead of throwing.
                    ListBoxItem TempListItem = (ListBoxItem)InRoomResvoirCombo.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };
                    p.Element("ResevoirInRoomVisibleID").Value = (TempListItem.Content.ToString());
                    p.Element("ResevoirInRoomInternalID").Value = (TempListItem.Tag.ToString());
                    // Writes back the same ID used to find the element, so the ID is unchanged.
                    p.Element("InternalID").Value = ReservoirInternalIDTextBox.Text;

                }

                if (itemcounter > 0)
                {
                    if (this.CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (this.DataLockIsCurrent())
                        {
                            //do the work, save the main file and finish
                            this.DoDataFileWork();
                            this.PLANTIQXDoc.Save("PLANT.IQ.XML");

                        }
                    }
                    else
                    {
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");

                    }
                }
                else
                {

                    // A new GUID makes the new reservoir's InternalID unique.
                    string myuuidAsString = Guid.NewGuid().ToString();

                    ListBoxItem TempListItem = (ListBoxItem)InRoomResvoirCombo.SelectedItem ?? new ListBoxItem { Content = "", Tag = "" };

                    PLANTIQXDoc.Element("Data").Element("Reservoirs").Add(new XElement("reservoir",
                        new XElement("DisplayName", ReservoirNameTextBox.Text),
                        new XElement("Brand", ReservoirBrandTextBox.Text),
                        new XElement("TotalCapacity", ReservoirTotalCapacityTextBox.Text),
                        new XElement("CurrentCapacity", ReservoirCurrentCapacityTextBox.Text),
                        new XElement("CurrentContents", ReservoirCurrentContentsTextBox.Text),
                        new XElement("ResevoirInRoomVisibleID", TempListItem.Content.ToString()),
                        new XElement("ResevoirInRoomInternalID", TempListItem.Tag.ToString()),
                        new XElement("ResVisibleID", ResevoirVisibleID.Text),
                        new XElement("DateLastCleaned", ReservoirDateLastCleanedDatePicker.SelectedDate.ToString()),
                        new XElement("DateLastChanged", ReservoirDateLastChangedDatePicker.SelectedDate.ToString()),
                        new XElement("InternalID", myuuidAsString)
                        ));
                    // The new ID is written back to the text box. A second save then finds and
                    // updates this element instead of adding a duplicate, and IndexOfTag below can
                    // reselect it.
                    ReservoirInternalIDTextBox.Text = myuuidAsString;

                    if (this.CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (this.DataLockIsCurrent())
                        {
                            //do the work, save the main file and finish
                            this.DoDataFileWork();
                            this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                           
                        }
                    }
                    else
                    {
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                    }
                }

                // Refreshes the selected room's list when a room is selected. The refresh
                // runs even when the lock blocked the save.
                ListBoxItem TempListItem2 = (ListBoxItem)RoomListBox.SelectedItem;
                if (TempListItem2 != null) PopulateResevoirsInRoom(TempListItem2.Tag.ToString());
                LoadReservoirXML();
                // Reselects the saved reservoir by matching its InternalID against the reloaded
                // items' Tags.
                ReservoirListBox.SelectedIndex = IndexOfTag(ReservoirListBox, ReservoirInternalIDTextBox.Text);
            }
            else
            {
                System.Windows.MessageBox.Show("You must enter a display name");
            }
        }

        /// <summary>
        /// Works like the reservoir delete. It matches by NutrientInternalIDTextBox, removes the
        /// element and the list item, and clears the fields only after a save.
        /// </summary>
        private void NutrientsDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (NutrientsListBox.SelectedIndex >= 0)
            {
                if (NutrientsListBox.Items.Count == 1)
                {
                    NutrientsSaveButton.IsEnabled = false;
                    NutrientsTabControl.IsEnabled = false;
                    NutrientsDeleteButton.IsEnabled = false;
                }

                IEnumerable<XElement> nutrients = from p in PLANTIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                                                  where p.Element("InternalID").Value.ToString() == NutrientInternalIDTextBox.Text
                                                  select p;

                // The matches are copied first, for the same reason as in the reservoir delete.
                foreach (XElement p in nutrients.ToList<XElement>())
                    p.Remove();

                NutrientsListBox.Items.RemoveAt(NutrientsListBox.SelectedIndex);
                if (this.CheckDataFileCheckBox.IsChecked == true)
                {
                    if (this.DataLockIsCurrent())
                    {
                        //do the work, save the main file and finish
                        this.DoDataFileWork();
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                        this.ClearNutrientData();
                    }
                }
                else
                {
                    this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                    this.ClearNutrientData();
                }
            }
        }

        /// <summary>
        /// Updates the nutrient matching NutrientInternalIDTextBox, or adds a new one with a fresh
        /// GUID when nothing matches. It saves under the lock rule and then reloads the nutrient
        /// list.
        /// </summary>
        private void NutrientsSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (NutrientNameTextBox.Text.Length > 0)
            {
                Int32 itemcounter = 0;
                IEnumerable<XElement> nutrients = from p in PLANTIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient")
                                                  where p.Element("InternalID").Value.ToString() == NutrientInternalIDTextBox.Text
                                                  select p;

                // Unlike the reservoir update, this loop does not write InternalID, and ID here is
                // the user-visible number from NutrientIDTextBox.
                foreach (XElement p in nutrients)
                {
                    itemcounter++;
                    p.Element("DisplayName").Value = NutrientNameTextBox.Text;
                    p.Element("Brand").Value = NutrientBrandTextBox.Text;
                    p.Element("Type").Value = NutrientTypeComboBox.Text;
                    p.Element("TotalAmount").Value = NutrientTotalAmmountTextBox.Text;
                    p.Element("AmountRemaining").Value = NutrientTotalRemainingTextBox.Text;
                    p.Element("DateManufactured").Value = (NutrientDateManufacturedDatePicker.SelectedDate).ToString();
                    p.Element("DateExpires").Value = (NutrientDateExpiresDatePicker.SelectedDate).ToString();
                    p.Element("ID").Value = NutrientIDTextBox.Text;
                }

                // A count of zero means no stored nutrient has this ID, so the else branch treats
                // the form as a new record.
                if (itemcounter > 0)
                {
                    if (this.CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (this.DataLockIsCurrent())
                        {
                            //do the work, save the main file and finish
                            this.DoDataFileWork();
                            this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                        }
                    }
                    else
                    {
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");

                    }


                }
                else
                {

                    string myuuidAsString = Guid.NewGuid().ToString();

                    PLANTIQXDoc.Element("Data").Element("Nutrients").Add(new XElement("nutrient",
                        new XElement("DisplayName", NutrientNameTextBox.Text),
                        new XElement("Brand", NutrientBrandTextBox.Text),
                        new XElement("Type", NutrientTypeComboBox.Text),
                        new XElement("TotalAmount", NutrientTotalAmmountTextBox.Text),
                        new XElement("AmountRemaining", NutrientTotalRemainingTextBox.Text),
                        new XElement("DateManufactured", NutrientDateManufacturedDatePicker.SelectedDate.ToString()),
                        new XElement("DateExpires", NutrientDateExpiresDatePicker.SelectedDate.ToString()),
                        new XElement("InternalID", myuuidAsString),
                        new XElement("ID", NutrientIDTextBox.Text)
                        ));

                    if (this.CheckDataFileCheckBox.IsChecked == true)
                    {
                        if (this.DataLockIsCurrent())
                        {
                            //do the work, save the main file and finish
                            this.DoDataFileWork();
                            this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                            // The list item is added and selected only after the file was saved.
                            // Its text is "name - ID", for example "Grow A - 12", and its Tag is
                            // the new GUID.
                            ListBoxItem TempListBoxItem = new ListBoxItem();
                            TempListBoxItem.Content = (NutrientNameTextBox.Text + " - " + NutrientIDTextBox.Text);
                            TempListBoxItem.Tag = myuuidAsString;
                            this.NutrientsListBox.Items.Add(TempListBoxItem);
                            this.NutrientsListBox.SelectedItem = TempListBoxItem;
                            
                        }
                    }
                    else
                    {
                        this.PLANTIQXDoc.Save("PLANT.IQ.XML");
                        ListBoxItem TempListBoxItem = new ListBoxItem();
                        TempListBoxItem.Content = (NutrientNameTextBox.Text + " - " + NutrientIDTextBox.Text);
                        TempListBoxItem.Tag = myuuidAsString;
                        this.NutrientsListBox.Items.Add(TempListBoxItem);
                        this.NutrientsListBox.SelectedItem = TempListBoxItem;
                    }

                }

                // Reloads the nutrient list even when the lock check blocked the save, so the list
                // is rebuilt from the in-memory document.
                LoadNutrientsXML();
            }
            else
            {
                System.Windows.MessageBox.Show("You must enter a display name");
            }
        }

    }
}
