/*
 * Holds the gateway's network settings: four addressing-mode flags, port, IP address, gateway,
 * mask and a device name. The setters check each value with the IPSetupBasis helpers and, when a
 * value fails, store a fixed default instead of throwing, so bad input silently turns into the
 * default. The constructor calls SetDefault. Get and Set move all nine values between instances
 * through those same validating setters, which makes a copy as clean as its source.
 */
using System;
using System.Linq;

namespace KNXGate2Project.Define
{
    public class GatewayIPSetup : IPSetupBasis
    {
        // this class has now the same outline as "SerialSetupBasis":
        // so you could only subclass the setups, that needed different values, or just add the serial as a whole class
        // but for best readability we decided to "copy" them - one little error means class to repeat anyway.
        
        // from "NET+Works Configuration User Guide" for these:
        public readonly int constDefaultIPPort = 10001;
        /// <summary>
        /// These defaults are readonly instance fields, not constants. Field initializers run
        /// before the constructor body, so the defaults are already set when the constructor calls
        /// SetDefault.
        /// </summary>
        public readonly string constDefaultIPAddress = "192.168.0.100";
        public readonly string constDefaultIPGateway = "192.168.0.1";
        public readonly string constDefaultIPMask = "255.255.255.0";
        public readonly string constDefaultIPName = "KNXGATE";
        /// <summary>
        /// Name is cut to this length in its setter.
        /// </summary>
        public readonly int constMaxLengthIPName = 16;

        /// <summary>
        /// The four mode flags are independent, and nothing here keeps them mutually exclusive;
        /// SetDefault turns on DHCP, AutoIP and BootP and turns off Manual.
        /// </summary>
        bool m_IsDHCP;
        bool m_IsAutoIP;
        bool m_IsBootP;
        bool m_IsManual;
        string m_IPAddr;
        string m_IPGateway;
        string m_IPMask;
        private int m_IPPort;
        private string m_IPName;

        public bool DHCP
        {
            set { m_IsDHCP = value; }
            get { return (m_IsDHCP); }
        }
        public bool AutoIP
        {
            set { m_IsAutoIP = value; }
            get { return (m_IsAutoIP); }
        }
        public bool BootP
        {
            set { m_IsBootP = value; }
            get { return (m_IsBootP); }
        }
        public bool Manual
        {
            set { m_IsManual = value; }
            get { return (m_IsManual); }
        }

        public int Port
        {
            set
            {
                // ValidatePort accepts 0 to 65535, so 70000 or -1 becomes 10001.
                if (ValidatePort(value))
                    m_IPPort = value;
                else
                    m_IPPort = constDefaultIPPort;
            }
            get { return (m_IPPort); }
        }

        public string Address
        {
            set
            {
                if (ValidateAddr(value))
                    m_IPAddr = value;
                else
                    m_IPAddr = constDefaultIPAddress;
            }
            get { return (m_IPAddr); }
        }
        public string Gateway
        {
            set
            {
                if (ValidateAddr(value))
                    m_IPGateway = value;
                else
                    m_IPGateway = constDefaultIPGateway;
            }
            get { return (m_IPGateway); }
        }
        public string Mask
        {
            set
            {
                // The mask is checked with ValidateAddr, not ValidateMask, so any four-part dotted
                // IPv4 string is stored as given.
                if (ValidateAddr(value))
                    m_IPMask = value;
                else
                    m_IPMask = constDefaultIPMask;
            }
            get { return (m_IPMask); }
        }

        public string Name
        {
            set
            {
                // Null or empty gives an empty name, not constDefaultIPName; a 20-character name
                // keeps only its first 16 characters.
                if (String.IsNullOrEmpty(value))
                    m_IPName = String.Empty;
                else if (value.Length > constMaxLengthIPName)
                    m_IPName = value.Substring(0, constMaxLengthIPName);
                else
                    m_IPName = value;
            }
            get { return (m_IPName); }
        }

        public GatewayIPSetup()
        {
            this.SetDefault();
        }

        public void SetDefault()
        {
            m_IsDHCP = true;
            m_IsAutoIP = true;
            m_IsBootP = true;
            m_IsManual = false;
            m_IPPort = constDefaultIPPort;
            m_IPAddr = constDefaultIPAddress;
            m_IPGateway = constDefaultIPGateway;
            m_IPMask = constDefaultIPMask;
            m_IPName = constDefaultIPName;
        }

        // ready for the GateWayBlock-Serialization
        public GatewayIPSetup Get()
        {
            // The new instance first runs SetDefault, then every value is overwritten through the
            // setters; values that are already valid pass through unchanged.
            GatewayIPSetup _Ret = new GatewayIPSetup();
            _Ret.DHCP = DHCP;
            _Ret.AutoIP = AutoIP;
            _Ret.BootP = BootP;
            _Ret.Manual = Manual;
            _Ret.Port = Port;
            _Ret.Address = Address;
            _Ret.Gateway = Gateway;
            _Ret.Mask = Mask;
            _Ret.Name = Name;
            return (_Ret);
        }

        public void Set(GatewayIPSetup value)
        {
            // value must not be null, or the first read throws a NullReferenceException; each
            // value is validated again on assignment.
            DHCP = value.DHCP;
            AutoIP = value.AutoIP;
            BootP = value.BootP;
            Manual = value.Manual;
            Port = value.Port;
            Address = value.Address;
            Gateway = value.Gateway;
            Mask = value.Mask;
            Name = value.Name;
        }
    }
}
