#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using AppCore.Gateway;
using AppLanguage;
using GwBaseDefines;

#endregion

namespace AppCore.Forms
{
    /// <summary>
    /// Diagnosis monitor: shows the gateway's diagnosis output as coloured, time-stamped lines
    /// ("KNX->GW: Device:1.2.3 Addr:1/2/5 Value:..", "GW->Host: ..."), group addresses in the
    /// notation given. While it is open the link runs in DiagnoseMode (received bytes are text);
    /// it opens the link when it is closed, and gives DiagnoseMode back its old value when it
    /// closes (the link stays open). The link's events arrive on its receive thread and are
    /// passed to the UI thread with BeginInvoke.
    /// </summary>
    public class FormDiagnose : System.Windows.Forms.Form
    {
        #region Fields

        private RichTextBox richTextBox;
        private Language m_Language;
        private MngrGwCommunication m_GwCommunication;
        private RichProtokoll m_Protokoll;
        private FilterDiagnose m_Filter;
        private bool m_OldDiagnoseMode;
        private bool m_Attached;

        #endregion Fields

        #region Constructor/Destructor

        public FormDiagnose(Language _Language, MngrGwCommunication _GwCommunication, KNXGrpNotification _Notification)
        {
            m_Language = _Language;
            m_GwCommunication = _GwCommunication;

            Name = "FormDiagnose";
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            richTextBox = new RichTextBox();
            richTextBox.Name = "richTextBox";
            richTextBox.Dock = DockStyle.Fill;
            richTextBox.ReadOnly = true;
            richTextBox.WordWrap = false;
            richTextBox.BackColor = Color.White;
            richTextBox.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(richTextBox);

            m_Protokoll = new RichProtokoll(this, richTextBox);
            m_Filter = new FilterDiagnose(m_Protokoll, _Notification);

            Text = Translate("Caption");
            Load += FormDiagnose_Load;
            FormClosed += FormDiagnose_FormClosed;
        }

        #endregion Constructor/Destructor

        private string Translate(string _Key)
        {
            if (m_Language == null) return _Key;
            return m_Language.TranslateText(Name, _Key);
        }

        private void FormDiagnose_Load(object sender, EventArgs e)
        {
            if (m_GwCommunication == null) return;
            m_OldDiagnoseMode = m_GwCommunication.DiagnoseMode;
            m_GwCommunication.DiagnoseMode = true;
            m_GwCommunication.EventDiagnose += m_GwCommunication_EventDiagnose;
            m_GwCommunication.EventOpenState += m_GwCommunication_EventOpenState;
            m_GwCommunication.EventError += m_GwCommunication_EventError;
            m_Attached = true;
            if (m_GwCommunication.OpenState == GwOpenState.Closed || m_GwCommunication.OpenState == GwOpenState.Error)
                m_GwCommunication.Open();
            else
                ShowLine(string.Format(Translate("sLinkState"), m_GwCommunication.OpenState));
        }

        private void FormDiagnose_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_Attached) return;
            m_Attached = false;
            m_GwCommunication.EventDiagnose -= m_GwCommunication_EventDiagnose;
            m_GwCommunication.EventOpenState -= m_GwCommunication_EventOpenState;
            m_GwCommunication.EventError -= m_GwCommunication_EventError;
            m_GwCommunication.DiagnoseMode = m_OldDiagnoseMode;
        }

        /// <summary>
        /// Runs _Action on the UI thread; dropped when the window is gone.
        /// </summary>
        private void OnUiThread(Action _Action)
        {
            if (IsDisposed || !IsHandleCreated) return;
            try
            {
                BeginInvoke(_Action);
            }
            catch (InvalidOperationException)
            {
                // the window closed meanwhile
            }
        }

        private void m_GwCommunication_EventDiagnose(object sender, GwEventDiagnose e)
        {
            string text = e.Text;
            OnUiThread(() => ShowDiagnose(text));
        }

        private void m_GwCommunication_EventOpenState(object sender, GwEventOpenState e)
        {
            string line = string.Format(Translate("sLinkState"), e.State);
            OnUiThread(() => ShowLine(line));
        }

        private void m_GwCommunication_EventError(object sender, GwEventError e)
        {
            string line = string.Format(Translate("sError"), e.Typ, e.Msg);
            OnUiThread(() => ShowLine(line));
        }

        private void ShowDiagnose(string _Text)
        {
            if (IsDisposed) return;
            m_Filter.Execute(_Text);
        }

        /// <summary>
        /// A line of the monitor itself (link state, errors), time-stamped like the gateway's
        /// lines. Written straight into the box: the filter prints only at line ends, so it never
        /// holds a printed half line, and a gateway line it still collects stays whole.
        /// </summary>
        private void ShowLine(string _Line)
        {
            if (IsDisposed) return;
            if (m_Protokoll.TextLength != 0)
                m_Protokoll.NewLine();
            m_Protokoll.Add(m_Filter.TimeStamp(), Color.Blue);
            m_Protokoll.Add(_Line, Color.Gray);
        }

        /// <summary>
        /// The text shown, for tests and copying.
        /// </summary>
        public string ProtocolText
        {
            get { return richTextBox.Text; }
        }
    }
}
