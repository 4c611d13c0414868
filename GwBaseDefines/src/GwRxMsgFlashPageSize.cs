/*
 * Event data carrying the flash page size from a received message, read-only after construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgFlashPageSize : EventArgs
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
        public GwRxMsgFlashPageSize(int _Size)
        {
            m_Size = _Size;
        }
    }
}
