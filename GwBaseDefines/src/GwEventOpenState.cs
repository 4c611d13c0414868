/*
 * Event data carrying the gateway's GwOpenState in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventOpenState : EventArgs
    {
        public GwOpenState State;

        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventOpenState(GwOpenState _State)
        {
            State = _State;
        }
    }
}
