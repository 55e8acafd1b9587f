#pragma warning disable 1591

namespace HERB.IQ {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 23 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Viewbox MasterViewBox;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl MainTabControl;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid MainGrid;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox StatusGroupBox;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock HomeStatusTextBlock;
        
        #line default
        #line hidden
        
        
        #line 50 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock HomeNumberOfPlantsManagedTextBox;
        
        #line default
        #line hidden
        
        
        #line 53 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox FloweringStatusGroupBox;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HOMEFloweringTextBox;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox2;
        
        #line default
        #line hidden
        
        
        #line 71 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HOMEharvestTextBox;
        
        #line default
        #line hidden
        
        
        #line 81 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox3;
        
        #line default
        #line hidden
        
        
        #line 84 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HOMEPlantsTextBlock;
        
        #line default
        #line hidden
        
        
        #line 94 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox4;
        
        #line default
        #line hidden
        
        
        #line 97 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Image image2;
        
        #line default
        #line hidden
        
        
        #line 99 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Image RefreshImage;
        
        #line default
        #line hidden
        
        
        #line 104 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox1;
        
        #line default
        #line hidden
        
        
        #line 108 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HOMEnutrientReservoirTextBox;
        
        #line default
        #line hidden
        
        
        #line 112 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad1EventComboBox;
        
        #line default
        #line hidden
        
        
        #line 115 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label label1;
        
        #line default
        #line hidden
        
        
        #line 116 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad1EventTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 122 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad2EventComboBox;
        
        #line default
        #line hidden
        
        
        #line 126 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label label2;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad2EventTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 133 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad3EventComboBox;
        
        #line default
        #line hidden
        
        
        #line 137 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label label3;
        
        #line default
        #line hidden
        
        
        #line 138 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad3EventTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 144 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad4EventComboBox;
        
        #line default
        #line hidden
        
        
        #line 148 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label label4;
        
        #line default
        #line hidden
        
        
        #line 149 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CustomStatusQuad4EventTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 154 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox FloweringStatusGroupBox_Copy1;
        
        #line default
        #line hidden
        
        
        #line 157 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox CustomStatusQuad3TextBox;
        
        #line default
        #line hidden
        
        
        #line 168 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox FloweringStatusGroupBox_Copy2;
        
        #line default
        #line hidden
        
        
        #line 171 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox CustomStatusQuad2TextBox;
        
        #line default
        #line hidden
        
        
        #line 182 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox FloweringStatusGroupBox_Copy3;
        
        #line default
        #line hidden
        
        
        #line 185 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox CustomStatusQuad1TextBox;
        
        #line default
        #line hidden
        
        
        #line 196 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox FloweringStatusGroupBox_Copy;
        
        #line default
        #line hidden
        
        
        #line 199 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox CustomStatusQuad4TextBox;
        
        #line default
        #line hidden
        
        
        #line 215 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl1;
        
        #line default
        #line hidden
        
        
        #line 217 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem5;
        
        #line default
        #line hidden
        
        
        #line 228 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Canvas PrintCanvas;
        
        #line default
        #line hidden
        
        
        #line 235 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantReportPlantCombo;
        
        #line default
        #line hidden
        
        
        #line 237 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock99;
        
        #line default
        #line hidden
        
        
        #line 239 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PlantReportInternalID;
        
        #line default
        #line hidden
        
        
        #line 246 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox6;
        
        #line default
        #line hidden
        
        
        #line 249 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock100;
        
        #line default
        #line hidden
        
        
        #line 251 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock101;
        
        #line default
        #line hidden
        
        
        #line 253 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock102;
        
        #line default
        #line hidden
        
        
        #line 255 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock103;
        
        #line default
        #line hidden
        
        
        #line 257 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock104;
        
        #line default
        #line hidden
        
        
        #line 259 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock105;
        
        #line default
        #line hidden
        
        
        #line 261 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock106;
        
        #line default
        #line hidden
        
        
        #line 263 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock107;
        
        #line default
        #line hidden
        
        
        #line 265 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportStartedFloweringTextblock;
        
        #line default
        #line hidden
        
        
        #line 267 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportDateHarvestedTextblock;
        
        #line default
        #line hidden
        
        
        #line 269 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportDateofCureStartTextblock;
        
        #line default
        #line hidden
        
        
        #line 271 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportAcuiredOnTextblock;
        
        #line default
        #line hidden
        
        
        #line 273 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportDateGermedTextblock;
        
        #line default
        #line hidden
        
        
        #line 275 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportDateClonedTextblock;
        
        #line default
        #line hidden
        
        
        #line 277 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportVegStartTextblock;
        
        #line default
        #line hidden
        
        
        #line 279 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlantReportSeedStoredSinceTextblock;
        
        #line default
        #line hidden
        
        
        #line 287 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox8;
        
        #line default
        #line hidden
        
        
        #line 290 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl2;
        
        #line default
        #line hidden
        
        
        #line 294 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart;
        
        #line default
        #line hidden
        
        
        #line 297 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart2;
        
        #line default
        #line hidden
        
        
        #line 300 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart3;
        
        #line default
        #line hidden
        
        
        #line 302 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart4;
        
        #line default
        #line hidden
        
        
        #line 305 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart5;
        
        #line default
        #line hidden
        
        
        #line 308 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart6;
        
        #line default
        #line hidden
        
        
        #line 313 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart mcChart7;
        
        #line default
        #line hidden
        
        
        #line 316 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox HeightTrackingYequalsDropDown;
        
        #line default
        #line hidden
        
        
        #line 317 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock93;
        
        #line default
        #line hidden
        
        
        #line 321 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button RefreshPlantReportButton;
        
        #line default
        #line hidden
        
        
        #line 325 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PrintButton;
        
        #line default
        #line hidden
        
        
        #line 335 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox PlantsListBox;
        
        #line default
        #line hidden
        
        
        #line 340 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PlantsDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 343 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PlantsSaveButton;
        
        #line default
        #line hidden
        
        
        #line 351 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl3;
        
        #line default
        #line hidden
        
        
        #line 353 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem3;
        
        #line default
        #line hidden
        
        
        #line 360 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button cmdPromote;
        
        #line default
        #line hidden
        
        
        #line 362 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock5;
        
        #line default
        #line hidden
        
        
        #line 366 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtVisibleID;
        
        #line default
        #line hidden
        
        
        #line 368 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpPlantAcquired;
        
        #line default
        #line hidden
        
        
        #line 370 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock24;
        
        #line default
        #line hidden
        
        
        #line 372 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock25;
        
        #line default
        #line hidden
        
        
        #line 373 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpPlantGermed;
        
        #line default
        #line hidden
        
        
        #line 375 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox FemaleCheckBox;
        
        #line default
        #line hidden
        
        
        #line 376 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox FeminizedcheckBox;
        
        #line default
        #line hidden
        
        
        #line 378 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock26;
        
        #line default
        #line hidden
        
        
        #line 380 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock27;
        
        #line default
        #line hidden
        
        
        #line 382 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock28;
        
        #line default
        #line hidden
        
        
        #line 384 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock29;
        
        #line default
        #line hidden
        
        
        #line 386 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock30;
        
        #line default
        #line hidden
        
        
        #line 388 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock31;
        
        #line default
        #line hidden
        
        
        #line 390 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PlantLineageTextBox;
        
        #line default
        #line hidden
        
        
        #line 393 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtIndicaSativa;
        
        #line default
        #line hidden
        
        
        #line 396 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtAdvertisedFloweringTime;
        
        #line default
        #line hidden
        
        
        #line 398 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtAdvertisedHeight;
        
        #line default
        #line hidden
        
        
        #line 401 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox AutoFloweringCheckBox;
        
        #line default
        #line hidden
        
        
        #line 406 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock70;
        
        #line default
        #line hidden
        
        
        #line 409 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpDateCloned;
        
        #line default
        #line hidden
        
        
        #line 411 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtInternalID;
        
        #line default
        #line hidden
        
        
        #line 414 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsStrainDisplayNameComboBox;
        
        #line default
        #line hidden
        
        
        #line 416 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock43;
        
        #line default
        #line hidden
        
        
        #line 418 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpPlantFlowered;
        
        #line default
        #line hidden
        
        
        #line 420 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock1;
        
        #line default
        #line hidden
        
        
        #line 422 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtActualHeight;
        
        #line default
        #line hidden
        
        
        #line 424 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock50;
        
        #line default
        #line hidden
        
        
        #line 426 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock51;
        
        #line default
        #line hidden
        
        
        #line 428 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtDryWeight;
        
        #line default
        #line hidden
        
        
        #line 429 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtWetWeight;
        
        #line default
        #line hidden
        
        
        #line 431 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock46;
        
        #line default
        #line hidden
        
        
        #line 433 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtTrimWeight;
        
        #line default
        #line hidden
        
        
        #line 435 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock48;
        
        #line default
        #line hidden
        
        
        #line 437 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtHashWeight;
        
        #line default
        #line hidden
        
        
        #line 439 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock54;
        
        #line default
        #line hidden
        
        
        #line 441 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpPlantHarvested;
        
        #line default
        #line hidden
        
        
        #line 443 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock45;
        
        #line default
        #line hidden
        
        
        #line 445 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpPlantCuring;
        
        #line default
        #line hidden
        
        
        #line 449 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button cmdPromoteConfirm;
        
        #line default
        #line hidden
        
        
        #line 450 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox cmbPromotePhases;
        
        #line default
        #line hidden
        
        
        #line 453 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsBreederComboBox;
        
        #line default
        #line hidden
        
        
        #line 454 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock11;
        
        #line default
        #line hidden
        
        
        #line 456 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker dpDateVegged;
        
        #line default
        #line hidden
        
        
        #line 458 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock57;
        
        #line default
        #line hidden
        
        
        #line 460 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox PlantAutoAgeCheckBox;
        
        #line default
        #line hidden
        
        
        #line 461 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock60;
        
        #line default
        #line hidden
        
        
        #line 464 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock61;
        
        #line default
        #line hidden
        
        
        #line 465 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker SeedStoredSinceDatePicker;
        
        #line default
        #line hidden
        
        
        #line 468 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox txtQuantity;
        
        #line default
        #line hidden
        
        
        #line 470 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock2;
        
        #line default
        #line hidden
        
        
        #line 472 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock7;
        
        #line default
        #line hidden
        
        
        #line 473 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PhenoTypeTextBox;
        
        #line default
        #line hidden
        
        
        #line 478 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock9;
        
        #line default
        #line hidden
        
        
        #line 480 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock10;
        
        #line default
        #line hidden
        
        
        #line 485 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsMotherComboBox;
        
        #line default
        #line hidden
        
        
        #line 487 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsFatherComboBox;
        
        #line default
        #line hidden
        
        
        #line 495 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantInRoomComboBox;
        
        #line default
        #line hidden
        
        
        #line 497 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock59;
        
        #line default
        #line hidden
        
        
        #line 499 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox MaleCheckBox;
        
        #line default
        #line hidden
        
        
        #line 503 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PlantTotalHoursTextBox;
        
        #line default
        #line hidden
        
        
        #line 505 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock111;
        
        #line default
        #line hidden
        
        
        #line 510 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker TargetDateDatePicker;
        
        #line default
        #line hidden
        
        
        #line 517 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PlantsEventsSaveButton;
        
        #line default
        #line hidden
        
        
        #line 522 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock66;
        
        #line default
        #line hidden
        
        
        #line 524 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock67;
        
        #line default
        #line hidden
        
        
        #line 526 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker PlantsEventsDateDatepicker;
        
        #line default
        #line hidden
        
        
        #line 528 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock68;
        
        #line default
        #line hidden
        
        
        #line 530 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PlantsEventsNotes;
        
        #line default
        #line hidden
        
        
        #line 533 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PlantsEventsDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 537 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataGrid EventsDataGrid;
        
        #line default
        #line hidden
        
        
        #line 540 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox EventInternalID;
        
        #line default
        #line hidden
        
        
        #line 542 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock8;
        
        #line default
        #line hidden
        
        
        #line 545 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsEventsNameComboBox;
        
        #line default
        #line hidden
        
        
        #line 546 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PlantsEventsTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 548 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button cmdNewEvent;
        
        #line default
        #line hidden
        
        
        #line 552 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox SaveToAllInRoomEventCheckBox;
        
        #line default
        #line hidden
        
        
        #line 554 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox SaveToAllInPhaseEventCheckBox;
        
        #line default
        #line hidden
        
        
        #line 561 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button HeightSave;
        
        #line default
        #line hidden
        
        
        #line 563 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock83;
        
        #line default
        #line hidden
        
        
        #line 565 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock85;
        
        #line default
        #line hidden
        
        
        #line 567 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker HeightDate;
        
        #line default
        #line hidden
        
        
        #line 568 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button HeightDelete;
        
        #line default
        #line hidden
        
        
        #line 573 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataGrid HeightTrackingDataGrid;
        
        #line default
        #line hidden
        
        
        #line 576 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HeightInternalIdTextBox;
        
        #line default
        #line hidden
        
        
        #line 578 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button HeightNew;
        
        #line default
        #line hidden
        
        
        #line 580 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HeightTextBox;
        
        #line default
        #line hidden
        
        
        #line 585 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Image PictureBox;
        
        #line default
        #line hidden
        
        
        #line 590 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ImportPictureButton;
        
        #line default
        #line hidden
        
        
        #line 592 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button DeletePictureButton;
        
        #line default
        #line hidden
        
        
        #line 595 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PicturePathTextBlock;
        
        #line default
        #line hidden
        
        
        #line 599 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox PictureListBox;
        
        #line default
        #line hidden
        
        
        #line 612 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PictureOpenButton;
        
        #line default
        #line hidden
        
        
        #line 617 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ImportVideoButton;
        
        #line default
        #line hidden
        
        
        #line 619 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button VideoDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 622 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock VideoPathTextBlock;
        
        #line default
        #line hidden
        
        
        #line 624 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox VideosListBox;
        
        #line default
        #line hidden
        
        
        #line 644 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button VideoPlayButton;
        
        #line default
        #line hidden
        
        
        #line 645 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MediaElement VideoMediaElement;
        
        #line default
        #line hidden
        
        
        #line 646 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid2;
        
        #line default
        #line hidden
        
        
        #line 649 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion1;
        
        #line default
        #line hidden
        
        
        #line 650 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion2;
        
        #line default
        #line hidden
        
        
        #line 652 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock82;
        
        #line default
        #line hidden
        
        
        #line 653 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion3;
        
        #line default
        #line hidden
        
        
        #line 655 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion4;
        
        #line default
        #line hidden
        
        
        #line 656 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion5;
        
        #line default
        #line hidden
        
        
        #line 657 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion6;
        
        #line default
        #line hidden
        
        
        #line 659 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion7;
        
        #line default
        #line hidden
        
        
        #line 660 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion8;
        
        #line default
        #line hidden
        
        
        #line 661 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion9;
        
        #line default
        #line hidden
        
        
        #line 662 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating1;
        
        #line default
        #line hidden
        
        
        #line 664 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating2;
        
        #line default
        #line hidden
        
        
        #line 665 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating3;
        
        #line default
        #line hidden
        
        
        #line 666 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating4;
        
        #line default
        #line hidden
        
        
        #line 668 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating5;
        
        #line default
        #line hidden
        
        
        #line 669 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating6;
        
        #line default
        #line hidden
        
        
        #line 670 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating7;
        
        #line default
        #line hidden
        
        
        #line 671 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating8;
        
        #line default
        #line hidden
        
        
        #line 672 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating9;
        
        #line default
        #line hidden
        
        
        #line 673 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion10;
        
        #line default
        #line hidden
        
        
        #line 674 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating10;
        
        #line default
        #line hidden
        
        
        #line 675 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion11;
        
        #line default
        #line hidden
        
        
        #line 676 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating11;
        
        #line default
        #line hidden
        
        
        #line 677 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion12;
        
        #line default
        #line hidden
        
        
        #line 678 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating12;
        
        #line default
        #line hidden
        
        
        #line 679 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion13;
        
        #line default
        #line hidden
        
        
        #line 680 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating13;
        
        #line default
        #line hidden
        
        
        #line 681 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion14;
        
        #line default
        #line hidden
        
        
        #line 682 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating14;
        
        #line default
        #line hidden
        
        
        #line 683 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion15;
        
        #line default
        #line hidden
        
        
        #line 684 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion16;
        
        #line default
        #line hidden
        
        
        #line 685 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion17;
        
        #line default
        #line hidden
        
        
        #line 686 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion18;
        
        #line default
        #line hidden
        
        
        #line 687 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion19;
        
        #line default
        #line hidden
        
        
        #line 688 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion20;
        
        #line default
        #line hidden
        
        
        #line 689 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion21;
        
        #line default
        #line hidden
        
        
        #line 690 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion22;
        
        #line default
        #line hidden
        
        
        #line 691 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion23;
        
        #line default
        #line hidden
        
        
        #line 692 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion24;
        
        #line default
        #line hidden
        
        
        #line 693 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion25;
        
        #line default
        #line hidden
        
        
        #line 694 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion26;
        
        #line default
        #line hidden
        
        
        #line 695 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RatingQuestion27;
        
        #line default
        #line hidden
        
        
        #line 696 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating15;
        
        #line default
        #line hidden
        
        
        #line 697 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating16;
        
        #line default
        #line hidden
        
        
        #line 698 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating17;
        
        #line default
        #line hidden
        
        
        #line 699 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating18;
        
        #line default
        #line hidden
        
        
        #line 700 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating19;
        
        #line default
        #line hidden
        
        
        #line 701 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating20;
        
        #line default
        #line hidden
        
        
        #line 702 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating21;
        
        #line default
        #line hidden
        
        
        #line 703 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating22;
        
        #line default
        #line hidden
        
        
        #line 704 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating23;
        
        #line default
        #line hidden
        
        
        #line 705 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating24;
        
        #line default
        #line hidden
        
        
        #line 706 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating25;
        
        #line default
        #line hidden
        
        
        #line 707 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating26;
        
        #line default
        #line hidden
        
        
        #line 708 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Rating27;
        
        #line default
        #line hidden
        
        
        #line 709 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock64;
        
        #line default
        #line hidden
        
        
        #line 712 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock RatingTotalScore;
        
        #line default
        #line hidden
        
        
        #line 717 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button CopyRatingButton;
        
        #line default
        #line hidden
        
        
        internal System.Windows.Controls.Grid grid1;
        
        
        #line 723 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NumberOfCopiesTextBox;
        
        #line default
        #line hidden
        
        
        #line 725 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock22;
        
        #line default
        #line hidden
        
        
        #line 729 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NumberOfGroupsTextBox;
        
        #line default
        #line hidden
        
        
        #line 731 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock NumberOfGroupsLabel;
        
        #line default
        #line hidden
        
        
        #line 733 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox GroupCopiesCheckBox;
        
        #line default
        #line hidden
        
        
        #line 735 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock32;
        
        #line default
        #line hidden
        
        
        #line 737 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock33;
        
        #line default
        #line hidden
        
        
        #line 738 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox StartsWithCopyName;
        
        #line default
        #line hidden
        
        
        #line 740 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox EndsWithCopyName;
        
        #line default
        #line hidden
        
        
        #line 742 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock34;
        
        #line default
        #line hidden
        
        
        #line 744 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox CopyPhaseComboBox;
        
        #line default
        #line hidden
        
        
        #line 748 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button CloneButton;
        
        #line default
        #line hidden
        
        
        #line 751 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock CloneIdIncrementStartLabel;
        
        #line default
        #line hidden
        
        
        #line 753 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox CloneIdIncrementStart;
        
        #line default
        #line hidden
        
        
        #line 755 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox AutoIncrementCheckBox;
        
        #line default
        #line hidden
        
        
        #line 757 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox ClearDatesCheckBox;
        
        #line default
        #line hidden
        
        
        #line 758 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox UseTodayClonedDateCheckBox;
        
        #line default
        #line hidden
        
        
        #line 760 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox CopyEventsCheckBox;
        
        #line default
        #line hidden
        
        
        #line 762 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox CopyPicturesCheckBox;
        
        #line default
        #line hidden
        
        
        #line 763 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox CopyVideosCheckBox;
        
        #line default
        #line hidden
        
        
        #line 768 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PlantsNewButton;
        
        #line default
        #line hidden
        
        
        #line 770 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox cmbPhase;
        
        #line default
        #line hidden
        
        
        #line 771 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label lblPhase;
        
        #line default
        #line hidden
        
        
        #line 778 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl GrowRoomTabControl;
        
        #line default
        #line hidden
        
        
        #line 796 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomListBox;
        
        #line default
        #line hidden
        
        
        #line 801 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button RoomDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 804 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button RoomSaveButton;
        
        #line default
        #line hidden
        
        
        #line 808 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ROOMNewButton;
        
        #line default
        #line hidden
        
        
        #line 813 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox RoomBallastGroupBox;
        
        #line default
        #line hidden
        
        
        #line 815 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomBallastListBox;
        
        #line default
        #line hidden
        
        
        #line 817 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox RoomResGroupBox;
        
        #line default
        #line hidden
        
        
        #line 819 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomResListBox;
        
        #line default
        #line hidden
        
        
        #line 822 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox5;
        
        #line default
        #line hidden
        
        
        #line 824 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomPlatListBox;
        
        #line default
        #line hidden
        
        
        #line 827 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock18;
        
        #line default
        #line hidden
        
        
        #line 829 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox RoomInUseCheckBox;
        
        #line default
        #line hidden
        
        
        #line 834 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NameOfRoomTextBox;
        
        #line default
        #line hidden
        
        
        #line 836 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock23;
        
        #line default
        #line hidden
        
        
        #line 838 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RoomVisibleIdTextBox;
        
        #line default
        #line hidden
        
        
        #line 840 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock35;
        
        #line default
        #line hidden
        
        
        #line 842 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox InternalGrowRoomIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 844 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RoomTotalWattage;
        
        #line default
        #line hidden
        
        
        #line 845 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock63;
        
        #line default
        #line hidden
        
        
        #line 850 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox RoomTotalPlantsTextBox;
        
        #line default
        #line hidden
        
        
        #line 852 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock65;
        
        #line default
        #line hidden
        
        
        #line 854 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock19;
        
        #line default
        #line hidden
        
        
        #line 855 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox RoomLightCycleTextBox;
        
        #line default
        #line hidden
        
        
        #line 859 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox7;
        
        #line default
        #line hidden
        
        
        #line 861 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomFanListBox;
        
        #line default
        #line hidden
        
        
        #line 874 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl11;
        
        #line default
        #line hidden
        
        
        #line 881 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker BallastDatePurchased;
        
        #line default
        #line hidden
        
        
        #line 883 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock12;
        
        #line default
        #line hidden
        
        
        #line 885 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock13;
        
        #line default
        #line hidden
        
        
        #line 887 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BallastTotalWattage;
        
        #line default
        #line hidden
        
        
        #line 889 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox BallastListBox;
        
        #line default
        #line hidden
        
        
        #line 894 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BallastDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 897 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BallastSaveButton;
        
        #line default
        #line hidden
        
        
        #line 899 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BallastNewButton;
        
        #line default
        #line hidden
        
        
        #line 902 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock16;
        
        #line default
        #line hidden
        
        
        #line 904 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox BallastInUseCheckBox;
        
        #line default
        #line hidden
        
        
        #line 907 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BallastInternalID;
        
        #line default
        #line hidden
        
        
        #line 909 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock36;
        
        #line default
        #line hidden
        
        
        #line 911 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BallastVisibleIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 913 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock37;
        
        #line default
        #line hidden
        
        
        #line 915 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BallastDisplayName;
        
        #line default
        #line hidden
        
        
        #line 917 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox BallastInRoomListBox;
        
        #line default
        #line hidden
        
        
        #line 919 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock17;
        
        #line default
        #line hidden
        
        
        #line 922 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox RoomBulbGroupBox;
        
        #line default
        #line hidden
        
        
        #line 924 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox RoomBulbListBox;
        
        #line default
        #line hidden
        
        
        #line 926 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BallastTotalHoursTextBox;
        
        #line default
        #line hidden
        
        
        #line 928 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock47;
        
        #line default
        #line hidden
        
        
        #line 930 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock49;
        
        #line default
        #line hidden
        
        
        #line 931 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox BallastAutoAgeCheckBox;
        
        #line default
        #line hidden
        
        
        #line 953 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker BulbDatePurchasedDatePicker;
        
        #line default
        #line hidden
        
        
        #line 955 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock4;
        
        #line default
        #line hidden
        
        
        #line 957 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock6;
        
        #line default
        #line hidden
        
        
        #line 960 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BulbHoursOfUseTextBox;
        
        #line default
        #line hidden
        
        
        #line 962 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox BulbListBox;
        
        #line default
        #line hidden
        
        
        #line 968 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BulbDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 971 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BulbSaveButton;
        
        #line default
        #line hidden
        
        
        #line 973 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button BulbNewButton;
        
        #line default
        #line hidden
        
        
        #line 979 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock14;
        
        #line default
        #line hidden
        
        
        #line 982 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox BulbInBallastComboBox;
        
        #line default
        #line hidden
        
        
        #line 984 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox BulbInUseCheckBox;
        
        #line default
        #line hidden
        
        
        #line 986 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock15;
        
        #line default
        #line hidden
        
        
        #line 988 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock38;
        
        #line default
        #line hidden
        
        
        #line 991 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BulbDisplayNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 993 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BulbInternalID;
        
        #line default
        #line hidden
        
        
        #line 995 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BulbVisibleIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 996 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock39;
        
        #line default
        #line hidden
        
        
        #line 997 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock53;
        
        #line default
        #line hidden
        
        
        #line 998 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox BulbAutoAge;
        
        #line default
        #line hidden
        
        
        #line 999 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock62;
        
        #line default
        #line hidden
        
        
        #line 1002 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox BulbWattage;
        
        #line default
        #line hidden
        
        
        #line 1014 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl9;
        
        #line default
        #line hidden
        
        
        #line 1016 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem8;
        
        #line default
        #line hidden
        
        
        #line 1020 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker LoggingDateDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1022 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock153;
        
        #line default
        #line hidden
        
        
        #line 1024 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock158;
        
        #line default
        #line hidden
        
        
        #line 1026 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LightTextBox;
        
        #line default
        #line hidden
        
        
        #line 1028 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock160;
        
        #line default
        #line hidden
        
        
        #line 1030 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox HumidityTextBox;
        
        #line default
        #line hidden
        
        
        #line 1032 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock161;
        
        #line default
        #line hidden
        
        
        #line 1034 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox TempTextBox;
        
        #line default
        #line hidden
        
        
        #line 1036 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox EnvironmentInRoomCombo;
        
        #line default
        #line hidden
        
        
        #line 1038 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock147;
        
        #line default
        #line hidden
        
        
        #line 1040 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox C02textbox;
        
        #line default
        #line hidden
        
        
        #line 1042 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock163;
        
        #line default
        #line hidden
        
        
        #line 1044 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox EnvironmentListBox;
        
        #line default
        #line hidden
        
        
        #line 1049 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox preassureTextBox;
        
        #line default
        #line hidden
        
        
        #line 1051 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock148;
        
        #line default
        #line hidden
        
        
        #line 1056 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button EnvironmentDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1059 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button EnvironmentSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1061 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button EnvironmentNewButton;
        
        #line default
        #line hidden
        
        
        #line 1064 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox EnvironmentInternalID;
        
        #line default
        #line hidden
        
        
        #line 1076 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl7;
        
        #line default
        #line hidden
        
        
        #line 1078 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid5;
        
        #line default
        #line hidden
        
        
        #line 1080 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock145;
        
        #line default
        #line hidden
        
        
        #line 1082 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox SensorDataPathTextBox1;
        
        #line default
        #line hidden
        
        
        #line 1086 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ConfigureSensorSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1088 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox SensorTypeCombo1;
        
        #line default
        #line hidden
        
        
        #line 1090 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock146;
        
        #line default
        #line hidden
        
        
        #line 1093 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox SensorInRoom1;
        
        #line default
        #line hidden
        
        
        #line 1100 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock164;
        
        #line default
        #line hidden
        
        
        #line 1119 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Canvas canvas1;
        
        #line default
        #line hidden
        
        
        #line 1131 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox SensorTestLiveViewListBox;
        
        #line default
        #line hidden
        
        
        #line 1136 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox SensorTestComPortDropDown;
        
        #line default
        #line hidden
        
        
        #line 1137 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label label5;
        
        #line default
        #line hidden
        
        
        #line 1140 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button SensorTestStartButton;
        
        #line default
        #line hidden
        
        
        #line 1142 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button SensorTestStopButton;
        
        #line default
        #line hidden
        
        
        #line 1146 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Canvas canvas2;
        
        #line default
        #line hidden
        
        
        #line 1148 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox LastReadingListBox;
        
        #line default
        #line hidden
        
        
        #line 1153 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button LastReadingCheck;
        
        #line default
        #line hidden
        
        
        #line 1155 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReadingTextBox;
        
        #line default
        #line hidden
        
        
        #line 1157 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock171;
        
        #line default
        #line hidden
        
        
        #line 1158 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock170;
        
        #line default
        #line hidden
        
        
        #line 1159 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock172;
        
        #line default
        #line hidden
        
        
        #line 1160 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock173;
        
        #line default
        #line hidden
        
        
        #line 1161 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock174;
        
        #line default
        #line hidden
        
        
        #line 1162 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock175;
        
        #line default
        #line hidden
        
        
        #line 1163 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock176;
        
        #line default
        #line hidden
        
        
        #line 1164 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock177;
        
        #line default
        #line hidden
        
        
        #line 1165 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock178;
        
        #line default
        #line hidden
        
        
        #line 1167 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading0;
        
        #line default
        #line hidden
        
        
        #line 1168 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading1;
        
        #line default
        #line hidden
        
        
        #line 1169 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading2;
        
        #line default
        #line hidden
        
        
        #line 1170 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading3;
        
        #line default
        #line hidden
        
        
        #line 1171 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading4;
        
        #line default
        #line hidden
        
        
        #line 1172 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading5;
        
        #line default
        #line hidden
        
        
        #line 1173 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading6;
        
        #line default
        #line hidden
        
        
        #line 1174 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LastReading7;
        
        #line default
        #line hidden
        
        
        #line 1175 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ManualReadingBrowseButton;
        
        #line default
        #line hidden
        
        
        #line 1176 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock149;
        
        #line default
        #line hidden
        
        
        #line 1177 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox SensorParseFormatCombo;
        
        #line default
        #line hidden
        
        
        #line 1182 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox ReservoirListBox;
        
        #line default
        #line hidden
        
        
        #line 1187 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ReservoirDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1190 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ReservoirSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1203 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl ReservoirTabControl;
        
        #line default
        #line hidden
        
        
        #line 1205 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem7;
        
        #line default
        #line hidden
        
        
        #line 1207 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock74;
        
        #line default
        #line hidden
        
        
        #line 1209 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock75;
        
        #line default
        #line hidden
        
        
        #line 1211 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock76;
        
        #line default
        #line hidden
        
        
        #line 1213 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock77;
        
        #line default
        #line hidden
        
        
        #line 1217 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirCurrentCapacityTextBox;
        
        #line default
        #line hidden
        
        
        #line 1218 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirTotalCapacityTextBox;
        
        #line default
        #line hidden
        
        
        #line 1220 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1223 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirBrandTextBox;
        
        #line default
        #line hidden
        
        
        #line 1225 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock79;
        
        #line default
        #line hidden
        
        
        #line 1227 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker ReservoirDateLastCleanedDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1229 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock80;
        
        #line default
        #line hidden
        
        
        #line 1231 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker ReservoirDateLastChangedDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1233 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock78;
        
        #line default
        #line hidden
        
        
        #line 1235 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirCurrentContentsTextBox;
        
        #line default
        #line hidden
        
        
        #line 1237 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ReservoirInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1239 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock20;
        
        #line default
        #line hidden
        
        
        #line 1241 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox InRoomResvoirCombo;
        
        #line default
        #line hidden
        
        
        #line 1243 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox checkBox4;
        
        #line default
        #line hidden
        
        
        #line 1245 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock21;
        
        #line default
        #line hidden
        
        
        #line 1247 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock40;
        
        #line default
        #line hidden
        
        
        #line 1249 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResevoirVisibleID;
        
        #line default
        #line hidden
        
        
        #line 1252 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ResSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1255 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock94;
        
        #line default
        #line hidden
        
        
        #line 1256 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock95;
        
        #line default
        #line hidden
        
        
        #line 1257 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker ResDateDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1264 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ResDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1269 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataGrid ResHistoryGrid;
        
        #line default
        #line hidden
        
        
        #line 1272 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResHistoryInternalID;
        
        #line default
        #line hidden
        
        
        #line 1274 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ResNewButton;
        
        #line default
        #line hidden
        
        
        #line 1277 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock97;
        
        #line default
        #line hidden
        
        
        #line 1278 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock98;
        
        #line default
        #line hidden
        
        
        #line 1280 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResPhTextBox;
        
        #line default
        #line hidden
        
        
        #line 1282 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResTdsTextBox;
        
        #line default
        #line hidden
        
        
        #line 1284 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock108;
        
        #line default
        #line hidden
        
        
        #line 1286 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResPpmTextBox;
        
        #line default
        #line hidden
        
        
        #line 1288 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock109;
        
        #line default
        #line hidden
        
        
        #line 1290 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResEcTextBox;
        
        #line default
        #line hidden
        
        
        #line 1292 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock110;
        
        #line default
        #line hidden
        
        
        #line 1294 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResTempTextBox;
        
        #line default
        #line hidden
        
        
        #line 1298 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ResHistoryNotes;
        
        #line default
        #line hidden
        
        
        #line 1303 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ReservoirNewButton;
        
        #line default
        #line hidden
        
        
        #line 1319 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker FanDatePurchasedDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1321 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock69;
        
        #line default
        #line hidden
        
        
        #line 1324 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock86;
        
        #line default
        #line hidden
        
        
        #line 1326 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox FanCFMTextBox;
        
        #line default
        #line hidden
        
        
        #line 1329 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox FanListBox;
        
        #line default
        #line hidden
        
        
        #line 1334 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button FanDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1337 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button FanSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1339 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button FanNewButton;
        
        #line default
        #line hidden
        
        
        #line 1342 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock87;
        
        #line default
        #line hidden
        
        
        #line 1345 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox FanInUseCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1347 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox FanInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1349 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock88;
        
        #line default
        #line hidden
        
        
        #line 1352 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox FanVisibleIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1354 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock89;
        
        #line default
        #line hidden
        
        
        #line 1357 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox FanDisplayNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1358 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox FanInRoom;
        
        #line default
        #line hidden
        
        
        #line 1360 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock90;
        
        #line default
        #line hidden
        
        
        #line 1363 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox FanTotalHoursTextBox;
        
        #line default
        #line hidden
        
        
        #line 1365 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock91;
        
        #line default
        #line hidden
        
        
        #line 1379 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox NutrientsListBox;
        
        #line default
        #line hidden
        
        
        #line 1384 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button NutrientsDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1387 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button NutrientsSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1398 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl NutrientsTabControl;
        
        #line default
        #line hidden
        
        
        #line 1400 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem6;
        
        #line default
        #line hidden
        
        
        #line 1402 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grdNutrients;
        
        #line default
        #line hidden
        
        
        #line 1404 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock52;
        
        #line default
        #line hidden
        
        
        #line 1406 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock55;
        
        #line default
        #line hidden
        
        
        #line 1408 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock56;
        
        #line default
        #line hidden
        
        
        #line 1410 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock58;
        
        #line default
        #line hidden
        
        
        #line 1412 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock71;
        
        #line default
        #line hidden
        
        
        #line 1414 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientTotalRemainingTextBox;
        
        #line default
        #line hidden
        
        
        #line 1415 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientTotalAmmountTextBox;
        
        #line default
        #line hidden
        
        
        #line 1417 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1420 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientBrandTextBox;
        
        #line default
        #line hidden
        
        
        #line 1422 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock72;
        
        #line default
        #line hidden
        
        
        #line 1424 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker NutrientDateManufacturedDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1426 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock73;
        
        #line default
        #line hidden
        
        
        #line 1428 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker NutrientDateExpiresDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1430 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox NutrientTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 1432 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1434 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NutrientIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1436 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock3;
        
        #line default
        #line hidden
        
        
        #line 1438 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button cmdNewNutrient;
        
        #line default
        #line hidden
        
        
        #line 1454 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox ContainerListBox;
        
        #line default
        #line hidden
        
        
        #line 1459 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ContainerDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1462 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ContainerSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1465 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ContainerNewButton;
        
        #line default
        #line hidden
        
        
        #line 1468 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ContainerInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1475 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl10;
        
        #line default
        #line hidden
        
        
        #line 1477 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem ContainerTabControl;
        
        #line default
        #line hidden
        
        
        #line 1479 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock150;
        
        #line default
        #line hidden
        
        
        #line 1481 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock151;
        
        #line default
        #line hidden
        
        
        #line 1483 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock152;
        
        #line default
        #line hidden
        
        
        #line 1485 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock154;
        
        #line default
        #line hidden
        
        
        #line 1486 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ContainerQuantityTextBox;
        
        #line default
        #line hidden
        
        
        #line 1488 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ContainerDisplayNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1490 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ContainerSizeTextBox;
        
        #line default
        #line hidden
        
        
        #line 1492 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock156;
        
        #line default
        #line hidden
        
        
        #line 1494 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker ContainerLastFlushTextBox;
        
        #line default
        #line hidden
        
        
        #line 1496 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock157;
        
        #line default
        #line hidden
        
        
        #line 1498 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker ContainerLastFeedingTextBox;
        
        #line default
        #line hidden
        
        
        #line 1500 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ContainerMediumTypeCombo;
        
        #line default
        #line hidden
        
        
        #line 1502 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ContainerVisibleIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1504 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock159;
        
        #line default
        #line hidden
        
        
        #line 1506 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox ContainerInUseCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1508 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ContainerContainsPlantCombo;
        
        #line default
        #line hidden
        
        
        #line 1510 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock155;
        
        #line default
        #line hidden
        
        
        #line 1525 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox PatientsListBox;
        
        #line default
        #line hidden
        
        
        #line 1530 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PatientsDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1533 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PatientsSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1542 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl PatientTabControl;
        
        #line default
        #line hidden
        
        
        #line 1544 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem4;
        
        #line default
        #line hidden
        
        
        #line 1547 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid3;
        
        #line default
        #line hidden
        
        
        #line 1553 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock112;
        
        #line default
        #line hidden
        
        
        #line 1554 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock113;
        
        #line default
        #line hidden
        
        
        #line 1557 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1560 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientLicenseTextBox;
        
        #line default
        #line hidden
        
        
        #line 1562 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock118;
        
        #line default
        #line hidden
        
        
        #line 1564 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker PatientLicenseExpiresDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1566 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1568 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock114;
        
        #line default
        #line hidden
        
        
        #line 1570 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientAccountBalanceTextBox;
        
        #line default
        #line hidden
        
        
        #line 1572 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock115;
        
        #line default
        #line hidden
        
        
        #line 1574 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientPlantCountTextBox;
        
        #line default
        #line hidden
        
        
        #line 1576 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock116;
        
        #line default
        #line hidden
        
        
        #line 1578 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker PatientPatientSinceDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1580 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock117;
        
        #line default
        #line hidden
        
        
        #line 1582 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker PatientLastDispenseDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1584 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock119;
        
        #line default
        #line hidden
        
        
        #line 1586 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PatientVisibleIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1589 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button PatientsNewButton;
        
        #line default
        #line hidden
        
        
        #line 1639 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl4;
        
        #line default
        #line hidden
        
        
        #line 1641 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem1;
        
        #line default
        #line hidden
        
        
        #line 1644 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ExpenseInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1649 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ExpenseDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1652 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ExpenseSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1654 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ExpenseNewButtn;
        
        #line default
        #line hidden
        
        
        #line 1660 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock126;
        
        #line default
        #line hidden
        
        
        #line 1662 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock127;
        
        #line default
        #line hidden
        
        
        #line 1664 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock128;
        
        #line default
        #line hidden
        
        
        #line 1666 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock129;
        
        #line default
        #line hidden
        
        
        #line 1668 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ExpenseVisibleTextBox;
        
        #line default
        #line hidden
        
        
        #line 1670 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ExpenseDescriptionTextBox;
        
        #line default
        #line hidden
        
        
        #line 1672 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Calendar ExpenseDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1674 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ExpenseDisplayNameComboBox;
        
        #line default
        #line hidden
        
        
        #line 1676 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock141;
        
        #line default
        #line hidden
        
        
        #line 1678 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock142;
        
        #line default
        #line hidden
        
        
        #line 1680 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox ExpenseDollarsOutTextBox;
        
        #line default
        #line hidden
        
        
        #line 1682 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ExpenseTypeCombo;
        
        #line default
        #line hidden
        
        
        #line 1687 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox ExpenseListBox;
        
        #line default
        #line hidden
        
        
        #line 1692 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox IncomeListBox;
        
        #line default
        #line hidden
        
        
        #line 1697 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button IncomeDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1700 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button IncomeSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1702 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button IncomeNewButton;
        
        #line default
        #line hidden
        
        
        #line 1704 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock130;
        
        #line default
        #line hidden
        
        
        #line 1706 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock131;
        
        #line default
        #line hidden
        
        
        #line 1708 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock132;
        
        #line default
        #line hidden
        
        
        #line 1710 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock133;
        
        #line default
        #line hidden
        
        
        #line 1712 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox IncomeDollarsInTextBox;
        
        #line default
        #line hidden
        
        
        #line 1714 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox IncomeDescriptionTextBox;
        
        #line default
        #line hidden
        
        
        #line 1716 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Calendar IncomeDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1718 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox IncomePatientCombo;
        
        #line default
        #line hidden
        
        
        #line 1720 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock143;
        
        #line default
        #line hidden
        
        
        #line 1722 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock144;
        
        #line default
        #line hidden
        
        
        #line 1724 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox IncomeVisibleID;
        
        #line default
        #line hidden
        
        
        #line 1726 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox IncomeDisplayNameCombo;
        
        #line default
        #line hidden
        
        
        #line 1728 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox IncomeInternalIDTextBox;
        
        #line default
        #line hidden
        
        
        #line 1734 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock134;
        
        #line default
        #line hidden
        
        
        #line 1737 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Calendar TotalStartDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1739 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock135;
        
        #line default
        #line hidden
        
        
        #line 1741 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Calendar TotalEndDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1744 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock136;
        
        #line default
        #line hidden
        
        
        #line 1746 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock138;
        
        #line default
        #line hidden
        
        
        #line 1750 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock TotalPositiveDifferentTextBox;
        
        #line default
        #line hidden
        
        
        #line 1752 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock TotalTotalText;
        
        #line default
        #line hidden
        
        
        #line 1755 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button TotalCalcuateButton;
        
        #line default
        #line hidden
        
        
        #line 1758 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock TotalNegativeDifferentTextBox;
        
        #line default
        #line hidden
        
        
        #line 1764 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox10;
        
        #line default
        #line hidden
        
        
        #line 1767 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl6;
        
        #line default
        #line hidden
        
        
        #line 1771 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart;
        
        #line default
        #line hidden
        
        
        #line 1774 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart2;
        
        #line default
        #line hidden
        
        
        #line 1777 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart3;
        
        #line default
        #line hidden
        
        
        #line 1779 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart4;
        
        #line default
        #line hidden
        
        
        #line 1782 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart5;
        
        #line default
        #line hidden
        
        
        #line 1785 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart6;
        
        #line default
        #line hidden
        
        
        #line 1790 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DataVisualization.Charting.Chart FinanceChart7;
        
        #line default
        #line hidden
        
        
        #line 1793 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox TotalGraphCombo;
        
        #line default
        #line hidden
        
        
        #line 1794 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock137;
        
        #line default
        #line hidden
        
        
        #line 1799 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem NotesTab;
        
        #line default
        #line hidden
        
        
        #line 1802 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid6;
        
        #line default
        #line hidden
        
        
        #line 1805 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox NotesListBox;
        
        #line default
        #line hidden
        
        
        #line 1810 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button NotesDeleteButton;
        
        #line default
        #line hidden
        
        
        #line 1813 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button NotesSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1815 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button NotesNewButton;
        
        #line default
        #line hidden
        
        
        #line 1818 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl5;
        
        #line default
        #line hidden
        
        
        #line 1820 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem tabItem2;
        
        #line default
        #line hidden
        
        
        #line 1822 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid NotesGrid;
        
        #line default
        #line hidden
        
        
        #line 1825 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock123;
        
        #line default
        #line hidden
        
        
        #line 1827 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock124;
        
        #line default
        #line hidden
        
        
        #line 1829 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock125;
        
        #line default
        #line hidden
        
        
        #line 1831 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Calendar NoteDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1833 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NotesDisplayNameTextBox;
        
        #line default
        #line hidden
        
        
        #line 1835 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock139;
        
        #line default
        #line hidden
        
        
        #line 1837 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NotesVisibleIdtextbox;
        
        #line default
        #line hidden
        
        
        #line 1839 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock140;
        
        #line default
        #line hidden
        
        
        #line 1841 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NotesTypeTextBox;
        
        #line default
        #line hidden
        
        
        #line 1843 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NotesNotesTextBox;
        
        #line default
        #line hidden
        
        
        #line 1845 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NotesInternalID;
        
        #line default
        #line hidden
        
        
        #line 1859 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabControl tabControl8;
        
        #line default
        #line hidden
        
        
        #line 1861 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TabItem OptionsOptions;
        
        #line default
        #line hidden
        
        
        #line 1868 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox11;
        
        #line default
        #line hidden
        
        
        #line 1871 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock84;
        
        #line default
        #line hidden
        
        
        #line 1873 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.PasswordBox OptionsPasswordTextBox;
        
        #line default
        #line hidden
        
        
        #line 1874 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox DisablePasswordCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1876 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox EncryptPicturesTextBox;
        
        #line default
        #line hidden
        
        
        #line 1877 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox CheckDataFileCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1879 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button GenRecoveryFileButton;
        
        #line default
        #line hidden
        
        
        #line 1882 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock162;
        
        #line default
        #line hidden
        
        
        #line 1884 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.PasswordBox OptionsPasswordTextBoxConfirm;
        
        #line default
        #line hidden
        
        
        #line 1886 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button OptionsPasswordButton;
        
        #line default
        #line hidden
        
        
        #line 1887 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox ShowPasswordPlaintextCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1889 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock PlaintextPassword;
        
        #line default
        #line hidden
        
        
        #line 1895 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid4;
        
        #line default
        #line hidden
        
        
        #line 1897 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox StretchModeCombo;
        
        #line default
        #line hidden
        
        
        #line 1899 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock122;
        
        #line default
        #line hidden
        
        
        #line 1901 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button StretchActivateButton;
        
        #line default
        #line hidden
        
        
        #line 1903 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox UseTargetDateCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1909 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox14;
        
        #line default
        #line hidden
        
        
        #line 1911 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox PhaseListBox;
        
        #line default
        #line hidden
        
        
        #line 1913 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock120;
        
        #line default
        #line hidden
        
        
        #line 1916 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox PhaseToAddTextBox;
        
        #line default
        #line hidden
        
        
        #line 1918 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button AddPhaseButton;
        
        #line default
        #line hidden
        
        
        #line 1921 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button DeletePhaseButton;
        
        #line default
        #line hidden
        
        
        #line 1925 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid8;
        
        #line default
        #line hidden
        
        
        #line 1927 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox13;
        
        #line default
        #line hidden
        
        
        #line 1930 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button DataFileExportButton;
        
        #line default
        #line hidden
        
        
        #line 1932 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button DataFileBackupButton;
        
        #line default
        #line hidden
        
        
        #line 1936 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox DataFileBackupEncryptCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1938 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ImportDataFileButton;
        
        #line default
        #line hidden
        
        
        #line 1941 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock121;
        
        #line default
        #line hidden
        
        
        #line 1944 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox InstallBaseDirectoryTextBox;
        
        #line default
        #line hidden
        
        
        #line 1966 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid grid9;
        
        #line default
        #line hidden
        
        
        #line 1967 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox9;
        
        #line default
        #line hidden
        
        
        #line 1968 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker RoomStartTrackingDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1970 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock44;
        
        #line default
        #line hidden
        
        
        #line 1972 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.DatePicker RoomStopTrackingDatePicker;
        
        #line default
        #line hidden
        
        
        #line 1974 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock RoomStopTrackingDate;
        
        #line default
        #line hidden
        
        
        #line 1977 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button AutoTrackSaveButton;
        
        #line default
        #line hidden
        
        
        #line 1980 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button SaveStartDateButton;
        
        #line default
        #line hidden
        
        
        #line 1982 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.GroupBox groupBox12;
        
        #line default
        #line hidden
        
        
        #line 1983 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox OptionsPlantsAutoEventsCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1987 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox OptionsDefaultEventsCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1989 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox OptionsDefaultEventsTextBox;
        
        #line default
        #line hidden
        
        
        #line 1995 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock81;
        
        #line default
        #line hidden
        
        
        #line 1997 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox textBox11;
        
        #line default
        #line hidden
        
        
        #line 2001 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock41;
        
        #line default
        #line hidden
        
        
        #line 2003 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox textBox1;
        
        #line default
        #line hidden
        
        
        #line 2007 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock42;
        
        #line default
        #line hidden
        
        
        #line 2009 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Image image1;
        
        #line default
        #line hidden
        
        
        #line 2031 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox textBox2;
        
        #line default
        #line hidden
        
        
        #line 2033 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock92;
        
        #line default
        #line hidden
        
        
        #line 2036 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock HelpLink;
        
        #line default
        #line hidden
        
        
        #line 2044 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Sflnk;
        
        #line default
        #line hidden
        
        
        #line 2049 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock codeplexlnk;
        
        #line default
        #line hidden
        
        
        #line 2053 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock textBlock96;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/HERB.IQ;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            ((HERB.IQ.MainWindow)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            ((HERB.IQ.MainWindow)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            return;
            case 2:
            
            #line 21 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).CanExecute += new System.Windows.Input.CanExecuteRoutedEventHandler(this.SaveCanExecute);
            
            #line default
            #line hidden
            
            #line 21 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.SaveExecuted);
            
            #line default
            #line hidden
            return;
            case 3:
            this.MasterViewBox = ((System.Windows.Controls.Viewbox)(target));
            return;
            case 4:
            this.MainTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 5:
            this.MainGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 6:
            this.StatusGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 7:
            this.HomeStatusTextBlock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 8:
            this.HomeNumberOfPlantsManagedTextBox = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 9:
            this.FloweringStatusGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 10:
            this.HOMEFloweringTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 11:
            this.groupBox2 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 12:
            this.HOMEharvestTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 13:
            this.groupBox3 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 14:
            this.HOMEPlantsTextBlock = ((System.Windows.Controls.TextBox)(target));
            return;
            case 15:
            this.groupBox4 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 16:
            this.image2 = ((System.Windows.Controls.Image)(target));
            return;
            case 17:
            this.RefreshImage = ((System.Windows.Controls.Image)(target));
            
            #line 99 "..\..\MainWindow.xaml"
            this.RefreshImage.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.RefreshImage_MouseDown);
            
            #line default
            #line hidden
            return;
            case 18:
            this.groupBox1 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 19:
            this.HOMEnutrientReservoirTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 20:
            this.CustomStatusQuad1EventComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 112 "..\..\MainWindow.xaml"
            this.CustomStatusQuad1EventComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad1EventComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 21:
            this.label1 = ((System.Windows.Controls.Label)(target));
            return;
            case 22:
            this.CustomStatusQuad1EventTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 116 "..\..\MainWindow.xaml"
            this.CustomStatusQuad1EventTypeComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad1EventTypeComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 23:
            this.CustomStatusQuad2EventComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 122 "..\..\MainWindow.xaml"
            this.CustomStatusQuad2EventComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad2EventComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 24:
            this.label2 = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.CustomStatusQuad2EventTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 127 "..\..\MainWindow.xaml"
            this.CustomStatusQuad2EventTypeComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad2EventTypeComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 26:
            this.CustomStatusQuad3EventComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 133 "..\..\MainWindow.xaml"
            this.CustomStatusQuad3EventComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad3EventComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 27:
            this.label3 = ((System.Windows.Controls.Label)(target));
            return;
            case 28:
            this.CustomStatusQuad3EventTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 138 "..\..\MainWindow.xaml"
            this.CustomStatusQuad3EventTypeComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad3EventTypeComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 29:
            this.CustomStatusQuad4EventComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 144 "..\..\MainWindow.xaml"
            this.CustomStatusQuad4EventComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad4EventComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 30:
            this.label4 = ((System.Windows.Controls.Label)(target));
            return;
            case 31:
            this.CustomStatusQuad4EventTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 149 "..\..\MainWindow.xaml"
            this.CustomStatusQuad4EventTypeComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CustomStatusQuad4EventTypeComboBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 32:
            this.FloweringStatusGroupBox_Copy1 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 33:
            this.CustomStatusQuad3TextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 34:
            this.FloweringStatusGroupBox_Copy2 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 35:
            this.CustomStatusQuad2TextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 36:
            this.FloweringStatusGroupBox_Copy3 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 37:
            this.CustomStatusQuad1TextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 38:
            this.FloweringStatusGroupBox_Copy = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 39:
            this.CustomStatusQuad4TextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 40:
            this.tabControl1 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 41:
            this.tabItem5 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 42:
            this.PrintCanvas = ((System.Windows.Controls.Canvas)(target));
            return;
            case 43:
            this.PlantReportPlantCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 235 "..\..\MainWindow.xaml"
            this.PlantReportPlantCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.PlantReportPlantCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 44:
            this.textBlock99 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 45:
            this.PlantReportInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 46:
            this.groupBox6 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 47:
            this.textBlock100 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 48:
            this.textBlock101 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 49:
            this.textBlock102 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 50:
            this.textBlock103 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 51:
            this.textBlock104 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 52:
            this.textBlock105 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 53:
            this.textBlock106 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 54:
            this.textBlock107 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 55:
            this.PlantReportStartedFloweringTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 56:
            this.PlantReportDateHarvestedTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 57:
            this.PlantReportDateofCureStartTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 58:
            this.PlantReportAcuiredOnTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 59:
            this.PlantReportDateGermedTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 60:
            this.PlantReportDateClonedTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 61:
            this.PlantReportVegStartTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 62:
            this.PlantReportSeedStoredSinceTextblock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 63:
            this.groupBox8 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 64:
            this.tabControl2 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 65:
            this.mcChart = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 66:
            this.mcChart2 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 67:
            this.mcChart3 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 68:
            this.mcChart4 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 69:
            this.mcChart5 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 70:
            this.mcChart6 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 71:
            this.mcChart7 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 72:
            this.HeightTrackingYequalsDropDown = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 73:
            this.textBlock93 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 74:
            this.RefreshPlantReportButton = ((System.Windows.Controls.Button)(target));
            
            #line 321 "..\..\MainWindow.xaml"
            this.RefreshPlantReportButton.Click += new System.Windows.RoutedEventHandler(this.RefreshPlantReportButton_Click);
            
            #line default
            #line hidden
            return;
            case 75:
            this.PrintButton = ((System.Windows.Controls.Button)(target));
            
            #line 325 "..\..\MainWindow.xaml"
            this.PrintButton.Click += new System.Windows.RoutedEventHandler(this.PrintButton_Click);
            
            #line default
            #line hidden
            return;
            case 76:
            this.PlantsListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 335 "..\..\MainWindow.xaml"
            this.PlantsListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.PlantsListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 77:
            this.PlantsDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 340 "..\..\MainWindow.xaml"
            this.PlantsDeleteButton.Click += new System.Windows.RoutedEventHandler(this.PlantsDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 78:
            this.PlantsSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 343 "..\..\MainWindow.xaml"
            this.PlantsSaveButton.Click += new System.Windows.RoutedEventHandler(this.PlantsSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 79:
            this.tabControl3 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 80:
            this.tabItem3 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 81:
            this.cmdPromote = ((System.Windows.Controls.Button)(target));
            
            #line 360 "..\..\MainWindow.xaml"
            this.cmdPromote.Click += new System.Windows.RoutedEventHandler(this.cmdPromote_Click);
            
            #line default
            #line hidden
            return;
            case 82:
            this.textBlock5 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 83:
            this.txtVisibleID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 84:
            this.dpPlantAcquired = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 85:
            this.textBlock24 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 86:
            this.textBlock25 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 87:
            this.dpPlantGermed = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 88:
            this.FemaleCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 89:
            this.FeminizedcheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 90:
            this.textBlock26 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 91:
            this.textBlock27 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 92:
            this.textBlock28 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 93:
            this.textBlock29 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 94:
            this.textBlock30 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 95:
            this.textBlock31 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 96:
            this.PlantLineageTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 97:
            this.txtIndicaSativa = ((System.Windows.Controls.TextBox)(target));
            return;
            case 98:
            this.txtAdvertisedFloweringTime = ((System.Windows.Controls.TextBox)(target));
            return;
            case 99:
            this.txtAdvertisedHeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 100:
            this.AutoFloweringCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 101:
            this.textBlock70 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 102:
            this.dpDateCloned = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 103:
            this.txtInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 104:
            this.PlantsStrainDisplayNameComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 105:
            this.textBlock43 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 106:
            this.dpPlantFlowered = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 107:
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 108:
            this.txtActualHeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 109:
            this.textBlock50 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 110:
            this.textBlock51 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 111:
            this.txtDryWeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 112:
            this.txtWetWeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 113:
            this.textBlock46 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 114:
            this.txtTrimWeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 115:
            this.textBlock48 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 116:
            this.txtHashWeight = ((System.Windows.Controls.TextBox)(target));
            return;
            case 117:
            this.textBlock54 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 118:
            this.dpPlantHarvested = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 119:
            this.textBlock45 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 120:
            this.dpPlantCuring = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 121:
            this.cmdPromoteConfirm = ((System.Windows.Controls.Button)(target));
            
            #line 449 "..\..\MainWindow.xaml"
            this.cmdPromoteConfirm.Click += new System.Windows.RoutedEventHandler(this.cmdPromoteConfirm_Click);
            
            #line default
            #line hidden
            return;
            case 122:
            this.cmbPromotePhases = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 123:
            this.PlantsBreederComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 124:
            this.textBlock11 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 125:
            this.dpDateVegged = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 126:
            this.textBlock57 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 127:
            this.PlantAutoAgeCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 128:
            this.textBlock60 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 129:
            this.textBlock61 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 130:
            this.SeedStoredSinceDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 131:
            this.txtQuantity = ((System.Windows.Controls.TextBox)(target));
            return;
            case 132:
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 133:
            this.textBlock7 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 134:
            this.PhenoTypeTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 135:
            this.textBlock9 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 136:
            this.textBlock10 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 137:
            this.PlantsMotherComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 138:
            this.PlantsFatherComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 139:
            this.PlantInRoomComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 140:
            this.textBlock59 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 141:
            this.MaleCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 142:
            this.PlantTotalHoursTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 143:
            this.textBlock111 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 144:
            this.TargetDateDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 145:
            this.PlantsEventsSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 517 "..\..\MainWindow.xaml"
            this.PlantsEventsSaveButton.Click += new System.Windows.RoutedEventHandler(this.PlantsEventsSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 146:
            this.textBlock66 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 147:
            this.textBlock67 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 148:
            this.PlantsEventsDateDatepicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 149:
            this.textBlock68 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 150:
            this.PlantsEventsNotes = ((System.Windows.Controls.TextBox)(target));
            return;
            case 151:
            this.PlantsEventsDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 533 "..\..\MainWindow.xaml"
            this.PlantsEventsDeleteButton.Click += new System.Windows.RoutedEventHandler(this.PlantsEventsDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 152:
            this.EventsDataGrid = ((System.Windows.Controls.DataGrid)(target));
            
            #line 537 "..\..\MainWindow.xaml"
            this.EventsDataGrid.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.EventsDataGrid_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 153:
            this.EventInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 154:
            this.textBlock8 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 155:
            this.PlantsEventsNameComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 156:
            this.PlantsEventsTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 157:
            this.cmdNewEvent = ((System.Windows.Controls.Button)(target));
            
            #line 548 "..\..\MainWindow.xaml"
            this.cmdNewEvent.Click += new System.Windows.RoutedEventHandler(this.cmdNewEvent_Click);
            
            #line default
            #line hidden
            return;
            case 158:
            this.SaveToAllInRoomEventCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 552 "..\..\MainWindow.xaml"
            this.SaveToAllInRoomEventCheckBox.Checked += new System.Windows.RoutedEventHandler(this.SaveToAllInRoomEventCheckBox_Checked);
            
            #line default
            #line hidden
            return;
            case 159:
            this.SaveToAllInPhaseEventCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 554 "..\..\MainWindow.xaml"
            this.SaveToAllInPhaseEventCheckBox.Checked += new System.Windows.RoutedEventHandler(this.SaveToAllInPhaseEventCheckBox_Checked);
            
            #line default
            #line hidden
            return;
            case 160:
            this.HeightSave = ((System.Windows.Controls.Button)(target));
            
            #line 561 "..\..\MainWindow.xaml"
            this.HeightSave.Click += new System.Windows.RoutedEventHandler(this.HeightSave_Click);
            
            #line default
            #line hidden
            return;
            case 161:
            this.textBlock83 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 162:
            this.textBlock85 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 163:
            this.HeightDate = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 164:
            this.HeightDelete = ((System.Windows.Controls.Button)(target));
            
            #line 568 "..\..\MainWindow.xaml"
            this.HeightDelete.Click += new System.Windows.RoutedEventHandler(this.HeightDelete_Click);
            
            #line default
            #line hidden
            return;
            case 165:
            this.HeightTrackingDataGrid = ((System.Windows.Controls.DataGrid)(target));
            return;
            case 166:
            this.HeightInternalIdTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 167:
            this.HeightNew = ((System.Windows.Controls.Button)(target));
            
            #line 578 "..\..\MainWindow.xaml"
            this.HeightNew.Click += new System.Windows.RoutedEventHandler(this.HeightNew_Click);
            
            #line default
            #line hidden
            return;
            case 168:
            this.HeightTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 169:
            this.PictureBox = ((System.Windows.Controls.Image)(target));
            
            #line 585 "..\..\MainWindow.xaml"
            this.PictureBox.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.PictureBox_MouseDown);
            
            #line default
            #line hidden
            return;
            case 170:
            this.ImportPictureButton = ((System.Windows.Controls.Button)(target));
            
            #line 590 "..\..\MainWindow.xaml"
            this.ImportPictureButton.Click += new System.Windows.RoutedEventHandler(this.ImportPictureButton_Click);
            
            #line default
            #line hidden
            return;
            case 171:
            this.DeletePictureButton = ((System.Windows.Controls.Button)(target));
            
            #line 592 "..\..\MainWindow.xaml"
            this.DeletePictureButton.Click += new System.Windows.RoutedEventHandler(this.DeletePictureButton_Click);
            
            #line default
            #line hidden
            return;
            case 172:
            this.PicturePathTextBlock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 173:
            this.PictureListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 599 "..\..\MainWindow.xaml"
            this.PictureListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.PictureListBox_SelectionChanged);
            
            #line default
            #line hidden
            
            #line 599 "..\..\MainWindow.xaml"
            this.PictureListBox.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.PictureListBox_MouseDoubleClick);
            
            #line default
            #line hidden
            return;
            case 174:
            this.PictureOpenButton = ((System.Windows.Controls.Button)(target));
            
            #line 612 "..\..\MainWindow.xaml"
            this.PictureOpenButton.Click += new System.Windows.RoutedEventHandler(this.PictureOpenButton_Click);
            
            #line default
            #line hidden
            return;
            case 175:
            this.ImportVideoButton = ((System.Windows.Controls.Button)(target));
            
            #line 617 "..\..\MainWindow.xaml"
            this.ImportVideoButton.Click += new System.Windows.RoutedEventHandler(this.ImportVideoButton_Click);
            
            #line default
            #line hidden
            return;
            case 176:
            this.VideoDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 619 "..\..\MainWindow.xaml"
            this.VideoDeleteButton.Click += new System.Windows.RoutedEventHandler(this.VideoDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 177:
            this.VideoPathTextBlock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 178:
            this.VideosListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 624 "..\..\MainWindow.xaml"
            this.VideosListBox.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.VideosListBox_MouseDoubleClick);
            
            #line default
            #line hidden
            
            #line 624 "..\..\MainWindow.xaml"
            this.VideosListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.VideosListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 179:
            this.VideoPlayButton = ((System.Windows.Controls.Button)(target));
            
            #line 644 "..\..\MainWindow.xaml"
            this.VideoPlayButton.Click += new System.Windows.RoutedEventHandler(this.VideoPlayButton_Click);
            
            #line default
            #line hidden
            return;
            case 180:
            this.VideoMediaElement = ((System.Windows.Controls.MediaElement)(target));
            return;
            case 181:
            this.grid2 = ((System.Windows.Controls.Grid)(target));
            return;
            case 182:
            this.RatingQuestion1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 183:
            this.RatingQuestion2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 184:
            this.textBlock82 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 185:
            this.RatingQuestion3 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 186:
            this.RatingQuestion4 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 187:
            this.RatingQuestion5 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 188:
            this.RatingQuestion6 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 189:
            this.RatingQuestion7 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 190:
            this.RatingQuestion8 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 191:
            this.RatingQuestion9 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 192:
            this.Rating1 = ((System.Windows.Controls.TextBox)(target));
            
            #line 662 "..\..\MainWindow.xaml"
            this.Rating1.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating1_KeyUp);
            
            #line default
            #line hidden
            return;
            case 193:
            this.Rating2 = ((System.Windows.Controls.TextBox)(target));
            
            #line 664 "..\..\MainWindow.xaml"
            this.Rating2.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating2_KeyUp);
            
            #line default
            #line hidden
            return;
            case 194:
            this.Rating3 = ((System.Windows.Controls.TextBox)(target));
            
            #line 665 "..\..\MainWindow.xaml"
            this.Rating3.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating3_KeyUp);
            
            #line default
            #line hidden
            return;
            case 195:
            this.Rating4 = ((System.Windows.Controls.TextBox)(target));
            
            #line 666 "..\..\MainWindow.xaml"
            this.Rating4.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating4_KeyUp);
            
            #line default
            #line hidden
            return;
            case 196:
            this.Rating5 = ((System.Windows.Controls.TextBox)(target));
            
            #line 668 "..\..\MainWindow.xaml"
            this.Rating5.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating5_KeyUp);
            
            #line default
            #line hidden
            return;
            case 197:
            this.Rating6 = ((System.Windows.Controls.TextBox)(target));
            
            #line 669 "..\..\MainWindow.xaml"
            this.Rating6.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating6_KeyUp);
            
            #line default
            #line hidden
            return;
            case 198:
            this.Rating7 = ((System.Windows.Controls.TextBox)(target));
            
            #line 670 "..\..\MainWindow.xaml"
            this.Rating7.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating7_KeyUp);
            
            #line default
            #line hidden
            return;
            case 199:
            this.Rating8 = ((System.Windows.Controls.TextBox)(target));
            
            #line 671 "..\..\MainWindow.xaml"
            this.Rating8.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating8_KeyUp);
            
            #line default
            #line hidden
            return;
            case 200:
            this.Rating9 = ((System.Windows.Controls.TextBox)(target));
            
            #line 672 "..\..\MainWindow.xaml"
            this.Rating9.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating9_KeyUp);
            
            #line default
            #line hidden
            return;
            case 201:
            this.RatingQuestion10 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 202:
            this.Rating10 = ((System.Windows.Controls.TextBox)(target));
            
            #line 674 "..\..\MainWindow.xaml"
            this.Rating10.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating10_KeyUp);
            
            #line default
            #line hidden
            return;
            case 203:
            this.RatingQuestion11 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 204:
            this.Rating11 = ((System.Windows.Controls.TextBox)(target));
            
            #line 676 "..\..\MainWindow.xaml"
            this.Rating11.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating11_KeyUp);
            
            #line default
            #line hidden
            return;
            case 205:
            this.RatingQuestion12 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 206:
            this.Rating12 = ((System.Windows.Controls.TextBox)(target));
            
            #line 678 "..\..\MainWindow.xaml"
            this.Rating12.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating12_KeyUp);
            
            #line default
            #line hidden
            return;
            case 207:
            this.RatingQuestion13 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 208:
            this.Rating13 = ((System.Windows.Controls.TextBox)(target));
            
            #line 680 "..\..\MainWindow.xaml"
            this.Rating13.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating13_KeyUp);
            
            #line default
            #line hidden
            return;
            case 209:
            this.RatingQuestion14 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 210:
            this.Rating14 = ((System.Windows.Controls.TextBox)(target));
            
            #line 682 "..\..\MainWindow.xaml"
            this.Rating14.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating14_KeyUp);
            
            #line default
            #line hidden
            return;
            case 211:
            this.RatingQuestion15 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 212:
            this.RatingQuestion16 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 213:
            this.RatingQuestion17 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 214:
            this.RatingQuestion18 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 215:
            this.RatingQuestion19 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 216:
            this.RatingQuestion20 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 217:
            this.RatingQuestion21 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 218:
            this.RatingQuestion22 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 219:
            this.RatingQuestion23 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 220:
            this.RatingQuestion24 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 221:
            this.RatingQuestion25 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 222:
            this.RatingQuestion26 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 223:
            this.RatingQuestion27 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 224:
            this.Rating15 = ((System.Windows.Controls.TextBox)(target));
            
            #line 696 "..\..\MainWindow.xaml"
            this.Rating15.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating15_KeyUp);
            
            #line default
            #line hidden
            return;
            case 225:
            this.Rating16 = ((System.Windows.Controls.TextBox)(target));
            
            #line 697 "..\..\MainWindow.xaml"
            this.Rating16.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating16_KeyUp);
            
            #line default
            #line hidden
            return;
            case 226:
            this.Rating17 = ((System.Windows.Controls.TextBox)(target));
            
            #line 698 "..\..\MainWindow.xaml"
            this.Rating17.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating17_KeyUp);
            
            #line default
            #line hidden
            return;
            case 227:
            this.Rating18 = ((System.Windows.Controls.TextBox)(target));
            
            #line 699 "..\..\MainWindow.xaml"
            this.Rating18.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating18_KeyUp);
            
            #line default
            #line hidden
            return;
            case 228:
            this.Rating19 = ((System.Windows.Controls.TextBox)(target));
            
            #line 700 "..\..\MainWindow.xaml"
            this.Rating19.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating19_KeyUp);
            
            #line default
            #line hidden
            return;
            case 229:
            this.Rating20 = ((System.Windows.Controls.TextBox)(target));
            
            #line 701 "..\..\MainWindow.xaml"
            this.Rating20.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating20_KeyUp);
            
            #line default
            #line hidden
            return;
            case 230:
            this.Rating21 = ((System.Windows.Controls.TextBox)(target));
            
            #line 702 "..\..\MainWindow.xaml"
            this.Rating21.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating21_KeyUp);
            
            #line default
            #line hidden
            return;
            case 231:
            this.Rating22 = ((System.Windows.Controls.TextBox)(target));
            
            #line 703 "..\..\MainWindow.xaml"
            this.Rating22.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating22_KeyUp);
            
            #line default
            #line hidden
            return;
            case 232:
            this.Rating23 = ((System.Windows.Controls.TextBox)(target));
            
            #line 704 "..\..\MainWindow.xaml"
            this.Rating23.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating23_KeyUp);
            
            #line default
            #line hidden
            return;
            case 233:
            this.Rating24 = ((System.Windows.Controls.TextBox)(target));
            
            #line 705 "..\..\MainWindow.xaml"
            this.Rating24.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating24_KeyUp);
            
            #line default
            #line hidden
            return;
            case 234:
            this.Rating25 = ((System.Windows.Controls.TextBox)(target));
            
            #line 706 "..\..\MainWindow.xaml"
            this.Rating25.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating25_KeyUp);
            
            #line default
            #line hidden
            return;
            case 235:
            this.Rating26 = ((System.Windows.Controls.TextBox)(target));
            
            #line 707 "..\..\MainWindow.xaml"
            this.Rating26.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating26_KeyUp);
            
            #line default
            #line hidden
            return;
            case 236:
            this.Rating27 = ((System.Windows.Controls.TextBox)(target));
            
            #line 708 "..\..\MainWindow.xaml"
            this.Rating27.KeyUp += new System.Windows.Input.KeyEventHandler(this.Rating27_KeyUp);
            
            #line default
            #line hidden
            return;
            case 237:
            this.textBlock64 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 238:
            this.RatingTotalScore = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 239:
            this.CopyRatingButton = ((System.Windows.Controls.Button)(target));
            
            #line 717 "..\..\MainWindow.xaml"
            this.CopyRatingButton.Click += new System.Windows.RoutedEventHandler(this.CopyRatingButton_Click);
            
            #line default
            #line hidden
            return;
            case 240:
            this.grid1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 241:
            this.NumberOfCopiesTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 242:
            this.textBlock22 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 243:
            this.NumberOfGroupsTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 244:
            this.NumberOfGroupsLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 245:
            this.GroupCopiesCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 733 "..\..\MainWindow.xaml"
            this.GroupCopiesCheckBox.Checked += new System.Windows.RoutedEventHandler(this.GroupCopiesTextBox_Checked);
            
            #line default
            #line hidden
            
            #line 733 "..\..\MainWindow.xaml"
            this.GroupCopiesCheckBox.Unchecked += new System.Windows.RoutedEventHandler(this.GroupCopiesTextBox_Unchecked);
            
            #line default
            #line hidden
            return;
            case 246:
            this.textBlock32 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 247:
            this.textBlock33 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 248:
            this.StartsWithCopyName = ((System.Windows.Controls.TextBox)(target));
            return;
            case 249:
            this.EndsWithCopyName = ((System.Windows.Controls.TextBox)(target));
            return;
            case 250:
            this.textBlock34 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 251:
            this.CopyPhaseComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 252:
            this.CloneButton = ((System.Windows.Controls.Button)(target));
            
            #line 748 "..\..\MainWindow.xaml"
            this.CloneButton.Click += new System.Windows.RoutedEventHandler(this.CloneButton_Click);
            
            #line default
            #line hidden
            return;
            case 253:
            this.CloneIdIncrementStartLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 254:
            this.CloneIdIncrementStart = ((System.Windows.Controls.TextBox)(target));
            return;
            case 255:
            this.AutoIncrementCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 755 "..\..\MainWindow.xaml"
            this.AutoIncrementCheckBox.Checked += new System.Windows.RoutedEventHandler(this.AutoIncrementCheckBox_Checked);
            
            #line default
            #line hidden
            
            #line 755 "..\..\MainWindow.xaml"
            this.AutoIncrementCheckBox.Unchecked += new System.Windows.RoutedEventHandler(this.AutoIncrementCheckBox_Unchecked);
            
            #line default
            #line hidden
            return;
            case 256:
            this.ClearDatesCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 257:
            this.UseTodayClonedDateCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 258:
            this.CopyEventsCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 259:
            this.CopyPicturesCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 260:
            this.CopyVideosCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 261:
            this.PlantsNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 768 "..\..\MainWindow.xaml"
            this.PlantsNewButton.Click += new System.Windows.RoutedEventHandler(this.PlantsNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 262:
            this.cmbPhase = ((System.Windows.Controls.ComboBox)(target));
            
            #line 770 "..\..\MainWindow.xaml"
            this.cmbPhase.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cmbPhase_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 263:
            this.lblPhase = ((System.Windows.Controls.Label)(target));
            return;
            case 264:
            this.GrowRoomTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 265:
            this.RoomListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 796 "..\..\MainWindow.xaml"
            this.RoomListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.RoomListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 266:
            this.RoomDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 801 "..\..\MainWindow.xaml"
            this.RoomDeleteButton.Click += new System.Windows.RoutedEventHandler(this.RoomDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 267:
            this.RoomSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 804 "..\..\MainWindow.xaml"
            this.RoomSaveButton.Click += new System.Windows.RoutedEventHandler(this.RoomSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 268:
            this.ROOMNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 808 "..\..\MainWindow.xaml"
            this.ROOMNewButton.Click += new System.Windows.RoutedEventHandler(this.ROOMNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 269:
            this.RoomBallastGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 270:
            this.RoomBallastListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 271:
            this.RoomResGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 272:
            this.RoomResListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 273:
            this.groupBox5 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 274:
            this.RoomPlatListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 275:
            this.textBlock18 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 276:
            this.RoomInUseCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 277:
            this.NameOfRoomTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 278:
            this.textBlock23 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 279:
            this.RoomVisibleIdTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 280:
            this.textBlock35 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 281:
            this.InternalGrowRoomIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 282:
            this.RoomTotalWattage = ((System.Windows.Controls.TextBox)(target));
            return;
            case 283:
            this.textBlock63 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 284:
            this.RoomTotalPlantsTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 285:
            this.textBlock65 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 286:
            this.textBlock19 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 287:
            this.RoomLightCycleTextBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 288:
            this.groupBox7 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 289:
            this.RoomFanListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 290:
            this.tabControl11 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 291:
            this.BallastDatePurchased = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 292:
            this.textBlock12 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 293:
            this.textBlock13 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 294:
            this.BallastTotalWattage = ((System.Windows.Controls.TextBox)(target));
            return;
            case 295:
            this.BallastListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 889 "..\..\MainWindow.xaml"
            this.BallastListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.BallastListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 296:
            this.BallastDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 894 "..\..\MainWindow.xaml"
            this.BallastDeleteButton.Click += new System.Windows.RoutedEventHandler(this.BallastDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 297:
            this.BallastSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 897 "..\..\MainWindow.xaml"
            this.BallastSaveButton.Click += new System.Windows.RoutedEventHandler(this.BallastSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 298:
            this.BallastNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 899 "..\..\MainWindow.xaml"
            this.BallastNewButton.Click += new System.Windows.RoutedEventHandler(this.BallastNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 299:
            this.textBlock16 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 300:
            this.BallastInUseCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 301:
            this.BallastInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 302:
            this.textBlock36 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 303:
            this.BallastVisibleIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 304:
            this.textBlock37 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 305:
            this.BallastDisplayName = ((System.Windows.Controls.TextBox)(target));
            return;
            case 306:
            this.BallastInRoomListBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 307:
            this.textBlock17 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 308:
            this.RoomBulbGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 309:
            this.RoomBulbListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 310:
            this.BallastTotalHoursTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 311:
            this.textBlock47 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 312:
            this.textBlock49 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 313:
            this.BallastAutoAgeCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 314:
            this.BulbDatePurchasedDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 315:
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 316:
            this.textBlock6 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 317:
            this.BulbHoursOfUseTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 318:
            this.BulbListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 962 "..\..\MainWindow.xaml"
            this.BulbListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.BulbListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 319:
            this.BulbDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 968 "..\..\MainWindow.xaml"
            this.BulbDeleteButton.Click += new System.Windows.RoutedEventHandler(this.BulbDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 320:
            this.BulbSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 971 "..\..\MainWindow.xaml"
            this.BulbSaveButton.Click += new System.Windows.RoutedEventHandler(this.BulbSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 321:
            this.BulbNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 973 "..\..\MainWindow.xaml"
            this.BulbNewButton.Click += new System.Windows.RoutedEventHandler(this.BulbNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 322:
            this.textBlock14 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 323:
            this.BulbInBallastComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 324:
            this.BulbInUseCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 325:
            this.textBlock15 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 326:
            this.textBlock38 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 327:
            this.BulbDisplayNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 328:
            this.BulbInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 329:
            this.BulbVisibleIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 330:
            this.textBlock39 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 331:
            this.textBlock53 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 332:
            this.BulbAutoAge = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 333:
            this.textBlock62 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 334:
            this.BulbWattage = ((System.Windows.Controls.TextBox)(target));
            return;
            case 335:
            this.tabControl9 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 336:
            this.tabItem8 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 337:
            this.LoggingDateDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 338:
            this.textBlock153 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 339:
            this.textBlock158 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 340:
            this.LightTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 341:
            this.textBlock160 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 342:
            this.HumidityTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 343:
            this.textBlock161 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 344:
            this.TempTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 345:
            this.EnvironmentInRoomCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1036 "..\..\MainWindow.xaml"
            this.EnvironmentInRoomCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.EnvironmentInRoomCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 346:
            this.textBlock147 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 347:
            this.C02textbox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 348:
            this.textBlock163 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 349:
            this.EnvironmentListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1044 "..\..\MainWindow.xaml"
            this.EnvironmentListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.EnvironmentListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 350:
            this.preassureTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 351:
            this.textBlock148 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 352:
            this.EnvironmentDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1056 "..\..\MainWindow.xaml"
            this.EnvironmentDeleteButton.Click += new System.Windows.RoutedEventHandler(this.EnvironmentDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 353:
            this.EnvironmentSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1059 "..\..\MainWindow.xaml"
            this.EnvironmentSaveButton.Click += new System.Windows.RoutedEventHandler(this.EnvironmentSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 354:
            this.EnvironmentNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1061 "..\..\MainWindow.xaml"
            this.EnvironmentNewButton.Click += new System.Windows.RoutedEventHandler(this.EnvironmentNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 355:
            this.EnvironmentInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 356:
            this.tabControl7 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 357:
            this.grid5 = ((System.Windows.Controls.Grid)(target));
            return;
            case 358:
            this.textBlock145 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 359:
            this.SensorDataPathTextBox1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 360:
            this.ConfigureSensorSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1086 "..\..\MainWindow.xaml"
            this.ConfigureSensorSaveButton.Click += new System.Windows.RoutedEventHandler(this.ConfigureSensorSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 361:
            this.SensorTypeCombo1 = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 362:
            this.textBlock146 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 363:
            this.SensorInRoom1 = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 364:
            this.textBlock164 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 365:
            this.canvas1 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 366:
            this.SensorTestLiveViewListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 367:
            this.SensorTestComPortDropDown = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 368:
            this.label5 = ((System.Windows.Controls.Label)(target));
            return;
            case 369:
            this.SensorTestStartButton = ((System.Windows.Controls.Button)(target));
            
            #line 1140 "..\..\MainWindow.xaml"
            this.SensorTestStartButton.Click += new System.Windows.RoutedEventHandler(this.SensorTestStartButton_Click);
            
            #line default
            #line hidden
            return;
            case 370:
            this.SensorTestStopButton = ((System.Windows.Controls.Button)(target));
            
            #line 1142 "..\..\MainWindow.xaml"
            this.SensorTestStopButton.Click += new System.Windows.RoutedEventHandler(this.SensorTestStopButton_Click);
            
            #line default
            #line hidden
            return;
            case 371:
            this.canvas2 = ((System.Windows.Controls.Canvas)(target));
            return;
            case 372:
            this.LastReadingListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1148 "..\..\MainWindow.xaml"
            this.LastReadingListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LastReadingListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 373:
            this.LastReadingCheck = ((System.Windows.Controls.Button)(target));
            
            #line 1153 "..\..\MainWindow.xaml"
            this.LastReadingCheck.Click += new System.Windows.RoutedEventHandler(this.LastReadingCheck_Click);
            
            #line default
            #line hidden
            return;
            case 374:
            this.LastReadingTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 375:
            this.textBlock171 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 376:
            this.textBlock170 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 377:
            this.textBlock172 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 378:
            this.textBlock173 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 379:
            this.textBlock174 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 380:
            this.textBlock175 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 381:
            this.textBlock176 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 382:
            this.textBlock177 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 383:
            this.textBlock178 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 384:
            this.LastReading0 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 385:
            this.LastReading1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 386:
            this.LastReading2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 387:
            this.LastReading3 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 388:
            this.LastReading4 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 389:
            this.LastReading5 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 390:
            this.LastReading6 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 391:
            this.LastReading7 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 392:
            this.ManualReadingBrowseButton = ((System.Windows.Controls.Button)(target));
            
            #line 1175 "..\..\MainWindow.xaml"
            this.ManualReadingBrowseButton.Click += new System.Windows.RoutedEventHandler(this.ManualReadingBrowseButton_Click);
            
            #line default
            #line hidden
            return;
            case 393:
            this.textBlock149 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 394:
            this.SensorParseFormatCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 395:
            this.ReservoirListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1182 "..\..\MainWindow.xaml"
            this.ReservoirListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ReservoirListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 396:
            this.ReservoirDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1187 "..\..\MainWindow.xaml"
            this.ReservoirDeleteButton.Click += new System.Windows.RoutedEventHandler(this.ReservoirDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 397:
            this.ReservoirSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1190 "..\..\MainWindow.xaml"
            this.ReservoirSaveButton.Click += new System.Windows.RoutedEventHandler(this.ReservoirSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 398:
            this.ReservoirTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 399:
            this.tabItem7 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 400:
            this.textBlock74 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 401:
            this.textBlock75 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 402:
            this.textBlock76 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 403:
            this.textBlock77 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 404:
            this.ReservoirCurrentCapacityTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 405:
            this.ReservoirTotalCapacityTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 406:
            this.ReservoirNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 407:
            this.ReservoirBrandTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 408:
            this.textBlock79 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 409:
            this.ReservoirDateLastCleanedDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 410:
            this.textBlock80 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 411:
            this.ReservoirDateLastChangedDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 412:
            this.textBlock78 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 413:
            this.ReservoirCurrentContentsTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 414:
            this.ReservoirInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 415:
            this.textBlock20 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 416:
            this.InRoomResvoirCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 417:
            this.checkBox4 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 418:
            this.textBlock21 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 419:
            this.textBlock40 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 420:
            this.ResevoirVisibleID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 421:
            this.ResSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1252 "..\..\MainWindow.xaml"
            this.ResSaveButton.Click += new System.Windows.RoutedEventHandler(this.ResSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 422:
            this.textBlock94 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 423:
            this.textBlock95 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 424:
            this.ResDateDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 425:
            this.ResDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1264 "..\..\MainWindow.xaml"
            this.ResDeleteButton.Click += new System.Windows.RoutedEventHandler(this.ResDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 426:
            this.ResHistoryGrid = ((System.Windows.Controls.DataGrid)(target));
            
            #line 1269 "..\..\MainWindow.xaml"
            this.ResHistoryGrid.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.EventsDataGrid_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 427:
            this.ResHistoryInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 428:
            this.ResNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1274 "..\..\MainWindow.xaml"
            this.ResNewButton.Click += new System.Windows.RoutedEventHandler(this.ResNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 429:
            this.textBlock97 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 430:
            this.textBlock98 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 431:
            this.ResPhTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 432:
            this.ResTdsTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 433:
            this.textBlock108 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 434:
            this.ResPpmTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 435:
            this.textBlock109 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 436:
            this.ResEcTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 437:
            this.textBlock110 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 438:
            this.ResTempTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 439:
            this.ResHistoryNotes = ((System.Windows.Controls.TextBox)(target));
            return;
            case 440:
            this.ReservoirNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1303 "..\..\MainWindow.xaml"
            this.ReservoirNewButton.Click += new System.Windows.RoutedEventHandler(this.ReservoirNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 441:
            this.FanDatePurchasedDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 442:
            this.textBlock69 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 443:
            this.textBlock86 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 444:
            this.FanCFMTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 445:
            this.FanListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1329 "..\..\MainWindow.xaml"
            this.FanListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.FanListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 446:
            this.FanDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1334 "..\..\MainWindow.xaml"
            this.FanDeleteButton.Click += new System.Windows.RoutedEventHandler(this.FanDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 447:
            this.FanSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1337 "..\..\MainWindow.xaml"
            this.FanSaveButton.Click += new System.Windows.RoutedEventHandler(this.FanSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 448:
            this.FanNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1339 "..\..\MainWindow.xaml"
            this.FanNewButton.Click += new System.Windows.RoutedEventHandler(this.FanNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 449:
            this.textBlock87 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 450:
            this.FanInUseCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 451:
            this.FanInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 452:
            this.textBlock88 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 453:
            this.FanVisibleIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 454:
            this.textBlock89 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 455:
            this.FanDisplayNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 456:
            this.FanInRoom = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 457:
            this.textBlock90 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 458:
            this.FanTotalHoursTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 459:
            this.textBlock91 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 460:
            this.NutrientsListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1374 "..\..\MainWindow.xaml"
            this.NutrientsListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.NutrientsListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 461:
            this.NutrientsDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1379 "..\..\MainWindow.xaml"
            this.NutrientsDeleteButton.Click += new System.Windows.RoutedEventHandler(this.NutrientsDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 462:
            this.NutrientsSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1382 "..\..\MainWindow.xaml"
            this.NutrientsSaveButton.Click += new System.Windows.RoutedEventHandler(this.NutrientsSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 463:
            this.NutrientsTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 464:
            this.tabItem6 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 465:
            this.grdNutrients = ((System.Windows.Controls.Grid)(target));
            return;
            case 466:
            this.textBlock52 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 467:
            this.textBlock55 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 468:
            this.textBlock56 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 469:
            this.textBlock58 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 470:
            this.textBlock71 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 471:
            this.NutrientTotalRemainingTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 472:
            this.NutrientTotalAmmountTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 473:
            this.NutrientNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 474:
            this.NutrientBrandTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 475:
            this.textBlock72 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 476:
            this.NutrientDateManufacturedDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 477:
            this.textBlock73 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 478:
            this.NutrientDateExpiresDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 479:
            this.NutrientTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 480:
            this.NutrientInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 481:
            this.NutrientIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 482:
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 483:
            this.cmdNewNutrient = ((System.Windows.Controls.Button)(target));
            
            #line 1438 "..\..\MainWindow.xaml"
            this.cmdNewNutrient.Click += new System.Windows.RoutedEventHandler(this.cmdNewNutrient_Click);
            
            #line default
            #line hidden
            return;
            case 484:
            this.ContainerListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1454 "..\..\MainWindow.xaml"
            this.ContainerListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ContainerListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 485:
            this.ContainerDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1459 "..\..\MainWindow.xaml"
            this.ContainerDeleteButton.Click += new System.Windows.RoutedEventHandler(this.ContainerDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 486:
            this.ContainerSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1462 "..\..\MainWindow.xaml"
            this.ContainerSaveButton.Click += new System.Windows.RoutedEventHandler(this.ContainerSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 487:
            this.ContainerNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1465 "..\..\MainWindow.xaml"
            this.ContainerNewButton.Click += new System.Windows.RoutedEventHandler(this.ContainerNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 488:
            this.ContainerInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 489:
            this.tabControl10 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 490:
            this.ContainerTabControl = ((System.Windows.Controls.TabItem)(target));
            return;
            case 491:
            this.textBlock150 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 492:
            this.textBlock151 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 493:
            this.textBlock152 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 494:
            this.textBlock154 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 495:
            this.ContainerQuantityTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 496:
            this.ContainerDisplayNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 497:
            this.ContainerSizeTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 498:
            this.textBlock156 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 499:
            this.ContainerLastFlushTextBox = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 500:
            this.textBlock157 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 501:
            this.ContainerLastFeedingTextBox = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 502:
            this.ContainerMediumTypeCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 503:
            this.ContainerVisibleIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 504:
            this.textBlock159 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 505:
            this.ContainerInUseCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 506:
            this.ContainerContainsPlantCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 507:
            this.textBlock155 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 508:
            this.PatientsListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1525 "..\..\MainWindow.xaml"
            this.PatientsListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.PatientsListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 509:
            this.PatientsDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1530 "..\..\MainWindow.xaml"
            this.PatientsDeleteButton.Click += new System.Windows.RoutedEventHandler(this.PatientsDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 510:
            this.PatientsSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1533 "..\..\MainWindow.xaml"
            this.PatientsSaveButton.Click += new System.Windows.RoutedEventHandler(this.PatientsSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 511:
            this.PatientTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 512:
            this.tabItem4 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 513:
            this.grid3 = ((System.Windows.Controls.Grid)(target));
            return;
            case 514:
            this.textBlock112 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 515:
            this.textBlock113 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 516:
            this.PatientNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 517:
            this.PatientLicenseTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 518:
            this.textBlock118 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 519:
            this.PatientLicenseExpiresDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 520:
            this.PatientInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 521:
            this.textBlock114 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 522:
            this.PatientAccountBalanceTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 523:
            this.textBlock115 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 524:
            this.PatientPlantCountTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 525:
            this.textBlock116 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 526:
            this.PatientPatientSinceDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 527:
            this.textBlock117 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 528:
            this.PatientLastDispenseDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 529:
            this.textBlock119 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 530:
            this.PatientVisibleIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 531:
            this.PatientsNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1589 "..\..\MainWindow.xaml"
            this.PatientsNewButton.Click += new System.Windows.RoutedEventHandler(this.PatientsNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 532:
            this.tabControl4 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 533:
            this.tabItem1 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 534:
            this.ExpenseInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 535:
            this.ExpenseDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1649 "..\..\MainWindow.xaml"
            this.ExpenseDeleteButton.Click += new System.Windows.RoutedEventHandler(this.ExpenseDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 536:
            this.ExpenseSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1652 "..\..\MainWindow.xaml"
            this.ExpenseSaveButton.Click += new System.Windows.RoutedEventHandler(this.ExpenseSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 537:
            this.ExpenseNewButtn = ((System.Windows.Controls.Button)(target));
            
            #line 1654 "..\..\MainWindow.xaml"
            this.ExpenseNewButtn.Click += new System.Windows.RoutedEventHandler(this.ExpenseNewButtn_Click);
            
            #line default
            #line hidden
            return;
            case 538:
            this.textBlock126 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 539:
            this.textBlock127 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 540:
            this.textBlock128 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 541:
            this.textBlock129 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 542:
            this.ExpenseVisibleTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 543:
            this.ExpenseDescriptionTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 544:
            this.ExpenseDatePicker = ((System.Windows.Controls.Calendar)(target));
            return;
            case 545:
            this.ExpenseDisplayNameComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 546:
            this.textBlock141 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 547:
            this.textBlock142 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 548:
            this.ExpenseDollarsOutTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 549:
            this.ExpenseTypeCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 550:
            this.ExpenseListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1687 "..\..\MainWindow.xaml"
            this.ExpenseListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ExpenseListBox_SelectionChanged_1);
            
            #line default
            #line hidden
            return;
            case 551:
            this.IncomeListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1692 "..\..\MainWindow.xaml"
            this.IncomeListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.IncomeListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 552:
            this.IncomeDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1697 "..\..\MainWindow.xaml"
            this.IncomeDeleteButton.Click += new System.Windows.RoutedEventHandler(this.IncomeDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 553:
            this.IncomeSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1700 "..\..\MainWindow.xaml"
            this.IncomeSaveButton.Click += new System.Windows.RoutedEventHandler(this.IncomeSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 554:
            this.IncomeNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1702 "..\..\MainWindow.xaml"
            this.IncomeNewButton.Click += new System.Windows.RoutedEventHandler(this.IncomeNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 555:
            this.textBlock130 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 556:
            this.textBlock131 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 557:
            this.textBlock132 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 558:
            this.textBlock133 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 559:
            this.IncomeDollarsInTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 560:
            this.IncomeDescriptionTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 561:
            this.IncomeDatePicker = ((System.Windows.Controls.Calendar)(target));
            return;
            case 562:
            this.IncomePatientCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 563:
            this.textBlock143 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 564:
            this.textBlock144 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 565:
            this.IncomeVisibleID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 566:
            this.IncomeDisplayNameCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 567:
            this.IncomeInternalIDTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 568:
            this.textBlock134 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 569:
            this.TotalStartDatePicker = ((System.Windows.Controls.Calendar)(target));
            
            #line 1737 "..\..\MainWindow.xaml"
            this.TotalStartDatePicker.MouseEnter += new System.Windows.Input.MouseEventHandler(this.TotalStartDatePicker_MouseEnter);
            
            #line default
            #line hidden
            return;
            case 570:
            this.textBlock135 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 571:
            this.TotalEndDatePicker = ((System.Windows.Controls.Calendar)(target));
            
            #line 1741 "..\..\MainWindow.xaml"
            this.TotalEndDatePicker.MouseEnter += new System.Windows.Input.MouseEventHandler(this.TotalEndDatePicker_MouseEnter);
            
            #line default
            #line hidden
            return;
            case 572:
            this.textBlock136 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 573:
            this.textBlock138 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 574:
            this.TotalPositiveDifferentTextBox = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 575:
            this.TotalTotalText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 576:
            this.TotalCalcuateButton = ((System.Windows.Controls.Button)(target));
            
            #line 1755 "..\..\MainWindow.xaml"
            this.TotalCalcuateButton.Click += new System.Windows.RoutedEventHandler(this.TotalCalcuateButton_Click);
            
            #line default
            #line hidden
            return;
            case 577:
            this.TotalNegativeDifferentTextBox = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 578:
            this.groupBox10 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 579:
            this.tabControl6 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 580:
            this.FinanceChart = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 581:
            this.FinanceChart2 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 582:
            this.FinanceChart3 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 583:
            this.FinanceChart4 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 584:
            this.FinanceChart5 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 585:
            this.FinanceChart6 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 586:
            this.FinanceChart7 = ((System.Windows.Controls.DataVisualization.Charting.Chart)(target));
            return;
            case 587:
            this.TotalGraphCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 588:
            this.textBlock137 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 589:
            this.NotesTab = ((System.Windows.Controls.TabItem)(target));
            return;
            case 590:
            this.grid6 = ((System.Windows.Controls.Grid)(target));
            return;
            case 591:
            this.NotesListBox = ((System.Windows.Controls.ListBox)(target));
            
            #line 1809 "..\..\MainWindow.xaml"
            this.NotesListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.NotesListBox_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 592:
            this.NotesDeleteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1813 "..\..\MainWindow.xaml"
            this.NotesDeleteButton.Click += new System.Windows.RoutedEventHandler(this.NotesDeleteButton_Click);
            
            #line default
            #line hidden
            return;
            case 593:
            this.NotesSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1815 "..\..\MainWindow.xaml"
            this.NotesSaveButton.Click += new System.Windows.RoutedEventHandler(this.NotesSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 594:
            this.NotesNewButton = ((System.Windows.Controls.Button)(target));
            
            #line 1817 "..\..\MainWindow.xaml"
            this.NotesNewButton.Click += new System.Windows.RoutedEventHandler(this.NotesNewButton_Click);
            
            #line default
            #line hidden
            return;
            case 595:
            this.tabControl5 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 596:
            this.tabItem2 = ((System.Windows.Controls.TabItem)(target));
            return;
            case 597:
            this.NotesGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 598:
            this.textBlock123 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 599:
            this.textBlock124 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 600:
            this.textBlock125 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 601:
            this.NoteDatePicker = ((System.Windows.Controls.Calendar)(target));
            return;
            case 602:
            this.NotesDisplayNameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 603:
            this.textBlock139 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 604:
            this.NotesVisibleIdtextbox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 605:
            this.textBlock140 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 606:
            this.NotesTypeTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 607:
            this.NotesNotesTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 608:
            this.NotesInternalID = ((System.Windows.Controls.TextBox)(target));
            return;
            case 609:
            this.tabControl8 = ((System.Windows.Controls.TabControl)(target));
            return;
            case 610:
            this.OptionsOptions = ((System.Windows.Controls.TabItem)(target));
            return;
            case 611:
            this.groupBox11 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 612:
            this.textBlock84 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 613:
            this.OptionsPasswordTextBox = ((System.Windows.Controls.PasswordBox)(target));
            
            #line 1873 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBox.PasswordChanged += new System.Windows.RoutedEventHandler(this.OptionsPasswordTextBox_PasswordChanged);
            
            #line default
            #line hidden
            
            #line 1873 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBox.KeyDown += new System.Windows.Input.KeyEventHandler(this.OptionsPasswordTextBox_KeyDown);
            
            #line default
            #line hidden
            
            #line 1873 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBox.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.OptionsPasswordTextBox_PreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 614:
            this.DisablePasswordCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 1874 "..\..\MainWindow.xaml"
            this.DisablePasswordCheckBox.Checked += new System.Windows.RoutedEventHandler(this.DisablePasswordCheckBox_Checked);
            
            #line default
            #line hidden
            
            #line 1874 "..\..\MainWindow.xaml"
            this.DisablePasswordCheckBox.Unchecked += new System.Windows.RoutedEventHandler(this.DisablePasswordCheckBox_Unchecked);
            
            #line default
            #line hidden
            return;
            case 615:
            this.EncryptPicturesTextBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 616:
            this.CheckDataFileCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 1877 "..\..\MainWindow.xaml"
            this.CheckDataFileCheckBox.Checked += new System.Windows.RoutedEventHandler(this.CheckDataFileCheckBox_Checked);
            
            #line default
            #line hidden
            
            #line 1877 "..\..\MainWindow.xaml"
            this.CheckDataFileCheckBox.Unchecked += new System.Windows.RoutedEventHandler(this.CheckDataFileCheckBox_Unchecked);
            
            #line default
            #line hidden
            return;
            case 617:
            this.GenRecoveryFileButton = ((System.Windows.Controls.Button)(target));
            
            #line 1879 "..\..\MainWindow.xaml"
            this.GenRecoveryFileButton.Click += new System.Windows.RoutedEventHandler(this.GenRecoveryFileButton_Click);
            
            #line default
            #line hidden
            return;
            case 618:
            this.textBlock162 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 619:
            this.OptionsPasswordTextBoxConfirm = ((System.Windows.Controls.PasswordBox)(target));
            
            #line 1884 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBoxConfirm.PasswordChanged += new System.Windows.RoutedEventHandler(this.OptionsPasswordTextBoxConfirm_PasswordChanged);
            
            #line default
            #line hidden
            
            #line 1884 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBoxConfirm.KeyDown += new System.Windows.Input.KeyEventHandler(this.OptionsPasswordTextBoxConfirm_KeyDown);
            
            #line default
            #line hidden
            
            #line 1884 "..\..\MainWindow.xaml"
            this.OptionsPasswordTextBoxConfirm.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.OptionsPasswordTextBoxConfirm_PreviewTextInput);
            
            #line default
            #line hidden
            return;
            case 620:
            this.OptionsPasswordButton = ((System.Windows.Controls.Button)(target));
            
            #line 1886 "..\..\MainWindow.xaml"
            this.OptionsPasswordButton.Click += new System.Windows.RoutedEventHandler(this.OptionsPasswordButton_Click);
            
            #line default
            #line hidden
            return;
            case 621:
            this.ShowPasswordPlaintextCheckBox = ((System.Windows.Controls.CheckBox)(target));
            
            #line 1887 "..\..\MainWindow.xaml"
            this.ShowPasswordPlaintextCheckBox.Checked += new System.Windows.RoutedEventHandler(this.ShowPasswordPlaintextCheckBox_Checked);
            
            #line default
            #line hidden
            
            #line 1887 "..\..\MainWindow.xaml"
            this.ShowPasswordPlaintextCheckBox.Unchecked += new System.Windows.RoutedEventHandler(this.ShowPasswordPlaintextCheckBox_Unchecked);
            
            #line default
            #line hidden
            return;
            case 622:
            this.PlaintextPassword = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 623:
            this.grid4 = ((System.Windows.Controls.Grid)(target));
            return;
            case 624:
            this.StretchModeCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 625:
            this.textBlock122 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 626:
            this.StretchActivateButton = ((System.Windows.Controls.Button)(target));
            
            #line 1901 "..\..\MainWindow.xaml"
            this.StretchActivateButton.Click += new System.Windows.RoutedEventHandler(this.StretchActivateButton_Click);
            
            #line default
            #line hidden
            return;
            case 627:
            this.UseTargetDateCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 628:
            this.groupBox14 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 629:
            this.PhaseListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 630:
            this.textBlock120 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 631:
            this.PhaseToAddTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 632:
            this.AddPhaseButton = ((System.Windows.Controls.Button)(target));
            
            #line 1918 "..\..\MainWindow.xaml"
            this.AddPhaseButton.Click += new System.Windows.RoutedEventHandler(this.AddPhaseButton_Click);
            
            #line default
            #line hidden
            return;
            case 633:
            this.DeletePhaseButton = ((System.Windows.Controls.Button)(target));
            
            #line 1921 "..\..\MainWindow.xaml"
            this.DeletePhaseButton.Click += new System.Windows.RoutedEventHandler(this.DeletePhaseButton_Click);
            
            #line default
            #line hidden
            return;
            case 634:
            this.grid8 = ((System.Windows.Controls.Grid)(target));
            return;
            case 635:
            this.groupBox13 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 636:
            this.DataFileExportButton = ((System.Windows.Controls.Button)(target));
            
            #line 1930 "..\..\MainWindow.xaml"
            this.DataFileExportButton.Click += new System.Windows.RoutedEventHandler(this.DataFileExportButton_Click);
            
            #line default
            #line hidden
            return;
            case 637:
            this.DataFileBackupButton = ((System.Windows.Controls.Button)(target));
            
            #line 1932 "..\..\MainWindow.xaml"
            this.DataFileBackupButton.Click += new System.Windows.RoutedEventHandler(this.DataFileBackupButton_Click);
            
            #line default
            #line hidden
            return;
            case 638:
            this.DataFileBackupEncryptCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 639:
            this.ImportDataFileButton = ((System.Windows.Controls.Button)(target));
            
            #line 1938 "..\..\MainWindow.xaml"
            this.ImportDataFileButton.Click += new System.Windows.RoutedEventHandler(this.ImportDataFileButton_Click_1);
            
            #line default
            #line hidden
            return;
            case 640:
            this.textBlock121 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 641:
            this.InstallBaseDirectoryTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 642:
            this.grid9 = ((System.Windows.Controls.Grid)(target));
            return;
            case 643:
            this.groupBox9 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 644:
            this.RoomStartTrackingDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 645:
            this.textBlock44 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 646:
            this.RoomStopTrackingDatePicker = ((System.Windows.Controls.DatePicker)(target));
            return;
            case 647:
            this.RoomStopTrackingDate = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 648:
            this.AutoTrackSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 1977 "..\..\MainWindow.xaml"
            this.AutoTrackSaveButton.Click += new System.Windows.RoutedEventHandler(this.AutoTrackSaveButton_Click);
            
            #line default
            #line hidden
            return;
            case 649:
            this.SaveStartDateButton = ((System.Windows.Controls.Button)(target));
            
            #line 1980 "..\..\MainWindow.xaml"
            this.SaveStartDateButton.Click += new System.Windows.RoutedEventHandler(this.SaveStartDateButton_Click);
            
            #line default
            #line hidden
            return;
            case 650:
            this.groupBox12 = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 651:
            this.OptionsPlantsAutoEventsCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 652:
            this.OptionsDefaultEventsCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 653:
            this.OptionsDefaultEventsTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 654:
            this.textBlock81 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 655:
            this.textBox11 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 656:
            this.textBlock41 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 657:
            this.textBox1 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 658:
            this.textBlock42 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 659:
            this.image1 = ((System.Windows.Controls.Image)(target));
            return;
            case 660:
            this.textBox2 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 661:
            this.textBlock92 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 662:
            this.HelpLink = ((System.Windows.Controls.TextBlock)(target));
            
            #line 2036 "..\..\MainWindow.xaml"
            this.HelpLink.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.HelpLink_MouseDown);
            
            #line default
            #line hidden
            return;
            case 663:
            this.Sflnk = ((System.Windows.Controls.TextBlock)(target));
            
            #line 2044 "..\..\MainWindow.xaml"
            this.Sflnk.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Sflnk_MouseDown);
            
            #line default
            #line hidden
            return;
            case 664:
            this.codeplexlnk = ((System.Windows.Controls.TextBlock)(target));
            
            #line 2049 "..\..\MainWindow.xaml"
            this.codeplexlnk.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.codeplexlnk_MouseDown);
            
            #line default
            #line hidden
            return;
            case 665:
            this.textBlock96 = ((System.Windows.Controls.TextBlock)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
