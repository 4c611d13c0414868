/*
 * Edits a copy of a StringSetup in a dialog, separately for the receive and the transmit side.
 * Each side picks how a string ends: one end byte, two end bytes, or a timeout, with bytes typed
 * as hex and timeouts set in a spinner. The constructor clones the given setup, sets spinner
 * limits and loads the enum names into the combo boxes. The Load handler translates texts, fills
 * the controls from the clone, and only then sets m_ChangesEnabled, so later control events write
 * straight into the clone. Callers read the edited clone through Result.
 */
#region Using-Direktiven

using System;
using System.Windows.Forms;
using System.Reflection;
using AppLanguage;
using AppCore.Strings;

#endregion

namespace AppCore.Forms
{

    public class FormEditStringSetup : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Used only by Translate, for the caption, every field object and the combo box item
        /// texts.
        /// </summary>
        private Language m_Language;
        /// <summary>
        /// Stays false until Load has filled the controls, so the events raised by Fill's own
        /// assignments do not re-parse text or write back values.
        /// </summary>
        private bool m_ChangesEnabled;
        /// <summary>
        /// Private clone of the caller's setup; the event handlers change it in place while the
        /// dialog is open.
        /// </summary>
        private StringSetup m_Result;

        #endregion Fields

        #region Events

        #endregion Events

        #region Properties

        /// <summary>
        /// Returns the same clone instance the handlers edited, not a further copy.
        /// </summary>
        public StringSetup Result
        {
            get { return m_Result; }
        }
        #endregion Properties

        #region Constructor/Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_Language">Language</param>
        /// <param name="_Setup"></param>
        public FormEditStringSetup(Language _Language, StringSetup _Setup)
        {
            m_ChangesEnabled = false;
            m_Language = _Language;
            // Cloning keeps the caller's object untouched while the user edits; only Result
            // carries the changes.
            m_Result = (StringSetup)_Setup.Clone();
            InitializeComponent();

            AppConfigData configData = new AppConfigData();
            // Rx and Tx read the same two config keys, so both spinners always share one range.
            numericUpDownRxTimeout.Minimum = configData.GetInt("StringEndeTimeout.Minimum", 10);
            numericUpDownRxTimeout.Maximum = configData.GetInt("StringEndeTimeout.Maximum", 1000);
            numericUpDownTxTimeout.Minimum = configData.GetInt("StringEndeTimeout.Minimum", 10);
            numericUpDownTxTimeout.Maximum = configData.GetInt("StringEndeTimeout.Maximum", 1000);
            comboBoxRxType.Items.Clear();
            // Item order must match the indices used in Translate, Fill and the
            // SelectedIndexChanged handlers: 0 OneChar, 1 TwoChar, 2 Timeout.
            comboBoxRxType.Items.Add(StringSetup.StrEndType.OneChar.ToString());
            comboBoxRxType.Items.Add(StringSetup.StrEndType.TwoChar.ToString());
            comboBoxRxType.Items.Add(StringSetup.StrEndType.Timeout.ToString());
            comboBoxTxType.Items.Clear();
            comboBoxTxType.Items.Add(StringSetup.StrEndType.OneChar.ToString());
            comboBoxTxType.Items.Add(StringSetup.StrEndType.TwoChar.ToString());
            comboBoxTxType.Items.Add(StringSetup.StrEndType.Timeout.ToString());


        }

        #endregion Constructor/Destructor

        #region Load

        #endregion Load

        #region Methods
        #region Private methods
        /// <summary>
        /// Load event handler
        /// Ereignishandler für Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEditStringSetup_Load(object sender, EventArgs e)
        {
            // Translate must run before Fill so the selection set by Fill points at translated
            // items, and the flag is set last so Fill's assignments are not treated as user edits.
            Translate();
            Fill();
            m_ChangesEnabled = true;
        }

        /// <summary>
        /// Translate all objects in the form inkl. this
        /// </summary>
        private void Translate()
        {
            this.Text = m_Language.TranslateText(this.Name, "Caption");
            // Every non-public instance or static field is handed to TranslateObject, including
            // the designer controls, components and the m_ fields, not only the visible controls.
            FieldInfo[] myFields = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (FieldInfo field in myFields)
            {
                m_Language.TranslateObject(this, field.GetValue(this));
            }
            // Items are replaced in place by index, so each position keeps its meaning for the
            // index-based switch statements.
            comboBoxRxType.Items[0] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.OneChar.ToString());
            comboBoxRxType.Items[1] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.TwoChar.ToString());
            comboBoxRxType.Items[2] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.Timeout.ToString());
            comboBoxTxType.Items[0] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.OneChar.ToString());
            comboBoxTxType.Items[1] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.TwoChar.ToString());
            comboBoxTxType.Items[2] = m_Language.TranslateText(this.Name, StringSetup.StrEndType.Timeout.ToString());

        }

        /// <summary>
        /// Fill inout control with Data
        /// </summary>
        private void Fill()
        {
            // NumericUpDown rejects a Value outside Minimum..Maximum with
            // ArgumentOutOfRangeException, so a stored 5 ms fails against a minimum of 10; the
            // ValueChanged it raises is ignored because the flag is still false.
            numericUpDownRxTimeout.Value = m_Result.RxTimeoutMs;
            numericUpDownTxTimeout.Value = m_Result.TxTimeoutMs;
            // Setting SelectedIndex fires comboBoxRxType_SelectedIndexChanged, which sets the
            // enabled state of the end boxes and spinner even now; a value outside these three
            // cases leaves no selection.
            switch (m_Result.RxStrEndType)
            {
                case StringSetup.StrEndType.OneChar:
                    comboBoxRxType.SelectedIndex = 0;
                    break;
                case StringSetup.StrEndType.TwoChar:
                    comboBoxRxType.SelectedIndex = 1;
                    break;
                case StringSetup.StrEndType.Timeout:
                    comboBoxRxType.SelectedIndex = 2;
                    break;
            }
            switch (m_Result.TxStrEndType)
            {
                case StringSetup.StrEndType.OneChar:
                    comboBoxTxType.SelectedIndex = 0;
                    break;
                case StringSetup.StrEndType.TwoChar:
                    comboBoxTxType.SelectedIndex = 1;
                    break;
                case StringSetup.StrEndType.Timeout:
                    comboBoxTxType.SelectedIndex = 2;
                    break;
            }
            // Shows each end byte as two uppercase hex digits, for example 13 gives "0D"; both end
            // arrays need at least two elements.
            textBoxRxEnd1.Text = string.Format("{0:X2}",m_Result.RxStrEnd[0]);
            textBoxRxEnd2.Text = string.Format("{0:X2}", m_Result.RxStrEnd[1]);
            textBoxTxEnd1.Text = string.Format("{0:X2}", m_Result.TxStrEnd[0]);
            textBoxTxEnd2.Text = string.Format("{0:X2}", m_Result.TxStrEnd[1]);
        }

        /// <summary>
        /// Check, wether a HexString is valid
        /// </summary>
        /// <param name="_TextBox">TextBox</param>
        /// <param name="_Result"></param>
        /// <returns>correct?</returns>
        private bool CheckChar(TextBox _TextBox, ref byte _Result)
        {
            bool ret = true;
            try
            {
                _Result = Convert.ToByte(_TextBox.Text, 16);
            }
            catch
            {
                ret = false;
            }
            return (ret);
        }
        #endregion Private methods

        #region Public methods
        #endregion Public methods
        #endregion Methods

        /// <summary>
        /// Stores the chosen receive end type and enables only the inputs that type uses. After
        /// Load it also re-parses the enabled end-byte boxes. Timeout leaves Ok true, so OK is
        /// enabled whatever the disabled boxes hold.
        /// </summary>
        private void comboBoxRxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Ok = true;
            switch (comboBoxRxType.SelectedIndex)
            {
                case 0:
                    m_Result.RxStrEndType = StringSetup.StrEndType.OneChar;
                    textBoxRxEnd1.Enabled = true;
                    textBoxRxEnd2.Enabled = false;
                    numericUpDownRxTimeout.Enabled = false;
                    if (m_ChangesEnabled)
                    {
                        // The ref goes to the array element itself, so a successful parse
                        // overwrites RxStrEnd[0] directly without setRxStrEnd.
                        if (!CheckChar(textBoxRxEnd1, ref m_Result.RxStrEnd[0])) Ok = false;
                    }
                    break;
                case 1:
                    m_Result.RxStrEndType = StringSetup.StrEndType.TwoChar;
                    textBoxRxEnd1.Enabled = true;
                    textBoxRxEnd2.Enabled = true;
                    numericUpDownRxTimeout.Enabled = false;
                    if (m_ChangesEnabled)
                    {
                        if (!CheckChar(textBoxRxEnd1, ref m_Result.RxStrEnd[0])) Ok = false;
                        if (!CheckChar(textBoxRxEnd2, ref m_Result.RxStrEnd[1])) Ok = false;
                    }
                    break;
                case 2:
                    m_Result.RxStrEndType = StringSetup.StrEndType.Timeout;
                    textBoxRxEnd1.Enabled = false;
                    textBoxRxEnd2.Enabled = false;
                    numericUpDownRxTimeout.Enabled = true;
                    break;
            }
            // OK reflects only the boxes checked for the chosen type, and overrides whatever a
            // TextChanged handler set before.
            buttonOk.Enabled=(Ok);
        }

        /// <summary>
        /// Same logic as the receive handler, applied to the transmit combo box, end boxes, spinner
        /// and TxStrEnd.
        /// </summary>
        private void comboBoxTxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Ok = true;
            switch (comboBoxTxType.SelectedIndex)
            {
                case 0:
                    m_Result.TxStrEndType = StringSetup.StrEndType.OneChar;
                    textBoxTxEnd1.Enabled = true;
                    textBoxTxEnd2.Enabled = false;
                    numericUpDownTxTimeout.Enabled = false;
                    if (m_ChangesEnabled)
                    {
                        if (!CheckChar(textBoxTxEnd1, ref m_Result.TxStrEnd[0])) Ok = false;
                    }
                    break;
                case 1:
                    m_Result.TxStrEndType = StringSetup.StrEndType.TwoChar;
                    textBoxTxEnd1.Enabled = true;
                    textBoxTxEnd2.Enabled = true;
                    numericUpDownTxTimeout.Enabled = false;
                    if (m_ChangesEnabled)
                    {
                        if (!CheckChar(textBoxTxEnd1, ref m_Result.TxStrEnd[0])) Ok = false;
                        if (!CheckChar(textBoxTxEnd2, ref m_Result.TxStrEnd[1])) Ok = false;
                    }
                    break;
                case 2:
                    m_Result.TxStrEndType = StringSetup.StrEndType.Timeout;
                    textBoxTxEnd1.Enabled = false;
                    textBoxTxEnd2.Enabled = false;
                    numericUpDownTxTimeout.Enabled = true;
                    break;
            }
            buttonOk.Enabled = (Ok);
        }

        /// <summary>
        /// Convert.ToUInt16 throws for values outside 0..65535; the empty catch then keeps the
        /// previous RxTimeoutMs.
        /// </summary>
        private void numericUpDownRxTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
               try
               {
                   m_Result.RxTimeoutMs = Convert.ToUInt16(numericUpDownRxTimeout.Value);
               }
               catch{}
            }
        }

        /// <summary>
        /// Transmit counterpart of the receive timeout handler, writing TxTimeoutMs under the same
        /// flag and catch.
        /// </summary>
        private void numericUpDownTxTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
                try
                {
                    m_Result.TxTimeoutMs = Convert.ToUInt16(numericUpDownTxTimeout.Value);
                }
                catch { }
            }
        }

        /// <summary>
        /// Each text change re-parses only this box and sets OK from that result alone. For example
        /// "0A" stores 10 through setRxStrEnd(0, ...), while "G" disables OK and leaves the stored
        /// byte unchanged.
        /// </summary>
        private void textBoxRxEnd1_TextChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
                byte value=0;
                buttonOk.Enabled = CheckChar(textBoxRxEnd1, ref value);
                if (buttonOk.Enabled)
                {
                    m_Result.setRxStrEnd(0, value);
                }
            }
        }

        /// <summary>
        /// Same as the first receive box, for the second receive end byte at index 1.
        /// </summary>
        private void textBoxRxEnd2_TextChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
                byte value=0;
                buttonOk.Enabled = CheckChar(textBoxRxEnd2, ref value);
                if (buttonOk.Enabled)
                {
                    m_Result.setRxStrEnd(1, value);
                }
            }
        }

        /// <summary>
        /// Same check for the first transmit end byte, stored through setTxStrEnd at index 0.
        /// </summary>
        private void textBoxTxEnd1_TextChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
                byte value = 0;
                buttonOk.Enabled = CheckChar(textBoxTxEnd1, ref value);
                if (buttonOk.Enabled)
                {
                    m_Result.setTxStrEnd(0,value);
                }
            }
        }

        /// <summary>
        /// Same check for the second transmit end byte, stored through setTxStrEnd at index 1.
        /// </summary>
        private void textBoxTxEnd2_TextChanged(object sender, EventArgs e)
        {
            if (m_ChangesEnabled)
            {
                byte value=0;
                buttonOk.Enabled = CheckChar(textBoxTxEnd2, ref value);
                if (buttonOk.Enabled)
                {
                    m_Result.setTxStrEnd(1,value);
                }
            }
        }

        #region Win-Designer
        #region Designerfelder

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These private fields are also picked up by the reflection loop in Translate, so a
        /// control added here is passed to TranslateObject as well.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSetupRx;
        private System.Windows.Forms.NumericUpDown numericUpDownRxTimeout;
        private System.Windows.Forms.Label labelRxTimeout;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxRxEnd2;
        private System.Windows.Forms.TextBox textBoxRxEnd1;
        private System.Windows.Forms.Label labelRxEndChrs;
        private System.Windows.Forms.ComboBox comboBoxRxType;
        private System.Windows.Forms.Label labelRxType;
        private System.Windows.Forms.GroupBox groupBoxSetupTx;
        private System.Windows.Forms.TextBox textBoxTxEnd2;
        private System.Windows.Forms.TextBox textBoxTxEnd1;
        private System.Windows.Forms.Label labelTxEndChrs;
        private System.Windows.Forms.ComboBox comboBoxTxType;
        private System.Windows.Forms.Label labelTxType;
        private System.Windows.Forms.NumericUpDown numericUpDownTxTimeout;
        private System.Windows.Forms.Label labelTxTimeout;

        #endregion Designerfelder

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; base.Dispose always runs
            // afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSetupRx = new System.Windows.Forms.GroupBox();
            this.textBoxRxEnd2 = new System.Windows.Forms.TextBox();
            this.textBoxRxEnd1 = new System.Windows.Forms.TextBox();
            this.labelRxEndChrs = new System.Windows.Forms.Label();
            this.comboBoxRxType = new System.Windows.Forms.ComboBox();
            this.labelRxType = new System.Windows.Forms.Label();
            this.numericUpDownRxTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelRxTimeout = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxSetupTx = new System.Windows.Forms.GroupBox();
            this.textBoxTxEnd2 = new System.Windows.Forms.TextBox();
            this.textBoxTxEnd1 = new System.Windows.Forms.TextBox();
            this.labelTxEndChrs = new System.Windows.Forms.Label();
            this.comboBoxTxType = new System.Windows.Forms.ComboBox();
            this.labelTxType = new System.Windows.Forms.Label();
            this.numericUpDownTxTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelTxTimeout = new System.Windows.Forms.Label();
            this.groupBoxSetupRx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxTimeout)).BeginInit();
            this.groupBoxSetupTx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSetupRx
            // 
            this.groupBoxSetupRx.Controls.Add(this.textBoxRxEnd2);
            this.groupBoxSetupRx.Controls.Add(this.textBoxRxEnd1);
            this.groupBoxSetupRx.Controls.Add(this.labelRxEndChrs);
            this.groupBoxSetupRx.Controls.Add(this.comboBoxRxType);
            this.groupBoxSetupRx.Controls.Add(this.labelRxType);
            this.groupBoxSetupRx.Controls.Add(this.numericUpDownRxTimeout);
            this.groupBoxSetupRx.Controls.Add(this.labelRxTimeout);
            this.groupBoxSetupRx.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSetupRx.Name = "groupBoxSetupRx";
            this.groupBoxSetupRx.Size = new System.Drawing.Size(190, 103);
            this.groupBoxSetupRx.TabIndex = 2;
            this.groupBoxSetupRx.TabStop = false;
            this.groupBoxSetupRx.Text = "groupBoxSetupRx";
            // 
            // textBoxRxEnd2
            // 
            this.textBoxRxEnd2.Location = new System.Drawing.Point(149, 72);
            this.textBoxRxEnd2.Name = "textBoxRxEnd2";
            this.textBoxRxEnd2.Size = new System.Drawing.Size(35, 20);
            this.textBoxRxEnd2.TabIndex = 6;
            this.textBoxRxEnd2.TextChanged += new System.EventHandler(this.textBoxRxEnd2_TextChanged);
            // 
            // textBoxRxEnd1
            // 
            this.textBoxRxEnd1.Location = new System.Drawing.Point(100, 72);
            this.textBoxRxEnd1.Name = "textBoxRxEnd1";
            this.textBoxRxEnd1.Size = new System.Drawing.Size(35, 20);
            this.textBoxRxEnd1.TabIndex = 5;
            this.textBoxRxEnd1.TextChanged += new System.EventHandler(this.textBoxRxEnd1_TextChanged);
            // 
            // labelRxEndChrs
            // 
            this.labelRxEndChrs.AutoSize = true;
            this.labelRxEndChrs.Location = new System.Drawing.Point(6, 75);
            this.labelRxEndChrs.Name = "labelRxEndChrs";
            this.labelRxEndChrs.Size = new System.Drawing.Size(82, 13);
            this.labelRxEndChrs.TabIndex = 4;
            this.labelRxEndChrs.Text = "labelRxEndChrs";
            // 
            // comboBoxRxType
            // 
            this.comboBoxRxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRxType.FormattingEnabled = true;
            this.comboBoxRxType.Location = new System.Drawing.Point(100, 19);
            this.comboBoxRxType.Name = "comboBoxRxType";
            this.comboBoxRxType.Size = new System.Drawing.Size(84, 21);
            this.comboBoxRxType.TabIndex = 1;
            this.comboBoxRxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRxType_SelectedIndexChanged);
            // 
            // labelRxType
            // 
            this.labelRxType.AutoSize = true;
            this.labelRxType.Location = new System.Drawing.Point(6, 22);
            this.labelRxType.Name = "labelRxType";
            this.labelRxType.Size = new System.Drawing.Size(66, 13);
            this.labelRxType.TabIndex = 0;
            this.labelRxType.Text = "labelRxType";
            // 
            // numericUpDownRxTimeout
            // 
            this.numericUpDownRxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownRxTimeout.Location = new System.Drawing.Point(100, 46);
            this.numericUpDownRxTimeout.Name = "numericUpDownRxTimeout";
            this.numericUpDownRxTimeout.Size = new System.Drawing.Size(84, 20);
            this.numericUpDownRxTimeout.TabIndex = 3;
            this.numericUpDownRxTimeout.ValueChanged += new System.EventHandler(this.numericUpDownRxTimeout_ValueChanged);
            // 
            // labelRxTimeout
            // 
            this.labelRxTimeout.AutoSize = true;
            this.labelRxTimeout.Location = new System.Drawing.Point(6, 48);
            this.labelRxTimeout.Name = "labelRxTimeout";
            this.labelRxTimeout.Size = new System.Drawing.Size(80, 13);
            this.labelRxTimeout.TabIndex = 2;
            this.labelRxTimeout.Text = "labelRxTimeout";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(323, 121);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(242, 121);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // groupBoxSetupTx
            // 
            this.groupBoxSetupTx.Controls.Add(this.textBoxTxEnd2);
            this.groupBoxSetupTx.Controls.Add(this.textBoxTxEnd1);
            this.groupBoxSetupTx.Controls.Add(this.labelTxEndChrs);
            this.groupBoxSetupTx.Controls.Add(this.comboBoxTxType);
            this.groupBoxSetupTx.Controls.Add(this.labelTxType);
            this.groupBoxSetupTx.Controls.Add(this.numericUpDownTxTimeout);
            this.groupBoxSetupTx.Controls.Add(this.labelTxTimeout);
            this.groupBoxSetupTx.Location = new System.Drawing.Point(208, 12);
            this.groupBoxSetupTx.Name = "groupBoxSetupTx";
            this.groupBoxSetupTx.Size = new System.Drawing.Size(190, 103);
            this.groupBoxSetupTx.TabIndex = 3;
            this.groupBoxSetupTx.TabStop = false;
            this.groupBoxSetupTx.Text = "groupBoxSetupTx";
            // 
            // textBoxTxEnd2
            // 
            this.textBoxTxEnd2.Location = new System.Drawing.Point(149, 72);
            this.textBoxTxEnd2.Name = "textBoxTxEnd2";
            this.textBoxTxEnd2.Size = new System.Drawing.Size(35, 20);
            this.textBoxTxEnd2.TabIndex = 6;
            this.textBoxTxEnd2.TextChanged += new System.EventHandler(this.textBoxTxEnd2_TextChanged);
            // 
            // textBoxTxEnd1
            // 
            this.textBoxTxEnd1.Location = new System.Drawing.Point(100, 72);
            this.textBoxTxEnd1.Name = "textBoxTxEnd1";
            this.textBoxTxEnd1.Size = new System.Drawing.Size(35, 20);
            this.textBoxTxEnd1.TabIndex = 5;
            this.textBoxTxEnd1.TextChanged += new System.EventHandler(this.textBoxTxEnd1_TextChanged);
            // 
            // labelTxEndChrs
            // 
            this.labelTxEndChrs.AutoSize = true;
            this.labelTxEndChrs.Location = new System.Drawing.Point(6, 75);
            this.labelTxEndChrs.Name = "labelTxEndChrs";
            this.labelTxEndChrs.Size = new System.Drawing.Size(81, 13);
            this.labelTxEndChrs.TabIndex = 4;
            this.labelTxEndChrs.Text = "labelTxEndChrs";
            // 
            // comboBoxTxType
            // 
            this.comboBoxTxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTxType.FormattingEnabled = true;
            this.comboBoxTxType.Location = new System.Drawing.Point(100, 19);
            this.comboBoxTxType.Name = "comboBoxTxType";
            this.comboBoxTxType.Size = new System.Drawing.Size(84, 21);
            this.comboBoxTxType.TabIndex = 1;
            this.comboBoxTxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTxType_SelectedIndexChanged);
            // 
            // labelTxType
            // 
            this.labelTxType.AutoSize = true;
            this.labelTxType.Location = new System.Drawing.Point(6, 22);
            this.labelTxType.Name = "labelTxType";
            this.labelTxType.Size = new System.Drawing.Size(65, 13);
            this.labelTxType.TabIndex = 0;
            this.labelTxType.Text = "labelTxType";
            // 
            // numericUpDownTxTimeout
            // 
            this.numericUpDownTxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownTxTimeout.Location = new System.Drawing.Point(100, 46);
            this.numericUpDownTxTimeout.Name = "numericUpDownTxTimeout";
            this.numericUpDownTxTimeout.Size = new System.Drawing.Size(84, 20);
            this.numericUpDownTxTimeout.TabIndex = 3;
            this.numericUpDownTxTimeout.ValueChanged += new System.EventHandler(this.numericUpDownTxTimeout_ValueChanged);
            // 
            // labelTxTimeout
            // 
            this.labelTxTimeout.AutoSize = true;
            this.labelTxTimeout.Location = new System.Drawing.Point(6, 48);
            this.labelTxTimeout.Name = "labelTxTimeout";
            this.labelTxTimeout.Size = new System.Drawing.Size(79, 13);
            this.labelTxTimeout.TabIndex = 2;
            this.labelTxTimeout.Text = "labelTxTimeout";
            // 
            // FormEditStringSetup
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(410, 156);
            this.Controls.Add(this.groupBoxSetupTx);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxSetupRx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditStringSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormEditStringSetup";
            this.Load += new System.EventHandler(this.FormEditStringSetup_Load);
            this.groupBoxSetupRx.ResumeLayout(false);
            this.groupBoxSetupRx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxTimeout)).EndInit();
            this.groupBoxSetupTx.ResumeLayout(false);
            this.groupBoxSetupTx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxTimeout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
        #endregion Win-Designer
    }
}
