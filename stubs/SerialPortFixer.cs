// Stand-in for the serial-port driver workaround (PLANT.IQ.SerialPortFixer.SerialPortFixer) that PLANT calls
// before it opens a sensor's COM port. The driver and the sensor device are not on these machines: it only
// checks that a port name was given and leaves the port as it is.
using System;

namespace PLANT.IQ.SerialPortFixer
{
    public class SerialPortFixer
    {
        public static void Execute(string portName)
        {
            if (string.IsNullOrEmpty(portName))
                throw new ArgumentException("No port name given", "portName");
        }
    }
}
