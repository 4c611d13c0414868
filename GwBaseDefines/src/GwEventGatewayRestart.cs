/*
 * Event data carrying the acknowledgement byte for a gateway restart. The field is public, so any
 * handler can change it.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventGatewayRestart : EventArgs
    {

        /// <summary>
        /// public
        /// </summary>
        public byte Quittung;

        /// <summary>
        /// Ctor
        /// </summary>
        public GwEventGatewayRestart(byte _Quittung)
        {
            Quittung = _Quittung;
        }
    }
}
