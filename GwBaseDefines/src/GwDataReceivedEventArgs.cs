/*
 * Event data that wraps the SerialData kind reported for a serial receive event, in a public
 * field.
 */
using System;
using System.IO.Ports;

namespace GwBaseDefines
{
    public class GwDataReceivedEventArgs : EventArgs
    {
        public SerialData EventType;

        public GwDataReceivedEventArgs(System.IO.Ports.SerialData _EventType)
        {
            EventType = _EventType;
        }

    }
}
