/*
 * Event data carrying the 16-bit checksum from a received firmware-download-end message. It is set
 * only by the constructor and read through a read-only property.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgDownloadFwEnd : EventArgs
    {
        #region Field 
        private ushort m_Checksumme;
        #endregion
        #region Property 
        public ushort Checksumme
        {
            get { return (m_Checksumme); }
        }
        #endregion
        
        /// <summary>
        /// Ctor.
        /// </summary>
        public GwRxMsgDownloadFwEnd(ushort _Checksumme)
        {
            m_Checksumme = _Checksumme;
        }
    }
}
