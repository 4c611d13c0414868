/*
 * Holds the PC's link to the gateway and the gateway's own settings, and opens the dialogs that
 * change them. The PC link (interface type, COM port, IP address and port) lives in fields that
 * LoadPcSetup fills from the profile and that the handlers write back to it, each ending in
 * ShowSetup to refresh the status bar. The gateway's serial, Ethernet, KNX and e-mail settings
 * live in m_Project, and each change ends in ProjectEdited. On Cancel every handler returns
 * without changing anything. Toolbar and status bar clicks reuse the menu handlers.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using GwBaseDefines;
using AppCore.Driver;
using AppCore.Konnex;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;
using HostIPSetup = KNXGate2Project.Define.HostIPSetup;

namespace AppCore
{
    /// <summary>
    /// Setup: the PC's link to the gateway (kept in the profile) and the gateway's interfaces, KNX
    /// and e-mail accounts (kept in the project). Every dialog edits a copy, so Cancel changes
    /// nothing.
    /// </summary>
    public partial class FormMain
    {
        #region member
        /// <summary>
        /// The link the status bar shows; persisted as an int under APP_INTERFACE.
        /// </summary>
        private AppInterface m_AppInterface;
        private RS232Setup m_PcRS232 = new RS232Setup();
        private HostIPSetup m_PcEthernet = new HostIPSetup();
        /// <summary>
        /// The gateway search; one for the window's life (its timer and flag are static).
        /// </summary>
        private MngrXPortData m_MngrXPortData = new MngrXPortData();
        #endregion

        /// <summary>
        /// The PC link from the profile; the Ethernet target defaults to App.config's, which
        /// points at this machine.
        /// </summary>
        private void LoadPcSetup()
        {
            AppConfigData config = new AppConfigData();
            m_AppInterface = (AppInterface)m_Profile.GetInt(ProfileConst.SETUP, ProfileConst.APP_INTERFACE, (int)AppInterface.RS232);
            // The baud rate is always the fixed host constant; only the port name comes from the
            // profile.
            m_PcRS232.BaudRate = Defines.constHostRS232Baudrate;
            m_PcRS232.PortName = m_Profile.GetString(ProfileConst.SETUP, ProfileConst.PC_RS232_PORT_NAME, m_PcRS232.PortName);
            // Lookup order: profile first, then the App.config key, then the value the new
            // HostIPSetup starts with.
            m_PcEthernet.Address = m_Profile.GetString(ProfileConst.SETUP, ProfileConst.PC_IP_ADDRESS, config.GetString("HostIPSetup.Address", m_PcEthernet.Address));
            m_PcEthernet.Port = m_Profile.GetInt(ProfileConst.SETUP, ProfileConst.PC_IP_PORT, config.GetInt("HostIPSetup.Port", m_PcEthernet.Port));
        }

        /// <summary>
        /// Link, its port or address, protocol and physical address in the status bar.
        /// </summary>
        private void ShowSetup()
        {
            bool ethernet = m_AppInterface == AppInterface.Ethernet;
            stateInterface.Text = ethernet ? m_AppTexte.sEthernet : m_AppTexte.sRS232;
            // Shows whatever the active link's ToString gives.
            stateInterfaceInfo.Text = ethernet ? m_PcEthernet.ToString() : m_PcRS232.ToString();
            switch (m_Project.ProtocolType)
            {
                case GatewayProtocolType.ASCII: stateProtocol.Text = m_AppTexte.sProtocolASCII; break;
                case GatewayProtocolType.String: stateProtocol.Text = m_AppTexte.sProtocolString; break;
                default: stateProtocol.Text = m_AppTexte.sProtocolUnknown; break;
            }
            GatewayKNXPhysAddr physAddr = new GatewayKNXPhysAddr();
            physAddr.PhysAddr = m_Project.KNXSetup.PhysAddr;
            // Area, line and device are split by KNXPhysAddr from the project's PhysAddr.
            statusPhysAddr.Text = string.Format("{0}.{1}.{2}", KNXPhysAddr.GetArea(physAddr), KNXPhysAddr.GetLine(physAddr), KNXPhysAddr.GetDevice(physAddr));
            ShowOpenState(m_GwCommunication.OpenState);
        }

        #region PC side
        private void menuSetupPcRS232_Click(object sender, EventArgs e)
        {
            // The dialog edits the object from Get; m_PcRS232 is replaced by it only after OK.
            RS232Setup setup = m_PcRS232.Get();
            using (FormSetupPcRS232 form = new FormSetupPcRS232(m_Language, setup))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            m_PcRS232 = setup;
            // Only the port name is saved; on load the baud rate comes from the constant again.
            m_Profile.SetString(ProfileConst.SETUP, ProfileConst.PC_RS232_PORT_NAME, m_PcRS232.PortName);
            ShowSetup();
        }

        private void speedButtonSetupPcRS232_Click(object sender, EventArgs e)
        {
            // Passes the menu item as sender so the handler runs as for a menu click.
            menuSetupPcRS232_Click(menuSetupPcRS232, e);
        }

        private void menuSetupPcEthernet_Click(object sender, EventArgs e)
        {
            // Ask returns null on Cancel; the port is shown as text and parsed back below.
            string[] values = Ask(menuSetupPcEthernet, new[] { "InputAddress", "InputPort" }, new[] { m_PcEthernet.Address, m_PcEthernet.ToPortString() }, null);
            if (values == null) return;
            int port;
            // All checks must pass before anything changes, e.g. port "80a" fails TryParse and
            // both inputs appear in the error.
            if (!m_PcEthernet.ValidateAddr(values[0]) || !int.TryParse(values[1], out port) || !m_PcEthernet.ValidatePort(port))
            {
                ShowError(string.Format(Translated("ErrorAddress"), values[0], values[1]));
                return;
            }
            m_PcEthernet.Address = values[0];
            m_PcEthernet.Port = port;
            m_Profile.SetString(ProfileConst.SETUP, ProfileConst.PC_IP_ADDRESS, m_PcEthernet.Address);
            m_Profile.SetInt(ProfileConst.SETUP, ProfileConst.PC_IP_PORT, m_PcEthernet.Port);
            ShowSetup();
        }

        private void speedButtonSetupPcEthernet_Click(object sender, EventArgs e)
        {
            menuSetupPcEthernet_Click(sender, e);
        }

        /// <summary>
        /// Switches the PC link between RS232 and Ethernet.
        /// </summary>
        private void menuChangeSetupInterface_Click(object sender, EventArgs e)
        {
            // Ethernet becomes RS232; any other value becomes Ethernet.
            m_AppInterface = m_AppInterface == AppInterface.Ethernet ? AppInterface.RS232 : AppInterface.Ethernet;
            m_Profile.SetInt(ProfileConst.SETUP, ProfileConst.APP_INTERFACE, (int)m_AppInterface);
            ShowSetup();
        }

        private void speedButtonInterfacePC_Click(object sender, EventArgs e)
        {
            menuChangeSetupInterface_Click(sender, e);
        }

        private void stateInterface_Click(object sender, EventArgs e)
        {
            menuChangeSetupInterface_Click(sender, e);
        }

        private void stateInterfaceInfo_Click(object sender, EventArgs e)
        {
            // Clicking the info field opens the setup of the link now active.
            if (m_AppInterface == AppInterface.Ethernet) menuSetupPcEthernet_Click(sender, e);
            else menuSetupPcRS232_Click(sender, e);
        }

        /// <summary>
        /// Switches the gateway's protocol between ASCII and String.
        /// </summary>
        private void stateProtocol_Click(object sender, EventArgs e)
        {
            // ASCII becomes String; any other protocol, an unknown one included, becomes ASCII.
            m_Project.ProtocolType = m_Project.ProtocolType == GatewayProtocolType.ASCII ? GatewayProtocolType.String : GatewayProtocolType.ASCII;
            ProjectEdited();
        }
        #endregion

        #region gateway side
        private void menuSetupGatewayKNX_Click(object sender, EventArgs e)
        {
            using (FormSetupGatewayKNX form = new FormSetupGatewayKNX(m_Language, m_Project.ProtocolType, m_Project.KNXSetup))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                // Result is read before the using block disposes the form.
                m_Project.KNXSetup = form.Result;
            }
            ProjectEdited();
        }

        private void statusPhysAddr_Click(object sender, EventArgs e)
        {
            menuSetupGatewayKNX_Click(menuSetupGatewayKNX, e);
        }

        private void menuSetupGatewayEMail_Click(object sender, EventArgs e)
        {
            List<SMTPSetup> setups = new List<SMTPSetup>();
            foreach (SMTPSetup setup in m_Project.SMTPSetups)
            {
                // Each account is copied field by field, so dialog edits reach the project only
                // when the list is swapped in after OK.
                setups.Add(new SMTPSetup { Host = setup.Host, Port = setup.Port, User = setup.User, Password = setup.Password, Sender = setup.Sender, Receiver = setup.Receiver, Subject = setup.Subject, MinDelay = setup.MinDelay });
            }
            using (FormSetupGatewayEMail form = new FormSetupGatewayEMail(m_Language, setups))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            m_Project.SMTPSetups = setups;
            ProjectEdited();
        }

        /// <summary>
        /// Asks which interface of the gateway to set up: RS232, RS485 or Ethernet.
        /// </summary>
        private void menuSetupGatewayInterfaces_Click(object sender, EventArgs e)
        {
            string[] choices = { m_AppTexte.sRS232, "RS485", m_AppTexte.sEthernet };
            // Offers the three names as a choice with RS232 preselected; the answer is matched by
            // text, and anything that is not RS232 or RS485 goes to Ethernet.
            string[] values = Ask(menuSetupGatewayInterfaces, new[] { "InputInterface" }, new[] { choices[0] }, new[] { choices });
            if (values == null) return;
            if (values[0] == choices[0]) EditGatewayRS232();
            else if (values[0] == choices[1]) EditGatewayRS485();
            else EditGatewayEthernet();
        }

        /// <summary>
        /// Asks for baud rate, data bits, stop bits, parity and, for RS485, full duplex; null on
        /// Cancel.
        /// </summary>
        private string[] AskSerialSetup(int _BaudRate, int _DataBits, StopBits _StopBits, Parity _Parity, bool? _FullDuplex)
        {
            List<string> labels = new List<string> { "InputBaudRate", "InputDataBits", "InputStopBits", "InputParity" };
            // Current values as text; StopBits and Parity use their enum names so that Enum.Parse
            // can read them back.
            List<string> values = new List<string> { _BaudRate.ToString(), _DataBits.ToString(), _StopBits.ToString(), _Parity.ToString() };
            List<string[]> choices = new List<string[]>
            {
                Array.ConvertAll(RS232Defaults.listBaudRate, b => b.ToString()),
                Array.ConvertAll(RS232Defaults.listDataBits, b => b.ToString()),
                Array.ConvertAll(RS232Defaults.listStopBits, b => b.ToString()),
                Array.ConvertAll(RS232Defaults.listParity, b => b.ToString())
            };
            // Only RS485 passes a value here, which adds a fifth field, so values[4] exists only
            // in EditGatewayRS485.
            if (_FullDuplex.HasValue)
            {
                labels.Add("InputFullDuplex");
                values.Add(_FullDuplex.Value.ToString());
                // FalseString and TrueString are "False" and "True", which bool.Parse reads back.
                choices.Add(new[] { bool.FalseString, bool.TrueString });
            }
            return Ask(menuSetupGatewayInterfaces, labels.ToArray(), values.ToArray(), choices.ToArray());
        }

        private void EditGatewayRS232()
        {
            RS232Setup setup = m_Project.RS232Setup;
            // A null full duplex keeps the dialog at four fields.
            string[] values = AskSerialSetup(setup.BaudRate, setup.DataBits, setup.StopBits, setup.Parity, null);
            if (values == null) return;
            // Fields are written only after OK, read in the order AskSerialSetup built them.
            setup.BaudRate = int.Parse(values[0]);
            setup.DataBits = int.Parse(values[1]);
            setup.StopBits = (StopBits)Enum.Parse(typeof(StopBits), values[2]);
            setup.Parity = (Parity)Enum.Parse(typeof(Parity), values[3]);
            ProjectEdited();
        }

        private void EditGatewayRS485()
        {
            RS485Setup setup = m_Project.RS485Setup;
            string[] values = AskSerialSetup(setup.BaudRate, setup.DataBits, setup.StopBits, setup.Parity, setup.FullDuplex);
            if (values == null) return;
            setup.BaudRate = int.Parse(values[0]);
            setup.DataBits = int.Parse(values[1]);
            setup.StopBits = (StopBits)Enum.Parse(typeof(StopBits), values[2]);
            setup.Parity = (Parity)Enum.Parse(typeof(Parity), values[3]);
            setup.FullDuplex = bool.Parse(values[4]);
            ProjectEdited();
        }

        private void EditGatewayEthernet()
        {
            // The dialog edits the object from Get and also gets the shared gateway search; the
            // project takes the object over only on OK.
            GatewayIPSetup setup = m_Project.GatewayIPSetup.Get();
            using (FormSetupGatewayEthernet form = new FormSetupGatewayEthernet(m_Language, setup, m_MngrXPortData))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            m_Project.GatewayIPSetup = setup;
            ProjectEdited();
        }
        #endregion
    }
}
