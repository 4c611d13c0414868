using System;
using System.IO;
using AppCore.ETS;
using AppCore.Forms;

namespace AppCore
{
    /// <summary>
    /// ETS synchronisation with its progress window. The synchronisation's events come from its
    /// servers' threads and are handled on this window's thread.
    /// </summary>
    public partial class FormMain
    {
        private void menuEtsSync_Click(object sender, EventArgs e)
        {
            // The sync files lie beside the project file, for an unsaved project in the temp folder.
            string baseFile = m_ProjectPath != string.Empty ? Path.ChangeExtension(m_ProjectPath, null) : Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(m_AppTexte.sDefaultFileName));
            ETSSynchronization sync = new ETSSynchronization(m_Project, baseFile);
            using (FormEtsSync form = new FormEtsSync(m_Language))
            {
                sync.LogMsg += (s, a) => BeginInvoke(new Action(() => Producer_LogMsg(s, a)));
                sync.EventMessage += (s, a) =>
                {
                    string message = sync.Message, info = sync.Information;
                    BeginInvoke(new Action(() => EtsSyncMessage(sync, form, message, info)));
                };
                sync.EventException += (s, a) =>
                {
                    string text = sync.LastException.Message;
                    BeginInvoke(new Action(() => form.AddMessage("Error", text)));
                };
                sync.EventTerminating += (s, a) => BeginInvoke(new Action(form.Ended));
                form.CancelSync += (s, a) => sync.Cancel();
                sync.Start();
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the message; once ETS's data are in, puts them into the project and redraws it.
        /// </summary>
        private void EtsSyncMessage(ETSSynchronization _Sync, FormEtsSync _Form, string _Message, string _Info)
        {
            if (_Message == ETSSynchronizationDefines.PROJECT_DATA_RECEIVED && _Sync.Apply()) ProjectEdited();
            _Form.AddMessage(_Message, _Info);
        }
    }
}
