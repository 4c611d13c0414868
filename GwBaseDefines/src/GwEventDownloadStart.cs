/*
 * Event data carrying the acknowledgement byte for the start of a download, in a public writable
 * field.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventDownloadStart : EventArgs
    {

        /// <summary>
        /// public
        /// </summary>
        public byte Quittung;

        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventDownloadStart(byte _Quittung)
        {
            Quittung = _Quittung;
        }
    }
}
