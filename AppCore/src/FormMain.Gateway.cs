/*
 * Keeps one gateway link for the window, created in InitGateway, with a debug layer built on it.
 * Their events (open state, errors, version, restart reply) go to handlers that turn them into
 * status-bar text or message boxes. Each menu action that talks to the gateway calls ConfigureLink
 * first, so the current setup is used. The same link object also serves the diagnosis window.
 */
using System;
using System.Windows.Forms;
using BelreRia;
using GwBaseDefines;
using AppCore.Debug;
using AppCore.Forms;
using AppCore.Gateway;

namespace AppCore
{
    /// <summary>
    /// The link to the gateway: its state in the status bar, the debug and version menus, the
    /// diagnosis monitor. The link's events come from its receive thread and reach the window
    /// through BeginInvoke.
    /// </summary>
    public partial class FormMain
    {
        #region member
        private MngrGwCommunication m_GwCommunication;
        private DebugGateway m_DebugGateway;
        #endregion

        /// <summary>
        /// The menu handlers dereference both fields, so this must run before any of them.
        /// </summary>
        private void InitGateway()
        {
            m_GwCommunication = new MngrGwCommunication();
            m_GwCommunication.MsgLog += new EventHandler<LogEvent>(Producer_LogMsg);
            m_GwCommunication.EventOpenState += new EventHandler<GwEventOpenState>(GwCommunication_EventOpenState);
            // The debug layer wraps the same link, so open-state changes it causes still reach
            // GwCommunication_EventOpenState.
            m_DebugGateway = new DebugGateway(m_GwCommunication);
            m_DebugGateway.LogMsg += new EventHandler<LogEvent>(Producer_LogMsg);
            m_DebugGateway.ErrorMsg += new EventHandler<GwEventError>(DebugGateway_ErrorMsg);
            m_DebugGateway.GwVersion += new EventHandler<GwEventVersion>(DebugGateway_GwVersion);
            m_DebugGateway.GwGatewayRestart += new EventHandler<GwEventGatewayRestart>(DebugGateway_GwGatewayRestart);
        }

        /// <summary>
        /// Hands the PC link chosen in the setup to the link; it takes effect at the next Open.
        /// </summary>
        private void ConfigureLink()
        {
            m_GwCommunication.Interface = m_AppInterface;
            m_GwCommunication.PcRS232 = m_PcRS232;
            m_GwCommunication.PcEthernet = m_PcEthernet;
        }

        private void ShowOpenState(GwOpenState _State)
        {
            // Any state other than the three listed, including closed, shows the closed text.
            switch (_State)
            {
                case GwOpenState.Open: stateOpenState.Text = m_AppTexte.sGwStateOpen; break;
                case GwOpenState.InProgress: stateOpenState.Text = m_AppTexte.sGwStateInProgress; break;
                case GwOpenState.Error: stateOpenState.Text = m_AppTexte.sGwStateError; break;
                default: stateOpenState.Text = m_AppTexte.sGwStateClosed; break;
            }
        }

        private void GwCommunication_EventOpenState(object sender, GwEventOpenState e)
        {
            // BeginInvoke queues the update and returns at once, so the receive thread is not
            // blocked by the UI.
            BeginInvoke(new Action(() => ShowOpenState(e.State)));
        }

        private void DebugGateway_ErrorMsg(object sender, GwEventError e)
        {
            // Logging runs on the receive thread; only the message box is moved to the UI thread.
            // A timeout gets its fixed text, and every other error shows its type and message.
            m_Log.writeLine(LogLevel.Error, "Gateway", e.ToString());
            BeginInvoke(new Action(() => ShowError(e.Typ == GwEventError.ErrorTyp.Timeout ? m_AppTexte.sTimeout : string.Format(Translated("ErrorGateway"), e.Typ, e.Msg))));
        }

        private void DebugGateway_GwVersion(object sender, GwEventVersion e)
        {
            // High byte, then low byte in decimal, then the raw value: 0x0312 gives "3v18
            // (0x0312)".
            string version = string.Format("{0}v{1} (0x{2:X4})", e.Version.Value >> 8, e.Version.Value & 0xFF, e.Version.Value);
            BeginInvoke(new Action(() => MessageBox.Show(this, string.Format(Translated("GatewayVersion"), version), m_AppTexte.sInformation)));
        }

        private void DebugGateway_GwGatewayRestart(object sender, GwEventGatewayRestart e)
        {
            // Only an ACK receipt counts as a restart; any other value shows the refused text.
            bool ok = e.Quittung == GwDefines.constACK;
            BeginInvoke(new Action(() => stateInfo.Text = Translated(ok ? "GatewayRestarted" : "GatewayRestartRefused")));
        }

        private void menuDebugGatewayOpen_Click(object sender, EventArgs e)
        {
            ConfigureLink();
            m_DebugGateway.Open();
        }

        /// <summary>
        /// Closing needs no link settings, so ConfigureLink is not called here.
        /// </summary>
        private void menuDebugGatewayClose_Click(object sender, EventArgs e)
        {
            m_DebugGateway.Close();
        }

        private void menuDebugGatewayVersion_Click(object sender, EventArgs e)
        {
            ConfigureLink();
            m_DebugGateway.GetVersion();
        }

        /// <summary>
        /// The general version entry runs the same query as the debug menu.
        /// </summary>
        private void menuGetVersion_Click(object sender, EventArgs e)
        {
            menuDebugGatewayVersion_Click(sender, e);
        }

        private void menuDebugGatewayRestart_Click(object sender, EventArgs e)
        {
            ConfigureLink();
            m_DebugGateway.GatewayRestart();
        }

        private void menuDiagnosticStart_Click(object sender, EventArgs e)
        {
            ConfigureLink();
            // The diagnosis window gets the shared link and the project's current group-address
            // notation.
            new FormDiagnose(m_Language, m_GwCommunication, m_Project.Notification).Show(this);
        }
    }
}
