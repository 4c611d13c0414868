using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Mail server settings; the setters clamp rather than reject, so a value that is too long or
    /// out of range never raises an error.
    /// </summary>
    public class SMTPSetup
    {
        public readonly int constDefaultSMTPPort = 25;
        /// <summary>
        /// Never assigned, so it keeps the int default of 0, and Init resets MinDelay to 0.
        /// </summary>
        public readonly int constDefaultMinDelay;

        public readonly int constMaxCharHost = 48;
        public readonly int constMaxCharUser = 48;
        public readonly int constMaxCharPassword = 48;
        public readonly int constMaxCharSender = 58;
        public readonly int constMaxCharReceiver = 58;
        public readonly int constMaxCharSubject = 58;

        private int m_nPort;
        private int m_nMinDelay;
        private string m_sHost;
        private string m_sUser;
        private string m_sPassword;
        private string m_sSender;
        private string m_sReceiver;
        private string m_sBetreff;

        public int Port {
            get { return(m_nPort); }
            // A port outside 0..65535, for example 70000 or -1, becomes 25.
            set { m_nPort = ValidateWord(value, constDefaultSMTPPort); }
        }
        public int MinDelay {
            get { return (m_nMinDelay); }
            // MinDelay is stored as given with no range check.
            set { m_nMinDelay = value; }
        }
        public string Host
        {
            get { return(m_sHost); }
            // Null becomes an empty string, and text longer than 48 characters is cut to its first
            // 48.
            set { m_sHost = ValidateString(value, constMaxCharHost); }
        }
        public string User
        {
            get { return (m_sUser); }
            set { m_sUser = ValidateString(value, constMaxCharUser); }
        }
        public string Password
        {
            get { return (m_sPassword); }
            set { m_sPassword = ValidateString(value, constMaxCharPassword); }
        }
        public string Sender
        {
            get { return (m_sSender); }
            set { m_sSender = ValidateString(value, constMaxCharSender); }
        }
        public string Receiver
        {
            get { return (m_sReceiver); }
            set { m_sReceiver = ValidateString(value, constMaxCharReceiver); }
        }
        public string Subject
        {
            get { return (m_sBetreff); }
            set { m_sBetreff = ValidateString(value, constMaxCharSubject); }
        }

        public SMTPSetup()
        {
            Init();
        }

        /// <summary>
        /// Die Funktion prüft den Wert _wValue auf Bereich zwischen [0..65535].
        /// Liegt der Wert außerhalb wird der _wDefault geliefert.
        /// </summary>
        /// <param name="_wValue"></param>
        /// <param name="_wDefault"></param>
        /// <returns></returns>
        private int ValidateWord(int _wValue, int _wDefault)
        {
            if (_wValue < 0)
                return (_wDefault);
            if (_wValue > 65535)
                return (_wDefault);
            return (_wValue);
        }

        /// <summary>
        /// Die Funktion prüft den Wert _Value auf Bereich zwischen [0..9999].
        /// Liegt der Wert außerhalb wird der _Default geliefert.
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_Default"></param>
        /// <returns></returns>
        private int Validate9999(int _Value, int _Default)
        {
            if (_Value < 0)
                return (_Default);
            if (_Value > 9999)
                return (_Default);
            return (_Value);
        }

        /// <summary>
        /// Die Funktion prüft die Länge der String auf Maximum _nMax.
        /// Ist der Wert zu lang wird die maximale Länge _nMax geliert.
        /// </summary>
        /// <param name="_sValue"></param>
        /// <param name="_nMax"></param>
        /// <returns></returns>
        private string ValidateString(string _sValue, int _nMax)
        {
            // Null and empty both store string.Empty, so the getters never return null after a
            // set.
            if (string.IsNullOrEmpty(_sValue))
                return (string.Empty);
            // Truncation rather than rejection: a 60-character receiver keeps its first 58
            // characters.
            if (_sValue.Length > _nMax)
                return (_sValue.Substring(0, _nMax));
            return (_sValue);
        }

        /// <summary>
        /// Writes the fields directly and skips validation; the defaults are already in range.
        /// </summary>
        public void Init()
        {
            m_nPort = constDefaultSMTPPort;
            m_nMinDelay = constDefaultMinDelay;
            m_sHost = string.Empty;
            m_sUser = string.Empty;
            m_sPassword = string.Empty;
            m_sSender = string.Empty;
            m_sReceiver = string.Empty;
            m_sBetreff = string.Empty;
        }
    }
}
