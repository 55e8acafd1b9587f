namespace PLANT.IQ {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using PLANT.IQ;
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application {
    }
}
