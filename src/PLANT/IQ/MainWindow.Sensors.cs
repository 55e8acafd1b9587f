using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace PLANT.IQ
{
    public partial class MainWindow : Window
    {
        #region Auto Track

        /// <summary>
        /// The light hours of a day in the room: the first number of its RoomLightCycle, so
        /// "18/6" gives 18. An unknown room or a cycle that is not a number gives 0.
        /// </summary>
        private double GetOnHours(string roomId)
        {
            double OnHours = 0;

            var rm = from el in PLANTIQXDoc.Descendants("Data").Descendants("GROWROOM").Descendants("ROOM")
                     where el.Element("RoomInternalID").Value == roomId
                     select el;

            foreach (XElement el in rm)
            {
                try
                {
                    OnHours = Convert.ToDouble(el.Element("RoomLightCycle").Value.Split('/')[0]);
                }
                catch
                {
                    OnHours = 0;
                }
            }

            return OnHours;
        }

        #endregion
    }
}
