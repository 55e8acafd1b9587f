using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Net.Mail;
using Microsoft.Win32;
using Ionic.Zip;


namespace HERB.IQ
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {



        private class ResevoirEventToAdd
        {
            public string ResHistoryEC { get; set; }
            public string ResHistoryNotes { get; set; }
            public string ResHistoryPH { get; set; }
            public string ResHistoryPPM { get; set; }
            public string ResHistoryTDS { get; set; }
            public string ResHistoryTEMP { get; set; }
            public DateTime ResHistoryDate { get; set; }
            public string ResHistoryInternalID { get; set; }


        }

        private class EventToAdd
        {

            public DateTime Date { get; set; }
            public string DisplayName { get; set; }
            public string Type { get; set; }
            public string Notes { get; set; }
            public string InternalEventID { get; set; }

        }

        private class HeightEventToAdd
        {

            public DateTime HeightDate { get; set; }
            public string HeightTextBox { get; set; }
            public string InternalHeightID { get; set; }

        }


    }
}
