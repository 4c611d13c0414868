/*
 * Event data carrying the 16-bit checksum reported when a download ends, in a public field.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventDownloadEnd : EventArgs
    {
        public ushort Checksumme;

        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventDownloadEnd(ushort _Checksumme)
        {
            Checksumme = _Checksumme;
        }
    }
}
