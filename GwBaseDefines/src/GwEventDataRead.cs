/*
 * Event data carrying bytes read from the gateway, exposed through a read-only property.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventDataRead : EventArgs
    {
        /*=======================================================*/
        /*=============== Field =================================*/
        /*=======================================================*/
        #region Field m_Data
        private byte[] m_Data;
        #endregion

        /*=======================================================*/
        /*=============== Property ==============================*/
        /*=======================================================*/
        #region Property Data
        public byte[] Data 
        { 
            get { return (m_Data); } 
        }
        #endregion

        /*=======================================================*/
        /*=============== Ctor ==================================*/
        /*=======================================================*/
        /// <summary>
        /// Ctor.
        /// </summary>
        public GwEventDataRead(byte[] _Data)
        {
            // Stores the caller's array reference with no copy, so later changes by the sender
            // show through Data. GwRxMsgDataRead clones the array instead.
            m_Data = _Data;
        }
    }
}
