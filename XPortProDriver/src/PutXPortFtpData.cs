/*
 * Passes a source and a destination path to XPortProConfigMngr.Upload for one device on a
 * background thread and reports the outcome through events. Start packs the address, both paths
 * and the UTF-8 flag into a string array for TransmitTask. TransmitTask configures the shared
 * manager, clears m_FtpDataTransmitted, calls Upload, then polls the flag until the Uploaded or
 * EventException handler sets it or the timeout runs out. Success raises Ok; any failure or
 * timeout raises EventException.
 */
using System;
using System.Threading;
using System.Configuration;

namespace XPortPro.Driver {
  public class PutXPortFtpData : XPortFtpDataBasic {

    private int m_nFtpTransmitTimeout;
    private string m_defaultUser;
    private string m_defaultPwrd;

    /// <summary>
    /// Set by the Uploaded and EventException handlers and cleared before each Upload; TransmitTask
    /// polls it.
    /// </summary>
    private bool m_FtpDataTransmitted;
    private Thread m_TransmitThread;
    private XPortProConfigMngr m_XPortProConfigMngr;
    private AppSettingsReader m_Config;

    public int TransmitTimeout
    {
      get { return this.m_nFtpTransmitTimeout; }
      set { this.m_nFtpTransmitTimeout = value; }
    }

    /// <summary>
    /// After a manager failure this holds the manager's address; after a TransmitTask failure it is
    /// set to empty.
    /// </summary>
    public string IPAddress { get; private set; }
    public Exception LastException { get; private set; }

    public event EventHandler<EventArgs> EventException;
    public event EventHandler<EventArgs> Ok;
    public event EventHandler<BelreRia.LogEvent> Log;

    public PutXPortFtpData () {
      this.m_Config = new AppSettingsReader();
      this.m_nFtpTransmitTimeout = this.ConfigAsInt32("FtpTransmitTimeout", constFtpTransmitTimeout);
      this.m_defaultUser = this.ConfigAsString("XPortProUser", constDefaultUser);
      this.m_defaultPwrd = this.ConfigAsString("XPortProPassword", constDefaultPwrd);

      this.m_XPortProConfigMngr = new XPortProConfigMngr();
      this.m_XPortProConfigMngr.EventException += new EventHandler<EventArgs>(m_XPortProConfigMngr_EventException);
      this.m_XPortProConfigMngr.DebugMsg += new EventHandler<XPortProConfigDebug>(m_XPortProConfigMngr_DebugMsg);
      this.m_XPortProConfigMngr.Uploaded += new EventHandler<EventArgs>(m_XPortProConfigMngr_Uploaded);
    }

    private void fireException () {
      this.fireLog("PutXPortFtpData::fireException()");
      if (null == this.EventException)
        return;

      this.EventException(this, new EventArgs());
    }

    private void fireOk () {
      this.fireLog("PutXPortFtpData::fireOk()");
      if (null == this.Ok)
        return;

      this.Ok(this, new EventArgs());
    }

    private void fireLog (string _sMsg) {
      if (null == this.Log)
        return;

      this.Log(this, new BelreRia.LogEvent(_sMsg));
    }

    private void m_XPortProConfigMngr_DebugMsg (object sender, XPortProConfigDebug e) {
      this.fireLog(e.Message);
    }

    /// <summary>
    /// Manager failures report EventException once: the flag keeps TransmitTask from reporting
    /// the same upload again as a timeout.
    /// </summary>
    private void m_XPortProConfigMngr_EventException (object sender, EventArgs e) {
      this.m_FtpDataTransmitted = true;
      this.IPAddress = this.m_XPortProConfigMngr.IPAddr;
      this.LastException = this.m_XPortProConfigMngr.LastException;

      this.fireException();
    }

    /// <summary>
    /// Ends the poll loop in TransmitTask and raises Ok.
    /// </summary>
    private void m_XPortProConfigMngr_Uploaded (object sender, EventArgs e) {
      this.m_FtpDataTransmitted = true;
      this.fireOk();
    }

    /// <summary>
    /// A missing or unconvertible key makes GetValue throw, and the method falls back to the
    /// default.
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

    /// <summary>
    /// Expects the four-string array built by Start. Any other shape, including a non-array
    /// parameter, fails through the catch and raises EventException.
    /// </summary>
    private void TransmitTask (object _Parameter) {

      this.fireLog("PutXPortFtpData::TransmitTask() ENTRY");
      try {
        // Parameters travel as one array, so a path may contain commas.
        string[] arrParas = _Parameter as string[];
        if (4 != arrParas.Length)
          throw new Exception("Items.Length != 4");

        // Resets the shared manager before this upload's settings are applied.
        this.m_XPortProConfigMngr.ClrConfig();
        this.m_XPortProConfigMngr.IPAddr = arrParas[0];
        this.m_XPortProConfigMngr.User = this.m_defaultUser;
        this.m_XPortProConfigMngr.Password = this.m_defaultPwrd;
        this.m_XPortProConfigMngr.SrcPath = arrParas[1];
        this.m_XPortProConfigMngr.DesPath = arrParas[2];
        // Start passes bool.ToString(), "True" or "False", which Convert.ToBoolean reads back; any
        // other text throws into the catch.
        bool isUTF8 = Convert.ToBoolean(arrParas[3]);

        this.m_FtpDataTransmitted = false;
        this.m_XPortProConfigMngr.Upload(isUTF8);

        // With the default 1000 ms and 100 ms sleep this polls 10 times. A return from the loop
        // skips the EXIT log.
        int nLoopEnde = this.m_nFtpTransmitTimeout / constSleepTime;
        for (int nCnt = 0; nCnt < nLoopEnde; nCnt++) {
          if (this.m_FtpDataTransmitted)
            return;

          Thread.Sleep(constSleepTime);
        }

        throw new Exception("PutXPortFtpData::TransmitTask() Timeout ");
      }
      catch (Exception ex) {
        this.fireLog("PutXPortFtpData::TransmitTask() Exception = " + ex.Message);

        // On this path the address is cleared, unlike in the manager failure handler.
        this.IPAddress = string.Empty;
        this.LastException = ex;

        this.fireException();
      }

      this.fireLog("PutXPortFtpData::TransmitTask() EXIT");
    }

    /// <summary>
    /// Each call starts a new unnamed thread that uses the one shared manager; sPara is built only
    /// for the log.
    /// </summary>
    public void Start (string sIpAddr, string sSrcPath, string sDesPath, bool isUTF8) {

      string sPara = string.Format("{0},{1},{2},{3}", sIpAddr, sSrcPath, sDesPath, isUTF8);
      this.fireLog("PutXPortFtpData::Start(" + sPara + ")");

      this.m_TransmitThread = new Thread(new ParameterizedThreadStart(this.TransmitTask));
      this.m_TransmitThread.Start(new string[] { sIpAddr, sSrcPath, sDesPath, isUTF8.ToString() });
    }
  }
}
