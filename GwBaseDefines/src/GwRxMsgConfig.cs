/*
 * Event data carrying a received GwConfig, stored as given in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgConfig : EventArgs
    {
        /// <summary>
        /// public
        /// </summary>
        public GwConfig Config;

        /// <summary>
        /// Ctor.
        /// </summary>
        public GwRxMsgConfig(GwConfig _Config)
        {
            Config = _Config;
        }
    }
}
