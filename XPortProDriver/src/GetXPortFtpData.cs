using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;

namespace XPortPro.Driver
{
    public class GetXPortFtpData : XPortFtpDataBasic
    {
        private Int32 m_nFtpTransmitTimeout;

        private string m_defaultUser = null;
        private string m_defaultPwrd = null;

        /// <summary>
        /// Holds only the most recent thread; a second Start replaces the reference without waiting
        /// for the first download.
        /// </summary>
        private Thread  m_TransmitThread = null;

        private AppSettingsReader m_Config;

        public Int32  TransmitTimeout
        {
            get { return m_nFtpTransmitTimeout;}
            set { m_nFtpTransmitTimeout = value;}
        }

        public event EventHandler<EventArgs> Error;
        public event EventHandler<EventArgs> Ok;
        public event EventHandler<BelreRia.LogEvent> Log;
        
        public GetXPortFtpData()
        {
            m_Config = new AppSettingsReader();

            // Each setting falls back to its const default when the key is missing or its value
            // cannot be converted, because the helpers swallow the exception from GetValue.
            m_nFtpTransmitTimeout  = ConfigAsInt32("FtpTransmitTimeout", constFtpTransmitTimeout);
            m_defaultUser = ConfigAsString("XPortProUser", constDefaultUser);
            m_defaultPwrd = ConfigAsString("XPortProPassword", constDefaultPwrd);
       }


        void ggfError()
        {
            ggfLog("PutXPortFtpData::ggfError()");
            if (Error == null)
                return;

            Error(this, new EventArgs());
        }

        void ggfOk()
        {
            ggfLog("PutXPortFtpData::ggfOk()");

            if (Ok == null) 
                return;
            Ok(this,new EventArgs());
        }

        void ggfLog(string _sMsg)
        {
            if (Log == null) 
                return;
            Log(this, new BelreRia.LogEvent(_sMsg));
        }

        private string ConfigAsString( string _Key, string _Default)
        {
            try
            {
                return (string)m_Config.GetValue(_Key, typeof(string));
            }
            catch
            {
                return _Default;
            }
        }

        private Int32 ConfigAsInt32(string _Key, Int32 _Default)
        {
            try
            {
                return (Int32)m_Config.GetValue(_Key, typeof(Int32));
            }
            catch
            {
                return _Default;
            }
        }

        /// <summary>
        /// The parameter is the array built by Start, so a path may contain commas.
        /// </summary>
        void TransmitTask( object _Parameter )
        {
            ggfLog("GetPortFtpData::TransmitTask() ENTRY");

            try
            {
                // A parameter that is not a string array makes this null, and the resulting
                // exception is reported through Error.
                String[] S = _Parameter as String[];

                // Start always builds four items; any other count is reported through Error
                // instead of being used.
                if (S.Length != 4) 
                    throw new Exception("Items.Length != 4");

                String sSrcIp   = S[0];
                String sSrcPath = S[1];
                String sDesPath = S[2];
                // Start passes bool.ToString(), so this reads "True" or "False"; other text throws
                // FormatException and goes to Error.
                Boolean isUTF8  = Convert.ToBoolean(S[3]);

                // Deleting first means that if the download fails, no copy from an earlier run is
                // left at the destination.
                if (File.Exists(sDesPath))
                {
                    File.Delete(sDesPath);
                }

                using (WebClient W = new WebClient())
                {
                    NetworkCredential Cre = new NetworkCredential(m_defaultUser, m_defaultPwrd);

                    Uri Src = new Uri(string.Format("ftp://{0}{1}",
                                        sSrcIp, sSrcPath));

                    W.Credentials = Cre;

                    W.DownloadFile(Src.ToString(), sDesPath);
                }

                // Reached only after DownloadFile returns, so Ok means the whole file was written.
                ggfOk();
            }
            catch (Exception exc)
            {
                ggfLog("GetPortFtpData::TransmitTask() Exception = " + exc.Message);

                ggfError();
            }

            ggfLog("GetPortFtpData::TransmitTask() EXIT");
        }

        public void Start(string _IpAddr, string sSrcPath, string sDesPath, bool isUTF8)
        {
            string Param = string.Format("{0},{1},{2},{3}", _IpAddr, sSrcPath, sDesPath, isUTF8);

            ggfLog("GetPortFtpData::Start(" + Param + ")");

            // A new Thread is a foreground thread by default, so the process keeps running until
            // the download finishes; Start itself returns at once.
            m_TransmitThread = new Thread(TransmitTask);
            m_TransmitThread.Start(new String[] { _IpAddr, sSrcPath, sDesPath, isUTF8.ToString() });
        }
    }
}
