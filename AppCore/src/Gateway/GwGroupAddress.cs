/*
 * Holds a group address's number, name, DPT and restart flag, plus two public string tables. Each
 * property setter stores the new value and then raises DataModified, even when the value is
 * unchanged; GwKNXObject subscribes to this to learn of changes. Edits made inside RxData or
 * TxData raise no event.
 */
using System;
using GwBaseDefines;

namespace AppCore.Gateway
{
    /// <summary>
    /// A KNX group address (16-bit value) with its name, DPT, read-on-restart flag and, under a
    /// gateway object, its Rx and Tx string tables. Each setter raises DataModified.
    /// </summary>
    public class GwGroupAddress
    {
        private int m_Value;
        private string m_Name = string.Empty;
        private KNX_DPT_Typ m_DPT = KNX_DPT_Typ.DPT_Undefined;
        private bool m_ReadOnRestart;

        /// <summary>
        /// These are plain public fields, so replacing them or changing their entries does not
        /// raise DataModified.
        /// </summary>
        public GwStringValues RxData = new GwStringValues();
        public GwStringValues TxData = new GwStringValues();

        public event EventHandler<EventArgs> DataModified;

        public int Value
        {
            get { return m_Value; }
            set { m_Value = value; fireDataModified(); }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; fireDataModified(); }
        }
        public KNX_DPT_Typ DPT
        {
            get { return m_DPT; }
            set { m_DPT = value; fireDataModified(); }
        }
        public bool ReadOnRestart
        {
            get { return m_ReadOnRestart; }
            set { m_ReadOnRestart = value; fireDataModified(); }
        }
        public bool IsConnectedDataModified
        {
            // Lets an owner check before subscribing; GwKNXObject.ConnectEventHandler uses it so
            // that it does not subscribe a second time.
            get { return DataModified != null; }
        }

        private void fireDataModified()
        {
            if (!IsConnectedDataModified) return;
            DataModified(this, new EventArgs());
        }

        public override string ToString()
        {
            // Value is printed as a plain decimal number, for example 2305, not split into its
            // parts.
            return string.Format("GA {0} '{1}' {2}", m_Value, m_Name, m_DPT);
        }
    }
}
