/*
 * Looks up whether a newer release of a product exists by downloading an XML info file from a
 * configured update server on a background thread. Server settings come from the application
 * config when the service is constructed. StartGetInformation builds the base URL into the
 * caller's argument object and hands that object to the worker, which may route the request
 * through a proxy. The outcome, either product data or an error message, is returned only through
 * the Result event, raised on the worker thread.
 */
using System;
using System.Configuration;
using System.Net;
using System.Xml;
using System.Threading;

namespace AppUpdateService
{
	public class UpdateService
	{
		public event EventHandler<UpdateServiceEvent> Result;

		private string m_Protocol;
		public string Protocol
		{
			set { m_Protocol = value; }
			get { return m_Protocol; }
		}

		private string m_Server;
		public string Server
		{
			set { m_Server = value; }
			get { return m_Server; }
		}

		private string m_Path;
		public string Path
		{
			set { m_Path = value; }
			get { return m_Path; }
		}

		private string m_Project;
		public string Project
		{
			set { m_Project = value; }
			get { return m_Project; }
		}

		private string m_InfoFile;

		/// <summary>
		/// Config values are loaded first and can then be overridden through the properties,
		/// because the base URL is only assembled when StartGetInformation runs.
		/// </summary>
		public UpdateService(string _Project)
		{
			ReadConfig();
			m_Project = _Project;
		}

		/// <summary>
		/// Each key is read on its own, so a missing or unreadable key becomes an empty string
		/// instead of stopping the remaining keys.
		/// </summary>
		private void ReadConfig()
		{
			AppSettingsReader asr = new AppSettingsReader();

			try { m_Protocol = (string)asr.GetValue("UpdateService.m_Protocol", typeof(string)); }
			catch { m_Protocol = ""; }

			try { m_Server = (string)asr.GetValue("UpdateService.m_Server", typeof(string)); }
			catch { m_Server = ""; }

			try { m_Path = (string)asr.GetValue("UpdateService.m_Path", typeof(string)); }
			catch { m_Path = ""; }

			try { m_InfoFile = (string)asr.GetValue("UpdateService.m_InfoFile", typeof(string)); }
			catch { m_InfoFile = ""; }
		}

		/// <summary>
		/// The trailing slash lets the info file name be appended directly; empty settings give a
		/// string that fails as a Uri and comes back as an error event.
		/// </summary>
		private string BuildBaseString()
		{
			return m_Protocol + "://" + m_Server + "/" + m_Path + "/";
		}

		/// <summary>
		/// Yields scheme, "://", host, ":", port; with the default argument values the scheme is
		/// "http" and the port "80".
		/// </summary>
		private string BuildProxyString(string _Protocol, string _Proxy, string _Port)
		{
			return _Protocol + "://" + _Proxy + ":" + _Port;
		}

		/// <summary>
		/// With no subscribers the result is silently dropped; handlers run on the calling thread,
		/// which here is the worker thread.
		/// </summary>
		private void ggfResult(string _Message)
		{
			if (Result == null) return;
			Result(this, new UpdateServiceEvent(_Message));
		}

		private void ggfResult(string _Product, string _Version, string _Base, string _Link)
		{
			if (Result == null) return;
			Result(this, new UpdateServiceEvent(_Product, _Version, _Base, _Link));
		}

		/// <summary>
		/// Any failure, whether missing args, a bad URI, a network error or a missing XML node, is
		/// caught and raised as one error event, so each run raises exactly one event when there is
		/// a subscriber.
		/// </summary>
		private void ThreadGetInformation(object parameter)
		{
			HttpWebRequest HWRQ = null;
			HttpWebResponse HWRP = null;
			XmlReader xrIn = null;

			XmlDocument xdIn = null;

			try
			{
				// Arguments
				UpdateServiceArgs args = parameter as UpdateServiceArgs;
				if (args == null) throw new Exception("No UpdateServiceArgs as parameter");

				// Build XML request
				Uri Updater = new Uri(args.Base + this.m_InfoFile);

				HWRQ = (HttpWebRequest)WebRequest.Create(Updater);

				// when there is a proxy ...
				if (args.UseProxy)
				{
					string proxyString = BuildProxyString(args.ProxyProtocol, args.Proxy, args.ProxyPort);
					Uri Proxy = new Uri(proxyString);

					WebProxy wpProxy = new WebProxy();
					wpProxy.Address = Proxy;

					// An empty or null domain selects the two-argument credential.
					if (String.IsNullOrEmpty(args.Domain))
					{
						wpProxy.Credentials = new NetworkCredential(args.User, args.Password);
					}
					else
					{
						wpProxy.Credentials = new NetworkCredential(args.User, args.Password, args.Domain);
					}

					HWRQ.Proxy = wpProxy;
				}

				HWRQ.Method = "GET";
				HWRQ.ContentType = "text/xml; encoding='utf-8'";

				// does it work
				HWRP = (HttpWebResponse)(HWRQ.GetResponse());

				// A DOCTYPE in the response throws here, and the exception is reported as an error
				// event.
				xrIn = new XmlTextReader(HWRP.GetResponseStream()) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
				xdIn = new XmlDocument();
				xdIn.XmlResolver = null;
				xdIn.Load(xrIn);

				// The paths start at the document node, so the root element must be Application;
				// all three child nodes are required.
				XmlNode Product = xdIn.SelectSingleNode("Application/ProductName");
				if (Product == null) throw new Exception("no 'Application/ProductName' found");
				String productName = Product.InnerText;

				XmlNode Version = xdIn.SelectSingleNode("Application/ProductVersion");
				if (Version == null) throw new Exception("no 'Application/ProductVersion' found");
				String versionName = Version.InnerText;

				XmlNode Link = xdIn.SelectSingleNode("Application/SetupName");
				if (Link == null) throw new Exception("no 'Application/SetupName' found");
				String linkName = Link.InnerText;

				// Base is passed along so a subscriber can join Base and Link to locate the setup
				// file.
				ggfResult(productName, versionName, args.Base, linkName);

			}
			catch (Exception E)
			{
				ggfResult(E.Message);
			}
			finally
			{
				// an open response holds one of the two connections to the server
				if (HWRP != null) HWRP.Close();
				HWRQ = null;
				HWRP = null;
				xrIn = null;
				xdIn = null;
			}
		}

		/// <summary>
		/// Any Base the caller set is overwritten; the method returns at once and the answer
		/// arrives later through Result.
		/// </summary>
		public void StartGetInformation(UpdateServiceArgs _Args)
		{
			_Args.Base = BuildBaseString();

			// verwende einen eigenen Thread zum Update
			Thread thr = new Thread(new ParameterizedThreadStart(ThreadGetInformation));
			// a hanging request must not keep the program alive
			thr.IsBackground = true;
			thr.Start(_Args);
		}
	}
}
