/*
 * Defines the WPF application class, which adds no startup logic.
 */
using System.Windows;

namespace HERB.IQ {
    public partial class App : Application {
        /// <summary>
        /// Only the base Application constructor runs here.
        /// </summary>
        public App() {
        }
    }
}
