/*
 * Fills the plant form from the plant element whose InternalID matches the selected list item's
 * Tag, then sets blank ratings to 0 and calls TrackRating. Text fields copy element values
 * directly. Dates and the mother and father selections are parsed inside try blocks, so a bad
 * value leaves that control empty; the sex and type flags are not guarded. After filling the form,
 * the code enables the plant tab and buttons, resets the promotion controls, and reloads events,
 * height events and pictures for that plant. Auto Track Save calls it after changing hours, so the
 * form shows the new totals. A second handler walks every room and reads one child value without
 * storing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ComponentModel;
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
        /// With no plant selected, only the rating defaults and TrackRating run, so the fields keep
        /// whatever they showed before. If two plants share an InternalID, the form is filled twice
        /// and the last one wins.
        /// </summary>
        private void PlantSelectionChanged()
        {
            if (PlantsListBox.SelectedIndex >= 0)
            {
                // The picture is blanked before the fields are filled; LoadPicturesAndVideos fills
                // it again at the end.
                PictureBox.Source = null;

                ListBoxItem lbi = (ListBoxItem)PlantsListBox.SelectedItem;

                IEnumerable<XElement> plants =
                    from el in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant")
                    where el.Element("InternalID").Value.ToString() == lbi.Tag.ToString()
                    select el;

                foreach (XElement el in plants)
                {
                    // A missing child element throws here, and any fields after it keep their old
                    // values.
                    txtQuantity.Text = el.Element("Quantity").Value.ToString();
                    PlantsStrainDisplayNameComboBox.Text = el.Element("DisplayName").Value.ToString();
                    PlantsBreederComboBox.Text = el.Element("Breeder").Value.ToString();
                    PlantLineageTextBox.Text = el.Element("Description").Value.ToString();
                    txtAdvertisedHeight.Text = el.Element("AdvertisedHeight").Value.ToString();
                    txtAdvertisedFloweringTime.Text = el.Element("AdvertisedFloweringTime").Value.ToString();
                    txtIndicaSativa.Text = el.Element("IndicaSativa").Value.ToString();
                    txtVisibleID.Text = el.Element("VisibleID").Value.ToString();
                    txtInternalID.Text = el.Element("InternalID").Value.ToString();
                    txtActualHeight.Text = el.Element("ActualHeight").Value.ToString();
                    txtWetWeight.Text = el.Element("WetWeight").Value.ToString();
                    txtDryWeight.Text = el.Element("DryWeight").Value.ToString();
                    txtTrimWeight.Text = el.Element("TrimWeight").Value.ToString();
                    txtHashWeight.Text = el.Element("HashWeight").Value.ToString();
                    PhenoTypeTextBox.Text = el.Element("PhenoType").Value.ToString();
                    // Shows TotalHours as stored text, in the format that Auto Track Save writes.
                    PlantTotalHoursTextBox.Text = el.Element("TotalHours").Value.ToString();
                    // An empty value throws a FormatException here; only "True" or "False", in any
                    // case, parse.
                    PlantAutoAgeCheckBox.IsChecked = Convert.ToBoolean((el.Element("AutoTrack").Value));
                    MaleCheckBox.IsChecked = Convert.ToBoolean((el.Element("Male").Value));

                    try
                    {
                        // An empty or unparseable date throws, and the picker is cleared. Parsing
                        // uses the current culture, matching how dates are written.
                        SeedStoredSinceDatePicker.SelectedDate = Convert.ToDateTime(el.Element("SeedsStoredSince").Value);
                    }
                    catch
                    {
                        SeedStoredSinceDatePicker.SelectedDate = null;
                    }


                    // The combo index comes straight from PlantInRoomIndex for the plant's room
                    // id.
                    PlantInRoomComboBox.SelectedIndex = PlantInRoomIndex(el.Element("InRoomInternalId").Value.ToString());

                    // The loop has no break, so the last item whose Tag equals MotherPlantID wins.
                    // When no item matches, nothing stays selected. A null Tag or a missing
                    // MotherPlantID throws, and the catch clears the selection.
                    try
                    {
                        PlantsMotherComboBox.SelectedItem = null;
                        for (int i = 0; i < PlantsMotherComboBox.Items.Count; i++)
                        {
                            ComboBoxItem cboi = (ComboBoxItem)PlantsMotherComboBox.Items[i];
                            if (cboi.Tag.ToString() == el.Element("MotherPlantID").Value.ToString())
                            {
                                PlantsMotherComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    catch
                    {
                        PlantsMotherComboBox.SelectedItem = null;
                    }

                    // Same rule as the mother list: the last match wins, no match leaves nothing
                    // selected, and an exception clears it.
                    try
                    {
                        PlantsFatherComboBox.SelectedItem = null;
                        for (int i = 0; i < PlantsFatherComboBox.Items.Count; i++)
                        {
                            ComboBoxItem cboi = (ComboBoxItem)PlantsFatherComboBox.Items[i];
                            if (cboi.Tag.ToString() == el.Element("FatherPlantID").Value.ToString())
                            {
                                PlantsFatherComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    catch
                    {
                        PlantsFatherComboBox.SelectedItem = null;
                    }

                    // get dates
                    try
                    {
                        // Each date below follows the same rule: an empty or bad value leaves its
                        // picker with no date rather than stopping the fill.
                        TargetDateDatePicker.SelectedDate = Convert.ToDateTime(el.Element("TargetDate").Value.ToString());
                    }
                    catch
                    {
                        TargetDateDatePicker.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantGermed.SelectedDate = Convert.ToDateTime(el.Element("GermedOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantGermed.SelectedDate = null;
                    }

                    try
                    {
                        dpDateVegged.SelectedDate = Convert.ToDateTime(el.Element("VeggedOn").Value.ToString());
                    }
                    catch
                    {
                        dpDateVegged.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantCuring.SelectedDate = Convert.ToDateTime(el.Element("CuringOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantCuring.SelectedDate = null;
                    }


                    try
                    {
                        dpPlantHarvested.SelectedDate = Convert.ToDateTime(el.Element("HarvestedOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantHarvested.SelectedDate = null;
                    }




                    try
                    {
                        dpPlantFlowered.SelectedDate = Convert.ToDateTime(el.Element("FloweredOn").Value.ToString());
                    }
                    catch
                    {
                        dpPlantFlowered.SelectedDate = null;
                    }



                    try
                    {
                        dpDateCloned.SelectedDate = Convert.ToDateTime(el.Element("DateCloned").Value.ToString());
                    }
                    catch
                    {
                        dpDateCloned.SelectedDate = null;
                    }

                    try
                    {
                        dpPlantAcquired.SelectedDate = Convert.ToDateTime(el.Element("DateAcquired").Value.ToString());
                    }
                    catch
                    {
                        dpPlantAcquired.SelectedDate = null;
                    }


                    // This sets the box to the parsed flag. Text that is not "True" or "False"
                    // throws and is not caught, so the rest of the fill stops.
                    if (Convert.ToBoolean((el.Element("Female").Value.ToString())))
                    {
                        FemaleCheckBox.IsChecked = true;
                    }
                    else
                    {
                        FemaleCheckBox.IsChecked = false;
                    }

                    if (Convert.ToBoolean((el.Element("Feminized").Value.ToString())))
                    {
                        FeminizedcheckBox.IsChecked = true;
                    }
                    else
                    {
                        FeminizedcheckBox.IsChecked = false;
                    }

                    if (Convert.ToBoolean((el.Element("AutoFlower").Value.ToString())))
                    {
                        AutoFloweringCheckBox.IsChecked = true;
                    }
                    else
                    {
                        AutoFloweringCheckBox.IsChecked = false;
                    }

                    // The 27 question and score pairs are copied as raw text. An empty score is
                    // replaced with "0" after the loop.
                    RatingQuestion1.Text = el.Element("RatingQuestion1").Value;
                    Rating1.Text = el.Element("Rating1").Value;
                    RatingQuestion2.Text = el.Element("RatingQuestion2").Value;
                    Rating2.Text = el.Element("Rating2").Value;
                    RatingQuestion3.Text = el.Element("RatingQuestion3").Value;
                    Rating3.Text = el.Element("Rating3").Value;
                    RatingQuestion4.Text = el.Element("RatingQuestion4").Value;
                    Rating4.Text = el.Element("Rating4").Value;
                    RatingQuestion5.Text = el.Element("RatingQuestion5").Value;
                    Rating5.Text = el.Element("Rating5").Value;
                    RatingQuestion6.Text = el.Element("RatingQuestion6").Value;
                    Rating6.Text = el.Element("Rating6").Value;
                    RatingQuestion7.Text = el.Element("RatingQuestion7").Value;
                    Rating7.Text = el.Element("Rating7").Value;
                    RatingQuestion8.Text = el.Element("RatingQuestion8").Value;
                    Rating8.Text = el.Element("Rating8").Value;
                    RatingQuestion9.Text = el.Element("RatingQuestion9").Value;
                    Rating9.Text = el.Element("Rating9").Value;
                    RatingQuestion10.Text = el.Element("RatingQuestion10").Value;
                    Rating10.Text = el.Element("Rating10").Value;
                    RatingQuestion11.Text = el.Element("RatingQuestion11").Value;
                    Rating11.Text = el.Element("Rating11").Value;
                    RatingQuestion12.Text = el.Element("RatingQuestion12").Value;
                    Rating12.Text = el.Element("Rating12").Value;
                    RatingQuestion13.Text = el.Element("RatingQuestion13").Value;
                    Rating13.Text = el.Element("Rating13").Value;
                    RatingQuestion14.Text = el.Element("RatingQuestion14").Value;
                    Rating14.Text = el.Element("Rating14").Value;
                    RatingQuestion15.Text = el.Element("RatingQuestion15").Value;
                    Rating15.Text = el.Element("Rating15").Value;
                    RatingQuestion16.Text = el.Element("RatingQuestion16").Value;
                    Rating16.Text = el.Element("Rating16").Value;
                    RatingQuestion17.Text = el.Element("RatingQuestion17").Value;
                    Rating17.Text = el.Element("Rating17").Value;
                    RatingQuestion18.Text = el.Element("RatingQuestion18").Value;
                    Rating18.Text = el.Element("Rating18").Value;
                    RatingQuestion19.Text = el.Element("RatingQuestion19").Value;
                    Rating19.Text = el.Element("Rating19").Value;
                    RatingQuestion20.Text = el.Element("RatingQuestion20").Value;
                    Rating20.Text = el.Element("Rating20").Value;
                    RatingQuestion21.Text = el.Element("RatingQuestion21").Value;
                    Rating21.Text = el.Element("Rating21").Value;
                    RatingQuestion22.Text = el.Element("RatingQuestion22").Value;
                    Rating22.Text = el.Element("Rating22").Value;
                    RatingQuestion23.Text = el.Element("RatingQuestion23").Value;
                    Rating23.Text = el.Element("Rating23").Value;
                    RatingQuestion24.Text = el.Element("RatingQuestion24").Value;
                    Rating24.Text = el.Element("Rating24").Value;
                    RatingQuestion25.Text = el.Element("RatingQuestion25").Value;
                    Rating25.Text = el.Element("Rating25").Value;
                    RatingQuestion26.Text = el.Element("RatingQuestion26").Value;
                    Rating26.Text = el.Element("Rating26").Value;
                    RatingQuestion27.Text = el.Element("RatingQuestion27").Value;
                    Rating27.Text = el.Element("Rating27").Value;

                }

                // These are enabled only after a plant was found in the list, even if no element
                // matched its Tag.
                PlantTabControl.IsEnabled = true;
                PlantsSaveButton.IsEnabled = true;
                PlantsDeleteButton.IsEnabled = true;

                // promotion
                cmdPromote.IsEnabled = true;
                // Each time a plant is shown, the phase list and confirm button are turned off
                // again, whatever state the previous plant left them in.
                cmbPromotePhases.IsEnabled = false;
                cmdPromoteConfirm.IsEnabled = false;

                // These run only when a plant is selected, and only after all the form fields are
                // filled.
                LoadEvents();
                LoadHeightEvents();
                LoadPicturesAndVideos();

            }
            //stops overall comp scores from blowing up on blank (due to no text change event, more set up code) ratings
            if (Rating1.Text == "") { Rating1.Text = "0"; }
            if (Rating2.Text == "") { Rating2.Text = "0"; }
            if (Rating3.Text == "") { Rating3.Text = "0"; }
            if (Rating4.Text == "") { Rating4.Text = "0"; }
            if (Rating5.Text == "") { Rating5.Text = "0"; }
            if (Rating6.Text == "") { Rating6.Text = "0"; }
            if (Rating7.Text == "") { Rating7.Text = "0"; }
            if (Rating8.Text == "") { Rating8.Text = "0"; }
            if (Rating9.Text == "") { Rating9.Text = "0"; }
            if (Rating10.Text == "") { Rating10.Text = "0"; }
            if (Rating11.Text == "") { Rating11.Text = "0"; }
            if (Rating12.Text == "") { Rating12.Text = "0"; }
            if (Rating13.Text == "") { Rating13.Text = "0"; }
            if (Rating14.Text == "") { Rating14.Text = "0"; }
            if (Rating15.Text == "") { Rating15.Text = "0"; }
            if (Rating16.Text == "") { Rating16.Text = "0"; }
            if (Rating17.Text == "") { Rating17.Text = "0"; }
            if (Rating18.Text == "") { Rating18.Text = "0"; }
            if (Rating19.Text == "") { Rating19.Text = "0"; }
            if (Rating20.Text == "") { Rating20.Text = "0"; }
            if (Rating21.Text == "") { Rating21.Text = "0"; }
            if (Rating22.Text == "") { Rating22.Text = "0"; }
            if (Rating23.Text == "") { Rating23.Text = "0"; }
            if (Rating24.Text == "") { Rating24.Text = "0"; }
            if (Rating25.Text == "") { Rating25.Text = "0"; }
            if (Rating26.Text == "") { Rating26.Text = "0"; }
            if (Rating27.Text == "") { Rating27.Text = "0"; }
            // Runs whether or not a plant is selected. By this point, each of the 27 score boxes
            // holds text, with "0" in place of empty. A box that holds only spaces is left as it
            // is.
            TrackRating();
        }
        /// <summary>
        /// Walks each ROOM under GROWROOM and reads one child's value without keeping it. Nothing
        /// in the document changes.
        /// </summary>
        private void CrashButton_Click(object sender, RoutedEventArgs e)
        {
            IEnumerable<XElement> rooms =
            from rs in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
            select rs;

            foreach (var el in rooms)
            {
                el.Element("IWannaDie").Value.ToString();
            }
        }
    } //end partial
} //end namespace
