/*
 * Event data that wraps the SerialError kind reported for a serial port error, in a public field.
 */
using System;
using System.IO.Ports;

namespace GwBaseDefines
{
    public class GwErrorReceivedEventArgs : EventArgs
    {
        public SerialError EventType;

        public GwErrorReceivedEventArgs(System.IO.Ports.SerialError _EventType)
        {
            EventType = _EventType;
        }

    }
}
