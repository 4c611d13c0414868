/*
 * Shows a modal dialog for editing a KNX gateway setup: the caller's setup is cloned, Load
 * translates the texts and then copies the clone's values into the controls, and each control's
 * change handler writes straight back into that clone. The physical address is edited through a
 * separate GatewayKNXPhysAddr helper, split into area, line and device, and reassembled after
 * every change. Result returns the edited clone.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AppLanguage;

namespace AppCore
{
    public partial class FormSetupGatewayKNX : Form
    {
        #region member

        private const int constMinTxToHost = 1;
        private const int constMaxTxToHost = 5;
        private const int constMinTxToKNX = 1;
        private const int constMaxTxToKNX = 5;

        private AppLanguage.Language m_Language;
        private GwBaseDefines.GatewayProtocolType m_Type;
        private AppCore.Konnex.KNXGatewaySetup m_Setup;
        private GwBaseDefines.GatewayKNXPhysAddr m_physAddr;

        private string m_TextLimitNon;
        private string m_TextLimit2ProSec;
        private string m_TextLimit5ProSec;
        #endregion

        #region construction & destruction

        /// <summary>
        /// Settings go to the clone and not to _Setup itself. Only the tunneling-client protocol
        /// type allows the to-host limit and the transmit checkboxes to be edited.
        /// </summary>
        public FormSetupGatewayKNX(AppLanguage.Language _Language, GwBaseDefines.GatewayProtocolType _Type, AppCore.Konnex.KNXGatewaySetup _Setup)
        {
            m_Language = _Language;
            m_Type = _Type;
            m_Setup = _Setup.Clone();

            InitializeComponent();

            comboBoxToHostProSec.Enabled = (m_Type == GwBaseDefines.GatewayProtocolType.KNXnet_IP_Tunneling_Client);
            groupBoxTxBehavior.Enabled = (m_Type == GwBaseDefines.GatewayProtocolType.KNXnet_IP_Tunneling_Client);
        }

        /// <summary>
        /// Translate must run before Fill, because Fill adds the three m_TextLimit strings as combo
        /// items and they are only set inside Translate.
        /// </summary>
        private void FormSetupGatewayKNX_Load(object sender, EventArgs e)
        {
            Translate();
            Fill();
        }
        #endregion

        #region public methods

        #endregion

        #region protected methods

        private void Translate()
        {
            this.Text = m_Language.TranslateText(this.Name, "Caption");

            // Reflection collects every instance and static field of the form, controls and
            // strings alike, and passes each value to the language object for translation.
            System.Reflection.FieldInfo[] fi = this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.FieldInfo field in fi)
            {
                m_Language.TranslateObject(this, field.GetValue(this));
            }

            m_TextLimitNon = m_Language.TranslateText(this.Name, "TextLimitNon");
            m_TextLimit5ProSec = m_Language.TranslateText(this.Name, "TextLimit5ProSec");
            m_TextLimit2ProSec = m_Language.TranslateText(this.Name, "TextLimit2ProSec");
        }

        private void Fill()
        {
            // For the tunneling server the two flags are forced into the setup. The transmit group
            // stays disabled for this type, so the user cannot change them.
            if (m_Type == GwBaseDefines.GatewayProtocolType.KNXnet_IP_Tunneling_Server)
            {
                m_Setup.TxDATAconf = false;
                m_Setup.TxDATAind = true;
            }

            checkBoxTxDATAconf.Checked = m_Setup.TxDATAconf;
            checkBoxTxDATAind.Checked = m_Setup.TxDATAind;

            comboBoxToHostProSec.Items.Clear();
            comboBoxToHostProSec.Items.Add(m_TextLimitNon);
            comboBoxToHostProSec.Items.Add(m_TextLimit5ProSec);
            comboBoxToHostProSec.Items.Add(m_TextLimit2ProSec);
            // The item order is none, 5 per second, 2 per second, mapped to 65535, 200 and 500.
            // Any other value selects index 1. Because the change handler is already wired,
            // setting SelectedIndex writes back into the setup, so a stored 300 becomes 200.
            switch (m_Setup.CommTimeout)
            {
                case 65535: comboBoxToHostProSec.SelectedIndex = 0; break;
                case 200: comboBoxToHostProSec.SelectedIndex = 1; break;
                case 500: comboBoxToHostProSec.SelectedIndex = 2; break;
                default: comboBoxToHostProSec.SelectedIndex = 1; break;
            }

            comboBoxToKnxProSec.Items.Clear();
            comboBoxToKnxProSec.Items.Add(m_TextLimitNon);
            comboBoxToKnxProSec.Items.Add(m_TextLimit5ProSec);
            comboBoxToKnxProSec.Items.Add(m_TextLimit2ProSec);
            switch (m_Setup.ReadDelay)
            {
                case 65535: comboBoxToKnxProSec.SelectedIndex = 0; break;
                case 200: comboBoxToKnxProSec.SelectedIndex = 1; break;
                case 500: comboBoxToKnxProSec.SelectedIndex = 2; break;
                default: comboBoxToKnxProSec.SelectedIndex = 1; break;
            }

            // m_physAddr must exist before the Value assignments below, because they raise
            // ValueChanged and those handlers use it.
            m_physAddr = new GwBaseDefines.GatewayKNXPhysAddr();
            m_physAddr.PhysAddr = m_Setup.PhysAddr;
            // Minimum and Maximum are set before Value because NumericUpDown rejects a value
            // outside its range.
            numericUpDownArea.Minimum = 0;
            numericUpDownArea.Maximum = m_physAddr.constPhysAddrMaxArea;
            numericUpDownArea.Value = GwBaseDefines.KNXPhysAddr.GetArea(m_physAddr);

            numericUpDownLine.Minimum = 0;
            numericUpDownLine.Maximum = m_physAddr.constPhysAddrMaxArea;
            numericUpDownLine.Value = GwBaseDefines.KNXPhysAddr.GetLine(m_physAddr);

            numericUpDownDevice.Minimum = 0;
            numericUpDownDevice.Maximum = m_physAddr.constPhysAddrMaxDevice;
            numericUpDownDevice.Value = GwBaseDefines.KNXPhysAddr.GetDevice(m_physAddr);
        }

        /// <summary>
        /// Only the area part is replaced. The whole combined address is then copied back to the
        /// setup as a ushort. The line and device handlers below follow the same pattern.
        /// </summary>
        private void numericUpDownArea_ValueChanged(object sender, EventArgs e)
        {
            GwBaseDefines.KNXPhysAddr.SetArea(m_physAddr, Convert.ToInt32(numericUpDownArea.Value));
            m_Setup.PhysAddr = (ushort)(m_physAddr.PhysAddr);
        }

        private void numericUpDownLine_ValueChanged(object sender, EventArgs e)
        {
            GwBaseDefines.KNXPhysAddr.SetLine(m_physAddr, Convert.ToInt32(numericUpDownLine.Value));
            m_Setup.PhysAddr = (ushort)(m_physAddr.PhysAddr);
        }

        private void numericUpDownDevice_ValueChanged(object sender, EventArgs e)
        {
            GwBaseDefines.KNXPhysAddr.SetDevice(m_physAddr, Convert.ToInt32(numericUpDownDevice.Value));
            m_Setup.PhysAddr = (ushort)(m_physAddr.PhysAddr);
        }

        /// <summary>
        /// Maps the selected index back to the same values Fill reads, so a reopened dialog shows
        /// the same choice.
        /// </summary>
        private void comboBoxToHostProSec_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxToHostProSec.SelectedIndex)
            {
                case 0: m_Setup.CommTimeout = 65535; break;
                case 1: m_Setup.CommTimeout = 200; break;
                case 2: m_Setup.CommTimeout = 500; break;
                default: m_Setup.CommTimeout = 200; break;
            }
        }

        /// <summary>
        /// Uses the same index-to-value mapping as the to-host combo, but stores into ReadDelay.
        /// </summary>
        private void comboBoxToKnxProSec_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxToKnxProSec.SelectedIndex)
            {
                case 0: m_Setup.ReadDelay = 65535; break;
                case 1: m_Setup.ReadDelay = 200; break;
                case 2: m_Setup.ReadDelay = 500; break;
                default: m_Setup.ReadDelay = 200; break;
            }
        }

        private void checkBoxTxDATAconf_CheckedChanged(object sender, EventArgs e)
        {
            m_Setup.TxDATAconf = checkBoxTxDATAconf.Checked;
        }

        private void checkBoxTxDATAind_CheckedChanged(object sender, EventArgs e)
        {
            m_Setup.TxDATAind = checkBoxTxDATAind.Checked;
        }
        #endregion

        #region private methods

        #endregion

        #region eventhandler

        #endregion

        #region properties

        /// <summary>
        /// Returns the edited clone. Changes made in the controls are already written to it,
        /// whichever button closes the dialog.
        /// </summary>
        public AppCore.Konnex.KNXGatewaySetup Result
        {
            get { return m_Setup; }
        }
        #endregion


    }
}
