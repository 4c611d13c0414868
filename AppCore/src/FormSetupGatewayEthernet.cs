/*
 * Edits a gateway IP setup in a modal dialog and returns it through Result. Load translates the
 * captions, then fills the controls from m_Setup; each change handler then writes its control's
 * value straight back into m_Setup, so m_Setup always holds the last accepted values. Address,
 * mask and gateway are stored only when they pass validation, and OK closes the dialog only when
 * all three texts are valid. The search button opens a gateway search dialog that receives this
 * form as its ILogData sink and copies the chosen device's values into the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GwBaseDefines;
using AppLanguage;
using XPortPro.Driver;
using BelreRia;
using AppCore.Driver;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;

namespace AppCore
{
    public partial class FormSetupGatewayEthernet : Form, ILogData
    {
        private Language m_Language;
        private GatewayIPSetup m_Setup;
        private MngrXPortData m_MngrXPortData;

        public GatewayIPSetup Result
        {
            get { return m_Setup; }
        }

        /// <summary>
        /// The handlers are already wired by InitializeComponent, so checking checkBoxAutoIP here
        /// fires its handler and sets m_Setup.AutoIP to true; FillData later reads that value back,
        /// which leaves AutoIP checked.
        /// </summary>
        public FormSetupGatewayEthernet(Language _Language, GatewayIPSetup _Setup, MngrXPortData _MngrXPortData)
        {
            m_Language = _Language;
            m_Setup = _Setup;
            m_MngrXPortData = _MngrXPortData;
            InitializeComponent();
            numericUpDownIPPort.Minimum = 0;
            numericUpDownIPPort.Maximum = 65535;
            textBoxIPName.MaxLength = m_Setup.constMaxLengthIPName;
            checkBoxAutoIP.Enabled = false;
            checkBoxAutoIP.Checked = true;
        }

        /// <summary>
        /// Translation runs before FillData, so captions are set before the values are shown.
        /// </summary>
        private void FormSetupGatewayEthernet_Load(object sender, EventArgs e)
        {
            Translate();
            FillData();
        }

        private void Translate()
        {
            this.Text = m_Language.TranslateText(this.Name, "Caption");
            // Collects every non-public instance or static field, which includes the designer's
            // controls and the m_ fields, and hands each value to TranslateObject.
            System.Reflection.FieldInfo[] FieldInfos = this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo FieldInfo in FieldInfos)
            {
                m_Language.TranslateObject(this, FieldInfo.GetValue(this));
            }
        }

        private void FillData()
        {
            checkBoxDHCP.Checked = m_Setup.DHCP;
            checkBoxAutoIP.Checked = m_Setup.AutoIP;
            checkBoxBootP.Checked = m_Setup.BootP;
            checkBoxManual.Checked = m_Setup.Manual;
            // Called directly because CheckedChanged fires only when the value actually changes;
            // with Manual false and the box already unchecked, the groups would otherwise keep
            // their designer state.
            EnableManuell(m_Setup.Manual);
            // Setting Value fires numericUpDownIPPort_ValueChanged, which refreshes the hex label
            // and writes Port back; a Port outside 0..65535 makes NumericUpDown throw.
            numericUpDownIPPort.Value = Convert.ToDecimal(m_Setup.Port);
            textBoxIPName.Text = m_Setup.Name;
            textBoxIPAddr.Text = m_Setup.Address;
            textBoxIPMask.Text = m_Setup.Mask;
            textBoxGateway.Text = m_Setup.Gateway;
        }

        /// <summary>
        /// Manual mode and the automatic options are mutually exclusive in the UI: only one of the
        /// two groups is enabled at a time.
        /// </summary>
        private void EnableManuell(bool _Enabled)
        {
            groupBoxAutomatic.Enabled = !_Enabled;
            groupBoxIPAddrs.Enabled = _Enabled;
        }

        private void AnzeigePortHex()
        {
            int Port = Convert.ToInt32(numericUpDownIPPort.Value);
            // X4 pads to four hex digits, e.g. 10001 gives 0x2711 and 80 gives 0x0050.
            labelIPPortHex.Text = String.Format("0x{0:X4}", Port);
        }

        #region Ereignisroutinen

        private void buttonSearchGateway_Click(object sender, EventArgs e)
        {
            using (FormSearchGateways Dlg = new FormSearchGateways(this, m_Language, m_MngrXPortData))
            {
                if (Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Setting these control values fires their change handlers, so the selected
                    // device's values reach m_Setup; the address still passes through its
                    // validation.
                    XPortData xPortData = Dlg.SelectedXPort; 
                    textBoxIPAddr.Text = xPortData.AsStringIPAddr();
                    textBoxIPName.Text = xPortData.AsStringHostName();
                    numericUpDownIPPort.Value = xPortData.AsValueIPPort();
                    checkBoxBootP.Checked = xPortData.AsBooleanBootP();
                    checkBoxDHCP.Checked = xPortData.AsBooleanDHCP();
                }
            }
        }

        private void checkBoxManual_CheckedChanged(object sender, EventArgs e)
        {
            EnableManuell(checkBoxManual.Checked);
            m_Setup.Manual = checkBoxManual.Checked;
        }

        private void numericUpDownIPPort_ValueChanged(object sender, EventArgs e)
        {
            AnzeigePortHex();
            m_Setup.Port = Convert.ToInt32(numericUpDownIPPort.Value);
        }

        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            m_Setup.DHCP = checkBoxDHCP.Checked;
        }

        private void checkBoxAutoIP_CheckedChanged(object sender, EventArgs e)
        {
            m_Setup.AutoIP = checkBoxAutoIP.Checked;
        }

        private void checkBoxBootP_CheckedChanged(object sender, EventArgs e)
        {
            m_Setup.BootP = checkBoxBootP.Checked;
        }

        private void textBoxIPName_TextChanged(object sender, EventArgs e)
        {
            m_Setup.Name = textBoxIPName.Text;
        }

        private void textBoxIPAddr_TextChanged(object sender, EventArgs e)
        {
            string ip = textBoxIPAddr.Text;
            // Invalid text turns red and leaves the previous valid Address in m_Setup untouched.
            if (m_Setup.ValidateAddr(ip))
            {
                textBoxIPAddr.ForeColor = SystemColors.WindowText;
                m_Setup.Address = ip;
                return;
            }
            textBoxIPAddr.ForeColor = Color.Red;
        }

        private void textBoxIPMask_TextChanged(object sender, EventArgs e)
        {
            string mask = textBoxIPMask.Text;
            if (m_Setup.ValidateMask(mask))
            {
                textBoxIPMask.ForeColor = SystemColors.WindowText;
                m_Setup.Mask = mask;
                return;
            }
            textBoxIPMask.ForeColor = Color.Red;
        }

        private void textBoxGateway_TextChanged(object sender, EventArgs e)
        {
            string gw = textBoxGateway.Text;
            if (m_Setup.ValidateAddr(gw))
            {
                textBoxGateway.ForeColor = SystemColors.WindowText;
                m_Setup.Gateway = gw;
                return;
            }
            textBoxGateway.ForeColor = Color.Red;
        }

        /// <summary>
        /// buttonOk has no DialogResult of its own, so the dialog closes only when this handler
        /// sets one; returning early keeps it open while any field still shows invalid text.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string ip = textBoxIPAddr.Text;
            if (!m_Setup.ValidateAddr(ip)) return;
            string mask = textBoxIPMask.Text;
            if (!m_Setup.ValidateMask(mask)) return;
            string gw = textBoxGateway.Text;
            if (!m_Setup.ValidateAddr(gw)) return;
            DialogResult = DialogResult.OK;
        }

        #region Ereignisroutinen von Interfaces

        /// <summary>
        /// Shows the search's log lines; called on this form's thread.
        /// </summary>
        public void AcceptLogData(LogData _LogData)
        {
            listBoxLog.Items.Add(_LogData.sStamp + " " + _LogData.Text);
            // Scrolls so the newest line stays visible.
            listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
        }
        #endregion

        #endregion
    }
}
