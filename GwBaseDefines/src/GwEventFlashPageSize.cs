/*
 * Event data carrying the flash page size reported by the gateway, read-only after construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventFlashPageSize : EventArgs
    {
        #region Field
        private int m_Size;
        #endregion
        #region Property 
        public int Size
        {
            get { return (m_Size); }
        }
        #endregion
        public GwEventFlashPageSize(int _Size)
        {
            m_Size = _Size;
        }
    }
}
