using System;
using System.IO.Ports;
using System.Xml.Serialization;

namespace GwBaseDefines
{
    /// <summary>
    /// Serial port settings whose setters never reject a value: anything outside the RS232Defaults
    /// selection lists is silently replaced by that list's default, so a stored value never fails
    /// to load.
    /// </summary>
    public class RS232Setup : SerialSetupBasis
    {
        /*=======================================================*/
        /*=============== Properties ============================*/
        /*=======================================================*/
        #region Property BaudRate
        /// <summary>
        /// Property for BaudRate
        /// Validate on setting.
        /// </summary>
        public int BaudRate
        {
            get { return m_BaudRate; }
            set
            {
                // An unsupported rate such as 14400 is not an error; it becomes 9600, so a caller
                // cannot tell from the result that its value was dropped.
                if (RS232Defaults.IsBaudRate(value))
                    m_BaudRate = value;
                else
                    m_BaudRate = RS232Defaults.constDefaultBaudRate;
            }
        }
        #endregion

        #region Property DataBits
        /// <summary>
        /// Property for DataBits
        /// Validate on setting.
        /// </summary>
        public int DataBits
        {
            get { return m_DataBits; }
            set
            {
                // Only 7 and 8 pass; 5, 6 or 9 fall back to 8.
                if (RS232Defaults.IsDataBits(value))
                    m_DataBits = value;
                else
                    m_DataBits = RS232Defaults.constDefaultDataBits;
            }
        }
        #endregion

        #region Property StopBits
        /// <summary>
        /// Property for StopBits
        /// Validate on setting.
        /// </summary>
        public StopBits StopBits
        {
            get { return m_StopBits; }
            set
            {
                // Only One and Two are accepted; None and OnePointFive fall back to One, although
                // ToString can still print them.
                if (RS232Defaults.IsStopBits(value))
                    m_StopBits = value;
                else
                    m_StopBits = RS232Defaults.constDefaultStopBits;
            }
        }
        #endregion

        #region Property Parity
        /// <summary>
        /// Property for Parity
        /// Validate on setting.
        /// </summary>
        public Parity Parity
        {
            get { return m_Parity; }
            set
            {
                // Mark and Space are not in the list and fall back to None.
                if (RS232Defaults.IsParity(value))
                    m_Parity = value;
                else
                    m_Parity = RS232Defaults.constDefaultParity;
            }
        }
        #endregion

        #region Property PortName
        /// <summary>
        /// Property for Portname
        /// </summary>
        public string PortName
        {
            get { return m_PortName; }
            // Not validated; null or empty is kept as given, and ToString then prints "???" in its
            // place.
            set { m_PortName = value; }
        }
        #endregion

        /*=======================================================*/
        /*=============== Ctor ==================================*/
        /*=======================================================*/
        #region Ctor
        /// <summary>
        /// Constructor.
        /// </summary>
        public RS232Setup()
        {
            // Defaults are set through the validating setters, so a new instance always holds
            // listed values and, where the system has one, a real port name.
            SetDefault();
        }
        #endregion

        #region GetDefaultPortName()
        /// <summary>
        /// Ermittelt das erste im System vorhandene Serielle Port.
        /// Ist keine Serieller Port vorhanden dann wird ein Leerstring zurückgegeben.
        /// </summary>
        /// <returns>Liefert den Namen des ersten Seriellen Port oder einen Leerstring</returns>
        private string GetDefaultPortName()
        {
            // get all serial ports.
            string[] PortNameS = SerialPort.GetPortNames();

            // With no serial port present the name becomes the "???" placeholder rather than an
            // empty string.
            if (PortNameS.Length > 0)
                return (PortNameS[0]);
            else
                return (RS232Defaults.constDefaultPortName);
        }
        #endregion

        #region SetDefault()
        /// <summary>
        /// Setzt Default Wert
        /// </summary>
        public void SetDefault()
        {
            // The port name is taken from the ports present at the time of the call, so two
            // instances made on different machines or at different times can differ.
            PortName = GetDefaultPortName();
            BaudRate = RS232Defaults.constDefaultBaudRate;
            DataBits = RS232Defaults.constDefaultDataBits;
            StopBits = RS232Defaults.constDefaultStopBits;
            Parity   = RS232Defaults.constDefaultParity;
        }
        #endregion

        #region Set/Get
        /// <summary>
        /// Es wird eine Kopie geliefert.
        /// </summary>
        /// <returns></returns>
        public RS232Setup Get()
        {
            // The object initializer runs after the constructor, so the defaults, including a port
            // lookup, are set first and then overwritten.
            return (new RS232Setup()
            {
                BaudRate = this.BaudRate,
                DataBits = this.DataBits,
                StopBits = this.StopBits,
                Parity = this.Parity,
                PortName = this.PortName
            });
        }

        /// <summary>
        /// Es werden die Werte kopiert.
        /// </summary>
        /// <param name="value"></param>
        public void Set(RS232Setup value)
        {
            // Every value passes through the setters again, so copying from an instance holding an
            // unlisted value stores the default instead.
            PortName = value.PortName;
            BaudRate = value.BaudRate;
            DataBits = value.DataBits;
            StopBits = value.StopBits;
            Parity = value.Parity;
        }
        #endregion

        #region ToString()
        /// <summary>
        /// Overrides for ToString.
        /// Liefert den Inhalt als String.
        /// </summary>
        /// <returns>Liefert den Inhalt als String</returns>
        public override string ToString()
        {
            string sParity = "?";
            // Gives the short form port:baud,parity,databits,stopbits, for example
            // "COM1:9600,N,8,1"; a value with no case here prints "?".
            switch (m_Parity)
            {
                case (Parity.Even): sParity = "E"; break;
                case (Parity.Odd): sParity = "O"; break;
                case (Parity.None): sParity = "N"; break;
                case (Parity.Mark): sParity = "M"; break;
                case (Parity.Space): sParity = "S"; break;
            }

            string sStopBits = "?";
            switch (m_StopBits)
            {
                case (StopBits.None): sStopBits = "0"; break;
                case (StopBits.One): sStopBits = "1"; break;
                case (StopBits.OnePointFive): sStopBits = "1.5"; break;
                case (StopBits.Two): sStopBits = "2"; break;
            }

            string sPortName = "???";
            if (!(string.IsNullOrEmpty(m_PortName)))
                sPortName = m_PortName;

            return (string.Format("{0}:{1},{2},{3},{4}", sPortName, m_BaudRate, sParity, m_DataBits, sStopBits));
        }
        #endregion

        #region CopyTo(ref), CopyFrom(ref)
        /// <summary>
        /// Copie der Daten.
        /// Es werden Referenzen gebildet.
        /// </summary>
        /// <param name="_Des"></param>
        public void CopyTo(ref RS232Setup _Des)
        {
            // The ref is not needed to write through; _Des must already exist, as a null reference
            // throws on the first assignment.
            _Des.BaudRate = BaudRate;
            _Des.DataBits = DataBits;
            _Des.StopBits = StopBits;
            _Des.Parity = Parity;
            _Des.PortName = PortName;
        }

        /// <summary>
        /// Copie der Daten.
        /// Es werden Referenzen gebildet.
        /// </summary>
        /// <param name="_Src"></param>
        public void CopyFrom(ref RS232Setup _Src)
        {
            // Same result as Set; the ref parameter is not reassigned.
            PortName = _Src.PortName;
            BaudRate = _Src.BaudRate;
            DataBits = _Src.DataBits;
            StopBits = _Src.StopBits;
            Parity = _Src.Parity;
        }
        #endregion
    }

    //#####################################################################
    //#####################################################################
    //#####################################################################
    #region RS232Defaults part of RS232Setup
    /// <summary>
    /// Default values and selection lists.
    /// </summary>
    public static class RS232Defaults
    {
        /// <summary>
        /// Default BaudRate
        /// </summary>
        public const int constDefaultBaudRate = 9600;

        /// <summary>
        /// Default DataBits
        /// </summary>
        public const int constDefaultDataBits = 8;

        /// <summary>
        /// Default PortName
        /// </summary>
        public const string constDefaultPortName = "???";

        /// <summary>
        /// Default StopBits
        /// </summary>
        public const StopBits constDefaultStopBits = StopBits.One;

        /// <summary>
        /// Default Parity
        /// </summary>
        public const Parity constDefaultParity = Parity.None;

        #region Getter
        /// <summary>
        /// Selection list for BaudRate.
        /// </summary>
        public static int[] listBaudRate
        {
            get
            {
                // A new array is built on every read, so callers may change the returned array
                // without affecting validation.
                return (new int[] {  1200, 2400, 4800, 9600, 
                                          19200, 38400, 57600, 115200 });
            }
        }

        /// <summary>
        /// Selection list for DataBits.
        /// </summary>
        public static int[] listDataBits
        {
            get
            {
                return (new int[] { 7, 8 });
            }
        }

        /// <summary>
        /// Selection list for StopBits.
        /// </summary>
        public static StopBits[] listStopBits
        {
            get
            {
                return (new StopBits[] { StopBits.One,
                                        StopBits.Two
                });
            }
        }

        /// <summary>
        /// Selection list for Parity.
        /// </summary>
        public static Parity[] listParity
        {
            get
            {
                return (new Parity[] {  Parity.None,
                                                Parity.Even,
                                                Parity.Odd
                });
            }

        }
        #endregion

        #region Function check value ?
        /// <summary>
        /// Returns the BaudRate is in the list (true).
        /// </summary>
        /// <param name="_BaudRate"></param>
        /// <returns>Returns the BaudRate is in the list (true)</returns>
        public static bool IsBaudRate(int _BaudRate)
        {
            // Linear search over the list; it rebuilds the array once per call through the getter.
            foreach (int Value in listBaudRate)
            {
                if (Value == _BaudRate)
                    return (true);
            }
            return (false);
        }

        /// <summary>
        /// Returns the DatBits is in the list (true).
        /// </summary>
        /// <param name="_DataBits"></param>
        /// <returns>Returns the DatBits is in the list (true)</returns>
        public static bool IsDataBits(int _DataBits)
        {
            foreach (int Value in listDataBits)
            {
                if (Value == _DataBits)
                    return (true);
            }
            return (false);
        }

        /// <summary>
        /// Returns the StopBits is in the list (true).
        /// </summary>
        /// <param name="_StopBits"></param>
        /// <returns>Returns the StopBits is in the list (true)</returns>
        public static bool IsStopBits(StopBits _StopBits)
        {
            foreach (StopBits Value in listStopBits)
            {
                if (Value == _StopBits)
                    return (true);
            }

            return (false);
        }

        /// <summary>
        /// Returns the DatBits is in the list (true).
        /// </summary>
        /// <param name="_Parity"></param>
        /// <returns>Returns the DatBits is in the list (true)</returns>
        public static bool IsParity(Parity _Parity)
        {
            foreach (Parity Value in listParity)
            {
                if (Value == _Parity)
                    return (true);
            }
            return (false);
        }
        #endregion
    }
    #endregion
}
