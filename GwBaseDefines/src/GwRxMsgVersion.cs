using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Event data carrying the GwVersion passed in, in a public field.
    /// </summary>
    public class GwRxMsgVersion : EventArgs
    {
        public GwVersion Version;

        public GwRxMsgVersion(GwVersion _Version)
        {
            Version = _Version;
        }
    }
}
