using System;
using System.Collections.Generic;
using System.IO;
using BelreRia;
using GwBaseDefines;
using AppCore.Compiler;
using AppCore.Project;
using XPortPro.Driver;

namespace AppCore
{
    /// <summary>
    /// Files on the gateway's XPort (FTP at the PC's Ethernet target): the project copy, the XPort
    /// setup and the e-mail accounts. The FTP classes answer on their own threads.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Runs _Action on the window's thread, unless the window is gone meanwhile.
        /// </summary>
        private void Post(Action _Action)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke(_Action);
        }

        /// <summary>
        /// Opens the project stored on the gateway's XPort as a new, modified project.
        /// </summary>
        private void menuFileFromDevice_Click(object sender, EventArgs e)
        {
            if (!AskSaveModified()) return;
            string file = Path.Combine(Path.GetTempPath(), Defines.constProjectFileName);
            GetXPortFtpData ftp = new GetXPortFtpData();
            ftp.Log += new EventHandler<LogEvent>(Producer_LogMsg);
            ftp.Ok += delegate { Post(new Action(() => OpenFromDevice(file))); };
            ftp.Error += delegate { Post(new Action(() => ShowError(string.Format(Translated("ErrorXPortFtp"), m_PcEthernet.Address)))); };
            ftp.Start(m_PcEthernet.Address, Defines.XPortProjectPath, file, true);
        }

        private void OpenFromDevice(string _File)
        {
            GatewayProject project = LoadProject(_File, Defines.XPortProjectPath);
            if (project == null) return;
            SetProject(project, string.Empty);
            SetModified();
        }

        /// <summary>
        /// After a download over Ethernet: writes the XPort setup and the project and uploads them
        /// with the e-mail accounts one after the other to the XPort's paths.
        /// </summary>
        private void UploadXPortFiles()
        {
            string project = Path.Combine(Path.GetTempPath(), Defines.constProjectFileName);
            try
            {
                // the download's compile step has written the e-mail file already
                new AlleGwXPort(0).BuildSetup(m_Project.GatewayIPSetup);
                m_Project.Save(project);
            }
            catch (Exception X)
            {
                ShowTransferError(X.Message);
                return;
            }
            Queue<string[]> files = new Queue<string[]>();
            files.Enqueue(new[] { Defines.BuildHostSetupPath(), Defines.BuildXPortSetupPath() });
            files.Enqueue(new[] { Defines.HostEMailPath, Defines.XPortEMailPath });
            files.Enqueue(new[] { project, Defines.XPortProjectPath });
            UploadNext(files);
        }

        private void UploadNext(Queue<string[]> _Files)
        {
            if (_Files.Count == 0)
            {
                stateInfo.Text = Translated("XPortUploaded");
                return;
            }
            string[] file = _Files.Dequeue();
            PutXPortFtpData ftp = new PutXPortFtpData();
            ftp.Log += new EventHandler<LogEvent>(Producer_LogMsg);
            ftp.Ok += delegate { Post(new Action(() => UploadNext(_Files))); };
            ftp.EventException += delegate { Post(new Action(() => ShowTransferError(string.Format(Translated("ErrorXPortFtp"), m_PcEthernet.Address)))); };
            ftp.Start(m_PcEthernet.Address, file[0], file[1], true);
        }
    }
}
