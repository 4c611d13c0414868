/*
 * Fetches data from one device through XPortProConfigMngr on a background thread and reports the
 * outcome through events. QueryTask configures the shared manager, clears m_FtpDataReceived, calls
 * Download, then polls the flag until a manager handler sets it or the timeout runs out. On
 * success, EventResult gets fOk true and the data. On failure or timeout, EventException fires
 * first, then EventResult gets fOk false and the error text.
 */
using System;
using System.Threading;
using System.Configuration;

namespace XPortPro.Driver {
  public class GetXPortFtpInformationen : XPortFtpDataBasic {

    private int m_nFtpReceiveTimeout;
    private string m_defaultUser;
    private string m_defaultPwrd;

    /// <summary>
    /// Set by the manager's Downloaded and EventException handlers and cleared before each
    /// Download; QueryTask polls it.
    /// </summary>
    private bool m_FtpDataReceived;
    private Thread m_QueryThread;
    private XPortProConfigMngr m_XPortProConfigMngr;
    private AppSettingsReader m_Config;

    public int ReceiveTimeout
    {
      get { return this.m_nFtpReceiveTimeout; }
      set { this.m_nFtpReceiveTimeout = value; }
    }

    /// <summary>
    /// Changed only on failure paths, from the manager or from the address given to Start.
    /// </summary>
    public string IPAddr { get; private set;}
    public Exception LastException { get; private set; }

    public event EventHandler<EventArgs> EventException;
    public event EventHandler<XPortFtpDataResult> EventResult;
    public event EventHandler<BelreRia.LogEvent> EventLog;

    private void fireException () {
      if (null == this.EventException)
        return;

      this.EventException(this, new EventArgs());
    }

    private void fireLog (string _sMsg) {
      if (null == this.EventLog)
        return;

      this.EventLog(this, new BelreRia.LogEvent(_sMsg));
    }

    /// <summary>
    /// The received flag is set also when no EventResult handler exists, so QueryTask does not
    /// report a successful download as a timeout.
    /// </summary>
    private void HandleXPortFtpDataResult (string _sIPAddr, string _sData) {
      this.m_FtpDataReceived = true;
      if (null == this.EventResult)
        return;

      bool fOk = true;
      XPortFtpDataResult xPortFtpDataResult = new XPortFtpDataResult(_sIPAddr, fOk, _sData);
      this.EventResult(this, xPortFtpDataResult);
    }

    /// <summary>
    /// Builds the error text from IPAddr and LastException, so both must be set first. The same
    /// text goes to EventLog and, with fOk false, to EventResult.
    /// </summary>
    private void HandleXPortFtpDataError () {
      string sRC = string.Format("{0}: {1}{2}{3}", this.IPAddr, this.LastException.Message, Environment.NewLine, this.LastException.StackTrace);
      this.fireLog(sRC);

      if (null == this.EventResult)
        return;

      bool fOk = false;
      XPortFtpDataResult xPortFtpDataResult = new XPortFtpDataResult(this.IPAddr, fOk, sRC);
      this.EventResult(this, xPortFtpDataResult);
    }

    /// <summary>
    /// Reads the timeout and login from appSettings once into fields, falling back to the
    /// XPortFtpDataBasic constants, then subscribes to the manager.
    /// </summary>
    public GetXPortFtpInformationen () {

      this.m_Config = new AppSettingsReader();
      this.m_nFtpReceiveTimeout = this.ConfigAsInt32("FtpReceiveTimeout", constFtpReceiveTimeout);
      this.m_defaultUser = this.ConfigAsString("XPortProUser", constDefaultUser);
      this.m_defaultPwrd = this.ConfigAsString("XPortProPassword", constDefaultPwrd);

      this.m_XPortProConfigMngr = new XPortProConfigMngr();
      this.m_XPortProConfigMngr.EventException += new EventHandler<EventArgs>(m_XPortProConfigMngr_EventException);
      this.m_XPortProConfigMngr.DebugMsg += new EventHandler<XPortProConfigDebug>(m_XPortProConfigMngr_DebugMsg);
      this.m_XPortProConfigMngr.Downloaded += new EventHandler<XPortProConfigDownloaded>(m_XPortProConfigMngr_Downloaded);
    }

    /// <summary>
    /// AppSettingsReader.GetValue throws when the key is missing or cannot be converted; any such
    /// failure yields the default.
    /// </summary>
    private string ConfigAsString (string _Key, string _Default) {
      try {
        return (string)this.m_Config.GetValue(_Key, typeof(string));
      }
      catch {
        return _Default;
      }
    }

    private int ConfigAsInt32 (string _Key, int _Default) {
      try {
        return (int)this.m_Config.GetValue(_Key, typeof(int));
      }
      catch {
        return _Default;
      }
    }

    private void m_XPortProConfigMngr_Downloaded (object sender, XPortProConfigDownloaded e) {
      this.HandleXPortFtpDataResult(e.IPAddr, e.Data);
    }

    private void m_XPortProConfigMngr_DebugMsg (object sender, XPortProConfigDebug e) {
      this.fireLog(e.Message);
    }

    /// <summary>
    /// Manager failures report both EventException and a failed EventResult, once: the flag keeps
    /// QueryTask from reporting the same query again as a timeout.
    /// </summary>
    private void m_XPortProConfigMngr_EventException (object sender, EventArgs e) {
      this.m_FtpDataReceived = true;
      this.IPAddr = this.m_XPortProConfigMngr.IPAddr;
      this.LastException = this.m_XPortProConfigMngr.LastException;

      this.fireException();

      this.HandleXPortFtpDataError();
    }

    /// <summary>
    /// Runs on the worker thread with the address as its parameter. A successful return from the
    /// poll loop skips the EXIT log, which only the failure path reaches.
    /// </summary>
    private void QueryTask (object _Parameter) {
      string sIpAddr = _Parameter as string;

      try {
        // Resets the shared manager before this query's address and login are applied.
        this.m_XPortProConfigMngr.ClrConfig();
        this.m_XPortProConfigMngr.IPAddr = sIpAddr;
        this.m_XPortProConfigMngr.User = this.m_defaultUser;
        this.m_XPortProConfigMngr.Password = this.m_defaultPwrd;

        // Cleared before Download so that a flag left over from an earlier query cannot end this
        // query's wait.
        this.m_FtpDataReceived = false;
        this.m_XPortProConfigMngr.Download();

        // Poll count is timeout divided by sleep time, 1000 / 100 = 10 by default.
        int nLoopEnde = this.m_nFtpReceiveTimeout / constSleepTime;
        // With the defaults this polls 1000 / 100 = 10 times. A timeout below constSleepTime gives
        // zero passes, and the timeout exception is thrown without checking the flag.
        for (int nCnt = 0; nCnt < nLoopEnde; nCnt++) {
          if (this.m_FtpDataReceived)
            return;

          Thread.Sleep(constSleepTime);
        }

        throw new Exception("GetXPortFtpInformationen::QueryTask() Timeout " + sIpAddr);
      }
      catch (Exception ex) {
        this.fireLog("GetXPortFtpInformationen::QueryTask() Exception = " + ex.Message);

        // Failure state is set before the events fire, because HandleXPortFtpDataError reads it.
        this.IPAddr = sIpAddr;
        this.LastException = ex;

        this.fireException();

        this.HandleXPortFtpDataError();
      }

      this.fireLog("GetXPortFtpInformationen::QueryTask() EXIT");
    }

    /// <summary>
    /// Each call starts a new thread that uses the one shared manager; results come back only
    /// through the events.
    /// </summary>
    public void Start (string sIpAddr) {
      this.fireLog("GetXPortFtpInformationen::Start(" + sIpAddr + ")");

      this.m_QueryThread = new Thread(new ParameterizedThreadStart(this.QueryTask));
      this.m_QueryThread.Name = "FTP:";
      this.m_QueryThread.Start(sIpAddr);
    }
  }
}
