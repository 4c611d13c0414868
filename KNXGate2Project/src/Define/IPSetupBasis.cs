/*
 * Provides validation and formatting helpers shared by the IP setup classes. The validators return
 * false instead of throwing: parse errors, including those from null input, are caught.
 */
using System;
using System.Linq;
using System.Net;

namespace KNXGate2Project.Define
{
    public class IPSetupBasis
    {
        /// <summary>
        /// The range is 0 to 65535 inclusive, so port 0 passes.
        /// </summary>
        public bool ValidatePort(int _IPPort)
        {
            // negative or greator then 65535?
            if (_IPPort < 0)
                return (false);
            if (_IPPort > 0xFFFF)
                return (false);
            return (true);
        }

        public bool ValidateMask(string _IPMask)
        {
            try
            {
                // byteswise! if > 255 then false
                IPAddress _Mask = System.Net.IPAddress.Parse(_IPMask);
                // test the bytes
                string[] _bytes = _IPMask.Split(new char[] { '.' });
                // IPAddress.Parse also accepts short forms such as "10.1" and IPv6 text, so the
                // string must also split into exactly four dotted parts.
                if (_bytes.Length != 4)
                    return (false);
                uint mask = 0;
                // convert the 4 bytes together
                int i;
                for (i = 0; i < 4; i++)
                {
                    mask = mask << 8;
                    mask = mask + Convert.ToUInt32(_bytes[i]);
                }

                uint _invmask = ~mask;
                // from LSB upwards: after the first zero bit no set bit may follow
                for (i = 0; i < 32; i++)
                {
                    if ((_invmask & 0x01) == 0x00)
                        return ((_invmask) == 0x00);
                    _invmask = _invmask >> 1;
                }
                return (false);
            }
            catch
            {
            }
            return (false);
        }

        /// <summary>
        /// The same parse and four-part test as ValidateMask, without the contiguous-bit check; for
        /// example "10.1" is rejected even though Parse accepts it.
        /// </summary>
        public bool ValidateAddr(string _IPAddress)
        {
            try
            {
                // use this for byteswise check!
                IPAddress aIPAddress = System.Net.IPAddress.Parse(_IPAddress);
                // test the bytes
                string[] _bytes = _IPAddress.Split(new char[] { '.' });
                if (_bytes.Length != 4)
                    return (false);
                return (true);
            }
            catch
            {
            }
            return (false);
        }

        public string ToPortString(int _IPPort)
        {
            return (String.Format("{0}", _IPPort));
        }

        public string ToIPAddress(IPAddress _IPAddress)
        {
            return (_IPAddress.ToString());
        }
    }
}
