using System;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Text;

namespace XPortPro.Driver
{
    public class XPortProConfigMngr
    {
        /// <summary>
        /// Defaults for the parameterless constructor; the file name is also the target of every
        /// download.
        /// </summary>
        private const string constCfgFile = "xport_pro.xcr";
        private const string constIpAddr  = "192.168.0.100";
        private const string constUser    = "admin";
        private const string constPassword= "PASS";

        private string m_sIpAddr;
        private string m_sUser;
        private string m_sPassword;

        private string m_sSrcPath;
        private string m_sDesPath;
        /// <summary>
        /// Comma-separated group text sent by Download(); starts empty after ClrConfig.
        /// </summary>
        private string m_sFlags;

        /// <summary>
        /// Shared by all instances, so downloads run one at a time.
        /// </summary>
        private static readonly Object m_Lock = new Object();

        public event EventHandler<EventArgs>            EventException;
        public event EventHandler<XPortProConfigDebug>  DebugMsg;
        public event EventHandler<XPortProConfigDownloaded> Downloaded;
        public event EventHandler<EventArgs>            Uploaded;

        public string IPAddr
        {
            get { return m_sIpAddr; }
            set
            {
                // The message is tagged with the address held before this assignment, which is
                // null on the first set from the constructor.
                fireDebugMsg(m_sIpAddr, String.Format("IPAddr = '{0}'", value));
                m_sIpAddr = value;
            }
        }

        public string User
        {
            get { return m_sUser; }
            set
            {
                fireDebugMsg(m_sIpAddr, String.Format("User = '{0}'", value));
                m_sUser = value; }
        }

        public string Password
        {
            get { return m_sPassword; }
            set
            {
                fireDebugMsg(m_sIpAddr, String.Format("Password = '{0}'", "******"));
                m_sPassword = value;
            }
        }

        public string SrcPath
        {
            get {  return m_sSrcPath; }
            set {
                fireDebugMsg(m_sIpAddr, String.Format("SrcPath = '{0}'", value));
                m_sSrcPath = value; }
        }

        public string DesPath
        {
            get {  return m_sDesPath; }
            set {
                fireDebugMsg(m_sIpAddr, String.Format("DesPath = '{0}'", value));
                m_sDesPath = value; }
        }

        /// <summary>
        /// Set only by fireException and never cleared, so after a later success it still holds the
        /// previous error.
        /// </summary>
        public Exception LastException { get; private set; }
                
        public XPortProConfigMngr(string _sIpAddr, string _sUser, string _sPassword)
        {
            // Going through the setters fires DebugMsg, but no handler can be attached yet inside
            // the constructor, so nothing is raised.
            IPAddr = _sIpAddr;
            User = _sUser;
            Password = _sPassword;

            // Starts the group list as an empty string, so AddConfig adds no leading comma.
            ClrConfig();
        }

        public XPortProConfigMngr():this(constIpAddr, constUser, constPassword )
        {


        }

        private void fireException(Exception _Exception)
        {
            // Stored before the event is raised so handlers can read the error, since the event
            // args carry none.
            LastException = _Exception;

            if (EventException == null)
                return;

            EventException(this, new EventArgs());
        }

        private void fireDebugMsg(string _sIPAddr, string _sMsg)
        {
            if (DebugMsg == null)
                return;

            DebugMsg(this, new XPortProConfigDebug(_sIPAddr, _sMsg));
        }

        private void fireDownloaded(string _sIPAddr, string _sData)
        {
            if (Downloaded == null) 
                return;

            Downloaded(this, new XPortProConfigDownloaded(_sIPAddr, _sData));
        }

        private void fireUploaded()
        {
            if (Uploaded == null)
                return;

            Uploaded(this, new EventArgs());
        }

        private bool CheckFlag( XPortProConfigFlags _Flags, XPortProConfigFlags _Flag)
        {
            return (_Flags & _Flag) == _Flag;
        }

        void AddFlag(ref string _sFlags, string _sFlag)
        {
            if (!string.IsNullOrEmpty(_sFlags))
            {
                _sFlags += ",";
            }

            _sFlags += _sFlag;
        }

        /// <summary>
        /// Only six groups are accepted; every other value, including undefined, throws. For
        /// example CpGroup gives "cp group".
        /// </summary>
        string BuildArgs( XPortProConfigFlags _Flag)
        {
            switch( _Flag)
            {
                case XPortProConfigFlags.CpGroup: return "cp group";
                case XPortProConfigFlags.Email: return "email";
                case XPortProConfigFlags.Firmware: return "firmware";
                case XPortProConfigFlags.Interface: return "interface";
                case XPortProConfigFlags.Line: return "line";
                case XPortProConfigFlags.TunnelAccept: return "tunnel accept";

                default: break;
            }

            throw new Exception( String.Format("unknown XPortProConfigFlags::{0}", _Flag));

        }
        #region public

        public void ClrConfig()
        {
            m_sFlags = string.Empty;
        }

        /// <summary>
        /// Appends with a comma separator: after SetConfig(Line), AddConfig(Email) leaves
        /// "line,email". Duplicates are kept, and an unsupported flag throws to the caller because
        /// there is no catch here.
        /// </summary>
        public void AddConfig( XPortProConfigFlags _Flag)
        {
            if (! String.IsNullOrEmpty(m_sFlags))
            {
                m_sFlags += ",";
            }

            m_sFlags += BuildArgs(_Flag);
        }

        /// <summary>
        /// Replaces the whole list with one group, so a following Download() requests just that
        /// group.
        /// </summary>
        public void SetConfig( XPortProConfigFlags _Flag)
        {
            m_sFlags = BuildArgs(_Flag);
        }

        public void Download(string _sFlags)
        {
            WebClient W = null;
            // Copied before waiting on the lock, so the request goes to the address current at the
            // call even if IPAddr changes while queued.
            string sIpAddr = m_sIpAddr;

            lock (m_Lock )
            {
                try
                {
                    NetworkCredential Cre = new NetworkCredential(m_sUser, m_sPassword);

                    Uri Des = new Uri(string.Format("ftp://{0}/{1}:{2}",
                        sIpAddr, constCfgFile, _sFlags));

                    fireDebugMsg(sIpAddr, "FtpDownload:Execute()");
                    fireDebugMsg(sIpAddr, "User: " + Cre.UserName);
                    fireDebugMsg(sIpAddr, "Pwrd: ******");
                    fireDebugMsg(sIpAddr, "URI: " + Des.AbsoluteUri);

                    W = new WebClient { Credentials = Cre };

                    byte[]  bBuf = W.DownloadData(Des.ToString());

                    // ASCII decoding turns any byte above 127 into '?', so non-ASCII text in the
                    // reply is not preserved.
                    string sBuf = Encoding.ASCII.GetString(bBuf);

                    fireDebugMsg(sIpAddr, sBuf);

                    fireDownloaded(sIpAddr, sBuf);
                }
                catch (Exception E )
                {
                    fireException(E);
                }
                finally
                {
                    // W is still null when the failure happens before it is created, such as a bad
                    // URI.
                    if (W != null) W.Dispose();
                }
            }
        }

        /// <summary>
        /// The catch here exists for BuildArgs; failures of the transfer itself are already caught
        /// inside Download(string).
        /// </summary>
        public void Download( XPortProConfigFlags _Flags )
        {
            try
            {
                Download( BuildArgs(_Flags) );
            }
            catch (Exception E)
            {
                fireException(E);
            }
        }

        public void Download()
        {
            try
            {
                // Sends whatever AddConfig or SetConfig left, which is empty if neither was
                // called.
                Download(m_sFlags);
            }
            catch (Exception E)
            {
                fireException(E);
            }
        }

        /// <summary>
        /// The UTF-8 flag only chooses how the file is decoded for the debug message; the raw bytes
        /// are uploaded unchanged.
        /// </summary>
        public void Upload(bool _IsUTF8)
        {
            try
            {
                if (!System.IO.File.Exists(m_sSrcPath))
                    throw new Exception(String.Format("File '{0}' not found!", m_sSrcPath));

                byte[] B;
                using (System.IO.FileStream F = new System.IO.FileStream(m_sSrcPath, System.IO.FileMode.Open))
                {
                    B = new byte[F.Length];

                    // A single Read is expected to return the whole file; a shorter count is
                    // treated as an error.
                    if (F.Read(B, 0, B.Length) != B.Length)
                        throw new Exception(String.Format("File '{0}' not read!", m_sSrcPath));
                }

                string S;

                if (_IsUTF8)
                {
                    S = Encoding.UTF8.GetString(B);

                }
                else
                {
                    S = Encoding.ASCII.GetString(B);
                }

                fireDebugMsg(m_sIpAddr, S );

                NetworkCredential Cre = new NetworkCredential(m_sUser, m_sPassword);

                Uri Des = new Uri(string.Format("ftp://{0}/{1}", m_sIpAddr, m_sDesPath));

                fireDebugMsg(m_sIpAddr, "UploadData:Execute()");
                fireDebugMsg(m_sIpAddr, "User: " + Cre.UserName);
                fireDebugMsg(m_sIpAddr, "Pwrd: ******");
                fireDebugMsg(m_sIpAddr, "URI: " + Des.AbsoluteUri);

                Byte[] B2;
                using (WebClient W = new WebClient { Credentials = Cre })
                    B2 = W.UploadData(Des, B);

                string S2 = Encoding.ASCII.GetString(B2);

                fireDebugMsg(m_sIpAddr, S2);

                fireUploaded();
            }
            catch (Exception E)
            {
                string sMsg = "150 Accepting XML configuration file for upload";

                // An exception whose message contains this reply is counted as a finished upload:
                // DebugMsg and Uploaded fire and EventException does not.
                if (E.Message.Contains(sMsg))
                {
                    fireDebugMsg(m_sIpAddr, sMsg);
                    fireUploaded();
                }
                else
                {
                    fireException(E);
                }
            }
        }
        #endregion
    }
}
