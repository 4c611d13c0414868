/*
 * Holds the protected fields shared by the serial setup classes and turns them into display text.
 * Each parameterless To method formats the stored field by calling its overload that takes a
 * parameter. The subclasses write these fields through their validating setters.
 */
using System;
using System.IO.Ports;


namespace KNXGate2Project.Define
{
    public class SerialSetupBasis
    {

        protected int   m_BaudRate;
        protected int   m_DataBits;
        protected Parity m_Parity;
        protected StopBits m_StopBits;
        protected string m_PortName;
        /// <summary>
        /// Only RS485Setup sets this flag; in RS232Setup it keeps its default of false.
        /// </summary>
        protected bool m_FullDuplex;

         // translations
        public string ToBaudRateString( int _BaudRate)
        {
            // For example, 9600 gives "9600 Baud".
            return (String.Format("{0} Baud", _BaudRate));
        }
        public string ToBaudRateString()
        {
            return (ToBaudRateString(m_BaudRate));
        }

        public string ToDataBitsString( int _DataBits)
        {
            return (String.Format("{0}", _DataBits));
        }
        public string ToDataBitsString()
        {
            return (ToDataBitsString(m_DataBits));
        }

        public string ToStopBitsString(StopBits _StopBits)
        {
            // The enum is formatted by name, for example "One" or "Two", unlike the short "1" or
            // "2" in RS232Setup.ToString.
            return (String.Format("{0}", _StopBits));
        }
        public string ToStopBitsString()
        {
            return (ToStopBitsString(m_StopBits));
        }

        public string ToParityString(Parity _Parity)
        {
            // For example, Parity.None gives "None" rather than the single letter used in
            // RS232Setup.ToString.
            return (String.Format("{0}", _Parity));
        }
        public string ToParityString()
        {
            return (ToParityString(m_Parity));
        }

        public string ToFullDupexString()
        {
            // The default false value gives "Halfduplex".
            if (m_FullDuplex == false)
                return ("Halfduplex");
            else
                return ("Fullduplex");
        }

    }
}
