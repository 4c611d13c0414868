/*
 * The form sets itself as the manager's message destination, turns logging on and starts the
 * search when it loads, and stops the search when it closes. Results and log lines arrive on other
 * threads and are passed to the UI thread with BeginInvoke. ShowResult fills the list view with
 * one row per device, in list order, so SelectedXPort can turn the selected row index straight
 * into a list index. OK stays disabled until a row is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppLanguage;
using XPortPro.Driver;
using BelreRia;
using AppCore.Driver;
using AppCore.Helper;

namespace AppCore
{
    /// <summary>
    /// Runs the XPort search (UDP discovery, then each device's configuration over FTP), lists the
    /// devices found and hands the chosen one back. Its log lines go to the owner.
    /// </summary>
    public partial class FormSearchGateways : Form, IMsgXPortData
    {
        private ILogData m_Owner;
        private Language m_Language;
        private MngrXPortData m_MngrXPortData;
        /// <summary>
        /// The devices found; null while the search runs.
        /// </summary>
        private List<XPortData> m_lstXPortData;

        public XPortData SelectedXPort
        {
            get
            {
                // MultiSelect is off, so there is at most one selected index. That index matches
                // m_lstXPortData because ShowResult adds exactly one row per element, in the same
                // order.
                if (m_lstXPortData == null || listViewXPorts.SelectedIndices.Count == 0) return null;
                return m_lstXPortData[listViewXPorts.SelectedIndices[0]];
            }
        }

        public FormSearchGateways(ILogData _Owner, Language _Language, MngrXPortData _MngrXPortData)
        {
            m_Owner = _Owner;
            m_Language = _Language;
            m_MngrXPortData = _MngrXPortData;
            InitializeComponent();
        }

        private void FormSearchGateways_Load(object sender, EventArgs e)
        {
            // The captions are translated before the search starts, so the first results and the
            // state label are shown in the chosen language.
            Translate();
            // MngrXPortData calls its destination without a null check: set it before Start.
            m_MngrXPortData.MsgDestination = this;
            m_MngrXPortData.LogEnabled = true;
            m_MngrXPortData.Start();
        }

        private void Translate()
        {
            this.Text = m_Language.TranslateText(this.Name, "Caption");
            // Each non-public field holds a designer control, and each one is handed to
            // TranslateObject. Column headers get their text separately, in the loop below, keyed
            // by each column's Name.
            System.Reflection.FieldInfo[] FieldInfos = this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo FieldInfo in FieldInfos)
            {
                m_Language.TranslateObject(this, FieldInfo.GetValue(this));
            }
            foreach (ColumnHeader Column in listViewXPorts.Columns)
            {
                Column.Text = m_Language.TranslateText(this.Name, Column.Name);
            }
        }

        private string YesNo(bool _Value)
        {
            return m_Language.TranslateText(this.Name, _Value ? "sYes" : "sNo");
        }

        private void ShowResult(List<XPortData> _lstData)
        {
            m_lstXPortData = _lstData;
            // Each call replaces the whole list and all rows, so a later result never mixes with
            // an earlier one.
            listViewXPorts.Items.Clear();
            foreach (XPortData xPortData in _lstData)
            {
                listViewXPorts.Items.Add(new ListViewItem(new string[] {
                    xPortData.AsStringIPAddr(), xPortData.AsStringMAC(), xPortData.AsStringVersion(),
                    xPortData.AsStringHostName(), xPortData.AsStringIPPort(),
                    YesNo(xPortData.AsBooleanDHCP()), YesNo(xPortData.AsBooleanBootP()) }));
            }
            // "sFound" is a format string that takes the device count as {0}; with three devices
            // it gets 3.
            labelState.Text = String.Format(m_Language.TranslateText(this.Name, "sFound"), _lstData.Count);
        }

        #region Ereignisroutinen

        private void listViewXPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK is re-checked on every selection change, so it can never return a device without
            // a selected row behind it.
            buttonOk.Enabled = SelectedXPort != null;
        }

        private void FormSearchGateways_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping here ends the manager's calls into a form that is going away.
            m_MngrXPortData.Stop();
        }

        #region Ereignisroutinen von Interfaces

        /// <summary>
        /// Called on a timer thread of MngrXPortData.
        /// </summary>
        public void Result(List<XPortData> _lstData)
        {
            // BeginInvoke needs a window handle, so a result that arrives before the handle
            // exists, or after the form is disposed, is dropped.
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new Action(() => ShowResult(_lstData)));
        }

        /// <summary>
        /// Called on the search's threads.
        /// </summary>
        public void Log(LogEvent _LogEvent)
        {
            if (IsDisposed || !IsHandleCreated) return;
            // The log event's level and message are copied into a LogData and delivered to the
            // owner on the UI thread.
            BeginInvoke(new Action(() => m_Owner.AcceptLogData(new LogData(_LogEvent.Level, _LogEvent.Message))));
        }
        #endregion

        #endregion
    }
}
