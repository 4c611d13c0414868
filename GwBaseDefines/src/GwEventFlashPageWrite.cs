/*
 * Event data carrying the acknowledgement byte returned for a flash page write. It is set only by
 * the constructor and exposed read-only, so handlers cannot change it.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventFlashPageWrite : EventArgs
    {
        #region Field 
        private byte m_Quittung;
        #endregion
        #region Property 
        public byte Quittung
        {
            get { return (m_Quittung); }
        }
        #endregion
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="_Quittung"></param>
        public GwEventFlashPageWrite(byte _Quittung)
        {
            m_Quittung = _Quittung;
        }
    }
}
