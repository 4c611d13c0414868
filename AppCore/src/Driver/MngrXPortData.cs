///
///	@file	Driver/MngrXPortData.cs
/// @brief	Mit Hilfe dieses Klasse wird auf XPort-Pro Devices scanning durchgeführt.
///

using System;
using System.Collections.Generic;

using System.Timers;

using XPortPro.Driver;
using AppCore.Helper;
using BelreRia;

namespace AppCore.Driver
{
	/// <summary>
	/// Drives a discovery pass: a broadcast search finds modules, then each XPort Pro found is
	/// queried over FTP one at a time, and the finished list goes to MsgDestination.
	/// </summary>
	public class MngrXPortData
	{
		private const ushort constMinPort = 1023;
		// Kennung für das XPort Device. Steht im FTP Protocol als Feld "Product code".
		private const string constXPortProKennung = "E5";

		private bool m_LogEnabled;

		/// <summary>
		/// Just for debug-purpose
		/// </summary>
		private bool m_XPortDataSaveToFile;

		/// <summary>
		/// Klasse zum Scanning im Netzwerk nach allen XPort Deivces.
		/// </summary>
		private FindXPorts m_FindXPorts;
		/// <summary>
		/// Klasse zum allen IP-Adressen welches ein XPort Device besitzt, die Daten im FTP Verzeichnis zu lesen.
		/// </summary>
		private GetXPortFtpInformationen m_GetXPortFtpData;
		/// <summary>
		/// Timer welcher verschiedene Aktionen auslöst.
		/// </summary>
		private Timer m_TimerGetXPortFtpData;

		/// <summary>
		/// Hand-off flag between event handlers and the timer: handlers set it, the 100 ms timer
		/// consumes it and starts the next FTP query, so queries run strictly one after another.
		/// </summary>
		private bool m_StartNextFtpQuery;

		/// <summary>
		/// Locker-Object für den Threadzugriff auf die Liste "m_lstXPortData"
		/// </summary>
		private System.Object m_Locker;

		/// <summary>
		/// Liste mit allen gefunden XPort-Devices
		/// </summary>
		private List<XPortData> m_lstXPortData;
		/// <summary>
		/// enthält die akuelle Index Position (IP-Adresse) der Liste, wo ein FTP Request stattfindet
		/// </summary>
		private int m_idxXPortData;

		/// <summary>
		/// Destination für alle Meldungen
		/// </summary>
		private IMsgXPortData m_Parent;

		/// <summary>
		/// Property Log: Setzt alle Log-Meldungen frei schalten
		/// </summary>
		public bool LogEnabled {
			get	{	return m_LogEnabled;	}
			set	{	m_LogEnabled = value;	}
		}

		/// <summary>
		/// definiert die zentrale Stelle, wo die Events dann kommen sollen. 
		/// Mögliche Destination ist z.B. Main Form oder Thread als Control Klasse
		/// </summary>
		public IMsgXPortData MsgDestination {
			get	{	return m_Parent;	}
			set	{	m_Parent = value;	}
		}

		public string IPAddr { get; private set; }

		public Exception LastException { get; private set; }

		public event EventHandler<EventArgs> EventException;
		private void fireException()	{
			if (this.EventException != null){
				EventException(this, new EventArgs());
			}
		}

		// -------------------------------------------------------------------
		public MngrXPortData()
			: this(false)	{

			// The parameterless constructor also reads the debug switch for saving each device's
			// XML config to a file; the bool constructor leaves it false.
			AppConfigData lAppConfig = new AppConfigData();
			m_XPortDataSaveToFile = lAppConfig.GetBool("XPortData.SaveToFile", false);
		}

		// -------------------------------------------------------------------
		public MngrXPortData(bool _LogEnabled)	{
			// Lock object, timer and flag belong to this instance; the timer runs from Start to the
			// end of the pass.
			m_LogEnabled = _LogEnabled;

			// -------------------------------------------
			// Lock Object
			m_Locker = new System.Object();
			// -------------------------------------------
			m_StartNextFtpQuery = false;

			// -------------------------------------------
			// Liste im Allgemeinen
			m_lstXPortData = new List<XPortData>();
			// -1 so the first increment in GetNextXPortFtpData lands on index 0.
			m_idxXPortData = -1;

			// -------------------------------------------
			// für findbeginn
			m_FindXPorts = new FindXPorts();
			m_FindXPorts.Result += new EventHandler<XPortPro.Driver.BroadcastResult>(m_FindXPorts_Result);
				m_FindXPorts.Log += new EventHandler<LogEvent>(LogEvent);

			// -------------------------------------------
			// für Änderungen von Objekten in der Liste
			m_GetXPortFtpData = new GetXPortFtpInformationen();
			m_GetXPortFtpData.EventException		+= new EventHandler<EventArgs>(GetXPortFtpData_EventException);
			m_GetXPortFtpData.EventResult                 += new EventHandler<XPortFtpDataResult>(GetXPortFtpData_Result);
			m_GetXPortFtpData.EventLog += new EventHandler<LogEvent>(LogEvent);

			// -------------------------------------------
			m_TimerGetXPortFtpData = new Timer();
			m_TimerGetXPortFtpData.Interval = 100;
			m_TimerGetXPortFtpData.Elapsed += new ElapsedEventHandler(TimerGetXPortFtpData_Elapsed);

			// MsgDestination must be set before Start, because logging (when enabled) and the
			// final result call m_Parent without a null check.
			m_Parent = null;
		}

		/// <summary>
		/// Rückmelden aller gefundenen XPort-Device.
		/// </summary>
		/// <param name="_List"></param>
		private void ggfMngrXPortDataResult(List<XPortData> _List)	{
			// Kopie der Liste, damit diese von außen nicht veränderbar ist.
			List<XPortData> lMngrXPortData = new List<XPortData>();

			foreach (XPortData lItem in _List){	
				XPortData lDestination = lItem.Copy();
				lMngrXPortData.Add(lDestination);
			}

			// Event bekannt machen welches aus m_GetXPortFtpData kommt 
			m_Parent.Result(lMngrXPortData);
		}

		/// <summary>
		/// Does nothing unless logging is enabled; when enabled, MsgDestination must not be null.
		/// </summary>
		public void ggfLogMessage(string _sMsg)	{
			if (!m_LogEnabled) return;
			m_Parent.Log(new LogEvent(_sMsg));
		}

		public void ggfLog(LogEvent _LogEvent)	{
			if (!m_LogEnabled) return;
			m_Parent.Log(_LogEvent);
		}

		private void LogEvent(object sender, LogEvent e)
		{
			ggfLog(e);
		}

		/// <summary>
		/// Evente Routine vom Timer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimerGetXPortFtpData_Elapsed(object sender, ElapsedEventArgs e){
			// Clear the flag under the lock before querying so no other timer tick, also one
			// running at the same time, can start the same step twice.
			lock (m_Locker){
				if (m_StartNextFtpQuery){
					m_StartNextFtpQuery = false;
					ggfLogMessage("m_TimerGetFirstXPortPort_Elapsed");
					GetNextXPortFtpData();
				}
			}
		}

		/// <summary>
		/// Wenn Routine nach der ersten Suche wieder rückmeldet, diese Klasse darauf reagiert.
		/// Nun können und sollen wir alle IP-Adressen der XPort-Devices die Daten im FTP Server abholen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_FindXPorts_Result(object sender, BroadcastResult e){
			// Runs when the broadcast search ends; keeps only devices whose product code matches
			// the XPort Pro code.
			lock (m_Locker){
				try{
					// Liste löschen
					m_lstXPortData.Clear();

					int iCnt = 0;

					if (e.fOk){
						ggfLogMessage(string.Format("MngrXPortData::FindXPorts: {0} XPort-Device gefunden", e.listResult.Count));

						foreach (XPortData lItem in e.listResult){
							if (lItem.AsStringProduct() == constXPortProKennung){
								iCnt += 1;
								m_lstXPortData.Add(lItem);
							}
						}

						ggfLogMessage(string.Format("{0} XPortPro-Device gefunden", iCnt));

						// vorbereiten Liste für nächsten Teil
						m_idxXPortData = -1;
					}
					else{
						ggfLogMessage("MngrXPortData: m_FindXPorts mit FEHLER beendet");
					}
				}
				finally{
					// Set even on failure or exception, so the timer still continues; with an empty
					// list the next step reports an empty result at once.
					m_StartNextFtpQuery = true;
				}
			}
		}

		private void GetXPortFtpData_EventException(object sender, EventArgs e)	{
			IPAddr = m_GetXPortFtpData.IPAddr;
			LastException = m_GetXPortFtpData.LastException;

			fireException();
		}

		/// <summary>
		/// Wenn die FTP-Abfrage rückmeldet, werden die Daten in das passende XPort-Device übernommen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GetXPortFtpData_Result(object sender, XPortFtpDataResult e)	{
			// Matches the reply to list entries by IP address string; every entry with that
			// address gets the values parsed from the XML.
			string sItemIpAddr=String.Empty;
			try	{
				lock (m_Locker){
					// gab es Fehler?
					if (e.fOk){
						foreach (XPortData lItem in m_lstXPortData){
							// --------------
							// Schleife in der Liste verwenden
							sItemIpAddr = lItem.AsStringIPAddr();
							if (sItemIpAddr == e.sIPAddr){
								XPortProConfigXML lXmlConfig = new XPortProConfigXML();
								lXmlConfig.Create(e.sData);
								if (m_XPortDataSaveToFile){
									string sXmlPath = GwBaseDefines.Defines.BuildXPortConfigPath(e.sIPAddr);
									lXmlConfig.SaveToFile(sXmlPath);
								}

								ushort uLocalPort = lXmlConfig.GetLocalPort();
								lItem.IPPort = uLocalPort;

								string sFirmwareVersion = lXmlConfig.GetFirmwareVersion();
								lItem.Version = sFirmwareVersion;

								bool fBootP = lXmlConfig.GetBootP();
								lItem.BootP = fBootP;

								bool fDHCP = lXmlConfig.GetDHCP();
								lItem.DHCP = fDHCP;

								string sHostName = lXmlConfig.GetHostName();
								lItem.HostName = sHostName;
							}
						}
					}
					else
					{
						ggfLogMessage("MngrXPortData: m_GetXPortFtpData mit FEHLER beendet");
					}
				}
			}
			finally
			{
				// Set in finally so one failed or unparsable FTP reply still advances to the next
				// device.
				m_StartNextFtpQuery = true;
			}
		}

		/// <summary>
		/// Routine um alle IP-Adressen abzuarbeiten
		/// </summary>
		private void GetNextXPortFtpData() {
			// index erhöhen
			m_idxXPortData+=1;

			// sind alle erledigt?
			if (m_idxXPortData >= m_lstXPortData.Count){
				// All devices done (also when the list is empty): stop the timer and hand a copy of
				// the list to the destination.
				m_TimerGetXPortFtpData.Enabled = false;
				ggfMngrXPortDataResult(m_lstXPortData);
			}
			else{
				string sIPAddrOnTurn = m_lstXPortData[m_idxXPortData].AsStringIPAddr();
				m_GetXPortFtpData.Start(sIPAddrOnTurn);

				// Blocks the timer thread for one second after starting each FTP query.
				System.Threading.Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Start findbegin für die XPort-Devices, gefolgt von der Rückmeldung und dem anschließenden
		/// Abholen der Daten per FTP
		/// </summary>
		public void Start()	{
			ggfLogMessage("MngrXPortData::Start()");
			// Clears the old result; the FTP chain is started only by the search result event.
			lock (m_Locker) m_lstXPortData.Clear();
			m_TimerGetXPortFtpData.Enabled = true;
			m_FindXPorts.Start();
		}

		public void Stop()
		{
			m_FindXPorts.Stop();
		}

	}

	/// <summary>
	/// Klasse welche ein Callback übernimmt
	/// </summary>
	public class MngrXPortDataResult : EventArgs
	{
		/// <summary>
		/// Liste mit alle XPort-Devcie die im Netzwerk gefunden wurden
		/// </summary>
		public List<XPortData> lstData;

		/// <param name="_lstData"></param>
		public MngrXPortDataResult(List<XPortData> _lstData){
			lstData = _lstData;
		}
	}
}
