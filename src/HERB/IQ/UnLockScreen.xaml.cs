using System.IO;
using System.Windows;

namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for UnLockScreen.xaml
    /// </summary>
    public partial class UnLockScreen : Window
    {
        public UnLockScreen()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Without Data.zip the data file is plain (closed without a password): nothing to unlock
            if (!File.Exists(Path.Combine(Path.GetDirectoryName(Application.ResourceAssembly.Location), "Data.zip")))
            {
                new MainWindow().Show();
                Close();
            }
            else
            {
                UnLockPasswordBox.Focus();
            }
        }

        private void UnLockButton_Click(object sender, RoutedEventArgs e)
        {
            // MainWindow decrypts Data.zip with this password when it loads
            MainWindow mainWindow = new MainWindow();
            mainWindow.EncryptionPassword = UnLockPasswordBox.Password;
            mainWindow.Show();
            Close();
        }
    }
}
