using GwBaseDefines;

namespace AppCore.Konnex
{
    /// <summary>
    /// The gateway's KNX side: its physical address, which frames it passes to the host, and the
    /// rate limits as a pause in ms between telegrams (65535 = no limit, 200 = 5/s, 500 = 2/s).
    /// </summary>
    public class KNXGatewaySetup
    {
        public ushort PhysAddr = 0x1101;
        public bool TxDATAconf = false;
        public bool TxDATAind = true;
        /// <summary>Telegrams to the host.</summary>
        public ushort CommTimeout = (ushort)(1000 / Defines.constDefaultTxToHostPerSec);
        /// <summary>Read requests on the KNX side after a restart.</summary>
        public ushort ReadDelay = (ushort)(1000 / Defines.constDefaultRoRPerSec);

        public KNXGatewaySetup Clone()
        {
            return (KNXGatewaySetup)MemberwiseClone();
        }
    }
}
