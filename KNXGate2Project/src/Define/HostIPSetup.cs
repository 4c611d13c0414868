/*
 * Holds the host's IP address and port, with the same fall-back-to-default setters as the gateway
 * settings. Get, Set, CopyTo and CopyFrom move both values between instances through those
 * setters, and ToString gives "address:port".
 */
using System;

namespace KNXGate2Project.Define
{
    public class HostIPSetup : IPSetupBasis
    {
        public readonly int constDefaultIPPort = 10001;
        public readonly string constDefaultIPAddress = "192.168.0.100";

        /// <summary>
        /// The fields are protected, so a subclass can write them directly and skip the setter
        /// checks.
        /// </summary>
        protected int m_IPPort;
        protected string m_IPAddr;

        public int Port
        {
            set
            {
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

        public HostIPSetup()
        {
            this.SetDefault();
        }

        /// <summary>
        /// SetDefault is private, so only the constructor resets the values.
        /// </summary>
        private void SetDefault()
        {
            m_IPAddr = constDefaultIPAddress;
            m_IPPort = constDefaultIPPort;
        }

        public HostIPSetup Get()
        {
            HostIPSetup _Ret = new HostIPSetup();
            _Ret.Address = Address;
            _Ret.Port = Port;
            return (_Ret);
        }

        public void Set(HostIPSetup value)
        {
            Address = value.Address;
            Port = value.Port;
        }

        public string ToPortString()
        {
            return (ToPortString(m_IPPort));
        }

        public override string ToString()
        {
            return (String.Format("{0}:{1}", m_IPAddr, m_IPPort));
        }

        /// <summary>
        /// Writes into the caller's existing object; the ref parameter is never reassigned.
        /// </summary>
        public void CopyTo(ref HostIPSetup _Des)
        {
            _Des.Port = Port;
            _Des.Address = Address;
        }

        public void CopyFrom(ref HostIPSetup _Src)
        {
            // Port is copied before Address here, the reverse of Set; the two are independent, so
            // the order has no effect.
            Port = _Src.Port;
            Address = _Src.Address;
        }
    }
}
