/*
 * Event data carrying the 16-bit checksum from a received download-end message, in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgDownloadEnd : EventArgs
    {
        /// <summary>
        /// public
        /// </summary>
        public ushort Checksum;

        /// <summary>
        /// Ctor.
        /// </summary>
        public GwRxMsgDownloadEnd(ushort _Checksum)
        {
            Checksum = _Checksum;
        }
    }
}
