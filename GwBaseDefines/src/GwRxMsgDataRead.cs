/*
 * Event data holding a clone of the received bytes; a null array throws during construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgDataRead : EventArgs
    {
        public byte[] Data;

        public GwRxMsgDataRead(byte[] _Data)
        {
            Data = (byte[])_Data.Clone();
        }
    }
}
