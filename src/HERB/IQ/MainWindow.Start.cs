using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

namespace HERB.IQ
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // HERB's view hooks no handler on the default-events options: each of the three stores them
            OptionsDefaultEventsCheckBox.Click += OptionsDefaultEventsCheckBox_Click;
            OptionsPlantsAutoEventsCheckBox.Click += OptionsDefaultEventsCheckBox_Click;
            OptionsDefaultEventsTextBox.TextChanged += OptionsDefaultEventsCheckBox_Click;
            // Nor on the target date option, which Window_Loaded restores from SortHomeMode
            UseTargetDateCheckBox.Checked += UseTargetDateCheckBox_Checked;
            UseTargetDateCheckBox.Unchecked += UseTargetDateCheckBox_Unchecked;
        }

        #region Start

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Every data path is relative to the program's folder
            CurrentApplicationPath = Path.GetDirectoryName(Application.ResourceAssembly.Location);
            Directory.SetCurrentDirectory(CurrentApplicationPath);
            InstallBaseDirectoryTextBox.Text = CurrentApplicationPath;

            // Data.zip holds the data file encrypted with the password given on the unlock screen
            bool encrypted = File.Exists("Data.zip");
            if (encrypted)
            {
                OptionsPasswordTextBox.Password = EncryptionPassword;
                UnzipandDecryptDataFile();
            }

            // A wrong password leaves no HERB.IQ.420: nothing is loaded and closing saves nothing
            if (!File.Exists("HERB.IQ.420"))
            {
                MessageBox.Show(encrypted ? "Wrong password: the data file could not be opened." : "HERB.IQ.420 was not found.");
                Upgrading = true;
                Close();
                return;
            }

            HERBIQXDoc = XDocument.Load("HERB.IQ.420");

            // HERB.IQ has no upgrade window: a file of another version is encrypted again as it is and left alone
            if (DataFileUpgradeRequired())
            {
                MessageBox.Show("HERB.IQ.420 is of another version than this HERB.IQ and cannot be opened.");
                if (encrypted)
                {
                    Authenticated = true;
                    ZipandEncryptDataFile();
                }
                Upgrading = true;
                Close();
                return;
            }

            if (encrypted) DecryptPictures();
            InItPictures();

            // Options stored by SaveDisplay and the option handlers
            XElement options = HERBIQXDoc.Element("Data").Element("UserOptions");
            Height = Convert.ToDouble(options.Element("Height").Value);
            Width = Convert.ToDouble(options.Element("Width").Value);
            Top = Convert.ToDouble(options.Element("Top").Value);
            Left = Convert.ToDouble(options.Element("Left").Value);
            if (options.Element("Maximized").Value == "True") WindowState = WindowState.Maximized;
            MasterViewBox.Stretch = (Stretch)Enum.Parse(typeof(Stretch), options.Element("StretchMode").Value);
            StretchModeCombo.Text = MasterViewBox.Stretch.ToString();
            CheckDataFileCheckBox.IsChecked = HERBIQXDoc.Element("Data").Element("DataFileLock").Value == "True";
            UseTargetDateCheckBox.IsChecked = GetHomeMode() == "2";

            // Fills the phase combos and selects the first phase, which loads its plants
            cmbPhaseInited = true;
            PopulatePhases();

            initXML();
            SortHomeBoxes();
            PlantSelectionChanged();
            GetDataFileLock();

            // Set last, so the options restored above write nothing back
            Authenticated = true;
        }

        #endregion

        #region Save

        private void SaveDisplay()
        {
            XElement options = HERBIQXDoc.Element("Data").Element("UserOptions");
            options.Element("Maximized").Value = (WindowState == WindowState.Maximized).ToString();
            options.Element("Height").Value = RestoreBounds.Height.ToString();
            options.Element("Width").Value = RestoreBounds.Width.ToString();
            options.Element("Top").Value = RestoreBounds.Top.ToString();
            options.Element("Left").Value = RestoreBounds.Left.ToString();
            options.Element("StretchMode").Value = MasterViewBox.Stretch.ToString();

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

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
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

        #endregion
    }
}
