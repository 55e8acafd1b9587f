/*
 * Event handlers for the main window's plant cloning, grow room, user option, event, nutrient and
 * reservoir screens. All of them read or change the shared in-memory XML document PLANTIQXDoc and
 * take their values from form controls. The clone handler adds copies of the plant in the form as
 * new plant elements. It can also copy the plant's events, pictures and videos, and it saves after
 * each copy. Each save follows one pattern: with CheckDataFileCheckBox checked, DoDataFileWork
 * runs and PLANT.IQ.XML is written only when DataLockIsCurrent returns true; otherwise the file is
 * written straight away. The "New" handlers clear the form, drop the list selection and enable
 * editing so that the next save adds a new entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.DataVisualization.Charting;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
		
namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region PLANTIQDATA

        /// <summary>
        /// Each loop pass adds one plant element built from the form's current values. For example,
        /// 3 copies with auto-increment starting at 10 give VisibleIDs 10, 11 and 12, each with its
        /// own InternalID. A count of 0 or less adds nothing but still reaches the success message.
        /// </summary>
        private void CloneButton_Click(object sender, RoutedEventArgs e)
		{
			// A copy count that is not a whole number ends in the message at the bottom.
			if (CopyPhaseComboBox.Text != "" && Int32.TryParse(NumberOfCopiesTextBox.Text, out int NumberOfCloneLoops))
			{
				// Counts the copies made so far; the loop stops when it reaches the requested
				// count.
				int increment = 0;
				// The start is read only when auto-increment is on, and must then be a whole number.
				Int32 CloneVarAutoIncrement = 0;
				// This check returns before any element is added, so a bad start number leaves the
				// document unchanged.
				if (AutoIncrementCheckBox.IsChecked == true && !Int32.TryParse(CloneIdIncrementStart.Text, out CloneVarAutoIncrement))
				{
					MessageBox.Show("You must enter a whole number as the first ID number");
					return;
				}
				
				while (NumberOfCloneLoops > increment)
				{
					// A fresh GUID per copy keeps InternalIDs distinct. The same value names the
					// clone's picture and video folders and owns its copied events.
					String CloneInternalIDValue = Guid.NewGuid().ToString();
					ComboBoxItem mycomboboxitem = new ComboBoxItem();
					String SelectedMotherPlantInternalId;
					// With no mother selected, SelectedItem is null and reading Tag throws; the
					// catch then stores an empty MotherPlantID. The ComboBoxItem created above is
					// only a placeholder that the cast overwrites.
					try {
					    mycomboboxitem = (ComboBoxItem)PlantsMotherComboBox.SelectedItem;
                        SelectedMotherPlantInternalId = mycomboboxitem.Tag.ToString();
					} catch {
					    SelectedMotherPlantInternalId = "";
					}
					// Same fallback as for the mother: no selection, or an item that isn't a
					// ComboBoxItem, gives an empty FatherPlantID.
					String SelectedFatherPlantInternalId;
					try {
                    	mycomboboxitem = (ComboBoxItem)PlantsFatherComboBox.SelectedItem;
                        SelectedFatherPlantInternalId = mycomboboxitem.Tag.ToString();
					} catch {
					    SelectedFatherPlantInternalId = "";
					}
					// Quantity is "1" unless grouping is checked. In that case the text box string
					// is stored as typed, without a number check.
					String NumberOfGroups = "1";
					if(GroupCopiesCheckBox.IsChecked == true)
					{
						NumberOfGroups = NumberOfGroupsTextBox.Text;
					}
					String CloneVisibleIDValue = txtVisibleID.Text;
					// With auto-increment on, the counter replaces the form's visible ID for every
					// copy, so copies don't share the form's ID.
					if (AutoIncrementCheckBox.IsChecked == true)
					{	
						CloneVisibleIDValue = CloneVarAutoIncrement.ToString();
					}

					String PlantGerminatedDateValue = string.Empty;
					String PlantVegDateValue = string.Empty;
					String PlantHarvestedDateValue = string.Empty;
					String PlantCuringDateValue = string.Empty;
					String PlantDateClonedValue = string.Empty;
					String PlantFloweredDateValue = string.Empty;
					String PlantAcquiredDateValue = string.Empty;
					String PlantSeedStoragedateValue = string.Empty;
					String TargetHarvestDateValue = string.Empty;
					
					// SelectedDate is a nullable DateTime, so an empty picker turns into an empty
					// string and a set one into current-culture text. With ClearDatesCheckBox
					// checked, every date stays empty.
					if (ClearDatesCheckBox.IsChecked == false)
					{
						PlantGerminatedDateValue = (dpPlantGermed.SelectedDate).ToString();
						PlantVegDateValue = (dpDateVegged).SelectedDate.ToString();
						PlantHarvestedDateValue = (dpPlantHarvested).SelectedDate.ToString();
						PlantCuringDateValue = (dpPlantCuring).SelectedDate.ToString();
						PlantDateClonedValue = (dpDateCloned).SelectedDate.ToString();
						PlantFloweredDateValue = (dpPlantFlowered).SelectedDate.ToString();
						PlantAcquiredDateValue = (dpPlantAcquired).SelectedDate.ToString();
						PlantSeedStoragedateValue = (SeedStoredSinceDatePicker.SelectedDate).ToString();
						TargetHarvestDateValue = (TargetDateDatePicker.SelectedDate).ToString();
					}
					// This runs after the clear step, so "use today" sets DateCloned to the
					// current local time even when the other dates were cleared.
					if (UseTodayClonedDateCheckBox.IsChecked == true)
					{
						PlantDateClonedValue = DateTime.Now.ToString();
					}	
					
					String SelectedInRoomVisibleId = "";
					String SelectedInRoomInternalId = "";
					// The room list holds ListBoxItems whose Content is the visible room ID and
					// whose Tag is the internal ID. With no selection, both fields end up empty.
					try
					{
                        ListBoxItem myListBoxinRoomitem = (ListBoxItem)PlantInRoomComboBox.SelectedItem;
                        SelectedInRoomVisibleId = myListBoxinRoomitem.Content.ToString();
                        SelectedInRoomInternalId = myListBoxinRoomitem.Tag.ToString();
					}
					catch
					{
						SelectedInRoomVisibleId = "";
                        SelectedInRoomInternalId = "";
					}

					// Add Clone
                    PLANTIQXDoc.Element("Data").Element("Plants").Add(new XElement("plant",
                    new XElement("DisplayName", StartsWithCopyName.Text + PlantsStrainDisplayNameComboBox.Text + EndsWithCopyName.Text),
                    new XElement("Description", PlantLineageTextBox.Text),
                    new XElement("Breeder", PlantsBreederComboBox.Text),
                    new XElement("AdvertisedHeight", txtAdvertisedHeight.Text),
                    new XElement("AdvertisedFloweringTime", txtAdvertisedFloweringTime.Text),
                    new XElement("IndicaSativa", txtIndicaSativa.Text),
                    new XElement("MotherPlantID", SelectedMotherPlantInternalId),
                    new XElement("FatherPlantID", SelectedFatherPlantInternalId),
                    new XElement("Quantity", NumberOfGroups),
                    new XElement("CurrentPhase", CopyPhaseComboBox.Text),
                    new XElement("Female", FemaleCheckBox.IsChecked.ToString()),
                    new XElement("Feminized", FeminizedcheckBox.IsChecked.ToString()),
                    new XElement("AutoFlower", AutoFloweringCheckBox.IsChecked.ToString()),
                    new XElement("VisibleID", CloneVisibleIDValue),
                    new XElement("DateAcquired", PlantAcquiredDateValue),
                    new XElement("GermedOn", PlantGerminatedDateValue),
                    new XElement("HarvestedOn", PlantHarvestedDateValue),
                    new XElement("CuringOn", PlantCuringDateValue),
                    new XElement("FloweredOn", PlantFloweredDateValue),
                    new XElement("VeggedOn", PlantVegDateValue),
                    new XElement("DateCloned", PlantDateClonedValue),
                    new XElement("InternalID", CloneInternalIDValue),
                    new XElement("ActualHeight", txtActualHeight.Text),
                    new XElement("WetWeight", txtWetWeight.Text),
                    new XElement("DryWeight", txtDryWeight.Text),
					new XElement("TrimWeight", txtTrimWeight.Text),
					new XElement("HashWeight", txtHashWeight.Text),
                    new XElement("TargetDate", TargetHarvestDateValue),
					new XElement("PhenoType", PhenoTypeTextBox.Text),
					new XElement("TotalHours", PlantTotalHoursTextBox.Text),
					new XElement("AutoTrack", PlantAutoAgeCheckBox.IsChecked.ToString()),
					new XElement("Male", MaleCheckBox.IsChecked.ToString()),
					new XElement("SeedsStoredSince", PlantSeedStoragedateValue),
					new XElement("InRoomVisibleID", SelectedInRoomVisibleId),
					new XElement("InRoomInternalId",SelectedInRoomInternalId),
					new XElement("RatingQuestion1", RatingQuestion1.Text),
                    new XElement("Rating1", Rating1.Text),
					new XElement("RatingQuestion2", RatingQuestion2.Text),
                    new XElement("Rating2", Rating2.Text),
					new XElement("RatingQuestion3", RatingQuestion3.Text),
                    new XElement("Rating3", Rating3.Text),
					new XElement("RatingQuestion4", RatingQuestion4.Text),
                    new XElement("Rating4", Rating4.Text),
					new XElement("RatingQuestion5", RatingQuestion5.Text),
                    new XElement("Rating5", Rating5.Text),
					new XElement("RatingQuestion6", RatingQuestion6.Text),
                    new XElement("Rating6", Rating6.Text),
					new XElement("RatingQuestion7", RatingQuestion7.Text),
                    new XElement("Rating7", Rating7.Text),
					new XElement("RatingQuestion8", RatingQuestion8.Text),
                    new XElement("Rating8", Rating8.Text),
					new XElement("RatingQuestion9", RatingQuestion9.Text),
                    new XElement("Rating9", Rating9.Text),
					new XElement("RatingQuestion10", RatingQuestion10.Text),
                    new XElement("Rating10", Rating10.Text),
					new XElement("RatingQuestion11", RatingQuestion11.Text),
                    new XElement("Rating11", Rating11.Text),
					new XElement("RatingQuestion12", RatingQuestion12.Text),
                    new XElement("Rating12", Rating12.Text),
					new XElement("RatingQuestion13", RatingQuestion13.Text),
                    new XElement("Rating13", Rating13.Text),
					new XElement("RatingQuestion14", RatingQuestion14.Text),
                    new XElement("Rating14", Rating14.Text),
					new XElement("RatingQuestion15", RatingQuestion15.Text),
                    new XElement("Rating15", Rating15.Text),
					new XElement("RatingQuestion16", RatingQuestion16.Text),
                    new XElement("Rating16", Rating16.Text),
					new XElement("RatingQuestion17", RatingQuestion17.Text),
                    new XElement("Rating17", Rating17.Text),
					new XElement("RatingQuestion18", RatingQuestion18.Text),
                    new XElement("Rating18", Rating18.Text),
					new XElement("RatingQuestion19", RatingQuestion19.Text),
                    new XElement("Rating19", Rating19.Text),
					new XElement("RatingQuestion20", RatingQuestion20.Text),
                    new XElement("Rating20", Rating20.Text),
					new XElement("RatingQuestion21", RatingQuestion21.Text),
                    new XElement("Rating21", Rating21.Text),
					new XElement("RatingQuestion22", RatingQuestion22.Text),
                    new XElement("Rating22", Rating22.Text),
					new XElement("RatingQuestion23", RatingQuestion23.Text),
                    new XElement("Rating23", Rating23.Text),
					new XElement("RatingQuestion24", RatingQuestion24.Text),
                    new XElement("Rating24", Rating24.Text),
					new XElement("RatingQuestion25", RatingQuestion25.Text),
        			new XElement("Rating25", Rating25.Text),
					new XElement("RatingQuestion26", RatingQuestion26.Text),
					new XElement("Rating26", Rating26.Text),
					new XElement("RatingQuestion27", RatingQuestion27.Text),
					new XElement("Rating27", Rating27.Text)));
					// Add Clone
					
						if (CopyEventsCheckBox.IsChecked == true)
						{
							// The source plant is found again in the document by txtInternalID on
							// every pass, so each copy gets its own set of events. The clone just
							// added has a new GUID, so it never matches.
							IEnumerable<XElement> plantlist = from p in PLANTIQXDoc.Descendants("Data").Descendants("Plants").Descendants("plant") where (p.Element("InternalID").Value.ToString() == txtInternalID.Text) select p;
							IEnumerable<XElement> geteventlist;
							String GetDisplayName;
							String GetEventNotes;
							String GetDate;
							String GetEventType;
							foreach (XElement el in plantlist)
							{
								// Every event is read for DisplayName, Notes, Date and Type. An
								// event that lacks one of these throws, and nothing here catches
								// it.
								geteventlist = from g in el.Elements("Events").Elements("event") select g;
								
								foreach (XElement elem in geteventlist)
								{
									GetDisplayName = elem.Element("DisplayName").Value.ToString();
									GetEventNotes = elem.Element("Notes").Value.ToString();
									GetDate = elem.Element("Date").Value.ToString();
									GetEventType = elem.Element("Type").Value.ToString();
									// Each copied event is filed under the clone's InternalID and
									// gets a new GUID of its own, so copies never share an event
									// ID.
									PlantsAddEventsByPlantID(CloneInternalIDValue, GetDisplayName, GetEventNotes, GetDate, Guid.NewGuid().ToString(), GetEventType);
								}
							}
						}
					if(CopyPicturesCheckBox.IsChecked == true)
					{
						// Picture folders are relative paths named by internal ID. The source
						// plant's folder is handed to Copy with the clone's folder as the target.
						String sourcePath = @"Pictures\" + txtInternalID.Text;
						String targetPath = @"Pictures\" + CloneInternalIDValue;
						
						Copy(sourcePath, targetPath);
					}
					if(CopyVideosCheckBox.IsChecked == true)
					{
						// Videos follow the same per-plant folder naming as pictures.
						String sourcePath = @"Videos\" + txtInternalID.Text;
						String targetPath = @"Videos\" + CloneInternalIDValue;
						
						Copy(sourcePath, targetPath);
					}
					// The save runs once per copy. When the lock check fails, the clone stays in
					// memory and in the list, but this pass writes nothing to disk.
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
						PLANTIQXDoc.Save("PLANT.IQ.XML");
					}
					
					// The clone is shown only when the plant list is showing the target phase. Its
					// entry text is "prefix+name+suffix - visibleID" and its Tag is the new GUID.
					if (cmbPhase.Text == CopyPhaseComboBox.Text)
					{
						ListBoxItem mylistboxItem = new ListBoxItem();
						mylistboxItem.Content = StartsWithCopyName.Text + PlantsStrainDisplayNameComboBox.Text + EndsWithCopyName.Text + " - " + CloneVisibleIDValue;
						mylistboxItem.Tag = CloneInternalIDValue;
						PlantsListBox.Items.Add(mylistboxItem);
					}
					// The counter advances on every pass; it is only read when auto-increment is
					// on.
					CloneVarAutoIncrement++;
					increment++;
				}
				// This message follows the loop even if some passes skipped the save because of
				// the lock check.
				MessageBox.Show("Plant Successfully Cloned!  The clones can be found in phase " + CopyPhaseComboBox.Text);
			}
			else
			{
				// Reached when no phase is chosen or the copy count is not a whole number.
				MessageBox.Show("You must choose phase and the number of copies");
			}
		}

        /// <summary>
        /// Edits the selected room in place, or adds a new one when none matches. With no room
        /// selected, the Tag access throws inside the try, RoomResults stays 0 and the add branch
        /// runs. ROOMNewButton_Click relies on this.
        /// </summary>
        private void RoomSaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (NameOfRoomTextBox.Text.Length > 0)
            {
				int RoomResults = 0;
				try
				{
                    ListBoxItem lbi = (ListBoxItem)RoomListBox.SelectedItem;
                    // Rooms are matched by the selected item's Tag against RoomInternalID. The
                    // query runs lazily in the foreach below.
                    IEnumerable<XElement> roomlist = from p in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM") where (p.Element("RoomInternalID").Value.ToString() == lbi.Tag.ToString()) select p;

					foreach (XElement el in roomlist)
					{
						// Counting matches before any edit tells the catch and the add branch
						// whether an existing room was found.
						RoomResults++;
						(el.Element("RoomInUse")).Value = RoomInUseCheckBox.IsChecked.ToString();
						(el.Element("RoomLightCycle")).Value = RoomLightCycleTextBox.Text;
						(el.Element("RoomDisplayName")).Value = NameOfRoomTextBox.Text;
						(el.Element("RoomVisibleID")).Value = RoomVisibleIdTextBox.Text;
						(el.Element("RoomInternalID")).Value = InternalGrowRoomIDTextBox.Text;
						// The save sits inside the loop, so it runs once for each matched room.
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
							PLANTIQXDoc.Save("PLANT.IQ.XML");
						}
					}
				}
				catch
				{
					// A failure after the update began is told; with no room selected nothing is.
					if (RoomResults > 0) MessageBox.Show("Error saving room");
				}
				//No room found to edit so make a new one
				if (RoomResults < 1)
				{
                    // The new room's RoomInternalID comes from the text box, which
                    // ROOMNewButton_Click fills with a fresh GUID.
                    PLANTIQXDoc.Element("Data").Element("GROWROOM").Add(new XElement("ROOM",
                    new XElement("RoomInUse", RoomInUseCheckBox.IsChecked.ToString()),
                    new XElement("RoomDisplayName", NameOfRoomTextBox.Text),
                    new XElement("RoomVisibleID", RoomVisibleIdTextBox.Text),
                    new XElement("RoomInternalID", InternalGrowRoomIDTextBox.Text),
                    new XElement("RoomLightCycle", RoomLightCycleTextBox.Text)));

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
						PLANTIQXDoc.Save("PLANT.IQ.XML");
					}
				}
                // The room list, room combo box and sensors are reloaded after any edit or add so
                // the screens show the saved values.
                LoadGROWROOMXML();
                PopulateRoomsComboBox();
                LoadSensorXML();
            }
            else
            {
                // An empty display name blocks both editing and adding.
                MessageBox.Show("You must enter a display name");
            }
        }
        
        /// <summary>
        /// Prepares a blank room for RoomSaveButton_Click to add as a new entry.
        /// </summary>
        private void ROOMNewButton_Click(object sender, RoutedEventArgs e)
        {
            ClearRoomData();
            // Clearing the selection makes the save lookup find nothing, so the save takes the add
            // branch.
            RoomListBox.SelectedIndex = -1;
            // The GUID is assigned now so the room already has its internal ID when it is saved.
            InternalGrowRoomIDTextBox.Text = Guid.NewGuid().ToString();
			RoomSaveButton.IsEnabled = true;
            EnableRoomControls();
		}

        private void OptionsDefaultEventsCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Stored where LoadUserOptionsXML reads them back; DefaultEvents is "name:type,..."
            // A data file of an older version lacks them: SetElementValue adds them there.
            // Nothing is written while the start restores them.
            if (!Authenticated) return;
            // All three options are written from the controls' current states together, whichever
            // of them raised the click.
            PLANTIQXDoc.Element("Data").Element("UserOptions").SetElementValue("PlantsAutoEvents", OptionsPlantsAutoEventsCheckBox.IsChecked.ToString());
            PLANTIQXDoc.Element("Data").Element("UserOptions").SetElementValue("PopulateDefaultEvents", OptionsDefaultEventsCheckBox.IsChecked.ToString());
            PLANTIQXDoc.Element("Data").Element("UserOptions").SetElementValue("DefaultEvents", OptionsDefaultEventsTextBox.Text);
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
        
        /// <summary>
        /// Clearing the grid selection and disabling delete leaves nothing selected that a delete
        /// could act on.
        /// </summary>
        private void cmdNewEvent_Click(object sender, RoutedEventArgs e)
        {
			ClearEventData();
			PlantsEventsDeleteButton.IsEnabled = false;
			EventsDataGrid.SelectedItem = null;
		}
		
		/// <summary>
		/// Spins the refresh icon, then clears the home boxes and reloads the data.
		/// </summary>
		private void RefreshImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //Animate the Image
            DoubleAnimation doubleanimation = new DoubleAnimation();
            doubleanimation.From = 0;
            // One full turn from 0 to 360 degrees. Its 3 second duration at SpeedRatio 9 plays in
            // about a third of a second.
            doubleanimation.To = 360;
            doubleanimation.Duration = new Duration(TimeSpan.FromSeconds(3.0));
            doubleanimation.SpeedRatio = 9;

            RotateTransform rotatetransform = new RotateTransform();
            // Each click sets a new transform, which replaces any running spin.
            RefreshImage.RenderTransform = rotatetransform;
            // The image rotates about the point 25,25 in its own coordinates.
            rotatetransform.CenterX = 25;
            rotatetransform.CenterY = 25;

            rotatetransform.BeginAnimation(RotateTransform.AngleProperty, doubleanimation);

			//Clear all these values
			HOMEFloweringTextBox.Text = null;
			// The home text boxes are emptied before the reload so old text doesn't remain beside
			// fresh values.
			HOMEharvestTextBox.Text = null;
			HOMEnutrientReservoirTextBox.Text = null;
			HOMEPlantsTextBlock.Text = null;
			//Clear all these values
			//Force the refresh of the home page info
			initXML();
			// These run after the data is reloaded, and the data file lock is requested last.
			SortHomeBoxes();
			PlantSelectionChanged();
			GetDataFileLock();
			//Force the refresh of the home page info
		}
		
		
		
		/// <summary>
		/// Opens an empty nutrient form. Clearing the list selection makes the selection handler
		/// skip, so it doesn't refill the form.
		/// </summary>
		private void cmdNewNutrient_Click(object sender, RoutedEventArgs e)
        {
			ClearNutrientData();
			NutrientsTabControl.IsEnabled = true;
            NutrientsSaveButton.IsEnabled = true;
            NutrientsListBox.SelectedItem = null;
            NutrientsTabControl.Visibility = Visibility.Visible;
            NutrientNameTextBox.Focus();
		}
		
		/// <summary>
		/// Clearing a DatePicker's Text also clears its selected date, and the IDs are blanked with
		/// the rest.
		/// </summary>
		private void ClearNutrientData()
		{
			NutrientNameTextBox.Text = null;
			NutrientBrandTextBox.Text = null;
			NutrientTypeComboBox.Text = null;
			NutrientTotalAmmountTextBox.Text = null;
			NutrientTotalRemainingTextBox.Text = null;
			NutrientDateManufacturedDatePicker.Text = null;
			NutrientDateExpiresDatePicker.Text = null;
			NutrientIDTextBox.Text = null;
			NutrientInternalIDTextBox.Text = null;
		}
		
		private void NutrientsListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, for example by
            // cmdNewNutrient_Click; the form is then left as it is.
            if (NutrientsListBox.SelectedIndex >= 0)
            {
				ListBoxItem lbi = (ListBoxItem)NutrientsListBox.SelectedItem;
				NutrientsTabControl.IsEnabled = true;
				NutrientsDeleteButton.IsEnabled = true;
				NutrientsSaveButton.IsEnabled = true;
				
				// The nutrient is matched by the list item's Tag against InternalID. If nothing
				// matches, the fields keep their earlier values.
				IEnumerable<XElement> nutrientslist = from p in PLANTIQXDoc.Descendants("Data").Descendants("Nutrients").Descendants("nutrient") where (p.Element("InternalID").Value.ToString() == lbi.Tag.ToString()) select p;
				
				foreach (XElement el in nutrientslist)
				{
				    NutrientNameTextBox.Text = el.Element("DisplayName").Value.ToString();
					NutrientBrandTextBox.Text = el.Element("Brand").Value.ToString();
					NutrientTypeComboBox.Text = el.Element("Type").Value.ToString();
					NutrientTotalAmmountTextBox.Text = el.Element("TotalAmount").Value.ToString();
					NutrientTotalRemainingTextBox.Text = el.Element("AmountRemaining").Value.ToString();
					NutrientInternalIDTextBox.Text = el.Element("InternalID").Value.ToString();
					NutrientIDTextBox.Text = el.Element("ID").Value.ToString();
					// Convert.ToDateTime parses with the current culture. Empty or unparsable text
					// throws FormatException and a missing element throws NullReferenceException;
					// either way the picker is cleared.
					try
					{
					    NutrientDateManufacturedDatePicker.SelectedDate = Convert.ToDateTime(el.Element("DateManufactured").Value.ToString());
					}
					catch
					{
						NutrientDateManufacturedDatePicker.SelectedDate = null;
					}
					try
					{
                        NutrientDateExpiresDatePicker.SelectedDate = Convert.ToDateTime(el.Element("DateExpires").Value.ToString());
					}
					catch
					{
						NutrientDateExpiresDatePicker.SelectedDate = null;
					}
				}
			}
		}
		
		/// <summary>
		/// Opens an empty reservoir form the same way the nutrient "New" button does, with focus on
		/// the name box.
		/// </summary>
		private void ReservoirNewButton_Click(object sender, RoutedEventArgs e)
		{
				ClearReservoirData();
				ReservoirTabControl.IsEnabled = true;
				ReservoirSaveButton.IsEnabled = true;
				ReservoirListBox.SelectedItem = null;
				ReservoirTabControl.Visibility = Visibility.Visible;
				ReservoirNameTextBox.Focus();
		}
		#endregion
	}
}
