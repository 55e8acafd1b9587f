using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Xml.Linq;

namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts null. Anything that reads it before it is assigned must handle null. Because it
        /// is public, any code holding the window can replace the whole document.
        /// </summary>
        public XDocument PLANTIQXDoc;

        /// <summary>
        /// Starts false on every new window. As a plain field it raises no change notification, and
        /// WPF bindings need properties rather than fields, so controls that reflect it must be
        /// updated in code.
        /// </summary>
        public bool Authenticated;

        /// <summary>
        /// Starts false. Like the other public flags here it is a bare field, so there is no
        /// notification and nothing stops concurrent writes.
        /// </summary>
        public bool Importing;

        /// <summary>
        /// Starts false. It is a separate field from Importing, so both may be true at the same
        /// time.
        /// </summary>
        public bool Upgrading;

        /// <summary>
        /// Starts false. The name is used as it stands.
        /// </summary>
        public bool cmbPhaseInited;

        /// <summary>
        /// Starts false.
        /// </summary>
        public bool TestSensor;
        /// <summary>
        /// Starts null, so code must treat null as "not set yet" rather than as a usable value.
        /// </summary>
        public string EncryptionPassword;

        /// <summary>
        /// These element fields are internal, so anything in the assembly can reach them. Each is
        /// null until something assigns it, and touching one earlier throws NullReferenceException.
        /// Like every WPF element they belong to the thread that created them, so other threads
        /// must go through the Dispatcher to update them.
        /// </summary>
        internal Viewbox MasterViewBox;
        internal TabControl MainTabControl;
        internal Grid MainGrid;
        internal GroupBox StatusGroupBox;
        internal TextBlock HomeStatusTextBlock;
        /// <summary>
        /// Typed as TextBlock despite the TextBox suffix. It has Text but no editing members such
        /// as IsReadOnly or SelectionStart.
        /// </summary>
        internal TextBlock HomeNumberOfPlantsManagedTextBox;
        internal GroupBox FloweringStatusGroupBox;
        internal TextBox HOMEFloweringTextBox;
        internal GroupBox groupBox2;
        internal TextBox HOMEharvestTextBox;
        internal GroupBox groupBox3;
        /// <summary>
        /// Typed as TextBox despite the TextBlock suffix, so the user can edit it unless it is made
        /// read-only elsewhere.
        /// </summary>
        internal TextBox HOMEPlantsTextBlock;
        internal GroupBox groupBox4;
        internal Image image2;
        internal Image RefreshImage;
        internal GroupBox groupBox1;
        internal TextBox HOMEnutrientReservoirTextBox;
        internal GroupBox groupBox15;
        internal Image image3;
        internal TextBlock textBlock180;
        internal TextBlock textBlock181;
        internal TextBlock textBlock182;
        internal TextBlock HomeTemp;
        internal TextBlock HOMEhumidity;
        internal TextBlock HomeLight;
        /// <summary>
        /// The four status quadrants each combine an event combo, a label and an event-type combo,
        /// numbered 1 to 4. Code that walks them by number relies on that pattern.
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
        /// <summary>
        /// The quadrant text boxes are declared in the order 3, 2, 1, 4, and the group-box suffixes
        /// (_Copy1, _Copy2, _Copy3, _Copy) do not follow the quadrant numbers. Pair controls by
        /// their Quad number, not by declaration order or group-box name.
        /// </summary>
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
        /// Seven plant-report charts. The first has no numeric suffix and the rest run from 2 to 7,
        /// so a loop over "mcChart" plus a number must special-case the first.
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
        internal GroupBox groupBox11;
        internal Button ReportSaveButton;
        internal ComboBox FormatComboBox;
        internal TextBlock textBlock84;
        internal TabItem PlantsTab;
        internal ListBox PlantsListBox;
        internal Button PlantsDeleteButton;
        internal Button PlantsSaveButton;
        internal TabControl PlantTabControl;
        internal TabItem tabItem3;
        internal Button cmdPromote;
        internal TextBlock textBlock5;
        internal TextBox txtVisibleID;
        internal DatePicker dpPlantAcquired;
        internal TextBlock textBlock24;
        internal TextBlock textBlock25;
        internal DatePicker dpPlantGermed;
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
        /// <summary>
        /// DatePicker for the seed-storage date. Its SelectedDate is a nullable DateTime, so an
        /// empty picker gives null, not a default date.
        /// </summary>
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
        /// <summary>
        /// Two separate check boxes for saving to all in the room or all in the phase. Both can be
        /// checked at once.
        /// </summary>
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
        /// Media playback element. Its source, load and play behaviour are all controlled outside
        /// this declaration.
        /// </summary>
        internal MediaElement VideoMediaElement;
        internal TabItem RatingTab;
        internal Grid grid2;
        /// <summary>
        /// Twenty-seven question and score pairs, RatingQuestionN with RatingN for N from 1 to 27.
        /// From 15 on, all the questions are declared before all the scores, so match them by
        /// number, not by position.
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
        /// <summary>
        /// The scores are TextBoxes, so they hold free text. Any total built from them must parse
        /// each one and decide how to treat blank or non-numeric entries.
        /// </summary>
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
        /// TextBlock, so it is display-only.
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
        /// <summary>
        /// Free-text TextBox, so the start number must be parsed before use.
        /// </summary>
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
        /// Typed as ComboBox despite the TextBox suffix. Read it through SelectedItem or Text, not
        /// TextBox members.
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
        /// Typed as ComboBox despite the ListBox suffix, so it allows only one selection.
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
        internal TabItem EnvironmentTab;
        internal TabControl tabControl9;
        internal TabItem tabItem8;
        internal DatePicker LoggingDateDatePicker;
        internal TextBlock textBlock153;
        internal TextBlock textBlock158;
        /// <summary>
        /// The environment readings are free-text boxes, so each must be parsed before it is stored
        /// or compared.
        /// </summary>
        internal TextBox LightTextBox;
        internal TextBlock textBlock160;
        internal TextBox HumidityTextBox;
        internal TextBlock textBlock161;
        internal TextBox TempTextBox;
        internal ComboBox EnvironmentInRoomCombo;
        internal TextBlock textBlock147;
        /// <summary>
        /// The name begins with C and zero, not the letter O. Any reference must spell it exactly
        /// that way.
        /// </summary>
        internal TextBox C02textbox;
        internal TextBlock textBlock163;
        internal ListBox EnvironmentListBox;
        /// <summary>
        /// The name is spelled "preassure". References must use that spelling.
        /// </summary>
        internal TextBox preassureTextBox;
        internal TextBlock textBlock148;
        internal Button EnvironmentDeleteButton;
        internal Button EnvironmentSaveButton;
        internal Button EnvironmentNewButton;
        internal TextBox EnvironmentInternalID;
        internal TabControl tabControl7;
        internal Canvas canvas3;
        internal TextBox textBox3;
        internal GroupBox groupBox16;
        internal TabControl tabControl12;
        /// <summary>
        /// Seven graph charts numbered 1 to 7. Unlike mcChart and FinanceChart, the first one does
        /// carry the suffix 1.
        /// </summary>
        internal Chart Gchart1;
        internal Chart Gchart2;
        internal Chart Gchart3;
        internal Chart Gchart4;
        internal Chart Gchart5;
        internal Chart Gchart6;
        internal Chart Gchart7;
        internal TextBox GraphDataPathTextBox;
        internal TextBlock textBlock165;
        internal TextBlock textBlock166;
        internal ComboBox GraphSensorCombo;
        internal Button GraphGraphButton;
        internal TextBlock textBlock168;
        internal ComboBox GraphContentToGraphCombo;
        internal TextBlock textBlock162;
        /// <summary>
        /// TextBlock, so it is display-only.
        /// </summary>
        internal TextBlock GraphNumberPlotPoints;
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
        /// Eight reading boxes, numbered from 0 to 7 rather than from 1.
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
        internal Canvas canvas1;
        /// <summary>
        /// The live sensor view is a ListBox element. If it is fed from a background reader,
        /// updates must still go through the Dispatcher.
        /// </summary>
        internal ListBox SensorTestLiveViewListBox;
        internal ComboBox SensorTestComPortDropDown;
        internal Label label5;
        internal Button SensorTestStartButton;
        internal Button SensorTestStopButton;
        internal Grid grid5;
        internal TextBlock textBlock145;
        internal TextBox SensorDataPathTextBox1;
        internal Button ConfigureSensorSaveButton;
        internal ComboBox SensorTypeCombo1;
        internal TextBlock textBlock146;
        internal ComboBox SensorInRoom1;
        internal TextBlock textBlock164;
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
        /// <summary>
        /// Typed as TabItem despite the TabControl suffix. It is one tab inside tabControl10, not a
        /// tab container.
        /// </summary>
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
        /// Typed as DatePicker despite the TextBox suffix. Read it through SelectedDate, which is
        /// null when empty.
        /// </summary>
        internal DatePicker ContainerLastFlushTextBox;
        internal TextBlock textBlock157;
        /// <summary>
        /// Typed as DatePicker despite the TextBox suffix. Its SelectedDate is nullable just like
        /// the flush date.
        /// </summary>
        internal DatePicker ContainerLastFeedingTextBox;
        internal ComboBox ContainerMediumTypeCombo;
        internal TextBox ContainerVisibleIDTextBox;
        internal TextBlock textBlock159;
        internal CheckBox ContainerInUseCheckBox;
        internal ComboBox ContainerContainsPlantCombo;
        internal TextBlock textBlock155;
        internal TabItem PatientsTab;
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
        internal TabItem FinancesTab;
        internal TabControl tabControl4;
        internal TabItem tabItem1;
        internal TextBox ExpenseInternalIDTextBox;
        internal Button ExpenseDeleteButton;
        internal Button ExpenseSaveButton;
        /// <summary>
        /// The name is spelled "Buttn". References must use that spelling.
        /// </summary>
        internal Button ExpenseNewButtn;
        internal TextBlock textBlock126;
        internal TextBlock textBlock127;
        internal TextBlock textBlock128;
        internal TextBlock textBlock129;
        internal TextBox ExpenseVisibleTextBox;
        internal TextBox ExpenseDescriptionTextBox;
        /// <summary>
        /// Typed as Calendar, not DatePicker. Read SelectedDate, which is null when no day is
        /// selected. Calendar has no Text property the way DatePicker does.
        /// </summary>
        internal Calendar ExpenseDatePicker;
        internal ComboBox ExpenseDisplayNameComboBox;
        internal TextBlock textBlock141;
        internal TextBlock textBlock142;
        /// <summary>
        /// Free-text amount, so it must be parsed and cannot be trusted to hold a number.
        /// </summary>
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
        /// Typed as Calendar, not DatePicker. SelectedDate is null until a day is picked.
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
        /// Typed as Calendar. The total range is only usable once both the start and end calendars
        /// have a SelectedDate.
        /// </summary>
        internal Calendar TotalStartDatePicker;
        internal TextBlock textBlock135;
        /// <summary>
        /// Typed as Calendar. Nothing here enforces that the end comes after the start.
        /// </summary>
        internal Calendar TotalEndDatePicker;
        internal TextBlock textBlock136;
        internal TextBlock textBlock138;
        /// <summary>
        /// TextBlock despite the TextBox suffix, so it is display-only.
        /// </summary>
        internal TextBlock TotalPositiveDifferentTextBox;
        internal TextBlock TotalTotalText;
        internal Button TotalCalcuateButton;
        /// <summary>
        /// TextBlock despite the TextBox suffix, so it is display-only.
        /// </summary>
        internal TextBlock TotalNegativeDifferentTextBox;
        internal GroupBox groupBox10;
        internal TabControl tabControl6;
        /// <summary>
        /// Seven finance charts. As with mcChart, the first has no suffix and the rest run from 2
        /// to 7.
        /// </summary>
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
        /// Typed as Calendar, not DatePicker. SelectedDate is null until a day is chosen.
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
        internal CheckBox LoadSensorDataOnHomePageCB;
        internal TabItem OptionsOptions;
        internal CheckBox CheckDataFileCheckBox;
        internal Grid grid8;
        internal GroupBox groupBox13;
        internal Button DataFileExportButton;
        internal Button DataFileBackupButton;
        internal Button ImportDataFileButton;
        internal TextBlock textBlock121;
        internal TextBox InstallBaseDirectoryTextBox;
        internal Grid grid9;
        internal GroupBox groupBox9;
        /// <summary>
        /// DatePicker paired with the stop picker below. The two are separate controls, and nothing
        /// here orders them.
        /// </summary>
        internal DatePicker RoomStartTrackingDatePicker;
        internal TextBlock textBlock44;
        internal DatePicker RoomStopTrackingDatePicker;
        /// <summary>
        /// TextBlock label. The stop date itself is held by RoomStopTrackingDatePicker, which
        /// differs only by the DatePicker suffix.
        /// </summary>
        internal TextBlock RoomStopTrackingDate;
        internal Button AutoTrackSaveButton;
        internal Button SaveStartDateButton;
        internal GroupBox groupBox12;
        internal CheckBox OptionsPlantsAutoEventsCheckBox;
        internal CheckBox OptionsDefaultEventsCheckBox;
        internal TextBox OptionsDefaultEventsTextBox;
        internal Image MiniRefreshImage;
    }
}
