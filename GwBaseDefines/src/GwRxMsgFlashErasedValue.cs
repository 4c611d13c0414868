/*
 * Event data carrying the erased-flash byte value from a received message, read-only after
 * construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwRxMsgFlashErasedValue : EventArgs
    {
        #region Field
        private byte m_Value;
        #endregion
        #region Property 
        public byte Value
        {
            get { return (m_Value); }
        }
        #endregion
        public GwRxMsgFlashErasedValue(byte _Value)
        {
            m_Value = _Value;
        }
    }
}
