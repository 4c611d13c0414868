///
///	@file	Debug/DebugGateway.cs
/// @brief	Schnittstelle für den Zugriff aus der Debug-Sicht.
///

using System;

using BelreRia;
using GwBaseDefines;

using AppCore.Gateway;

namespace AppCore.Debug {
	/// <summary>
	/// Schnittstelle um Debug-Zugriffe vorzunehmen.
	/// </summary>
	public class DebugGateway {
		/// <summary>
		/// May stay null when the constructor got null; public methods then do nothing except
		/// record the pending job.
		/// </summary>
		private MngrGwCommunication m_GwCommunicationMngr;

		/// <summary>
		/// Event für Error-Nachrichten
		/// </summary>
		public event EventHandler<GwEventError> ErrorMsg;
		/// <summary>
		/// Event für Log-Nachrichten
		/// </summary>
		public event EventHandler<LogEvent> LogMsg;
		/// <summary>
		/// Event für die Anzeige der Date-Version
		/// </summary>
		public event EventHandler<GwEventVersion> GwVersion;

		/// <summary>
		/// Event für Debug-Gateway-Restart
		/// </summary>
		public event EventHandler<GwEventGatewayRestart> GwGatewayRestart;

		// Liste für die möglichen Aufträge
		private enum Auftrag {
			/// <summary>
			/// Waiting states make sure Version and Restart events are forwarded only when this
			/// class requested them.
			/// </summary>
			Warten,
			GetVersion,
			WarteAufVersion,
			WartenAufOpen,
			WartenAufClose,
			GatewayRestart,
			WarteAufGatewayRestart,
		}
		// aktueller Auftrag von der Liste
		private Auftrag auftrag = Auftrag.Warten;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="_GwCommunicationMngr"></param>
		public DebugGateway(MngrGwCommunication _GwCommunicationMngr) {
			if (_GwCommunicationMngr == null) return;

			m_GwCommunicationMngr = _GwCommunicationMngr;
			// Nachricht über Fehler
			m_GwCommunicationMngr.EventError	+= new EventHandler<GwEventError>(m_GwCommunicationMngr_EventError);
			// Nachricht über den Open-Zustand
			m_GwCommunicationMngr.EventOpenState	+= new EventHandler<GwEventOpenState>(m_GwCommunicationMngr_EventOpenState);
			// Nachricht über die Version
			m_GwCommunicationMngr.EventVersion += new EventHandler<GwEventVersion>(m_GwCommunicationMngr_EventVersion);
			// Nachricht über das Gateway-Restart
			m_GwCommunicationMngr.EventGatewayRestart += new EventHandler<GwEventGatewayRestart>(m_GwCommunicationMngr_EventGatewayRestart);
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_GwCommunicationMngr_EventError(object sender, GwEventError e) {
			// Errors while idle are not forwarded; otherwise the pending job is dropped and the
			// error passed on.
			if (auftrag == Auftrag.Warten) return;

			// Auftrag ohne Erfolg zurücksetzen. 
			auftrag = Auftrag.Warten;
			// weitergeben 
			ggfErrorEvent(sender, e);
		}

		private void m_GwCommunicationMngr_EventOpenState(object sender, GwEventOpenState e) {
			// Open or Close finishing simply returns to idle; a pending GetVersion or Restart
			// sends its request once the connection reports Open.
			switch (auftrag) {
				case Auftrag.WartenAufOpen:
				case Auftrag.WartenAufClose:
					auftrag = Auftrag.Warten;
					break;

				case Auftrag.GetVersion:
					// Any state other than Open leaves the job pending until a later Open
					// notification.
					if (e.State == GwOpenState.Open) {
						auftrag = Auftrag.WarteAufVersion;
						m_GwCommunicationMngr.GetVersion();
					}
					break;

				case Auftrag.GatewayRestart:
					if (e.State == GwOpenState.Open) {
						auftrag = Auftrag.WarteAufGatewayRestart;
						m_GwCommunicationMngr.GatewayReset();
					}
					break;
			}
		}

		private void m_GwCommunicationMngr_EventVersion(object sender, GwEventVersion e) {
			// Only the answer to its own request: a later version (of a download) is not forwarded.
			if (auftrag != Auftrag.WarteAufVersion) return;
			auftrag = Auftrag.Warten;

			if (GwVersion == null) return;
			GwVersion(sender, e);
		}

		private void m_GwCommunicationMngr_EventGatewayRestart(object sender, GwEventGatewayRestart e) {
			if (auftrag != Auftrag.WarteAufGatewayRestart) return;
			auftrag = Auftrag.Warten;

			if (GwGatewayRestart == null) return;
			GwGatewayRestart(sender, e);
		}

		/// <summary>
		/// Error-Nachricht absetzen
		/// </summary>
		/// <param name="_Typ">Der Typ für den Fehlergrund</param>
		private void ggfErrorEvent(GwEventError.ErrorTyp _Typ) {
			if (ErrorMsg == null) return;

			GwEventError e = new GwEventError(_Typ);
			ErrorMsg(this, e);
		}

		private void ggfErrorEvent(object sender, GwEventError e) {
			if (ErrorMsg == null) return;
			ErrorMsg(sender, e);
		}

		/// <param name="_sMsg"></param>
		/// <param name="_Function"></param>
		private void ggfLogDebug(string _sMsg, string _Function) {
			if (LogMsg == null) return;
			LogMsg(this, new LogEvent(LogLevel.Debug, _sMsg, "DebugGateway", _Function));
		}

		private void ggfLogEvent(object sender, LogEvent e) {
			if (LogMsg == null) return;
			LogMsg(sender, e);
		}

		public void Open() {
			auftrag = Auftrag.WartenAufOpen;
			if (m_GwCommunicationMngr != null) {
				m_GwCommunicationMngr.Open();
			}
		}

		public void Close() {
			auftrag = Auftrag.WartenAufClose;
			if (m_GwCommunicationMngr != null) {
				m_GwCommunicationMngr.Close();
			}
		}

		public void GetVersion() {
			if (m_GwCommunicationMngr == null) return;

			// Not yet open: remember the job and open; the Open state event then sends the
			// request.
			if (m_GwCommunicationMngr.OpenState != GwOpenState.Open) {
				// Open-Verbindung aufbauen

				auftrag = Auftrag.GetVersion;
				m_GwCommunicationMngr.Open();
				// Request-Version wird durch EventOpenState angetriggert
				return;
			}


			// schon offen Request senden
			auftrag = Auftrag.WarteAufVersion;
			m_GwCommunicationMngr.GetVersion();
		}

		public void GatewayRestart() {
			if (m_GwCommunicationMngr == null) return;

			// Same two-step flow as GetVersion: open first, send the reset request from the Open
			// state event.
			if (m_GwCommunicationMngr.OpenState != GwOpenState.Open) {
				// Open-Verbindung aufbauen

				auftrag = Auftrag.GatewayRestart;
				m_GwCommunicationMngr.Open();
				// Request-Restart wird durch EventOpenState angetriggert
				return;
			}


			// schon offen Request senden
			auftrag = Auftrag.WarteAufGatewayRestart;
			m_GwCommunicationMngr.GatewayReset();
		}
	}
}
