using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BelreRia;
using GwBaseDefines;
using AppCore.Events;

namespace AppCore.Gateway
{
    /// <summary>
    /// A communication object of the gateway. It takes the DPT of its first group address; a
    /// group address of another DPT is refused. GATypeChanged is raised whenever that DPT changes,
    /// DataModified on every change of the object or one of its group addresses.
    /// </summary>
    public class GwKNXObject
    {
        private const string constClass = "GwKNXObject";
        private int m_KnxObjNumber;
        private string m_Name = string.Empty;
        private KNX_DPT_Typ m_DPT = KNX_DPT_Typ.DPT_Undefined;

        public List<GwGroupAddress> GrpAddrList = new List<GwGroupAddress>();

        public event EventHandler<KNXObjectTypeEvent> GATypeChanged;
        public event EventHandler<EventArgs> DataModified;
        public event EventHandler<BelreRia.LogEvent> LogMsg;

        public int KnxObjNumber
        {
            get { return m_KnxObjNumber; }
            set { m_KnxObjNumber = value; fireDataModified(); }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; fireDataModified(); }
        }
        [XmlIgnore]
        public KNX_DPT_Typ DPT
        {
            get { return GrpAddrList.Count > 0 ? GrpAddrList[0].DPT : KNX_DPT_Typ.DPT_Undefined; }
        }
        public bool IsConnectedGATypeChanged
        {
            get { return GATypeChanged != null; }
        }
        public bool IsConnectedDataModified
        {
            get { return DataModified != null; }
        }
        public bool IsConnectedLogMsg
        {
            get { return LogMsg != null; }
        }

        private void fireDataModified()
        {
            if (m_DPT != DPT)
            {
                m_DPT = DPT;
                fireLogDebug(ToString(), "GATypeChanged");
                if (IsConnectedGATypeChanged) GATypeChanged(this, new KNXObjectTypeEvent(m_DPT));
            }
            if (!IsConnectedDataModified) return;
            DataModified(this, new EventArgs());
        }
        private void fireLogDebug(string _Msg, string _Function)
        {
            if (!IsConnectedLogMsg) return;
            LogMsg(this, new BelreRia.LogEvent(LogLevel.Debug, _Msg, constClass, _Function));
        }
        private void GrpAddr_DataModified(object sender, EventArgs e)
        {
            fireDataModified();
        }

        /// <summary>
        /// Joins the group addresses' events again; the deserializer does not.
        /// </summary>
        public void ConnectEventHandler()
        {
            m_DPT = DPT;
            foreach (GwGroupAddress GrpAddr in GrpAddrList)
            {
                if (!GrpAddr.IsConnectedDataModified) GrpAddr.DataModified += new EventHandler<EventArgs>(GrpAddr_DataModified);
            }
        }
        /// <summary>
        /// False, and nothing added, when the object already has group addresses of another DPT.
        /// </summary>
        public bool AddGrpAddr(GwGroupAddress _GrpAddr)
        {
            if (GrpAddrList.Count > 0 && _GrpAddr.DPT != DPT) return false;
            GrpAddrList.Add(_GrpAddr);
            _GrpAddr.DataModified += new EventHandler<EventArgs>(GrpAddr_DataModified);
            fireDataModified();
            return true;
        }
        public void RemoveGrpAddr(GwGroupAddress _GrpAddr)
        {
            GrpAddrList.Remove(_GrpAddr);
            _GrpAddr.DataModified -= new EventHandler<EventArgs>(GrpAddr_DataModified);
            fireDataModified();
        }

        public override string ToString()
        {
            return string.Format("#{0} '{1}' {2} ({3} GA)", m_KnxObjNumber, m_Name, DPT, GrpAddrList.Count);
        }
    }
}
