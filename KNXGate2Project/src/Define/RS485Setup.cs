/*
 * Exposes RS485 settings on the fields of SerialSetupBasis, with the same check-or-default setters
 * as the RS232 class, but each check and each fallback comes from RS485Defaults. It adds a
 * full-duplex flag and has no port name, so m_PortName stays null in this class. Get and Set copy
 * the five values through the setters.
 */
using System.IO.Ports;

namespace KNXGate2Project.Define
{
    public class RS485Setup : SerialSetupBasis
    {
        public int BaudRate
        {
            set
            {
                // Unlike RS232Setup, this checks against RS485Defaults, so only that class's list
                // decides what is kept.
                if (RS485Defaults.IsBaudRate(value))
                    m_BaudRate = value;
                else
                    m_BaudRate = RS485Defaults.constDefaultBaudRate;

            }
            get { return (m_BaudRate); }
        }

        public int DataBits
        {
            set
            {
                if (RS485Defaults.IsDataBits(value))
                    m_DataBits = value;
                else
                    m_DataBits = RS485Defaults.constDefaultDataBits;

            }
            get { return (m_DataBits); }
        }

        public StopBits StopBits
        {
            set
            {
                if (RS485Defaults.IsStopBits(value))
                    m_StopBits = value;
                else
                    m_StopBits = RS485Defaults.constDefaultStopBits;

            }
            get { return (m_StopBits); }
        }

        public Parity Parity
        {
            set
            {
                if (RS485Defaults.IsParity(value))
                    m_Parity = value;
                else
                    m_Parity = RS485Defaults.constDefaultParity;

            }
            get { return (m_Parity); }
        }

        public bool FullDuplex
        {
            set
            {
                // Stored unchecked; it only changes what ToFullDupexString returns.
                m_FullDuplex = value;
            }
            get { return (m_FullDuplex); }
        }


        public RS485Setup()
        {
            SetDefault();
        }

        public void SetDefault()
        {
            // The default is set through the setters, so an RS485Defaults default that failed its
            // own check would be replaced by that same default.
            BaudRate = RS485Defaults.constDefaultBaudRate;
            DataBits = RS485Defaults.constDefaultDataBits;
            StopBits = RS485Defaults.constDefaultStopBits;
            Parity = RS485Defaults.constDefaultParity;
            FullDuplex = RS485Defaults.constDefaultFullDuplex;
        }

        public RS485Setup Get()
        {
            // The constructor fills in the defaults first; each value is then overwritten with
            // this instance's value.
            RS485Setup _Ret = new RS485Setup();
            _Ret.BaudRate = BaudRate;
            _Ret.DataBits = DataBits;
            _Ret.StopBits = StopBits;
            _Ret.Parity = Parity;
            _Ret.FullDuplex = FullDuplex;
            return (_Ret);
        }

        public void Set(RS485Setup value)
        {
            // value must not be null; no port name is copied, since this class has none.
            BaudRate = value.BaudRate;
            DataBits = value.DataBits;
            StopBits = value.StopBits;
            Parity = value.Parity;
            FullDuplex = value.FullDuplex;
        }

    }
}
