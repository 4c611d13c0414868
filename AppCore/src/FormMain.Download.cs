using System;
using System.IO;
using BelreRia;
using GwBaseDefines;
using AppCore.Compiler;
using AppCore.Forms;
using AppCore.Gateway;

namespace AppCore
{
    /// <summary>
    /// Transfers to and from the gateway (GwTransfer over the window's link): project download,
    /// firmware download, reading a project back. A progress window shows the phase and its
    /// percentage and closes through timerProgressClose when the transfer ends, at once when it fails.
    /// </summary>
    public partial class FormMain
    {
        #region member
        private const int constProgressCloseDelay = 1000;
        private const string constFilterFirmware = "Intel-HEX (*.hex)|*.hex|*.*|*.*";
        private GwTransfer m_GwTransfer;
        private FormProgress m_FormProgress;
        #endregion

        /// <summary>
        /// The transfer, with the progress window open under _Caption; null while one runs.
        /// </summary>
        private GwTransfer StartTransfer(string _Caption)
        {
            if (m_GwTransfer == null)
            {
                m_GwTransfer = new GwTransfer(m_GwCommunication);
                m_GwTransfer.MsgLog += new EventHandler<LogEvent>(Producer_LogMsg);
                m_GwTransfer.EventProgress += new EventHandler<ProgressEvent>(GwTransfer_EventProgress);
                m_GwTransfer.EventFinished += new EventHandler<GwTransferEventArgs>(GwTransfer_EventFinished);
            }
            if (m_GwTransfer.IsBusy) return null;
            timerProgressClose_Tick(timerProgressClose, EventArgs.Empty);
            m_FormProgress = new FormProgress(_Caption.TrimEnd('.'));
            m_FormProgress.Show(this);
            ConfigureLink();
            return m_GwTransfer;
        }

        private void GwTransfer_EventProgress(object sender, ProgressEvent e)
        {
            BeginInvoke(new Action(() =>
            {
                if (m_FormProgress != null) m_FormProgress.ShowProgress(Translated("Phase" + e.Message), e.Value);
            }));
        }

        private void GwTransfer_EventFinished(object sender, GwTransferEventArgs e)
        {
            BeginInvoke(new Action(() => TransferFinished(e)));
        }

        private void TransferFinished(GwTransferEventArgs e)
        {
            if (!e.Ok)
            {
                ShowTransferError(string.Format(Translated(e.ErrorKey), e.ErrorArgs));
                return;
            }
            timerProgressClose.Interval = constProgressCloseDelay;
            timerProgressClose.Start();
            if (e.Job == GwTransfer.Job.Download && m_AppInterface == AppInterface.Ethernet)
            {
                UploadXPortFiles();
            }
            else if (e.Job == GwTransfer.Job.ReadBack)
            {
                ReconstructStandardGateway reader = new ReconstructStandardGateway();
                reader.Log += new EventHandler<LogEvent>(Producer_LogMsg);
                if (!reader.Reconstruct(e.Image))
                {
                    ShowTransferError(string.Format(Translated(reader.ErrorKey), reader.ErrorArgs));
                    return;
                }
                SetProject(reader.Project, string.Empty);
                SetModified();
            }
        }

        /// <summary>
        /// Closes the progress window at once, then shows _Text: Mono ignores closing a window
        /// that the message box has disabled.
        /// </summary>
        private void ShowTransferError(string _Text)
        {
            timerProgressClose_Tick(timerProgressClose, EventArgs.Empty);
            ShowError(_Text);
        }

        private void timerProgressClose_Tick(object sender, EventArgs e)
        {
            timerProgressClose.Stop();
            if (m_FormProgress == null) return;
            m_FormProgress.Close();
            m_FormProgress = null;
        }

        private void actionDownload(object sender, EventArgs e)
        {
            GwTransfer transfer = StartTransfer(menuDownload.Text);
            if (transfer != null) transfer.Download(m_Project);
        }

        /// <summary>
        /// Picks an Intel-HEX file, starting from the last one, and flashes it.
        /// </summary>
        private void actionDownloadFirmwareSelect(object sender, EventArgs e)
        {
            openFileDialogFirmware.FileName = Path.GetFileName(m_Profile.GetString(ProfileConst.FILE_DIALOG_FIRMWARE, ProfileConst.LAST_FIRMWARE, string.Empty));
            if (!ShowFileDialog(openFileDialogFirmware, ProfileConst.FILE_DIALOG_FIRMWARE, Translated("TitleFirmware"), constFilterFirmware, "hex")) return;
            string file = openFileDialogFirmware.FileName;
            m_Profile.SetString(ProfileConst.FILE_DIALOG_FIRMWARE, ProfileConst.LAST_FIRMWARE, file);
            if (!File.Exists(file))
            {
                ShowError(string.Format(m_AppTexte.sFormatFirmwareNotFound, file));
                return;
            }
            GwTransfer transfer = StartTransfer(menuDownloadFirmware.Text);
            if (transfer != null) transfer.Firmware(file);
        }

        /// <summary>
        /// Reads the gateway's image and makes the project rebuilt from it the open one.
        /// </summary>
        private void actionReconstruction(object sender, EventArgs e)
        {
            if (!AskSaveModified()) return;
            GwTransfer transfer = StartTransfer(menuReconstruction.Text);
            if (transfer != null) transfer.ReadBack();
        }
    }
}
