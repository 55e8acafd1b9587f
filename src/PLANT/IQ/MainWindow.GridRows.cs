/*
 * Part of the main window that declares three static helpers, each returning the XElement passed
 * in unchanged, and three private nested classes that hold reservoir readings, calendar events and
 * height entries as plain settable properties, with most values kept as strings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MigraDoc.RtfRendering;
using System.Windows.Controls.DataVisualization.Charting;
using Utilities.Encryption;
using Microsoft.Win32;


namespace PLANT.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region XLINQ SELECT ELEMENT EXTENSIONS
        /// <summary>
        /// Returns p itself, so a null argument yields null and no element is copied or altered.
        /// </summary>
        static XElement ib(XElement p)
        {
            return p;
        }

        static XElement ic(XElement p)
        {
            return p;
        }

        static XElement ij(XElement p)
        {
            return p;
        }
        #endregion


        #region ADD EVENTS TO XML DATA FILE
        // add resevoir data to the hydroponics profile
        class ResevoirEventToAdd
        {
            /// <summary>
            /// Readings are held as text, so no numeric check or unit conversion happens when a
            /// value is set.
            /// </summary>
            public string ResHistoryEC { get; set; }
            public string ResHistoryNotes { get; set; }
            public string ResHistoryPH { get; set; }
            public string ResHistoryPPM { get; set; }
            public string ResHistoryTDS { get; set; }
            public string ResHistoryTEMP { get; set; }
            /// <summary>
            /// Unlike the readings, the date is a DateTime and defaults to DateTime.MinValue when
            /// never assigned.
            /// </summary>
            public DateTime ResHistoryDate {get; set;}
            public string ResHistoryInternalID { get; set; }
        }

        // adds plant data to the plant calendar
        class EventToAdd
        {
            public DateTime Date { get; set; }
            public string DisplayName { get; set; }
            public string Type { get; set; }
            public string Notes { get; set; }
            public string InternalEventID { get; set; }
        }

        // add height data to the plant 
        class HeightEventToAdd
        {
            public DateTime HeightDate { get; set; }
            /// <summary>
            /// Despite the name, this holds the height as a string, not a TextBox control.
            /// </summary>
            public string HeightTextBox { get; set; }
            public string InternalHeightID { get; set; }
        }
        #endregion

    }
}
