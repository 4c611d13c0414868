/*
 * Builds the whole dialog in code: an upper group with one combo per internal event, and a lower
 * group with one row per KNX trigger, all loaded from the project. Each combo's selected index is
 * cast straight to its enum, so the order of the string arrays must match the enum values. OK
 * checks the rows with an address in order and stops at the first bad one. Only when every row
 * passes does it fill both result arrays and close.
 */
#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using AppLanguage;
using GwBaseDefines;
using AppCore.Compiler;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using AppCore.Project;

#endregion

namespace AppCore.Forms
{
    /// <summary>
    /// Edits the project's e-mail triggers: which e-mail (none, account 1-3) each internal event
    /// sends, and the KNX triggers (group address, operator, value, e-mail). OK refuses a group
    /// address the project lacks or a value its DPT cannot take; the results are copies.
    /// </summary>
    public class FormEMailEvents : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// The row pitch in pixels. For example, internal row 2 has its label at 20 + 2 * 28 = 76.
        /// </summary>
        private const int constRow = 28;
        private Language m_Language;
        private GatewayProject m_Project;
        /// <summary>
        /// The loops run over these arrays' lengths and index the project's trigger arrays with the
        /// same i, so the project must hold at least this many entries of each kind.
        /// </summary>
        private ComboBox[] m_Internal = new ComboBox[XPortEmailDefines.maxTriggerInternal];
        private TextBox[] m_GrpAddr = new TextBox[XPortEmailDefines.maxTriggerKonnex];
        private ComboBox[] m_Operator = new ComboBox[XPortEmailDefines.maxTriggerKonnex];
        private TextBox[] m_Value = new TextBox[XPortEmailDefines.maxTriggerKonnex];
        private ComboBox[] m_EMail = new ComboBox[XPortEmailDefines.maxTriggerKonnex];
        private GroupBox groupBoxInternal;
        private GroupBox groupBoxKonnex;
        private Label labelGrpAddr;
        private Label labelOperator;
        private Label labelValue;
        private Label labelEMail;
        private Button buttonOk;
        private Button buttonCancel;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Both stay null until OK succeeds, which includes a cancelled dialog.
        /// </summary>
        public GatewayEMailTrigger[] ResultInternal { get; private set; }
        public EMailTriggerKonnex[] ResultKonnex { get; private set; }

        #endregion Properties

        #region Constructor/Destructor

        public FormEMailEvents(Language _Language, AppTexte _Texte, GatewayProject _Project)
        {
            m_Language = _Language;
            m_Project = _Project;
            FormInput.SetDialogStyle(this, "FormEMailEvents", new Size(560, 460));

            // Index 0 is "no trigger" and indices 1 to 3 are e-mails 1 to 3, matching the cast to
            // GatewayEMailTrigger in buttonOk_Click.
            string[] triggers = { _Texte.sPrintNoTrigger, _Texte.sPrintEMail1Event, _Texte.sPrintEMail2Event, _Texte.sPrintEMail3Event };
            // indexed by GatewayEMailOperator: Equal .. LowerOrEqual, Aus
            string[] operators = { _Texte.sPrintEqual, _Texte.sPrintNotEqual, _Texte.sPrintGreater, _Texte.sPrintLower, _Texte.sPrintGreaterOrEqual, _Texte.sPrintLowerOrEqual, "-" };
            // Only three events have their own names. A further event i gets a label built from
            // the format text and its index.
            string[] names = { _Texte.sPrinterInternalTriggerRestart, _Texte.sPrinterInternalTriggerSpannung, _Texte.sPrinterInternalTriggerKomErr };

            // The height leaves 24 pixels for the frame. With three rows it is 3 * 28 + 24 = 108.
            groupBoxInternal = AddGroupBox("groupBoxInternal", 8, XPortEmailDefines.maxTriggerInternal * constRow + 24);
            for (int i = 0; i < m_Internal.Length; i++)
            {
                Label label = new Label();
                label.Text = i < names.Length ? names[i] : string.Format(_Texte.sPrinterInternalTriggerFormat, i);
                label.SetBounds(8, 20 + i * constRow, 200, 20);
                groupBoxInternal.Controls.Add(label);
                // The stored enum value becomes the selected index. A value outside the item range
                // makes the ComboBox throw ArgumentOutOfRangeException.
                m_Internal[i] = AddCombo(groupBoxInternal, 216, 18 + i * constRow, 160, triggers, (int)m_Project.EMailTriggers[i]);
            }

            // The lower box starts 8 pixels below the upper one. Its 40 extra pixels make room for
            // the header labels at y 16, above the first row at y 36.
            groupBoxKonnex = AddGroupBox("groupBoxKonnex", groupBoxInternal.Bottom + 8, XPortEmailDefines.maxTriggerKonnex * constRow + 40);
            labelGrpAddr = AddLabel("labelGrpAddr", 8);
            labelOperator = AddLabel("labelOperator", 120);
            labelValue = AddLabel("labelValue", 272);
            labelEMail = AddLabel("labelEMail", 384);
            for (int i = 0; i < m_GrpAddr.Length; i++)
            {
                EMailTriggerKonnex trigger = m_Project.EMailTriggersKonnex[i];
                int y = 36 + i * constRow;
                // Address 0 stands for an unused row and is shown as an empty box. Any other
                // address is written in the project's notation.
                m_GrpAddr[i] = AddTextBox(8, y, trigger.GrpAddr == 0 ? string.Empty : FilterDiagnose.BuildKnxAddr(m_Project.Notification, trigger.GrpAddr));
                m_Operator[i] = AddCombo(groupBoxKonnex, 120, y, 144, operators, (int)trigger.Operator);
                // Data is written here and read back by double.Parse in OK, both with the current
                // culture, so an unchanged value parses back.
                m_Value[i] = AddTextBox(272, y, trigger.Data.ToString());
                m_EMail[i] = AddCombo(groupBoxKonnex, 384, y, 144, triggers, (int)trigger.Trigger);
            }

            buttonOk = new Button();
            buttonOk.Name = "buttonOk";
            // OK has no DialogResult, so clicking it does not close the form by itself.
            // buttonOk_Click decides, and only closes the form when every row passes.
            buttonOk.SetBounds(384, ClientSize.Height - 32, 80, 24);
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(472, ClientSize.Height - 32, 80, 24);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            // Translation runs last, when every field already holds its control.
            Translate();
        }

        #endregion Constructor/Destructor

        #region Private methods

        private GroupBox AddGroupBox(string _Name, int _Y, int _Height)
        {
            GroupBox box = new GroupBox();
            box.Name = _Name;
            box.SetBounds(8, _Y, ClientSize.Width - 16, _Height);
            Controls.Add(box);
            return box;
        }

        private Label AddLabel(string _Name, int _X)
        {
            Label label = new Label();
            label.Name = _Name;
            label.SetBounds(_X, 16, 104, 16);
            groupBoxKonnex.Controls.Add(label);
            return label;
        }

        private TextBox AddTextBox(int _X, int _Y, string _Text)
        {
            TextBox box = new TextBox();
            box.SetBounds(_X, _Y, 104, 20);
            box.Text = _Text;
            groupBoxKonnex.Controls.Add(box);
            return box;
        }

        private static ComboBox AddCombo(Control _Parent, int _X, int _Y, int _Width, string[] _Items, int _Selected)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SetBounds(_X, _Y, _Width, 20);
            combo.Items.AddRange(_Items);
            combo.SelectedIndex = _Selected;
            _Parent.Controls.Add(combo);
            return combo;
        }

        private void Translate()
        {
            Text = m_Language.TranslateText(Name, "Caption");
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                m_Language.TranslateObject(this, field.GetValue(this));
            }
        }

        /// <summary>
        /// A KNX trigger with a group address needs one the project has and a value its DPT takes.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A row with an empty address still keeps its chosen operator and e-mail, but GrpAddr
            // and Data keep their defaults.
            EMailTriggerKonnex[] konnex = new EMailTriggerKonnex[m_GrpAddr.Length];
            for (int i = 0; i < konnex.Length; i++)
            {
                konnex[i] = new EMailTriggerKonnex();
                konnex[i].Operator = (GatewayEMailOperator)m_Operator[i].SelectedIndex;
                konnex[i].Trigger = (GatewayEMailTrigger)m_EMail[i].SelectedIndex;
                if (m_GrpAddr[i].Text.Trim() == string.Empty) continue;
                int value;
                double data;
                // A text that does not parse and an address the project lacks both leave ga null
                // and produce the same error.
                GwGroupAddress ga = HelperGrpAddrs.TryParseGrpAddr(m_GrpAddr[i].Text, out value) ? m_Project.FindGwGrpAddrByValue(value) : null;
                if (ga == null)
                {
                    ShowError(string.Format(m_Language.TranslateText(Name, "ErrorGrpAddr"), m_GrpAddr[i].Text));
                    // Returning here keeps the dialog open and the results unchanged; the rows
                    // after this one are not checked.
                    return;
                }
                try
                {
                    data = double.Parse(m_Value[i].Text);
                    // The conversion is only a check and its result is thrown away. A parse
                    // failure or a value the DPT refuses both end in the catch below.
                    EMailTrigger.ConvertDataToUInt32(ga.DPT, data);
                }
                catch (Exception)
                {
                    ShowError(string.Format(m_Language.TranslateText(Name, "ErrorValue"), m_Value[i].Text, ga.DPT));
                    return;
                }
                konnex[i].GrpAddr = (ushort)value;
                konnex[i].Data = data;
            }
            ResultKonnex = konnex;
            // The internal results are built only after every KNX row has passed, so OK sets both
            // results or neither.
            ResultInternal = Array.ConvertAll(m_Internal, combo => (GatewayEMailTrigger)combo.SelectedIndex);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void ShowError(string _Message)
        {
            MessageBox.Show(this, _Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Private methods
    }
}
