/*
 * Searches the local network for devices by sending a four-byte UDP query and collecting 30-byte
 * replies. Start runs QueryTask on a new thread. QueryTask builds the targets (limited broadcast
 * first, then one directed broadcast per local IPv4 address), queries each through XPortSuche,
 * merges the replies by IP address and raises Result with the merged list. Each XPortSuche keeps
 * reading until the socket receive timeout expires. Stop only sets Terminate, which the loops poll
 * between steps.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace XPortPro.Driver {
  public class FindXPorts {
    /// <summary>
    /// Default receive timeout in milliseconds, which ReceiveTimeout can change. The search of one
    /// target ends after this long without a datagram.
    /// </summary>
    private const int constReceiveTimeout = 250;
    private const int constQueryPort = 30718;
    /// <summary>
    /// Only replies of exactly this many bytes are parsed. The offsets below index into such a
    /// reply: product at bytes 8 and 9, MAC at bytes 24 to 29.
    /// </summary>
    private const int constAnswerF7Size = 30;
    private const int constF7OffsetProduct = 8;
    private const int constF7OffsetMAC = 24;
    private const int constMACSize = 6;

    private bool m_DirectedBroadcast = true;
    private bool m_LimitedBroadcast = true;

    private int m_nReceiveTimeout;
    private Thread m_QueryThread;
    private List<XPortData> m_ListXPortData;

    public event EventHandler<BroadcastResult> Result;
    public event EventHandler<BelreRia.LogEvent> Log;

    public int ReceiveTimeout
    {
      get { return m_nReceiveTimeout; }
      set { m_nReceiveTimeout = value; }
    }

    /// <summary>
    /// Set by Stop and cleared by Start. It is polled only between datagrams and between targets,
    /// so a waiting ReceiveFrom still runs until a datagram arrives or the timeout expires.
    /// </summary>
    public bool Terminate { get; set; }

    public FindXPorts () {
      this.m_nReceiveTimeout = constReceiveTimeout;
      this.m_ListXPortData = new List<XPortData>();
    }

    /// <summary>
    /// Raises Result on the calling thread, which for QueryTask is the worker thread.
    /// </summary>
    private void ggfBroadcastResult (List<XPortData> _List, bool _fOk, string _sMsg) {
      if (null == this.Result)
        return;

      this.Result(this, new BroadcastResult(_List, _fOk, _sMsg));
    }

    private void ggfLog (string _sMsg) {
      if (null == Log)
        return;

      this.Log(this, new BelreRia.LogEvent(_sMsg));
    }

    private void LogDebug (string _sSrc, EndPoint _ep, byte[] _Buffer, int _cbData) {
      string sDebug = "FindXPorts::" + _sSrc + ":";

      IPEndPoint epIPEndPoint = _ep as IPEndPoint;
      if (null != epIPEndPoint)
        sDebug += " [" + epIPEndPoint.Address.ToString() + ":" + epIPEndPoint.Port.ToString() + "]";

      for (int nPos = 0; nPos < _cbData; nPos++)
        sDebug += string.Format(" {0:X2}", _Buffer[nPos]);

      this.ggfLog(sDebug);
    }

    /// <summary>
    /// Two records count as the same device when their IP address strings match; the MAC is not
    /// compared.
    /// </summary>
    private bool IsInListe (List<XPortData> _liXPorts, XPortData _XPort) {
      string sIPAddr_1 = _XPort.AsStringIPAddr();
      foreach (XPortData xPortData in _liXPorts) {
        string sIPAddr_2 = xPortData.AsStringIPAddr();
        if (sIPAddr_2 == sIPAddr_1)
          return true;
      }

      return false;
    }

    private IPAddress BuildBroadcast (IPAddress _Addr, IPAddress _Mask) {
      try {
        byte[] iaddr = _Addr.GetAddressBytes();
        if (iaddr.Length != 4)
          return null;

        byte[] bmask = _Mask.GetAddressBytes();
        if (bmask.Length != 4)
          return null;

        for (int n = 0; n < 4; n++)
          iaddr[n] &= bmask[n];

        for (int n = 0; n < 4; n++)
          bmask[n] ^= unchecked((byte)-1);

        for (int n = 0; n < 4; n++)
          iaddr[n] |= bmask[n];

        return new IPAddress(iaddr);
      }
      catch {
        return null;
      }
    }

    /// <summary>
    /// Adds one entry per local unicast address that BuildBroadcast accepts. Addresses that share a
    /// subnet give duplicate entries, and each entry is queried.
    /// </summary>
    private List<IPAddress> GetDirectedBCAddrs () {
      List<IPAddress> liDBCAddrs = new List<IPAddress>();

      foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
        foreach (UnicastIPAddressInformation ai in ni.GetIPProperties().UnicastAddresses) {
          IPAddress IpBrdCast = BuildBroadcast(ai.Address, ai.IPv4Mask);
          if (IpBrdCast != null)
            liDBCAddrs.Add(IpBrdCast);
        }
      }

      return liDBCAddrs;
    }

    private List<IPEndPoint> BuildIPEndPoints () {
      List<IPEndPoint> liEndPoints = new List<IPEndPoint>();

      if (this.m_LimitedBroadcast)
        liEndPoints.Add(new IPEndPoint(IPAddress.Broadcast, constQueryPort));

      if (this.m_DirectedBroadcast)
        foreach (IPAddress ipA in this.GetDirectedBCAddrs())
          liEndPoints.Add(new IPEndPoint(ipA, constQueryPort));

      return liEndPoints;
    }

    /// <summary>
    /// Sends one query and collects every 30-byte reply. Any exception, including the expected
    /// timeout, ends the search, and the devices read so far are returned.
    /// </summary>
    private List<XPortData> XPortSuche (IPEndPoint _txIPEndPoint) {

      List<XPortData> liXPortDataResult = new List<XPortData>();
      Socket sckXPortProSearch = null;

      byte[] bySendBuffer = { 0x00, 0x00, 0x00, 0xF6 };
      // Room for any datagram, so a longer reply is read whole and ignored below.
      byte[] byRecvBuffer = new byte[ushort.MaxValue];

      try {
        this.LogDebug("Tx", _txIPEndPoint, bySendBuffer, bySendBuffer.Length);

        sckXPortProSearch = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        sckXPortProSearch.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
        sckXPortProSearch.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.m_nReceiveTimeout);
        sckXPortProSearch.SendTo(bySendBuffer, _txIPEndPoint);

        // After SendTo the socket is bound, so LocalEndPoint supplies an IPv4 endpoint that
        // ReceiveFrom overwrites with each sender's address.
        EndPoint rxEndPoint = sckXPortProSearch.LocalEndPoint;
        // There is no normal exit: a TimedOut SocketException ends the loop once no datagram
        // arrives within the timeout.
        while (true) {
          if (this.Terminate)
            return liXPortDataResult;

          int rxCB = sckXPortProSearch.ReceiveFrom(byRecvBuffer, ref rxEndPoint);
          this.LogDebug("Rx", rxEndPoint, byRecvBuffer, rxCB);

          if (constAnswerF7Size != rxCB)
            continue;

          XPortData xPortData = new XPortData();
          byte[] byMAC = new byte[constMACSize];
          for (int nPos = 0; nPos < byMAC.Length; nPos++)
            byMAC[nPos] = byRecvBuffer[constF7OffsetMAC + nPos];

          xPortData.MAC = byMAC;

          IPEndPoint rxIPEndPoint = rxEndPoint as IPEndPoint;
          xPortData.IPAddr = rxIPEndPoint.Address.ToString ();

          xPortData.Product = new Lantronix.Products(byRecvBuffer[constF7OffsetProduct], byRecvBuffer[constF7OffsetProduct + 1]);

          liXPortDataResult.Add(xPortData);
        }
      }
      catch (SocketException ex) {
        if (ex.SocketErrorCode == SocketError.TimedOut)
          this.ggfLog("FindXPorts::QueryTask() Endlos-Warteschleife verlassen");
        else
          this.ggfLog("FindXPorts::QueryTask() SocketException = " + ex.Message);
      }
      catch (ObjectDisposedException ex) {
        this.ggfLog("FindXPorts::QueryTask() ObjectDisposedException = " + ex.Message);
      }
      catch (Exception ex) {
        this.ggfLog("FindXPorts::QueryTask() Exception = " + ex.Message);
      }
      finally {
        if (sckXPortProSearch != null)
          sckXPortProSearch.Close();
      }

      return liXPortDataResult;
    }

    /// <summary>
    /// If QueryTask sees Terminate, it returns without raising Result; otherwise it raises Result
    /// once with ok true.
    /// </summary>
    private void QueryTask () {
      // Each run fills a new list, so a subscriber that keeps the last result is not changed.
      this.m_ListXPortData = new List<XPortData>();

      foreach (IPEndPoint ipEndPoint in this.BuildIPEndPoints()) {
        if (this.Terminate)
          return;

        List<XPortData> liXPortDataResult = this.XPortSuche(ipEndPoint);
        foreach (XPortData xPortData in liXPortDataResult) {
          if (this.Terminate)
            return;

          // The first reply per IP address wins, so a device reached by both the limited and a
          // directed broadcast appears once.
          if (false == this.IsInListe(this.m_ListXPortData, xPortData))
            this.m_ListXPortData.Add(xPortData);
        }
      }

      ggfBroadcastResult(this.m_ListXPortData, true, "Ok");
    }

    public void Start () {
      this.ggfLog("FindXPorts::Start()");

      this.Terminate = false;

      this.m_QueryThread = new Thread(new ThreadStart(this.QueryTask));
      this.m_QueryThread.Name = "UDP";
      this.m_QueryThread.Start();
    }

    public void Stop () {
      this.Terminate = true;
    }
  }
}
