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

        public bool Authenticated;
        public bool Importing;
        public bool Upgrading;
        public bool cmbPhaseInited;
        public bool TestSensor;

        // The program's folder: the data file, Pictures and Videos live there
        public string CurrentApplicationPath;

        // The data file's LastLock as this window last read or wrote it
        public System.Guid LastGuidLock;

    }
}
