/*
 * Starts the window and saves its state. Window_Loaded moves the current directory to the
 * program's folder, so the relative name PLANT.IQ.XML resolves there, loads the document, and
 * hands over to Window1 if the file needs an upgrade. Otherwise it restores the window and
 * options, fills the phases and home data, and sets Authenticated last. SaveDisplay and the Save
 * command follow the same rule as the option handlers: a direct save when the data-file box is
 * unticked, and a save only while the lock is current when it is ticked.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

namespace PLANT.IQ
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Builds the controls declared in XAML; the named controls used elsewhere exist only
            // after this call.
            InitializeComponent();
        }

        #region Start

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Every data path is relative to the program's folder
            CurrentApplicationPath = Path.GetDirectoryName(Application.ResourceAssembly.Location);
            Directory.SetCurrentDirectory(CurrentApplicationPath);
            InstallBaseDirectoryTextBox.Text = CurrentApplicationPath;

            // XDocument.Load throws if the file is missing or is not well-formed XML.
            PLANTIQXDoc = XDocument.Load("PLANT.IQ.XML");

            // Window1 converts the file and then opens a new MainWindow on it
            if (DataFileUpgradeRequired())
            {
                Upgrading = true;
                new Window1().Show();
                // The return keeps the rest of the start from running against the file that is not
                // yet upgraded.
                Close();
                return;
            }

            InItPictures();

            // Options stored by SaveDisplay and the option handlers
            XElement options = PLANTIQXDoc.Element("Data").Element("UserOptions");
            // Parsed with the current culture, the same culture SaveDisplay uses when it writes
            // these numbers with ToString.
            Height = Convert.ToDouble(options.Element("Height").Value);
            Width = Convert.ToDouble(options.Element("Width").Value);
            Top = Convert.ToDouble(options.Element("Top").Value);
            Left = Convert.ToDouble(options.Element("Left").Value);
            // Compared against "True", the text that bool.ToString writes in SaveDisplay.
            if (options.Element("Maximized").Value == "True") WindowState = WindowState.Maximized;
            MasterViewBox.Stretch = (Stretch)Enum.Parse(typeof(Stretch), options.Element("StretchMode").Value);
            StretchModeCombo.Text = MasterViewBox.Stretch.ToString();
            // Setting IsChecked raises Checked or Unchecked, but those handlers write nothing
            // while Authenticated is false.
            CheckDataFileCheckBox.IsChecked = PLANTIQXDoc.Element("Data").Element("DataFileLock").Value == "True";
            UseTargetDateCheckBox.IsChecked = PLANTIQXDoc.Element("Data").Element("SortHomeMode").Value == "2";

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
            XElement options = PLANTIQXDoc.Element("Data").Element("UserOptions");
            options.Element("Maximized").Value = (WindowState == WindowState.Maximized).ToString();
            // RestoreBounds gives the normal-state size and position even while the window is
            // maximized, so a later start restores a usable normal size.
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
                    PLANTIQXDoc.Save("PLANT.IQ.XML");
                }
            }
            else
            {
                PLANTIQXDoc.Save("PLANT.IQ.XML");
            }
        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save is always allowed; whether anything is written is decided in SaveExecuted.
            e.CanExecute = true;
        }

        /// <summary>
        /// Same save rule as SaveDisplay, but it does not record the window's size or options
        /// first.
        /// </summary>
        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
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

        #endregion
    }
}
