/*
 * Event data carrying a received acknowledgement byte in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgQuittung : EventArgs
    {
        public byte Quittung;

        public GwRxMsgQuittung(byte _Quittung)
        {
            Quittung = _Quittung;
        }
    }
}
