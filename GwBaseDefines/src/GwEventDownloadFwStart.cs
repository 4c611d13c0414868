/*
 * Event data carrying the acknowledgement byte for the start of a firmware download, read-only
 * after construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventDownloadFwStart : EventArgs
    {
        #region Field / Property 
        private byte m_Quittung;

        public byte Quittung 
        { 
            get { return(m_Quittung); } 
        }
        #endregion

        public GwEventDownloadFwStart(byte _Quittung)
        {
            m_Quittung = _Quittung;
        }
    }
}
