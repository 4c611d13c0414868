/*
 * Event data holding a GwVersion. Both constructors build a new GwVersion, from a raw word or from
 * the given version's Value, rather than keeping the argument object.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventVersion : EventArgs
    {
        /// <summary>
        /// public
        /// </summary>
        public GwVersion Version;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="_wVersion"></param>
        public GwEventVersion(ushort _wVersion) 
        {
            Version = new GwVersion(_wVersion);
        }

        public GwEventVersion(GwVersion _Version)
        {
            Version = new GwVersion(_Version.Value);
        }

    }
}
