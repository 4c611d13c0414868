using System;

namespace GwBaseDefines
{
    /// <summary>
    /// The acknowledge byte for a firmware data block, read-only after construction.
    /// </summary>
    public class GwEventDownloadFwData : EventArgs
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
            get { return (m_Quittung); }
        }
        #endregion
        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventDownloadFwData(byte _Quittung)
        {
            m_Quittung = _Quittung;
        }
    }
}
