/*
 * Holds the constants and plumbing shared by the ETS synchronization code.
 * ETSSynchronizationDefines supplies file names, the sync data version, message keys and priority
 * names. ETSSynchronizationExtensions adds project, server and lock fields, plus fire helpers that
 * first store a value in a public property and then raise an event whose EventArgs carry nothing,
 * so handlers must read Message, GUID, Information, LastException or DebugMsg from the sender. Two
 * static methods copy the group address range tree between gateway and ETS form recursively, and
 * FindGwObject looks up a gateway object by number in m_Project.
 */
using System;
using System.Collections.Generic;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using ZalnovioGmbh.Albezo.EtsConnector;
using ZalnovioGmbh.Albezo.Net;
using BelreRia;

using AppCore.Project;

namespace AppCore.ETS
	{
	public class ETSSynchronizationDefines
		{
    public const string FILE_FROM_ETS = ".syncDyta.FromETS.xml";
    public const string FILE_TO_ETS = ".syncDyta.ToETS.xml";

		/// <summary>
		/// Aktuelle Versionsnummer
		/// </summary>
		public const int SYNC_DATA_MAJOR_VERSION = 1;

    /// <summary>
		/// Aktuelle Versionsnummer
		/// </summary>
		public const int SYNC_DATA_MINOR_VERSION = 0;

    #region Constants of message

    /// <summary>
    /// Message processes incoming message
    /// </summary>
    public const string PROCESSING_INC_MSG = "PROCESSING_INC_MSG";
    public const string PROCESSING_INC_MSG_UDP = "PROCESSING_INC_MSG_UDP";
    public const string INCOMING_MSG_TCP = "INCOMING_MSG_TCP";

    /// <summary>
    /// Message collects gateway data
    /// </summary>
    public const string GATHER_PROJ_DATA = "GATHER_PROJ_DATA";

    /// <summary>
    /// Message waiting for knxGateETS
    /// </summary>
    public const string WAITING_FOR_ETS = "WAITING_FOR_ETS";
    public const string ERROR_GATHER_PROJECT_DATA = "ERROR_GATHER_PROKECT_DATA";
    public const string PROCESS_FINISHED = "PROCESS_FINISHED";
    public const string PROCESS_CANCELED = "PROCESS_CANCELED";

    /// <summary>
    /// Message unknown state communication
    /// </summary>
    public const string UNKNOWN_COMSTATUS = "UNKNOWN_COMSTATUS";
    public const string PROJECT_DATA_RECEIVED = "PROJECT_DATA_RECEIVED";
    public const string DATABASE_DATA_RECEIVED = "DATABASE_DATA_RECEIVED";

    #endregion

    public const string PRIORITY_System = "system";
    public const string PRIORITY_Alarm = "alarm";
    public const string PRIORITY_High = "high";
    public const string PRIORITY_Low = "low";
    }

  public class ETSSynchronizationExtensions : ETSSynchronizationDefines
    {

    internal byte[] m_UniqueID;
    internal object m_SyncLock = new object();

    /// <summary>
    /// Must be set before FindGwObject is called, because that method reads its
    /// MngrKNXObj.GatewayObjects list.
    /// </summary>
    internal GatewayProject m_Project = null;
    #region Data Passing to main thread

    /// <summary>
    /// Every fireMessage overload sets this just before EventMessage is raised, even when nobody
    /// subscribes.
    /// </summary>
    public string Message { get; internal set; }
    public Exception LastException { get; internal set; }
    public List<Guid> UdpClientGuids { get; internal set; }

    public event EventHandler<EventArgs> EventWaitingForEts;
    public event EventHandler<EventArgs> EventTerminating;
    public event EventHandler<EventArgs> EventMessage;
    public event EventHandler<EventArgs> EventException;
    public event EventHandler<EventArgs> EventAbort;

    public event EventHandler<EventArgs> EventDebugMsg;
    public event EventHandler<EventArgs> EventNotification;
    public event EventHandler<LogEvent> LogMsg;

    internal UdpServerImpl m_UdpServerImpl;
    internal UdpServerImpl.DelegateMessage m_DelegateMsgUdp;

    internal TcpServer m_TcpServer;
    internal TcpServer.DelegateMessage m_DelegateMsgTcp;

    /// <summary>
    /// Guid of Client
    /// </summary>
    public Guid GUID { get; internal set; }
    public string Information { get; internal set; }
    /// <summary>
    /// Message of debug
    /// </summary>
    public string DebugMsg { get; internal set; }

    /// <summary>
    /// Each fire helper returns quietly when the event has no subscribers; otherwise it raises the
    /// event synchronously on the calling thread.
    /// </summary>
    internal void fireWaitForEts()
      {
      if (EventWaitingForEts == null)
        return;
      EventWaitingForEts(this, new EventArgs());
      }

    internal void fireTerminating()
      {
      if (EventTerminating == null)
        return;
      EventTerminating(this, new EventArgs());
      }
    internal void fireMessage(string _Message)
      {
      this.Message = _Message;
      if (EventMessage == null)
        return;
      EventMessage(this, new EventArgs());
      }

    /// <summary>
    /// Also stores the GUID; the other overloads never clear GUID or Information, so a handler may
    /// see values left over from an earlier message.
    /// </summary>
    internal void fireMessage(string _Message, Guid _Guid)
      {
      this.Message = _Message;
      GUID = _Guid;
      if (EventMessage == null)
        return;
      EventMessage(this, new EventArgs());
      }

    internal void fireMessage(string _Message, string _Information)
      {
      this.Message = _Message;
      Information = _Information;
      if (EventMessage == null)
        return;
      EventMessage(this, new EventArgs());
      }
    /// <summary>
    /// LastException is stored even without subscribers, so it can be read later.
    /// </summary>
    internal void fireException(Exception ex)
      {
      LastException = ex;
      if (EventException == null)
        return;
      EventException(this, new EventArgs());
      }

    /// <summary>
    /// The three log helpers differ only in the LogLevel that the LogEvent carries with the text.
    /// </summary>
    internal void fireLogDebug(string _Msg)
      {
      if (LogMsg == null)
        return;
      LogMsg(this, new LogEvent(LogLevel.Debug, _Msg));
      }
    internal void fireLogInfo(string _Msg)
      {
      if (LogMsg == null)
        return;
      LogMsg(this, new LogEvent(LogLevel.Info, _Msg));
      }
    internal void fireLogError(string _Msg)
      {
      if (LogMsg == null)
        return;
      LogMsg(this, new LogEvent(LogLevel.Error, _Msg));
      }
    internal void fireAbort()
      {
      if (EventAbort == null)
        return;
      EventAbort(this, new EventArgs());
      }
      
    /// <summary>
    /// Logs the text at debug level first; DebugMsg is updated only when EventDebugMsg has
    /// subscribers, so without them it keeps its earlier value.
    /// </summary>
    internal void fireDebugMsg(string _Msg)
      {
      fireLogDebug(_Msg);
      if (EventDebugMsg == null)
        return;        
      DebugMsg = _Msg;
      EventDebugMsg(this, new EventArgs());
      }

    internal void fireNotification()
      {
      if (EventNotification == null)
        return;
      EventNotification(this, new EventArgs());
      }

    #endregion
    /// <summary>
    /// Turns each gateway range into an LKRange and recurses into its children. The end is start
    /// plus size minus one, and a start of 0 is raised to 1 while the end stays: start 0 with size
    /// 256 gives 1–255, and start 2048 with size 2048 gives 2048–4095. Childs must not be null, and
    /// an empty list ends the recursion.
    /// </summary>
    internal static void AddGroupRangeToETS(ref System.Collections.Generic.List<LKRange> _ETSRanges, System.Collections.Generic.List<KNXGroupRange> _GwRanges)
      {
      foreach (KNXGroupRange _Range in _GwRanges)
        {
        LKRange _ETSRange = new LKRange();
        _ETSRange.Name = _Range.Name;
        _ETSRange.RangeStart = _Range.StartAddr;
        if (_ETSRange.RangeStart == 0)
          _ETSRange.RangeStart = 1;
        _ETSRange.RangeEnd = _Range.StartAddr + _Range.Size - 1;
        _ETSRanges.Add(_ETSRange);
        // The new range's child list is filled in place through ref; if Ranges is null and the
        // gateway range has children, the Add inside the recursive call throws.
        AddGroupRangeToETS(ref _ETSRange.Ranges, _Range.Childs);
        }
      }

    /// <summary>
    /// Reverse of AddGroupRangeToETS: a start of 1 is mapped back to 0 when the range ends just
    /// before a multiple of 256 (a main or middle group), so only such a range that really began
    /// at 1 also ends up at 0.
    /// </summary>
    internal static void AddGroupRangeToGateway(MngrKNXGrpAddrs _MngrGrpAddrs, List<LKRange> _ETSRanges)
      {
      foreach (LKRange _Range in _ETSRanges)
        {
        string _Name = _Range.Name;
        int _RangeStart = _Range.RangeStart;
        // For example, start 1 with end 255 goes back to 0, while start 1 with end 100 stays 1.
        if (_RangeStart == 1 && (_Range.RangeEnd + 1) % 256 == 0)
          _RangeStart = 0;
        int _RangeEnd = _Range.RangeEnd;
        // Each parent range is added before its children, so the manager receives the ranges in
        // depth-first order.
        HelperGrpAddrs.AddRange(_MngrGrpAddrs, _RangeStart, _RangeEnd, _Name);
        if (_Range.Ranges != null && _Range.Ranges.Count > 0)
          {
          AddGroupRangeToGateway(_MngrGrpAddrs, _Range.Ranges);
          }
        }
      }
    
    /// <summary>
    /// Searches the project objects for the number and stops at the first match; the ref argument
    /// is the object found, or null.
    /// </summary>
    internal bool FindGwObject(int _ObjNr, ref GwKNXObject _GwObject)
      {
      // Cleared first so the caller sees null whenever false is returned.
      _GwObject = null;
      foreach (GwKNXObject _obj in this.m_Project.MngrKNXObj.GatewayObjects)
        {
        if (_obj.KnxObjNumber == _ObjNr)
          {
          _GwObject = _obj;
          break;
          }
        }
      if (_GwObject == null)
        {
        // A miss is also logged at error level with the searched number.
        this.fireLogError(string.Format("Object mit #{0} konnte nicht gefunden werden!", _ObjNr));
        return false;
        }
      return true;
      }

    }
	}
