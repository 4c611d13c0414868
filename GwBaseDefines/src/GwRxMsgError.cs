/*
 * Event data carrying a received GwError in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgError : EventArgs
    {
        public GwError Error;

        public GwRxMsgError(GwError _Error)
        {
            Error = _Error;
        }
    }
}
