using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using AppCore.Project;
using GwBaseDefines;
using ZalnovioGmbh.Albezo.EtsConnector;
using ZalnovioGmbh.Albezo.Net;

namespace AppCore.ETS
{
    /// <summary>
    /// Synchronises the open project with ETS (its gateway plug-in; stand-in: stubs/EtsPeer).
    ///
    /// This program is the server: UDP on 127.0.0.1:Defines.PORT_UDP_SERVER, TCP on
    /// 127.0.0.1:Defines.PORT_TCP_SERVER (framing: UdpServerImpl, TcpServer; message names:
    /// LKSyncMessages).
    /// 1. ETS sends the UDP datagram ETS_HELLO; its Guid goes into UdpClientGuids and it gets
    ///    GATEWAY_READY back.
    /// 2. ETS connects by TCP with that Guid and sends SYNC_START; the project's data is written to
    ///    FileToETS and sent as "TO_ETS\n" + the file's text.
    /// 3. ETS sends "FROM_ETS\n" + its data; it is written to FileFromETS, read back, and the new
    ///    state is built beside the project (PROJECT_DATA_RECEIVED).
    /// 4. Apply, on the project's thread, puts the new state into the project and sends FINISHED
    ///    (PROCESS_FINISHED).
    /// Cancel, the loss of ETS's connection before step 3, or an error send CANCELED and end with
    /// PROCESS_CANCELED and EventAbort, the project untouched. Each end stops both servers and
    /// raises EventTerminating. Events come from the servers' threads (Apply, Cancel: the caller's).
    ///
    /// Both files hold LKSyncData (version SYNC_DATA_MAJOR_VERSION.SYNC_DATA_MINOR_VERSION):
    /// &lt;SyncData Major="1" Minor="0"&gt;
    ///   &lt;Range Name="Haus" RangeStart="2048" RangeEnd="4095"&gt; &lt;Range …/&gt; &lt;/Range&gt;
    ///   &lt;Object Number="7" Name="Temperatur"&gt;
    ///     &lt;GroupAddress Address="2565" Name="Temp EG" DPT="DPST-9-1" /&gt;
    ///   &lt;/Object&gt;
    /// &lt;/SyncData&gt;
    /// Ranges as AddGroupRangeToETS/AddGroupRangeToGateway convert them, addresses raw, DPTs as ETS
    /// names them (EtsGrpAddrFile). ToETS: the group ranges and every gateway object with its group
    /// addresses. FromETS: its ranges and the group addresses of its objects become the project's
    /// group-address tree; each object it names gets its group addresses (one it had keeps its
    /// Rx/Tx strings and ReadOnRestart); a number the project lacks is logged and skipped. Another
    /// major version, an address in no range or an object with two DPTs refuse the data.
    /// </summary>
    public class ETSSynchronization : ETSSynchronizationExtensions
    {
        private Guid m_Client = Guid.Empty;
        private bool m_Ended;
        private MngrKNXGrpAddrs m_NewGrpAddrs;
        private Dictionary<GwKNXObject, List<GwGroupAddress>> m_NewObjGrpAddrs;

        public string FileToETS { get; private set; }
        public string FileFromETS { get; private set; }

        /// <param name="_BaseFile">path of the sync files without their suffixes</param>
        public ETSSynchronization(GatewayProject _Project, string _BaseFile)
        {
            m_Project = _Project;
            FileToETS = _BaseFile + FILE_TO_ETS;
            FileFromETS = _BaseFile + FILE_FROM_ETS;
            UdpClientGuids = new List<Guid>();
            m_DelegateMsgUdp = new UdpServerImpl.DelegateMessage(Udp_Message);
            m_DelegateMsgTcp = new TcpServer.DelegateMessage(Tcp_Message);
        }

        public void Start()
        {
            lock (m_SyncLock)
            {
                m_UdpServerImpl = new UdpServerImpl(Defines.PORT_UDP_SERVER, m_DelegateMsgUdp);
                m_TcpServer = new TcpServer(Defines.PORT_TCP_SERVER, m_DelegateMsgTcp);
                try
                {
                    m_UdpServerImpl.Start();
                    m_TcpServer.Start();
                }
                catch (SocketException X)
                {
                    Fail(X);
                    return;
                }
                fireMessage(WAITING_FOR_ETS, string.Format("UDP {0}, TCP {1}", Defines.PORT_UDP_SERVER, Defines.PORT_TCP_SERVER));
                fireWaitForEts();
            }
        }

        public void Cancel()
        {
            lock (m_SyncLock)
            {
                if (!m_Ended) End(false);
            }
        }

        /// <summary>
        /// Puts the data received from ETS into the project; false, and nothing changed, when none
        /// came or the synchronisation has ended. Call on the thread that owns the project.
        /// </summary>
        public bool Apply()
        {
            lock (m_SyncLock)
            {
                if (m_Ended || m_NewGrpAddrs == null) return false;
                m_Project.MngrGrpAddrs.SetRanges(m_NewGrpAddrs.Ranges);
                foreach (KeyValuePair<GwKNXObject, List<GwGroupAddress>> item in m_NewObjGrpAddrs)
                {
                    foreach (GwGroupAddress old in new List<GwGroupAddress>(item.Key.GrpAddrList))
                    {
                        GwGroupAddress kept = item.Value.Find(GrpAddr => GrpAddr.Value == old.Value);
                        if (kept != null)
                        {
                            kept.RxData = old.RxData;
                            kept.TxData = old.TxData;
                            kept.ReadOnRestart = old.ReadOnRestart;
                        }
                        item.Key.RemoveGrpAddr(old);
                    }
                    foreach (GwGroupAddress GrpAddr in item.Value)
                    {
                        item.Key.AddGrpAddr(GrpAddr);
                    }
                }
                End(true);
                return true;
            }
        }

        private void End(bool _Applied)
        {
            m_Ended = true;
            if (m_Client != Guid.Empty) m_TcpServer.Send(m_Client, _Applied ? LKSyncMessages.FINISHED : LKSyncMessages.CANCELED);
            m_UdpServerImpl.Stop();
            m_TcpServer.Stop();
            fireMessage(_Applied ? PROCESS_FINISHED : PROCESS_CANCELED, string.Empty);
            if (!_Applied) fireAbort();
            fireTerminating();
        }

        private void Fail(Exception _X)
        {
            fireLogError(_X.Message);
            fireException(_X);
            End(false);
        }

        private void Udp_Message(Guid _Client, string _Message)
        {
            lock (m_SyncLock)
            {
                if (m_Ended) return;
                fireMessage(PROCESSING_INC_MSG_UDP, _Client + " " + _Message);
                if (_Message != LKSyncMessages.HELLO) return;
                if (!UdpClientGuids.Contains(_Client)) UdpClientGuids.Add(_Client);
                m_UdpServerImpl.Send(_Client, LKSyncMessages.READY);
            }
        }

        private void Tcp_Message(Guid _Client, string _Message)
        {
            lock (m_SyncLock)
            {
                if (m_Ended) return;
                if (!UdpClientGuids.Contains(_Client) || (m_Client != Guid.Empty && _Client != m_Client))
                {
                    fireLogError("TCP client not accepted: " + _Client);
                    return;
                }
                if (_Message == null)
                {
                    // ETS going away after sending its data ends nothing.
                    if (_Client != m_Client || m_NewGrpAddrs != null) return;
                    fireMessage(UNKNOWN_COMSTATUS, _Client.ToString());
                    End(false);
                    return;
                }
                string[] parts = _Message.Split(new[] { '\n' }, 2);
                fireMessage(INCOMING_MSG_TCP, parts[0]);
                if (parts[0] == LKSyncMessages.START && m_Client == Guid.Empty)
                {
                    m_Client = _Client;
                    GUID = _Client;
                    SendToEts();
                }
                else if (parts[0] == LKSyncMessages.FROM_ETS && parts.Length == 2 && m_Client != Guid.Empty && m_NewGrpAddrs == null)
                {
                    try
                    {
                        ReceiveFromEts(parts[1]);
                    }
                    catch (Exception X)
                    {
                        Fail(X);
                    }
                }
                else
                {
                    fireMessage(UNKNOWN_COMSTATUS, parts[0]);
                }
            }
        }

        private void SendToEts()
        {
            fireMessage(GATHER_PROJ_DATA, FileToETS);
            LKSyncData data = new LKSyncData();
            data.Major = SYNC_DATA_MAJOR_VERSION;
            data.Minor = SYNC_DATA_MINOR_VERSION;
            try
            {
                AddGroupRangeToETS(ref data.Ranges, m_Project.MngrGrpAddrs.Ranges);
                foreach (GwKNXObject obj in m_Project.MngrKNXObj.GatewayObjects)
                {
                    LKObject item = new LKObject { Number = obj.KnxObjNumber, Name = obj.Name };
                    foreach (GwGroupAddress GrpAddr in obj.GrpAddrList)
                    {
                        item.GroupAddresses.Add(new LKGroupAddress { Address = GrpAddr.Value, Name = GrpAddr.Name, DPT = EtsGrpAddrFile.ToEtsDPT(GrpAddr.DPT) });
                    }
                    data.Objects.Add(item);
                }
                File.WriteAllText(FileToETS, data.ToXml());
            }
            catch (Exception X)
            {
                fireMessage(ERROR_GATHER_PROJECT_DATA, X.Message);
                Fail(X);
                return;
            }
            m_TcpServer.Send(m_Client, LKSyncMessages.TO_ETS + "\n" + File.ReadAllText(FileToETS));
        }

        /// <summary>
        /// Builds the new group-address tree and the objects' new group addresses from ETS's data;
        /// the project stays as it is.
        /// </summary>
        private void ReceiveFromEts(string _Xml)
        {
            File.WriteAllText(FileFromETS, _Xml);
            LKSyncData data;
            try
            {
                data = LKSyncData.FromXml(File.ReadAllText(FileFromETS));
            }
            catch (InvalidOperationException X)
            {
                throw new InvalidDataException(FileFromETS + ": " + X.Message, X);
            }
            if (data.Major != SYNC_DATA_MAJOR_VERSION)
                throw new InvalidDataException(string.Format("{0}: version {1}.{2}", FileFromETS, data.Major, data.Minor));

            MngrKNXGrpAddrs mngr = new MngrKNXGrpAddrs();
            AddGroupRangeToGateway(mngr, data.Ranges);
            Dictionary<GwKNXObject, List<GwGroupAddress>> objGrpAddrs = new Dictionary<GwKNXObject, List<GwGroupAddress>>();
            HashSet<int> inTree = new HashSet<int>();
            GwKNXObject obj = null;
            foreach (LKObject item in data.Objects)
            {
                List<GwGroupAddress> GrpAddrs = new List<GwGroupAddress>();
                foreach (LKGroupAddress ga in item.GroupAddresses)
                {
                    GwGroupAddress GrpAddr = new GwGroupAddress { Value = ga.Address, Name = ga.Name ?? string.Empty, DPT = EtsGrpAddrFile.FromEtsDPT(ga.DPT ?? string.Empty) };
                    if (GrpAddrs.Count > 0 && GrpAddrs[0].DPT != GrpAddr.DPT)
                        throw new InvalidDataException(string.Format("{0}: object #{1} has group addresses of different DPTs", FileFromETS, item.Number));
                    GrpAddrs.Add(GrpAddr);
                    if (!inTree.Add(GrpAddr.Value)) continue;
                    KNXGroupRange range = HelperGrpAddrs.FindRange(mngr.Ranges, GrpAddr.Value, GrpAddr.Value);
                    if (range == null)
                        throw new InvalidDataException(string.Format("{0}: group address {1} lies in no range", FileFromETS, GrpAddr.Value));
                    if (mngr.AddGrpAddr(range, GrpAddr.Value, GrpAddr.Name, GrpAddr.DPT) == null)
                        throw new InvalidDataException(string.Format("{0}: more than {1} group addresses", FileFromETS, DefinesStandardGateway.const_MaxAnzahlGrpAddr));
                }
                if (FindGwObject(item.Number, ref obj)) objGrpAddrs[obj] = GrpAddrs;
            }
            m_NewGrpAddrs = mngr;
            m_NewObjGrpAddrs = objGrpAddrs;
            fireMessage(PROJECT_DATA_RECEIVED, FileFromETS);
        }
    }
}
