/*
 * Holds SMTP mail settings (port, minimum delay, host, user, password, sender, receiver, subject)
 * and normalizes most values as they are assigned. The Port setter passes through ValidateWord,
 * and each string setter goes through ValidateString with its own length limit, so stored strings
 * are never null and never exceed that limit. MinDelay is stored unchecked. The constructor calls
 * Init, which resets every property through the same setters.
 */
namespace KNXGate2Project.Define
{
	public class SMTPSetup
	{
		private int m_nPort;
		private int m_nMinDelay;
		private string m_sHost;
		private string m_sUser;
		private string m_sPassword;
		private string m_sSender;
		private string m_sReceiver;
		private string m_sBetreff;

		public readonly int constDefaultSMTPPort = 25;
		public readonly int constDefaultMinDelay = 0;
		public int Port
		{
			get { return m_nPort; }
			// An out-of-range port is replaced by the default rather than clamped, so 70000
			// becomes 25.
			set { m_nPort = ValidateWord(value, constDefaultSMTPPort); }
		}

		public int MinDelay
		{
			get { return m_nMinDelay; }
			set { m_nMinDelay = value; }
		}

		public readonly int constMaxCharHost = 48;
		public string Host
		{
			get { return m_sHost; }
			set { m_sHost = ValidateString(value, constMaxCharHost); }
		}

		public readonly int constMaxCharUser = 48;
		public string User
		{
			get { return m_sUser; }
			set { m_sUser = ValidateString(value, constMaxCharUser); }
		}

		public readonly int constMaxCharPassword = 48;
		public string Password
		{
			get { return m_sPassword; }
			set { m_sPassword = ValidateString(value, constMaxCharPassword); }
		}

		public readonly int constMaxCharSender = 58;
		public string Sender
		{
			get { return m_sSender; }
			set { m_sSender = ValidateString(value, constMaxCharSender); }
		}

		public readonly int constMaxCharReceiver = 58;
		public string Receiver
		{
			get { return m_sReceiver; }
			set { m_sReceiver = ValidateString(value, constMaxCharReceiver); }
		}

		public readonly int constMaxCharSubject = 58;
		public string Subject
		{
			get { return m_sBetreff; }
			set { m_sBetreff = ValidateString(value, constMaxCharSubject); }
		}

		// --------------------------------------------------------------------------
		public SMTPSetup()
		{
			Init();
		}


		// --------------------------------------------------------------------------
		int ValidateWord(int _wValue, int _wDefault)
		{
			if (_wValue < 0) { return _wDefault; }
			if (_wValue > 0xFFFF) { return _wDefault; }
			return _wValue;
		}

		// --------------------------------------------------------------------------
		int Validate9999(int _Value, int _Default)
		{
			if (_Value < 0) { return _Default; }
			if (_Value > 9999) { return _Default; }
			return _Value;
		}

		// --------------------------------------------------------------------------
		string ValidateString(string _sValue, int _nMax)
		{
			if (string.IsNullOrEmpty(_sValue))
			{
				return string.Empty;
			}
			if (_sValue.Length > _nMax)
			{
				return _sValue.Substring(0, _nMax);
			}
			return _sValue;
		}

		// --------------------------------------------------------------------------
		public void Init()
		{
			Port = constDefaultSMTPPort;
			MinDelay = constDefaultMinDelay;
			Host = string.Empty;
			User = string.Empty;
			Password = string.Empty;
			Sender = string.Empty;
			Receiver = string.Empty;
			Subject = string.Empty;
		}
	}
}
