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

        // The program's folder: the data file, Pictures and Videos live there
        public string CurrentApplicationPath;

        // The data file's LastLock as this window last read or wrote it
        public System.Guid LastGuidLock;

    }
}
