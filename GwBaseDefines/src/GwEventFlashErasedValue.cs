/*
 * Event data carrying the byte value reported for erased flash, read-only after construction.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventFlashErasedValue : EventArgs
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
        public GwEventFlashErasedValue(byte _Value)
        {
            m_Value = _Value;
        }
    }
}
