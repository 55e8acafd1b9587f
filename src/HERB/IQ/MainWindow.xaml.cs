using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml.Linq;
using System.IO.Compression;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Media.Animation;
using System.Windows.Xps;
using System.Security.AccessControl;
using System.Windows.Resources;

using System.Runtime.InteropServices;

namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //Main XML Doc, since the entire program is loaded from this stream, it must be global
        public XDocument HERBIQXDoc;

        // In order to facilitate on-the-fly password loading and unloading I realized I needed a global to store the current encryption password
        public string EncryptionPassword;

        /// <summary>
        /// These fields are internal, so any class in the same assembly can reach and change these
        /// controls, not only this window. A Viewbox scales its one child to the space it is given.
        /// </summary>
        internal Viewbox MasterViewBox;
        internal TabControl MainTabControl;
        internal Grid MainGrid;
        internal GroupBox StatusGroupBox;
        internal TextBlock HomeStatusTextBlock;
        /// <summary>
        /// HomeNumberOfPlantsManagedTextBox is a TextBlock despite its name, so it is display-only
        /// and has no user input to read back.
        /// </summary>
        internal TextBlock HomeNumberOfPlantsManagedTextBox;
        internal GroupBox FloweringStatusGroupBox;
        internal TextBox HOMEFloweringTextBox;
        internal GroupBox groupBox2;
        internal TextBox HOMEharvestTextBox;
        internal GroupBox groupBox3;
        /// <summary>
        /// HOMEPlantsTextBlock is a TextBox despite its name, so it is set and read through Text
        /// and can take typed input unless it is made read-only.
        /// </summary>
        internal TextBox HOMEPlantsTextBlock;
        internal GroupBox groupBox4;
        internal Image image2;
        internal Image RefreshImage;
        internal GroupBox groupBox1;
        internal TextBox HOMEnutrientReservoirTextBox;
        /// <summary>
        /// A ComboBox's SelectedItem is null while nothing is selected, so every read from these
        /// combos has to handle the empty case.
        /// </summary>
        internal ComboBox CustomStatusQuad1EventComboBox;
        internal Label label1;
        internal ComboBox CustomStatusQuad1EventTypeComboBox;
        internal ComboBox CustomStatusQuad2EventComboBox;
        internal Label label2;
        internal ComboBox CustomStatusQuad2EventTypeComboBox;
        internal ComboBox CustomStatusQuad3EventComboBox;
        internal Label label3;
        internal ComboBox CustomStatusQuad3EventTypeComboBox;
        internal ComboBox CustomStatusQuad4EventComboBox;
        internal Label label4;
        internal ComboBox CustomStatusQuad4EventTypeComboBox;
        internal GroupBox FloweringStatusGroupBox_Copy1;
        internal TextBox CustomStatusQuad3TextBox;
        internal GroupBox FloweringStatusGroupBox_Copy2;
        internal TextBox CustomStatusQuad2TextBox;
        internal GroupBox FloweringStatusGroupBox_Copy3;
        internal TextBox CustomStatusQuad1TextBox;
        internal GroupBox FloweringStatusGroupBox_Copy;
        internal TextBox CustomStatusQuad4TextBox;
        internal TabControl tabControl1;
        internal TabItem tabItem5;
        internal Canvas PrintCanvas;
        internal ComboBox PlantReportPlantCombo;
        internal TextBlock textBlock99;
        internal TextBox PlantReportInternalID;
        internal GroupBox groupBox6;
        internal TextBlock textBlock100;
        internal TextBlock textBlock101;
        internal TextBlock textBlock102;
        internal TextBlock textBlock103;
        internal TextBlock textBlock104;
        internal TextBlock textBlock105;
        internal TextBlock textBlock106;
        internal TextBlock textBlock107;
        internal TextBlock PlantReportStartedFloweringTextblock;
        internal TextBlock PlantReportDateHarvestedTextblock;
        internal TextBlock PlantReportDateofCureStartTextblock;
        internal TextBlock PlantReportAcuiredOnTextblock;
        internal TextBlock PlantReportDateGermedTextblock;
        internal TextBlock PlantReportDateClonedTextblock;
        internal TextBlock PlantReportVegStartTextblock;
        internal TextBlock PlantReportSeedStoredSinceTextblock;
        internal GroupBox groupBox8;
        internal TabControl tabControl2;
        /// <summary>
        /// A Chart draws nothing until a series is added to its Series collection with an
        /// ItemsSource to plot.
        /// </summary>
        internal Chart mcChart;
        internal Chart mcChart2;
        internal Chart mcChart3;
        internal Chart mcChart4;
        internal Chart mcChart5;
        internal Chart mcChart6;
        internal Chart mcChart7;
        internal ComboBox HeightTrackingYequalsDropDown;
        internal TextBlock textBlock93;
        internal Button RefreshPlantReportButton;
        internal Button PrintButton;
        internal ListBox PlantsListBox;
        internal Button PlantsDeleteButton;
        internal Button PlantsSaveButton;
        internal TabControl tabControl3;
        internal TabItem tabItem3;
        internal Button cmdPromote;
        internal TextBlock textBlock5;
        internal TextBox txtVisibleID;
        /// <summary>
        /// A DatePicker's SelectedDate is a nullable DateTime and is null while no date is picked,
        /// so each date read from these pickers has to handle the missing value.
        /// </summary>
        internal DatePicker dpPlantAcquired;
        internal TextBlock textBlock24;
        internal TextBlock textBlock25;
        internal DatePicker dpPlantGermed;
        /// <summary>
        /// A CheckBox's IsChecked is a nullable bool, so compare it with true rather than casting
        /// it, or an unset box will throw.
        /// </summary>
        internal CheckBox FemaleCheckBox;
        internal CheckBox FeminizedcheckBox;
        internal TextBlock textBlock26;
        internal TextBlock textBlock27;
        internal TextBlock textBlock28;
        internal TextBlock textBlock29;
        internal TextBlock textBlock30;
        internal TextBlock textBlock31;
        internal TextBox PlantLineageTextBox;
        internal TextBox txtIndicaSativa;
        internal TextBox txtAdvertisedFloweringTime;
        internal TextBox txtAdvertisedHeight;
        internal CheckBox AutoFloweringCheckBox;
        internal TextBlock textBlock70;
        internal DatePicker dpDateCloned;
        internal TextBox txtInternalID;
        internal ComboBox PlantsStrainDisplayNameComboBox;
        internal TextBlock textBlock43;
        internal DatePicker dpPlantFlowered;
        internal TextBlock textBlock1;
        internal TextBox txtActualHeight;
        internal TextBlock textBlock50;
        internal TextBlock textBlock51;
        /// <summary>
        /// Weights, heights and hours arrive as strings, so they must be parsed before use, and a
        /// blank or non-numeric entry makes a plain parse throw.
        /// </summary>
        internal TextBox txtDryWeight;
        internal TextBox txtWetWeight;
        internal TextBlock textBlock46;
        internal TextBox txtTrimWeight;
        internal TextBlock textBlock48;
        internal TextBox txtHashWeight;
        internal TextBlock textBlock54;
        internal DatePicker dpPlantHarvested;
        internal TextBlock textBlock45;
        internal DatePicker dpPlantCuring;
        internal Button cmdPromoteConfirm;
        internal ComboBox cmbPromotePhases;
        internal ComboBox PlantsBreederComboBox;
        internal TextBlock textBlock11;
        internal DatePicker dpDateVegged;
        internal TextBlock textBlock57;
        internal CheckBox PlantAutoAgeCheckBox;
        internal TextBlock textBlock60;
        internal TextBlock textBlock61;
        internal DatePicker SeedStoredSinceDatePicker;
        internal TextBox txtQuantity;
        internal TextBlock textBlock2;
        internal TextBlock textBlock7;
        internal TextBox PhenoTypeTextBox;
        internal TextBlock textBlock9;
        internal TextBlock textBlock10;
        internal ComboBox PlantsMotherComboBox;
        internal ComboBox PlantsFatherComboBox;
        internal ComboBox PlantInRoomComboBox;
        internal TextBlock textBlock59;
        internal CheckBox MaleCheckBox;
        /// <summary>
        /// PlantTotalHoursTextBox also holds text, so its hour count needs the same parsing as the
        /// weight boxes.
        /// </summary>
        internal TextBox PlantTotalHoursTextBox;
        internal TextBlock textBlock111;
        internal DatePicker TargetDateDatePicker;
        internal Button PlantsEventsSaveButton;
        internal TextBlock textBlock66;
        internal TextBlock textBlock67;
        internal DatePicker PlantsEventsDateDatepicker;
        internal TextBlock textBlock68;
        internal TextBox PlantsEventsNotes;
        internal Button PlantsEventsDeleteButton;
        internal DataGrid EventsDataGrid;
        internal TextBox EventInternalID;
        internal TextBlock textBlock8;
        internal ComboBox PlantsEventsNameComboBox;
        internal ComboBox PlantsEventsTypeComboBox;
        internal Button cmdNewEvent;
        internal CheckBox SaveToAllInRoomEventCheckBox;
        internal CheckBox SaveToAllInPhaseEventCheckBox;
        internal Button HeightSave;
        internal TextBlock textBlock83;
        internal TextBlock textBlock85;
        internal DatePicker HeightDate;
        internal Button HeightDelete;
        internal DataGrid HeightTrackingDataGrid;
        internal TextBox HeightInternalIdTextBox;
        internal Button HeightNew;
        internal TextBox HeightTextBox;
        internal Image PictureBox;
        internal Button ImportPictureButton;
        internal Button DeletePictureButton;
        internal TextBlock PicturePathTextBlock;
        internal ListBox PictureListBox;
        internal Button PictureOpenButton;
        internal Button ImportVideoButton;
        internal Button VideoDeleteButton;
        internal TextBlock VideoPathTextBlock;
        internal ListBox VideosListBox;
        internal Button VideoPlayButton;
        /// <summary>
        /// Calling Play, Pause or Stop on a MediaElement from code only takes effect when its
        /// LoadedBehavior is Manual.
        /// </summary>
        internal MediaElement VideoMediaElement;
        internal Grid grid2;
        /// <summary>
        /// RatingQuestion1 to RatingQuestion27 pair with Rating1 to Rating27. They are declared out
        /// of numeric order, so match them by the number in the name, not by their position here.
        /// </summary>
        internal TextBox RatingQuestion1;
        internal TextBox RatingQuestion2;
        internal TextBlock textBlock82;
        internal TextBox RatingQuestion3;
        internal TextBox RatingQuestion4;
        internal TextBox RatingQuestion5;
        internal TextBox RatingQuestion6;
        internal TextBox RatingQuestion7;
        internal TextBox RatingQuestion8;
        internal TextBox RatingQuestion9;
        internal TextBox Rating1;
        internal TextBox Rating2;
        internal TextBox Rating3;
        internal TextBox Rating4;
        internal TextBox Rating5;
        internal TextBox Rating6;
        internal TextBox Rating7;
        internal TextBox Rating8;
        internal TextBox Rating9;
        internal TextBox RatingQuestion10;
        internal TextBox Rating10;
        internal TextBox RatingQuestion11;
        internal TextBox Rating11;
        internal TextBox RatingQuestion12;
        internal TextBox Rating12;
        internal TextBox RatingQuestion13;
        internal TextBox Rating13;
        internal TextBox RatingQuestion14;
        internal TextBox Rating14;
        internal TextBox RatingQuestion15;
        internal TextBox RatingQuestion16;
        internal TextBox RatingQuestion17;
        internal TextBox RatingQuestion18;
        internal TextBox RatingQuestion19;
        internal TextBox RatingQuestion20;
        internal TextBox RatingQuestion21;
        internal TextBox RatingQuestion22;
        internal TextBox RatingQuestion23;
        internal TextBox RatingQuestion24;
        internal TextBox RatingQuestion25;
        internal TextBox RatingQuestion26;
        internal TextBox RatingQuestion27;
        internal TextBox Rating15;
        internal TextBox Rating16;
        internal TextBox Rating17;
        internal TextBox Rating18;
        internal TextBox Rating19;
        internal TextBox Rating20;
        internal TextBox Rating21;
        internal TextBox Rating22;
        internal TextBox Rating23;
        internal TextBox Rating24;
        internal TextBox Rating25;
        internal TextBox Rating26;
        internal TextBox Rating27;
        internal TextBlock textBlock64;
        /// <summary>
        /// RatingTotalScore is a TextBlock, so any total shown here is output only and cannot be
        /// typed in.
        /// </summary>
        internal TextBlock RatingTotalScore;
        internal Button CopyRatingButton;
        internal Grid grid1;
        internal TextBox NumberOfCopiesTextBox;
        internal TextBlock textBlock22;
        internal TextBox NumberOfGroupsTextBox;
        internal TextBlock NumberOfGroupsLabel;
        internal CheckBox GroupCopiesCheckBox;
        internal TextBlock textBlock32;
        internal TextBlock textBlock33;
        internal TextBox StartsWithCopyName;
        internal TextBox EndsWithCopyName;
        internal TextBlock textBlock34;
        internal ComboBox CopyPhaseComboBox;
        internal Button CloneButton;
        internal TextBlock CloneIdIncrementStartLabel;
        internal TextBox CloneIdIncrementStart;
        internal CheckBox AutoIncrementCheckBox;
        internal CheckBox ClearDatesCheckBox;
        internal CheckBox UseTodayClonedDateCheckBox;
        internal CheckBox CopyEventsCheckBox;
        internal CheckBox CopyPicturesCheckBox;
        internal CheckBox CopyVideosCheckBox;
        internal Button PlantsNewButton;
        internal ComboBox cmbPhase;
        internal Label lblPhase;
        internal TabControl GrowRoomTabControl;
        internal ListBox RoomListBox;
        internal Button RoomDeleteButton;
        internal Button RoomSaveButton;
        internal Button ROOMNewButton;
        internal GroupBox RoomBallastGroupBox;
        internal ListBox RoomBallastListBox;
        internal GroupBox RoomResGroupBox;
        internal ListBox RoomResListBox;
        internal GroupBox groupBox5;
        internal ListBox RoomPlatListBox;
        internal TextBlock textBlock18;
        internal CheckBox RoomInUseCheckBox;
        internal TextBox NameOfRoomTextBox;
        internal TextBlock textBlock23;
        internal TextBox RoomVisibleIdTextBox;
        internal TextBlock textBlock35;
        internal TextBox InternalGrowRoomIDTextBox;
        internal TextBox RoomTotalWattage;
        internal TextBlock textBlock63;
        internal TextBox RoomTotalPlantsTextBox;
        internal TextBlock textBlock65;
        internal TextBlock textBlock19;
        /// <summary>
        /// RoomLightCycleTextBox is a ComboBox despite its name, so its value comes from
        /// SelectedItem or Text, and SelectedItem can be null.
        /// </summary>
        internal ComboBox RoomLightCycleTextBox;
        internal GroupBox groupBox7;
        internal ListBox RoomFanListBox;
        internal TabControl tabControl11;
        internal DatePicker BallastDatePurchased;
        internal TextBlock textBlock12;
        internal TextBlock textBlock13;
        internal TextBox BallastTotalWattage;
        internal ListBox BallastListBox;
        internal Button BallastDeleteButton;
        internal Button BallastSaveButton;
        internal Button BallastNewButton;
        internal TextBlock textBlock16;
        internal CheckBox BallastInUseCheckBox;
        internal TextBox BallastInternalID;
        internal TextBlock textBlock36;
        internal TextBox BallastVisibleIDTextBox;
        internal TextBlock textBlock37;
        internal TextBox BallastDisplayName;
        /// <summary>
        /// BallastInRoomListBox is a ComboBox, not a ListBox, so it holds one selection at a time.
        /// </summary>
        internal ComboBox BallastInRoomListBox;
        internal TextBlock textBlock17;
        internal GroupBox RoomBulbGroupBox;
        internal ListBox RoomBulbListBox;
        internal TextBox BallastTotalHoursTextBox;
        internal TextBlock textBlock47;
        internal TextBlock textBlock49;
        internal CheckBox BallastAutoAgeCheckBox;
        internal DatePicker BulbDatePurchasedDatePicker;
        internal TextBlock textBlock4;
        internal TextBlock textBlock6;
        internal TextBox BulbHoursOfUseTextBox;
        internal ListBox BulbListBox;
        internal Button BulbDeleteButton;
        internal Button BulbSaveButton;
        internal Button BulbNewButton;
        internal TextBlock textBlock14;
        internal ComboBox BulbInBallastComboBox;
        internal CheckBox BulbInUseCheckBox;
        internal TextBlock textBlock15;
        internal TextBlock textBlock38;
        internal TextBox BulbDisplayNameTextBox;
        internal TextBox BulbInternalID;
        internal TextBox BulbVisibleIDTextBox;
        internal TextBlock textBlock39;
        internal TextBlock textBlock53;
        internal CheckBox BulbAutoAge;
        internal TextBlock textBlock62;
        internal TextBox BulbWattage;
        internal TabControl tabControl9;
        internal TabItem tabItem8;
        internal DatePicker LoggingDateDatePicker;
        internal TextBlock textBlock153;
        internal TextBlock textBlock158;
        internal TextBox LightTextBox;
        internal TextBlock textBlock160;
        internal TextBox HumidityTextBox;
        internal TextBlock textBlock161;
        internal TextBox TempTextBox;
        internal ComboBox EnvironmentInRoomCombo;
        internal TextBlock textBlock147;
        internal TextBox C02textbox;
        internal TextBlock textBlock163;
        internal ListBox EnvironmentListBox;
        internal TextBox preassureTextBox;
        internal TextBlock textBlock148;
        internal Button EnvironmentDeleteButton;
        internal Button EnvironmentSaveButton;
        internal Button EnvironmentNewButton;
        internal TextBox EnvironmentInternalID;
        internal TabControl tabControl7;
        internal Grid grid5;
        internal TextBlock textBlock145;
        internal TextBox SensorDataPathTextBox1;
        internal Button ConfigureSensorSaveButton;
        internal ComboBox SensorTypeCombo1;
        internal TextBlock textBlock146;
        internal ComboBox SensorInRoom1;
        internal TextBlock textBlock164;
        internal Canvas canvas1;
        internal ListBox SensorTestLiveViewListBox;
        internal ComboBox SensorTestComPortDropDown;
        internal Label label5;
        internal Button SensorTestStartButton;
        internal Button SensorTestStopButton;
        internal Canvas canvas2;
        internal ListBox LastReadingListBox;
        internal Button LastReadingCheck;
        internal TextBox LastReadingTextBox;
        internal TextBlock textBlock171;
        internal TextBlock textBlock170;
        internal TextBlock textBlock172;
        internal TextBlock textBlock173;
        internal TextBlock textBlock174;
        internal TextBlock textBlock175;
        internal TextBlock textBlock176;
        internal TextBlock textBlock177;
        internal TextBlock textBlock178;
        /// <summary>
        /// LastReading0 to LastReading7 are eight boxes numbered from zero, unlike the Rating
        /// fields, which start at 1.
        /// </summary>
        internal TextBox LastReading0;
        internal TextBox LastReading1;
        internal TextBox LastReading2;
        internal TextBox LastReading3;
        internal TextBox LastReading4;
        internal TextBox LastReading5;
        internal TextBox LastReading6;
        internal TextBox LastReading7;
        internal Button ManualReadingBrowseButton;
        internal TextBlock textBlock149;
        internal ComboBox SensorParseFormatCombo;
        internal ListBox ReservoirListBox;
        internal Button ReservoirDeleteButton;
        internal Button ReservoirSaveButton;
        internal TabControl ReservoirTabControl;
        internal TabItem tabItem7;
        internal TextBlock textBlock74;
        internal TextBlock textBlock75;
        internal TextBlock textBlock76;
        internal TextBlock textBlock77;
        internal TextBox ReservoirCurrentCapacityTextBox;
        internal TextBox ReservoirTotalCapacityTextBox;
        internal TextBox ReservoirNameTextBox;
        internal TextBox ReservoirBrandTextBox;
        internal TextBlock textBlock79;
        internal DatePicker ReservoirDateLastCleanedDatePicker;
        internal TextBlock textBlock80;
        internal DatePicker ReservoirDateLastChangedDatePicker;
        internal TextBlock textBlock78;
        internal TextBox ReservoirCurrentContentsTextBox;
        internal TextBox ReservoirInternalIDTextBox;
        internal TextBlock textBlock20;
        internal ComboBox InRoomResvoirCombo;
        internal CheckBox checkBox4;
        internal TextBlock textBlock21;
        internal TextBlock textBlock40;
        internal TextBox ResevoirVisibleID;
        internal Button ResSaveButton;
        internal TextBlock textBlock94;
        internal TextBlock textBlock95;
        internal DatePicker ResDateDatePicker;
        internal Button ResDeleteButton;
        internal DataGrid ResHistoryGrid;
        internal TextBox ResHistoryInternalID;
        internal Button ResNewButton;
        internal TextBlock textBlock97;
        internal TextBlock textBlock98;
        internal TextBox ResPhTextBox;
        internal TextBox ResTdsTextBox;
        internal TextBlock textBlock108;
        internal TextBox ResPpmTextBox;
        internal TextBlock textBlock109;
        internal TextBox ResEcTextBox;
        internal TextBlock textBlock110;
        internal TextBox ResTempTextBox;
        internal TextBox ResHistoryNotes;
        internal Button ReservoirNewButton;
        internal DatePicker FanDatePurchasedDatePicker;
        internal TextBlock textBlock69;
        internal TextBlock textBlock86;
        internal TextBox FanCFMTextBox;
        internal ListBox FanListBox;
        internal Button FanDeleteButton;
        internal Button FanSaveButton;
        internal Button FanNewButton;
        internal TextBlock textBlock87;
        internal CheckBox FanInUseCheckBox;
        internal TextBox FanInternalIDTextBox;
        internal TextBlock textBlock88;
        internal TextBox FanVisibleIDTextBox;
        internal TextBlock textBlock89;
        internal TextBox FanDisplayNameTextBox;
        internal ComboBox FanInRoom;
        internal TextBlock textBlock90;
        internal TextBox FanTotalHoursTextBox;
        internal TextBlock textBlock91;
        internal ListBox NutrientsListBox;
        internal Button NutrientsDeleteButton;
        internal Button NutrientsSaveButton;
        internal TabControl NutrientsTabControl;
        internal TabItem tabItem6;
        internal Grid grdNutrients;
        internal TextBlock textBlock52;
        internal TextBlock textBlock55;
        internal TextBlock textBlock56;
        internal TextBlock textBlock58;
        internal TextBlock textBlock71;
        internal TextBox NutrientTotalRemainingTextBox;
        internal TextBox NutrientTotalAmmountTextBox;
        internal TextBox NutrientNameTextBox;
        internal TextBox NutrientBrandTextBox;
        internal TextBlock textBlock72;
        internal DatePicker NutrientDateManufacturedDatePicker;
        internal TextBlock textBlock73;
        internal DatePicker NutrientDateExpiresDatePicker;
        internal ComboBox NutrientTypeComboBox;
        internal TextBox NutrientInternalIDTextBox;
        internal TextBox NutrientIDTextBox;
        internal TextBlock textBlock3;
        internal Button cmdNewNutrient;
        internal ListBox ContainerListBox;
        internal Button ContainerDeleteButton;
        internal Button ContainerSaveButton;
        internal Button ContainerNewButton;
        internal TextBox ContainerInternalIDTextBox;
        internal TabControl tabControl10;
        internal TabItem ContainerTabControl;
        internal TextBlock textBlock150;
        internal TextBlock textBlock151;
        internal TextBlock textBlock152;
        internal TextBlock textBlock154;
        internal TextBox ContainerQuantityTextBox;
        internal TextBox ContainerDisplayNameTextBox;
        internal TextBox ContainerSizeTextBox;
        internal TextBlock textBlock156;
        /// <summary>
        /// ContainerLastFlushTextBox and ContainerLastFeedingTextBox are DatePickers despite their
        /// names, so read them through the nullable SelectedDate, not Text.
        /// </summary>
        internal DatePicker ContainerLastFlushTextBox;
        internal TextBlock textBlock157;
        internal DatePicker ContainerLastFeedingTextBox;
        internal ComboBox ContainerMediumTypeCombo;
        internal TextBox ContainerVisibleIDTextBox;
        internal TextBlock textBlock159;
        internal CheckBox ContainerInUseCheckBox;
        internal ComboBox ContainerContainsPlantCombo;
        internal TextBlock textBlock155;
        internal ListBox PatientsListBox;
        internal Button PatientsDeleteButton;
        internal Button PatientsSaveButton;
        internal TabControl PatientTabControl;
        internal TabItem tabItem4;
        internal Grid grid3;
        internal TextBlock textBlock112;
        internal TextBlock textBlock113;
        internal TextBox PatientNameTextBox;
        internal TextBox PatientLicenseTextBox;
        internal TextBlock textBlock118;
        internal DatePicker PatientLicenseExpiresDatePicker;
        internal TextBox PatientInternalIDTextBox;
        internal TextBlock textBlock114;
        internal TextBox PatientAccountBalanceTextBox;
        internal TextBlock textBlock115;
        internal TextBox PatientPlantCountTextBox;
        internal TextBlock textBlock116;
        internal DatePicker PatientPatientSinceDatePicker;
        internal TextBlock textBlock117;
        internal DatePicker PatientLastDispenseDatePicker;
        internal TextBlock textBlock119;
        internal TextBox PatientVisibleIDTextBox;
        internal Button PatientsNewButton;
        internal TabControl tabControl4;
        internal TabItem tabItem1;
        internal TextBox ExpenseInternalIDTextBox;
        internal Button ExpenseDeleteButton;
        internal Button ExpenseSaveButton;
        internal Button ExpenseNewButtn;
        internal TextBlock textBlock126;
        internal TextBlock textBlock127;
        internal TextBlock textBlock128;
        internal TextBlock textBlock129;
        internal TextBox ExpenseVisibleTextBox;
        internal TextBox ExpenseDescriptionTextBox;
        /// <summary>
        /// ExpenseDatePicker is a Calendar, not a DatePicker. It offers no typed entry, and its
        /// SelectedDate is null until a day is clicked.
        /// </summary>
        internal Calendar ExpenseDatePicker;
        internal ComboBox ExpenseDisplayNameComboBox;
        internal TextBlock textBlock141;
        internal TextBlock textBlock142;
        internal TextBox ExpenseDollarsOutTextBox;
        internal ComboBox ExpenseTypeCombo;
        internal ListBox ExpenseListBox;
        internal ListBox IncomeListBox;
        internal Button IncomeDeleteButton;
        internal Button IncomeSaveButton;
        internal Button IncomeNewButton;
        internal TextBlock textBlock130;
        internal TextBlock textBlock131;
        internal TextBlock textBlock132;
        internal TextBlock textBlock133;
        internal TextBox IncomeDollarsInTextBox;
        internal TextBox IncomeDescriptionTextBox;
        /// <summary>
        /// IncomeDatePicker is also a Calendar, so its SelectedDate can be null in the same way.
        /// </summary>
        internal Calendar IncomeDatePicker;
        internal ComboBox IncomePatientCombo;
        internal TextBlock textBlock143;
        internal TextBlock textBlock144;
        internal TextBox IncomeVisibleID;
        internal ComboBox IncomeDisplayNameCombo;
        internal TextBox IncomeInternalIDTextBox;
        internal TextBlock textBlock134;
        /// <summary>
        /// TotalStartDatePicker and TotalEndDatePicker are Calendars. Either may have no selection,
        /// and nothing in these declarations keeps the start on or before the end.
        /// </summary>
        internal Calendar TotalStartDatePicker;
        internal TextBlock textBlock135;
        internal Calendar TotalEndDatePicker;
        internal TextBlock textBlock136;
        internal TextBlock textBlock138;
        /// <summary>
        /// The total and difference fields are TextBlocks, so they only display results.
        /// </summary>
        internal TextBlock TotalPositiveDifferentTextBox;
        internal TextBlock TotalTotalText;
        internal Button TotalCalcuateButton;
        internal TextBlock TotalNegativeDifferentTextBox;
        internal GroupBox groupBox10;
        internal TabControl tabControl6;
        internal Chart FinanceChart;
        internal Chart FinanceChart2;
        internal Chart FinanceChart3;
        internal Chart FinanceChart4;
        internal Chart FinanceChart5;
        internal Chart FinanceChart6;
        internal Chart FinanceChart7;
        internal ComboBox TotalGraphCombo;
        internal TextBlock textBlock137;
        internal TabItem NotesTab;
        internal Grid grid6;
        internal ListBox NotesListBox;
        internal Button NotesDeleteButton;
        internal Button NotesSaveButton;
        internal Button NotesNewButton;
        internal TabControl tabControl5;
        internal TabItem tabItem2;
        internal Grid NotesGrid;
        internal TextBlock textBlock123;
        internal TextBlock textBlock124;
        internal TextBlock textBlock125;
        /// <summary>
        /// NoteDatePicker is a Calendar as well, so a note's date can be unset.
        /// </summary>
        internal Calendar NoteDatePicker;
        internal TextBox NotesDisplayNameTextBox;
        internal TextBlock textBlock139;
        internal TextBox NotesVisibleIdtextbox;
        internal TextBlock textBlock140;
        internal TextBox NotesTypeTextBox;
        internal TextBox NotesNotesTextBox;
        internal TextBox NotesInternalID;
        internal TabControl tabControl8;
        internal TabItem OptionsOptions;
        internal GroupBox groupBox11;
        internal TextBlock textBlock84;
        /// <summary>
        /// A PasswordBox's Password is not a dependency property, so it cannot be data-bound and
        /// must be read in code. OptionsPasswordTextBoxConfirm is the same type.
        /// </summary>
        internal PasswordBox OptionsPasswordTextBox;
        internal CheckBox DisablePasswordCheckBox;
        /// <summary>
        /// EncryptPicturesTextBox is a CheckBox despite its name, so read it through the nullable
        /// IsChecked.
        /// </summary>
        internal CheckBox EncryptPicturesTextBox;
        internal CheckBox CheckDataFileCheckBox;
        internal Button GenRecoveryFileButton;
        internal TextBlock textBlock162;
        internal PasswordBox OptionsPasswordTextBoxConfirm;
        internal Button OptionsPasswordButton;
        internal CheckBox ShowPasswordPlaintextCheckBox;
        /// <summary>
        /// PlaintextPassword is a TextBlock, so any text written to it appears unmasked on screen.
        /// </summary>
        internal TextBlock PlaintextPassword;
        internal Grid grid4;
        internal ComboBox StretchModeCombo;
        internal TextBlock textBlock122;
        internal Button StretchActivateButton;
        internal CheckBox UseTargetDateCheckBox;
        internal GroupBox groupBox14;
        internal ListBox PhaseListBox;
        internal TextBlock textBlock120;
        internal TextBox PhaseToAddTextBox;
        internal Button AddPhaseButton;
        internal Button DeletePhaseButton;
        internal Grid grid8;
        internal GroupBox groupBox13;
        internal Button DataFileExportButton;
        internal Button DataFileBackupButton;
        internal CheckBox DataFileBackupEncryptCheckBox;
        internal Button ImportDataFileButton;
        internal TextBlock textBlock121;
        internal TextBox InstallBaseDirectoryTextBox;
        internal Grid grid9;
        internal GroupBox groupBox9;
        internal DatePicker RoomStartTrackingDatePicker;
        internal TextBlock textBlock44;
        internal DatePicker RoomStopTrackingDatePicker;
        /// <summary>
        /// RoomStopTrackingDate is a TextBlock label. The stop date itself is in
        /// RoomStopTrackingDatePicker.
        /// </summary>
        internal TextBlock RoomStopTrackingDate;
        internal Button AutoTrackSaveButton;
        internal Button SaveStartDateButton;
        internal GroupBox groupBox12;
        internal CheckBox OptionsPlantsAutoEventsCheckBox;
        internal CheckBox OptionsDefaultEventsCheckBox;
        internal TextBox OptionsDefaultEventsTextBox;
        internal TextBlock textBlock81;
        internal TextBox textBox11;
        internal TextBlock textBlock41;
        internal TextBox textBox1;
        internal TextBlock textBlock42;
        internal Image image1;
        internal TextBox textBox2;
        internal TextBlock textBlock92;
        /// <summary>
        /// HelpLink, Sflnk and codeplexlnk are TextBlocks, not Hyperlinks or Buttons, so they have
        /// no Click event and clicks on them must come through mouse events.
        /// </summary>
        internal TextBlock HelpLink;
        internal TextBlock Sflnk;
        internal TextBlock codeplexlnk;
        internal TextBlock textBlock96;
    }
}
