/*
 * Keeps Result as a working copy of the strings and the list box as its mirror, position for
 * position. Each Add, Change or Delete edits Result first and then rebuilds the whole list with
 * FillList, so list index i always names Result[i]. Delete first asks MngrKNXObjects whether any
 * value still refers to the item's Handle. The caller reads Result after the dialog returns OK.
 */
#region Using-Direktiven

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppLanguage;
using AppCore.Gateway;
using AppCore.Strings;

#endregion

namespace AppCore.Forms
{
    /// <summary>
    /// Edits a copy of the project's string table: add, change and delete strings; a string that
    /// an Rx/Tx value still uses is not deleted. Result holds the table after OK.
    /// </summary>
    public class FormStringTable : System.Windows.Forms.Form
    {
        #region Fields

        private Language m_Language;
        private MngrKNXObjects m_MngrKNXObj;
        private ListBox listBoxStrings;
        private TextBox textBoxString;
        private Button buttonAdd;
        private Button buttonChange;
        private Button buttonDelete;
        private Button buttonOk;
        private Button buttonCancel;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The working copy; a selected list index is used directly as an index into it.
        /// </summary>
        public List<StringItem> Result { get; private set; }

        #endregion Properties

        #region Constructor/Destructor

        public FormStringTable(Language _Language, List<StringItem> _Strings, MngrKNXObjects _MngrKNXObj)
        {
            m_Language = _Language;
            m_MngrKNXObj = _MngrKNXObj;
            // Each item is copied, Handle included, so Change never alters the caller's objects,
            // and Rx/Tx entries that refer to a Handle still find their string.
            Result = _Strings.ConvertAll(item => new StringItem { Handle = item.Handle, Text = item.Text });
            FormInput.SetDialogStyle(this, "FormStringTable", new Size(424, 312));

            listBoxStrings = new ListBox();
            listBoxStrings.SetBounds(8, 8, 320, 264);
            listBoxStrings.SelectedIndexChanged += new EventHandler(listBoxStrings_SelectedIndexChanged);
            textBoxString = new TextBox();
            textBoxString.SetBounds(8, 280, 320, 20);
            Controls.Add(listBoxStrings);
            Controls.Add(textBoxString);
            buttonAdd = AddButton("buttonAdd", 8, new EventHandler(buttonAdd_Click));
            buttonChange = AddButton("buttonChange", 40, new EventHandler(buttonChange_Click));
            buttonDelete = AddButton("buttonDelete", 72, new EventHandler(buttonDelete_Click));
            buttonOk = AddButton("buttonOk", 248, null);
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel = AddButton("buttonCancel", 280, null);
            buttonCancel.DialogResult = DialogResult.Cancel;
            // Only a cancel button is set and no AcceptButton, so pressing Enter does not confirm
            // the dialog.
            CancelButton = buttonCancel;

            // The texts are looked up under the section "FormStringTable", the Name that
            // SetDialogStyle gave the form.
            Text = m_Language.TranslateText(Name, "Caption");
            foreach (Button button in new[] { buttonAdd, buttonChange, buttonDelete, buttonOk, buttonCancel })
            {
                m_Language.TranslateObject(this, button);
            }
            FillList();
        }

        #endregion Constructor/Destructor

        #region Private methods

        private Button AddButton(string _Name, int _Y, EventHandler _Click)
        {
            Button button = new Button();
            button.Name = _Name;
            button.SetBounds(336, _Y, 80, 24);
            // OK and Cancel pass null here; they close the dialog only through their DialogResult.
            if (_Click != null) button.Click += _Click;
            Controls.Add(button);
            return button;
        }

        private void FillList()
        {
            // Clearing the list also drops the selection, so after every rebuild no item is
            // selected unless the caller selects one again.
            listBoxStrings.Items.Clear();
            foreach (StringItem item in Result)
            {
                listBoxStrings.Items.Add(item.Text);
            }
        }

        private void listBoxStrings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list clears its selection on a rebuild, and then the index is -1, which leaves
            // the text box unchanged.
            if (listBoxStrings.SelectedIndex >= 0) textBoxString.Text = Result[listBoxStrings.SelectedIndex].Text;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Nothing is checked before the item is appended at the end, so empty text is added
            // and pressing Add twice gives two entries with the same text.
            Result.Add(new StringItem(textBoxString.Text));
            FillList();
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            int index = listBoxStrings.SelectedIndex;
            if (index < 0) return;
            // The item keeps its Handle and only its text changes, so values that refer to it now
            // get the new text.
            Result[index].Text = textBoxString.Text;
            FillList();
            // Reselects the changed row after the rebuild; this raises SelectedIndexChanged, which
            // loads the same text again.
            listBoxStrings.SelectedIndex = index;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int index = listBoxStrings.SelectedIndex;
            if (index < 0) return;
            // The check goes by Handle, not by text, so two entries with the same text are judged
            // separately.
            if (m_MngrKNXObj.InUseStringItemByHandle(Result[index].Handle))
            {
                MessageBox.Show(this, string.Format(m_Language.TranslateText(Name, "ErrorInUse"), Result[index].Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // After removal the list is rebuilt without a selection, so Change and Delete do
            // nothing until a row is chosen again.
            Result.RemoveAt(index);
            FillList();
        }

        #endregion Private methods
    }
}
