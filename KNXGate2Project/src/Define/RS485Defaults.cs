/*
 * Gives the default RS-485 serial settings and the values offered for each one. Each Is… check
 * tells whether a value is one of the offered ones.
 */
using System.Linq;
using System.IO.Ports;

namespace KNXGate2Project.Define
{
    public static class RS485Defaults
    {
        // from "NET+Works Configuration User Guide" for these:
        public const int constDefaultBaudRate = 9600;
        public const int constDefaultDataBits = 8;
        public const string constDefaultPortName = "???";
        public const StopBits constDefaultStopBits = StopBits.One;
        public const Parity constDefaultParity = Parity.None;
        public const bool constDefaultFullDuplex = false;

        /// <summary>
        /// Each list property builds a new array on every read, so a caller can change the array it
        /// got without affecting later reads. The baud list contains constDefaultBaudRate, so 9600
        /// always passes IsBaudRate.
        /// </summary>
        public static int[] listBaudRate { get { return new int[] { 1200, 2400, 4800, constDefaultBaudRate, 19200, 38400, 57600, 115200 }; } }
        public static int[] listDataBits { get { return new int[] { 7, 8 }; } }
        /// <summary>
        /// Only One and Two are offered, so StopBits.None and StopBits.OnePointFive fail
        /// IsStopBits. Likewise, Parity.Mark and Parity.Space fail IsParity.
        /// </summary>
        public static StopBits[] listStopBits { get { return new StopBits[] { StopBits.One, StopBits.Two }; } }
        public static Parity[] listParity { get { return new Parity[] { Parity.None, Parity.Even, Parity.Odd }; } }

        /// <summary>
        /// A linear search for an exact match in a fresh copy of the list: 19200 gives true, and
        /// 14400 gives false.
        /// </summary>
        public static bool IsBaudRate(int _BaudRate)
        {
            int[] Rate = RS485Defaults.listBaudRate;
            foreach (int i in Rate)
            {
                if (i == _BaudRate)
                    return (true);
            }
            return (false);
        }

        /// <summary>
        /// Only 7 and 8 are accepted, so 5 or 6 data bits give false.
        /// </summary>
        public static bool IsDataBits(int _DataBits)
        {
            int[] Bits = RS485Defaults.listDataBits;
            foreach (int i in Bits)
            {
                if (i == _DataBits)
                    return (true);
            }
            return (false);
        }

        public static bool IsStopBits(StopBits _StopBits)
        {
            StopBits[] Bits = RS485Defaults.listStopBits;
            foreach (StopBits i in Bits)
            {
                if (i == _StopBits)
                    return (true);
            }
            return (false);
        }

        public static bool IsParity(Parity _Parity)
        {
            Parity[] Par = RS485Defaults.listParity;
            foreach (Parity i in Par)
            {
                if (i == _Parity)
                    return (true);
            }
            return (false);
        }
    }
}
