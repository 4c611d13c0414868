/*
 * Shows a fixed-size dialog whose list box collects the translated messages of a synchronisation.
 * It scrolls to each new message as it is added. The caller feeds it through AddMessage and calls
 * Ended when the run is over, and it learns of a cancel only through CancelSync. The m_Ended flag
 * switches the single button and the closing path from cancelling to closing.
 */
#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using AppLanguage;

#endregion

namespace AppCore.Forms
{
    /// <summary>
    /// Lists the messages of a running ETS synchronisation. The button cancels the run (CancelSync),
    /// and closes the window once Ended was called; closing the window while it runs cancels too.
    /// </summary>
    public class FormEtsSync : System.Windows.Forms.Form
    {
        #region Fields

        private Language m_Language;
        /// <summary>
        /// False while the run goes on; once Ended sets it, the button closes the window and
        /// closing no longer raises CancelSync.
        /// </summary>
        private bool m_Ended;
        private ListBox listBoxMessages;
        private Button buttonCancel;

        public event EventHandler<EventArgs> CancelSync;

        #endregion Fields

        #region Constructor/Destructor

        public FormEtsSync(Language _Language)
        {
            m_Language = _Language;
            // SetDialogStyle sets Name to "FormEtsSync", which the translation calls below use as
            // their section, so it must run before them.
            FormInput.SetDialogStyle(this, "FormEtsSync", new Size(504, 272));

            listBoxMessages = new ListBox();
            listBoxMessages.SetBounds(8, 8, 488, 224);
            listBoxMessages.HorizontalScrollbar = true;
            Controls.Add(listBoxMessages);
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.SetBounds(404, 240, 92, 24);
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            Controls.Add(buttonCancel);
            FormClosing += new FormClosingEventHandler(FormEtsSync_FormClosing);

            Text = m_Language.TranslateText(Name, "Caption");
            m_Language.TranslateObject(this, buttonCancel);
        }

        #endregion Constructor/Destructor

        #region Methods

        /// <summary>
        /// Adds the text of the message key _Key, followed by _Info when there is one.
        /// </summary>
        public void AddMessage(string _Key, string _Info)
        {
            // Messages that arrive after the window was closed and disposed are dropped instead of
            // touching the disposed list box.
            if (IsDisposed) return;
            string text = m_Language.TranslateText(Name, _Key);
            // With key text "Connected" and info "1.1.5" the line reads "Connected: 1.1.5"; a null
            // or empty _Info shows the text alone.
            listBoxMessages.Items.Add(string.IsNullOrEmpty(_Info) ? text : text + ": " + _Info);
            // Setting TopIndex to the last item scrolls the list so that the newest message stays
            // visible.
            listBoxMessages.TopIndex = listBoxMessages.Items.Count - 1;
        }

        public void Ended()
        {
            if (IsDisposed) return;
            m_Ended = true;
            buttonCancel.Text = m_Language.TranslateText(Name, "buttonClose");
        }

        private void fireCancelSync()
        {
            if (CancelSync != null) CancelSync(this, new EventArgs());
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // After Ended, Close raises FormClosing, and FormEtsSync_FormClosing then skips the
            // cancel because m_Ended is true.
            if (m_Ended) Close();
            else fireCancelSync();
        }

        private void FormEtsSync_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close itself goes ahead, because e.Cancel is left false; the sync is only told
            // to stop.
            if (!m_Ended) fireCancelSync();
        }

        #endregion Methods
    }
}
