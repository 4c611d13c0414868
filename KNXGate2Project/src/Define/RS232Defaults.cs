/*
 * Defines the RS232 defaults and the lists of allowed values; each Is method checks membership
 * with a linear search. Each list property builds a new array on every read, so a caller that
 * changes the returned array does not change the lists others see.
 */
using System.Linq;
using System.IO.Ports;

namespace KNXGate2Project.Define
{
    public static class RS232Defaults
    {
        // from "NET+Works Configuration User Guide" for these:
        public const int constDefaultBaudRate = 9600;
        public const int constDefaultDataBits = 8;
        /// <summary>
        /// Used when the system reports no serial ports, and by RS232Setup.ToString when the port
        /// name is empty.
        /// </summary>
        public const string constDefaultPortName = "???";
        public const StopBits constDefaultStopBits = StopBits.One;
        public const Parity constDefaultParity = Parity.None;

        /// <summary>
        /// The default 9600 is in this list, so the default always passes IsBaudRate; a rate such
        /// as 14400 does not.
        /// </summary>
        public static int[] listBaudRate { get { return new int[] { 1200, 2400, 4800, constDefaultBaudRate, 19200, 38400, 57600, 115200 }; } }
        public static int[] listDataBits { get { return new int[] { 7, 8 }; } }
        public static StopBits[] listStopBits { get { return new StopBits[] { StopBits.One, StopBits.Two }; } }
        public static Parity[] listParity { get { return new Parity[] { Parity.None, Parity.Even, Parity.Odd }; } }

        public static bool IsBaudRate(int _BaudRate)
        {
            int[] Rate = RS232Defaults.listBaudRate;
            foreach (int i in Rate)
            {
                if (i == _BaudRate)
                    return (true);
            }
            return (false);
        }

        public static bool IsDataBits(int _DataBits)
        {
            int[] Bits = RS232Defaults.listDataBits;
            foreach (int i in Bits)
            {
                if (i == _DataBits)
                    return (true);
            }
            return (false);
        }

        /// <summary>
        /// StopBits.None and OnePointFive are not in the list and return false.
        /// </summary>
        public static bool IsStopBits(StopBits _StopBits)
        {
            StopBits[] Bits = RS232Defaults.listStopBits;
            foreach (StopBits i in Bits)
            {
                if (i == _StopBits)
                    return (true);
            }
            return (false);
        }

        /// <summary>
        /// Parity.Mark and Space are not in the list and return false.
        /// </summary>
        public static bool IsParity(Parity _Parity)
        {
            Parity[] Par = RS232Defaults.listParity;
            foreach (Parity i in Par)
            {
                if (i == _Parity)
                    return (true);
            }
            return (false);
        }
    }
}
