/*
 * Event data carrying the acknowledgement byte returned for a flash page erase. The value is set
 * only by the constructor and exposed through a read-only property. Because of this, no handler
 * can change the value that later subscribers to the same event receive.
 */
using System;

namespace GwBaseDefines
{
    public class GwEventFlashPageErase : EventArgs
    {
        /*=======================================================*/
        /*=============== Field =================================*/
        /*=======================================================*/
        #region Field m_Quittung
        private byte m_Quittung;
        #endregion
        /*=======================================================*/
        /*=============== Property ==============================*/
        /*=======================================================*/
        #region Property Quittung
        public byte Quittung 
        { 
            get { return (m_Quittung); } 
        }
        #endregion
        /*=======================================================*/
        /*=============== Ctor ==================================*/
        /*=======================================================*/
        #region Ctor
        /// <summary>
        /// Constructor.
        /// </summary>
        public GwEventFlashPageErase(byte _Quittung)
        {
            m_Quittung = _Quittung;
        }
        #endregion
    }
}
