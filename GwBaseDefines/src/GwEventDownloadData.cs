using System;

namespace GwBaseDefines
{
    /// <summary>
    /// The acknowledge byte for a data download block, read-only after construction.
    /// </summary>
    public class GwEventDownloadData : EventArgs
    {
        #region Field / Property 
        /// <summary>
        /// Field for Quittung
        /// </summary>
        private byte m_Quittung;

        /// <summary>
        /// Property for Quittung
        /// </summary>
        public byte Quittung 
        { 
            // The byte is passed on unchanged and is not interpreted here.
            get { return (m_Quittung); } 
        }
        #endregion
        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventDownloadData(byte _Quittung)
        {
            m_Quittung = _Quittung;
        }
    }
}
