/*
 * Each menu entry and its context-menu twin (the cmGARoot handlers) lead to one shared helper.
 * ImportGrpAddrs and ExportGrpAddrs show a file dialog, hand the chosen path to an EtsGrpAddrFile
 * delegate and report the result or the exception text. Group-address import changes the open
 * project in place and marks it edited. ImportKnxGate first offers to save unsaved changes, then
 * replaces the whole project with the one read from the file and marks it modified.
 */
using System;
using System.Windows.Forms;
using BelreRia;
using AppCore.ETS;
using AppCore.Project;

namespace AppCore
{
    /// <summary>
    /// Group-address import and export (ETS3 CSV, ETS4 XML) and the import of KNX-Gate projects.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Imports the group-address tree with _Import from the file the dialog gives; a refused
        /// file leaves the project as it was.
        /// </summary>
        private void ImportGrpAddrs(OpenFileDialog _Dialog, string _Section, string _Title, string _DefaultFile, string _FilterKey, string _Ext, Func<GatewayProject, string, int> _Import)
        {
            // The dialog starts from the default name each time. A cancelled dialog
            // (ShowFileDialog returning false) ends the method before anything is read.
            _Dialog.FileName = _DefaultFile;
            if (!ShowFileDialog(_Dialog, _Section, _Title, Translated(_FilterKey), _Ext)) return;
            try
            {
                // The EtsGrpAddrFile importers collect and check the whole file before calling
                // SetRanges. On an error they throw with the project untouched, so ProjectEdited
                // and the success box are only reached after a complete import.
                int count = _Import(m_Project, _Dialog.FileName);
                ProjectEdited();
                MessageBox.Show(this, string.Format(Translated("ImportGrpAddrsOk"), count), m_AppTexte.sImport);
            }
            catch (Exception X)
            {
                // Catches every exception, I/O errors included, not just InvalidDataException. The
                // message carries both the file name and the exception's own text.
                ShowError(string.Format(Translated("ErrorImportGrpAddrs"), _Dialog.FileName, X.Message));
            }
        }

        private void ExportGrpAddrs(SaveFileDialog _Dialog, string _Section, string _Title, string _DefaultFile, string _FilterKey, string _Ext, Action<GatewayProject, string> _Export)
        {
            _Dialog.FileName = _DefaultFile;
            if (!ShowFileDialog(_Dialog, _Section, _Title, Translated(_FilterKey), _Ext)) return;
            try
            {
                // Export only reads the project, so unlike import there is no ProjectEdited call.
                _Export(m_Project, _Dialog.FileName);
                MessageBox.Show(this, string.Format(Translated("ExportGrpAddrsOk"), _Dialog.FileName), m_AppTexte.sExport);
            }
            catch (Exception X)
            {
                ShowError(string.Format(Translated("ErrorExportGrpAddrs"), _Dialog.FileName, X.Message));
            }
        }

        private void menuImportEts3GAs_Click(object sender, EventArgs e)
        {
            ImportGrpAddrs(openFileDialogCSVImport, ProfileConst.ETS3_IMPORT, m_AppTexte.sImportCSVGrpAddrs, m_AppTexte.sDefaultETS3Import, "FilterETS3", "csv", EtsGrpAddrFile.ImportETS3);
        }

        /// <summary>
        /// The context-menu entries forward to the menu handlers, so both use the same dialog,
        /// profile section and default file.
        /// </summary>
        private void cmGARootImportCSV_Click(object sender, EventArgs e)
        {
            menuImportEts3GAs_Click(sender, e);
        }

        private void menuImportEts4GAs_Click(object sender, EventArgs e)
        {
            ImportGrpAddrs(openFileDialogXMLImport, ProfileConst.ETS4_IMPORT, m_AppTexte.sImportETS4GrpAddrs, m_AppTexte.sDefaultETS4Import, "FilterETS4", "xml", EtsGrpAddrFile.ImportETS4);
        }

        private void cmGARootImportXML_Click(object sender, EventArgs e)
        {
            menuImportEts4GAs_Click(sender, e);
        }

        private void menuExportEts3GAs_Click(object sender, EventArgs e)
        {
            ExportGrpAddrs(saveFileDialogETS3Export, ProfileConst.ETS3_EXPORT, m_AppTexte.sExportETS3GrpAddrs, m_AppTexte.sDefaultETS3Export, "FilterETS3", "csv", EtsGrpAddrFile.ExportETS3);
        }

        private void cmGARootExportETS3_Click(object sender, EventArgs e)
        {
            menuExportEts3GAs_Click(sender, e);
        }

        private void menuExportEts4GAs_Click(object sender, EventArgs e)
        {
            ExportGrpAddrs(saveFileDialogETS4Export, ProfileConst.ETS4_EXPORT, m_AppTexte.sExportETS4GrpAddrs, m_AppTexte.sDefaultETS4Export, "FilterETS4", "xml", EtsGrpAddrFile.ExportETS4);
        }

        private void cmGARootExportETS4_Click(object sender, EventArgs e)
        {
            menuExportEts4GAs_Click(sender, e);
        }

        /// <summary>
        /// Opens a KNX-Gate project read with _Import as a new, modified project.
        /// </summary>
        private void ImportKnxGate(string _Section, string _DefaultFile, string _FilterKey, string _Ext, Func<string, GatewayProject> _Import)
        {
            // The open project is about to be replaced entirely, so unsaved changes are offered
            // for saving first; refusing stops here.
            if (!AskSaveModified()) return;
            openFileDialogKNXGateImport.FileName = _DefaultFile;
            if (!ShowFileDialog(openFileDialogKNXGateImport, _Section, m_AppTexte.sImport, Translated(_FilterKey), _Ext)) return;
            try
            {
                // If _Import throws, SetProject is never called and the previous project stays
                // open.
                SetProject(_Import(openFileDialogKNXGateImport.FileName), string.Empty);
            }
            catch (Exception X)
            {
                // The exception text goes only to the log; the user sees the fixed import error
                // text.
                m_Log.writeLine(LogLevel.Error, "ImportKnxGate", X.Message);
                ShowError(m_AppTexte.sImportEG3Err);
                return;
            }
            // Runs after SetProject so that the freshly imported project counts as unsaved.
            SetModified();
            MessageBox.Show(this, m_AppTexte.sImportEG3Ok, m_AppTexte.sImport);
        }

        /// <summary>
        /// This handler imports EG3 files; the one below, without the 2, imports EG2.
        /// </summary>
        private void menuImportKnxGate2_Click(object sender, EventArgs e)
        {
            ImportKnxGate(ProfileConst.KNX_GATE_IMPORT_EG3, m_AppTexte.sDefaultKNXGateImportEG3, "FilterEG3", "eg3", KNXGateImport.ImportEG3);
        }

        private void menuImportKnxGate_Click(object sender, EventArgs e)
        {
            ImportKnxGate(ProfileConst.KNX_GATE_IMPORT_EG2, m_AppTexte.sDefaultKNXGateImport, "FilterEG2", "eg2", KNXGateImport.ImportEG2);
        }
    }
}
