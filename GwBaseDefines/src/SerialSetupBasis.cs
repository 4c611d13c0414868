using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Holds the raw fields for both serial setups; the derived classes validate values before they
    /// reach these fields. PortName and FullDuplex are shared even though each derived class uses
    /// only one of them.
    /// </summary>
    public class SerialSetupBasis
    {
        /*=======================================================*/
        /*=============== fields ================================*/
        /*=======================================================*/
        #region Field BaudRate
        /// <summary>
        /// Field for BaudRate
        /// </summary>
        protected int m_BaudRate;
        #endregion

        #region Field DataBits
        /// <summary>
        /// Field for DataBits
        /// </summary>
        protected int m_DataBits;
        #endregion

        #region Field Parity
        /// <summary>
        /// Field for Parity
        /// </summary>
        protected System.IO.Ports.Parity m_Parity;
        #endregion

        #region Field StopBits
        /// <summary>
        /// Field for StopBits
        /// </summary>
        protected System.IO.Ports.StopBits  m_StopBits;
        #endregion

        #region Field PortName
        /// <summary>
        /// Field for PortName
        /// </summary>
        protected string  m_PortName;
        #endregion

        #region Field m_FullDuplex
        /// <summary>
        /// Field for m_FullDuplex
        /// </summary>
        protected bool m_FullDuplex;
        #endregion
        /*=======================================================*/
        /*=============== Function ==============================*/
        /*=======================================================*/
        #region Translation to String

        #region Baudrate
        /// <summary>
        /// Konvertiert Baudrate to String
        /// </summary>
        /// <param name="_BaudRate"></param>
        /// <returns></returns>
        public string ToBaudRateString(int _BaudRate)
        {
            // For example 19200 gives "19200 Baud".
            return (string.Format("{0} Baud", _BaudRate));
        }

        public string ToBaudRateString()
        {
            return(ToBaudRateString(m_BaudRate));
        }
        #endregion
        #region DataBits
        /// <summary>
        /// Konvertiert DataBits to String
        /// </summary>
        /// <param name="_DataBits"></param>
        /// <returns></returns>
        public string ToDataBitsString(int _DataBits)
        {
            return (string.Format("{0}", _DataBits));
        }

        public string ToDataBitsString()
        {
            return (ToDataBitsString(m_DataBits));
        }
        #endregion
        #region StopBits
        /// <summary>
        /// Konvertiert StopBits to String
        /// </summary>
        /// <param name="_StopBits"></param>
        /// <returns></returns>
        public string ToStopBitsString(System.IO.Ports.StopBits _StopBits)
        {
            // Prints the enum member name, such as "OnePointFive", not the "1.5" used by
            // RS232Setup.ToString.
            return (string.Format("{0}", _StopBits));
        }
        public string ToStopBitsString()
        {
            return (ToStopBitsString(m_StopBits));
        }
        #endregion
        #region Paritiy
        /// <summary>
        /// Konvertiert Paritiy to String
        /// </summary>
        /// <param name="_Parity"></param>
        /// <returns></returns>
        public string ToParityString(System.IO.Ports.Parity _Parity)
        {
            // Prints the enum member name, such as "Even", not the single letter used by
            // RS232Setup.ToString.
            return (string.Format("{0}", _Parity));
        }
        public string ToParityString()
        {
            return (ToParityString(m_Parity));
        }
        #endregion
        #region FullDuplex
        /// <summary>
        /// For RS232Setup the flag is never set and stays false, so this always reports half duplex
        /// there.
        /// </summary>
        public string ToFullDupexString()
        {
            if (!m_FullDuplex)
                return("Halfduplex");
            return ("Fullduplex");
        }
        #endregion
        #endregion
    }
}
