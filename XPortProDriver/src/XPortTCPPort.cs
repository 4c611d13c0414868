/*
 * Wraps a TCP client behind a serial-port-like interface: Address and Port are set first, Open
 * connects, and Read and Write go through the client's network stream. A background thread started
 * in the constructor polls every 10 ms. While Open has turned monitoring on and bytes are waiting,
 * it raises DataReceived with SerialData.Chars. Exceptions from connecting, closing, reading,
 * writing and polling are caught and reported through MsgLog rather than thrown. The polling
 * thread keeps running until Terminate is called.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using GwBaseDefines;
using BelreRia;

namespace XPortPro.Driver
{
  public class XPortTCPPort
  {
    //
    // local name for log
    //
    private const string constClassName = "XPortTCPPort";

    private string m_Address = IPAddress.Any.ToString();
    private int m_Port;
    private TcpClient m_TcpClient;
    private Thread m_ThreadWatchRx;
    /// <summary>
    /// Volatile because these flags are set on the caller's thread and read by the polling thread.
    /// </summary>
    private volatile bool m_ThreadTerminate;
    private volatile bool m_RxDataActivated;

    public event EventHandler<LogEvent> MsgLog;
    public event EventHandler Disposed;
    public event EventHandler<GwDataReceivedEventArgs> DataReceived;
    public event EventHandler<GwErrorReceivedEventArgs> ErrorReceived;

    public String Address { get { return m_Address; } set { m_Address = value; } }
    public int Port { get { return m_Port; } set { m_Port = value; } }
    public Boolean IsOpen { get { return m_TcpClient == null ? false : m_TcpClient.Connected; } }
    public int BytesToRead { get { return m_TcpClient == null ? 0 : m_TcpClient.Available; } }

    public XPortTCPPort()
    {
      m_TcpClient = null;
      m_ThreadTerminate = false;
      // The thread starts with the object, before any connection exists; WatchRx skips polling
      // until a client is present and monitoring is on.
      m_ThreadWatchRx = new Thread(WatchRx);
      m_ThreadWatchRx.Start();
    }

    private void ggfLogDebug(string _Msg, string _Function)
    {
      if (MsgLog == null) return;
      MsgLog.Invoke(this, new LogEvent(LogLevel.Debug, _Msg, constClassName, _Function));
    }

    private void ggfDisposed()
    {
      if (Disposed == null) return;
      Disposed.Invoke(this, new EventArgs());
    }

    private void ggfDataReceived(SerialData _EventType)
    {
      if (DataReceived == null) return;
      DataReceived.Invoke(this, new GwDataReceivedEventArgs(_EventType));
    }

    private void ggfErrorReceived(SerialError _EventType)
    {
      if (ErrorReceived == null) return;
      ErrorReceived.Invoke(this, new GwErrorReceivedEventArgs(_EventType));
    }

    /// <summary>
    /// DataReceived fires on this thread and keeps firing every 10 ms until the waiting bytes are
    /// read. Exceptions thrown by handlers are logged, and the loop carries on.
    /// </summary>
    private void WatchRx()
    {
      while (!m_ThreadTerminate)
      {
        try
        {
          if (m_RxDataActivated && m_TcpClient != null)
          {
            if (m_TcpClient.Available > 0)
            {
              ggfDataReceived(SerialData.Chars);
            }
          }
          Thread.Sleep(10);
        }
        catch (Exception ex)
        {
          ggfLogDebug(ex.Message, "Exception::WatchRx");
        }
      }
    }

    private void UeberwachungStart()
    {
      m_RxDataActivated = true;
    }

    private void UeberwachungStopp()
    {
      m_RxDataActivated = false;
    }

    /// <summary>
    /// Only sets the flag; the loop exits after its current sleep, and the thread is not joined.
    /// </summary>
    public void Terminate()
    {
      m_ThreadTerminate = true;
    }

    public void Open()
    {
      try
      {
        UeberwachungStart();
        // Parse accepts only a literal IP address; a host name throws FormatException, which is
        // logged, and no connection is made.
        IPAddress address = IPAddress.Parse(m_Address);
        // An existing client is reused; calling Connect again on a client that is already
        // connected throws, and the exception is only logged.
        if (m_TcpClient == null)
        {
          m_TcpClient = new TcpClient();
        }
        m_TcpClient.Connect(address, Port);
      }
      catch (Exception ex)
      {
        ggfLogDebug(ex.Message, "Open");
      }
    }

    public void Close()
    {
      try
      {
        UeberwachungStopp();
        m_TcpClient.Close();
        // Clearing the reference makes IsOpen false and BytesToRead 0, and makes Read and Write
        // return at once.
        m_TcpClient = null;
      }
      catch (Exception ex)
      {
        ggfLogDebug(ex.Message, "Write");
      }
    }

    public int Read(byte[] _Data, int _Offset, int _Count)
    {
      if (m_TcpClient == null) return 0;
      try
      {
        // Blocks until data arrives and may return fewer than _Count bytes. A result of 0 can mean
        // no client, an error, or a closed connection.
        return m_TcpClient.GetStream().Read(_Data, _Offset, _Count);
      }
      catch (Exception ex)
      {
        ggfLogDebug(ex.Message, "Write");
        return 0;
      }
    }

    public void Write(byte[] _Data, int _Offset, int _Count)
    {
      // Without a client the data is dropped and nothing is reported.
      if (m_TcpClient == null) return;
      try
      {
        m_TcpClient.GetStream().Write(_Data, _Offset, _Count);
      }
      catch (Exception ex)
      {
        ggfLogDebug(ex.Message, "Write");
      }
    }
  }
}
