/*
 * Exposes RS232 settings on the protected fields of SerialSetupBasis. Each setter checks its value
 * against the RS232Defaults lists and replaces an unlisted value with that list's default; the
 * port name is the one value stored unchecked. The constructor picks the first serial port the
 * system reports, and Get, Set, CopyTo and CopyFrom copy all five values through the setters.
 * ToString gives a compact form such as "COM1:9600,N,8,1".
 */
using System;
using System.IO.Ports;


namespace KNXGate2Project.Define
{
    public class RS232Setup : SerialSetupBasis
    {
        public int BaudRate
        {
            set
            {
                // For example, 14400 is not in listBaudRate and becomes 9600.
                if (RS232Defaults.IsBaudRate(value))
                    m_BaudRate = value;
                else
                    m_BaudRate = RS232Defaults.constDefaultBaudRate;
            }
            get { return (m_BaudRate); }
        }

        public int DataBits
        {
            set
            {
                if (RS232Defaults.IsDataBits(value))
                    m_DataBits = value;
                else
                    m_DataBits = RS232Defaults.constDefaultDataBits;
            }
            get { return (m_DataBits); }
        }

        public StopBits StopBits
        {
            set
            {
                if (RS232Defaults.IsStopBits(value))
                    m_StopBits = value;
                else
                    m_StopBits = RS232Defaults.constDefaultStopBits;
            }
            get { return (m_StopBits); }
        }

        public Parity Parity
        {
            set
            {
                if (RS232Defaults.IsParity(value))
                    m_Parity = value;
                else
                    m_Parity = RS232Defaults.constDefaultParity;
            }
            get { return (m_Parity); }
        }

        public string PortName
        {
            set
            {
                // Stored as given, including null or a name that no system port has.
                m_PortName = value;
            }
            get { return m_PortName; }
        }


        public RS232Setup()
        {
            this.SetDefault();
        }

        private string GetDefaultPortName()
        {
            // If no serial ports exist this returns the placeholder name; otherwise it returns the
            // first name in the returned array.
            string[] _Ports = System.IO.Ports.SerialPort.GetPortNames();
            if (_Ports.Length == 0)
                return (RS232Defaults.constDefaultPortName);
            return (_Ports[0]);	// 0. is allways same!
        }

        public void SetDefault()
        {
            // Every value goes through its setter, so the defaults are checked against the lists
            // like any other input.
            PortName = GetDefaultPortName();
            BaudRate = RS232Defaults.constDefaultBaudRate;
            DataBits = RS232Defaults.constDefaultDataBits;
            StopBits = RS232Defaults.constDefaultStopBits;
            Parity = RS232Defaults.constDefaultParity;
        }

        // returns the "ready for serialize" data
        public RS232Setup Get()
        {
            // The constructor runs SetDefault, which queries the system's serial ports, before the
            // values are overwritten.
            RS232Setup _Ret = new RS232Setup();
            _Ret.BaudRate = BaudRate;
            _Ret.DataBits = DataBits;
            _Ret.StopBits = StopBits;
            _Ret.Parity = Parity;
            _Ret.PortName = PortName;
            return (_Ret);
        }

        // sets the boxes, no need to set all in user-application
        public void Set(RS232Setup value)
        {
            // value must not be null; unlike Get, this copies the port name first.
            PortName = value.PortName;
            BaudRate = value.BaudRate;
            DataBits = value.DataBits;
            StopBits = value.StopBits;
            Parity = value.Parity;
        }

        public override string ToString()
        {
            // A parity or stop-bits value that matches no case keeps "?".
            string sParity = "?";
            switch (m_Parity)
            {
                case Parity.Even: sParity = "E"; break;
                case Parity.Odd: sParity = "O"; break;
                case Parity.None: sParity = "N"; break;
                case Parity.Mark: sParity = "M"; break;
                case Parity.Space: sParity = "S"; break;
                default: break;
            }
            string sStopBits = "?";
            switch (m_StopBits)
            {
                case StopBits.None: sStopBits = "0"; break;
                case StopBits.One: sStopBits = "1"; break;
                case StopBits.OnePointFive: sStopBits = "1.5"; break;
                case StopBits.Two: sStopBits = "2"; break;
                default: break;
            }
            string ret;
            // A null or empty port name prints as the placeholder, for example "???:9600,N,8,1".
            if (String.IsNullOrEmpty(m_PortName))
                ret = String.Format("{0}:{1},{2},{3},{4}", RS232Defaults.constDefaultPortName, m_BaudRate, sParity, m_DataBits, sStopBits);
            else
                ret = String.Format("{0}:{1},{2},{3},{4}", m_PortName, m_BaudRate, sParity, m_DataBits, sStopBits);
            return ret;
        }

        public void CopyTo(ref RS232Setup _Des)
        {
            // Writes into the caller's existing object; the ref parameter is never reassigned.
            _Des.BaudRate = BaudRate;
            _Des.DataBits = DataBits;
            _Des.StopBits = StopBits;
            _Des.Parity = Parity;
            _Des.PortName = PortName;
        }

        public void CopyFrom(ref RS232Setup _Src)
        {
            PortName = _Src.PortName;
            BaudRate = _Src.BaudRate;
            DataBits = _Src.DataBits;
            StopBits = _Src.StopBits;
            Parity = _Src.Parity;
        }

    }
}
