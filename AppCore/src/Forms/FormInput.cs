#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using AppLanguage;

#endregion

namespace AppCore.Forms
{
    /// <summary>
    /// Asks for one or more values, each under its label: a text box, or a drop-down list where
    /// choices are given. The caller checks the values after OK.
    /// </summary>
    public class FormInput : System.Windows.Forms.Form
    {
        #region Fields

        private const int constRow = 48;
        private Control[] m_Inputs;
        private Button buttonOk;
        private Button buttonCancel;

        #endregion Fields

        #region Constructor/Destructor

        /// <param name="_Choices">per field the list to choose from, or null for a text box</param>
        public FormInput(Language _Language, string _Caption, string[] _Labels, string[] _Values, string[][] _Choices)
        {
            SetDialogStyle(this, "FormInput", new Size(336, _Labels.Length * constRow + 48));
            Text = _Caption;

            m_Inputs = new Control[_Labels.Length];
            for (int i = 0; i < _Labels.Length; i++)
            {
                Label label = new Label();
                label.Text = _Labels[i];
                label.Location = new Point(8, 8 + i * constRow);
                label.Size = new Size(320, 16);
                Controls.Add(label);

                if (_Choices != null && _Choices[i] != null)
                {
                    ComboBox combo = new ComboBox();
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.Items.AddRange(_Choices[i]);
                    combo.SelectedItem = _Values[i];
                    m_Inputs[i] = combo;
                }
                else
                {
                    m_Inputs[i] = new TextBox();
                    m_Inputs[i].Text = _Values[i];
                }
                m_Inputs[i].Location = new Point(8, 24 + i * constRow);
                m_Inputs[i].Size = new Size(320, 20);
                Controls.Add(m_Inputs[i]);
            }

            buttonOk = new Button();
            buttonOk.Name = "buttonOk";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(168, ClientSize.Height - 32);
            buttonOk.Size = new Size(76, 24);
            Controls.Add(buttonOk);
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(252, ClientSize.Height - 32);
            buttonCancel.Size = new Size(76, 24);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            _Language.TranslateObject(this, buttonOk);
            _Language.TranslateObject(this, buttonCancel);
        }

        #endregion Constructor/Destructor

        #region Properties

        /// <summary>
        /// The look of the dialogs built in code: fixed size, centred on the owner, no icon.
        /// </summary>
        internal static void SetDialogStyle(Form _Form, string _Name, Size _ClientSize)
        {
            _Form.Name = _Name;
            _Form.FormBorderStyle = FormBorderStyle.FixedDialog;
            _Form.MaximizeBox = false;
            _Form.MinimizeBox = false;
            _Form.ShowIcon = false;
            _Form.ShowInTaskbar = false;
            _Form.StartPosition = FormStartPosition.CenterParent;
            _Form.ClientSize = _ClientSize;
        }

        /// <summary>
        /// The text typed, or the choice made, in field _Index.
        /// </summary>
        public string Value(int _Index)
        {
            return m_Inputs[_Index].Text;
        }

        #endregion Properties
    }
}
