/*
 * Carries one request's settings to the worker thread: whether to use a proxy, its scheme, host,
 * port and credentials, plus the Base that UpdateService fills in.
 */
using System;

namespace AppUpdateService
{
	public class UpdateServiceArgs
	{
		public String InfoFile = String.Empty;
		public String Base = String.Empty;

		public bool UseProxy = false;
		public bool SavePassword = false;

		public String Proxy = String.Empty;
		public String User = String.Empty;
		public String Password = String.Empty;
		public String Domain = String.Empty;

		public String ProxyProtocol = "http";
		public String ProxyPort = "80";
	}
}
