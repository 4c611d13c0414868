/*
 * Opens the dialogs for e-mail events, string termination and the string table, imports and
 * exports the table as plain text lines, and starts a web search for a chosen string. A dialog's
 * result goes into m_Project only on OK, and each handler that changes the project then calls
 * ProjectEdited. Import and export report file errors through ShowError.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AppCore.Forms;
using AppCore.Gateway;
using AppCore.Strings;

namespace AppCore
{
    /// <summary>
    /// The String menu (string table, string termination) and the e-mail events.
    /// </summary>
    public partial class FormMain
    {
        private void menuSetupGatewayEMailEvents_Click(object sender, EventArgs e)
        {
            using (FormEMailEvents form = new FormEMailEvents(m_Language, m_AppTexte, m_Project))
            {
                // the dialog's place is kept in its own profile section
                int left = m_Profile.GetInt(ProfileConst.FORM_SELECT_EMAIL_ADDR, ProfileConst.LEFT, -1);
                // -1 means no place is saved yet, so the dialog keeps its default start position.
                if (left >= 0)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new System.Drawing.Point(left, m_Profile.GetInt(ProfileConst.FORM_SELECT_EMAIL_ADDR, ProfileConst.TOP, 0));
                }
                DialogResult result = form.ShowDialog(this);
                // The place is saved whether the dialog ends with OK or Cancel.
                m_Profile.SetInt(ProfileConst.FORM_SELECT_EMAIL_ADDR, ProfileConst.LEFT, form.Left);
                m_Profile.SetInt(ProfileConst.FORM_SELECT_EMAIL_ADDR, ProfileConst.TOP, form.Top);
                if (result != DialogResult.OK) return;
                // Internal and KNX triggers are both taken from the dialog in one step.
                m_Project.EMailTriggers = form.ResultInternal;
                m_Project.EMailTriggersKonnex = form.ResultKonnex;
            }
            ProjectEdited();
        }

        private void menuStringTermination_Click(object sender, EventArgs e)
        {
            using (FormEditStringSetup form = new FormEditStringSetup(m_Language, m_Project.StringSetup))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                m_Project.StringSetup = form.Result;
            }
            ProjectEdited();
        }

        private void menuStringEdit_Click(object sender, EventArgs e)
        {
            using (FormStringTable form = new FormStringTable(m_Language, m_Project.Strings, m_Project.MngrKNXObj))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                m_Project.Strings = form.Result;
            }
            ProjectEdited();
        }

        /// <summary>
        /// Adds each line of a text file that the table does not hold yet.
        /// </summary>
        private void menuStringImport_Click(object sender, EventArgs e)
        {
            if (!ShowFileDialog(openFileDialogStringImport, ProfileConst.FILE_DIALOG_STRING, menuStringImport.Text, Translated("FilterString"), "txt")) return;
            try
            {
                // ReadAllLines reads the whole file before the loop, so a file that cannot be read
                // handles no line and ends in the error without ProjectEdited.
                foreach (string line in File.ReadAllLines(openFileDialogStringImport.FileName))
                {
                    StringHandle(line);
                }
            }
            catch (Exception X)
            {
                ShowError(X.Message);
                return;
            }
            ProjectEdited();
        }

        /// <summary>
        /// Writes the string table, one string a line.
        /// </summary>
        private void menuStringExport_Click(object sender, EventArgs e)
        {
            if (!ShowFileDialog(saveFileDialogStringExport, ProfileConst.FILE_DIALOG_STRING, menuStringExport.Text, Translated("FilterString"), "txt")) return;
            try
            {
                // One line per table entry, in table order; an existing file is overwritten.
                File.WriteAllLines(saveFileDialogStringExport.FileName, m_Project.Strings.ConvertAll(item => item.Text).ToArray());
            }
            catch (Exception X)
            {
                ShowError(X.Message);
            }
        }

        /// <summary>
        /// Opens the browser on a search for the string of the selected Rx/Tx value, at the address
        /// App.config names (StringSearch.Url, with {0} for the string).
        /// </summary>
        private void menuStringInternetSuche_Click(object sender, EventArgs e)
        {
            // Works only when the selected tree node carries a GwStringValue whose handle has a
            // table entry; otherwise an error is shown.
            GwStringValue value = GwNode == null ? null : GwNode.Tag as GwStringValue;
            StringItem item = value == null ? null : m_Project.FindStringItem(value.Handle);
            if (item == null)
            {
                ShowError(Translated("ErrorNoString"));
                return;
            }
            string url = new AppConfigData().GetString("StringSearch.Url", string.Empty);
            // The string is percent-encoded before it replaces {0}, e.g. a space becomes %20.
            OpenDocument(new System.Diagnostics.Process(), string.Format(url, Uri.EscapeDataString(item.Text)));
        }
    }
}
