using System;

namespace GwBaseDefines
{
    public class GwEventConfig : EventArgs
    {
        public GwConfig Config;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_Config">Object des Typ GwConfig</param>
        public GwEventConfig(GwConfig _Config)
        {
            // Stores the reference; the receiver shares the sender's object.
            Config = _Config;
        }
    }
}
