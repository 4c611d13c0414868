/*
 * Edits a list of SMTP setup entries in a three-tab dialog, one tab per entry. Load translates the
 * captions through the Language object, fills each tab from its entry, and then applies password
 * masking. From then on every value-changed and text-changed handler writes its control straight
 * into the matching m_Setup element, so the objects passed to the constructor change as the user
 * types. Result returns that same list. A help button opens a document that sits next to the
 * executable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppLanguage;
using GwBaseDefines;

namespace AppCore
{
	public partial class FormSetupGatewayEMail : Form
	{
        #region constants
        /// <summary>
        /// 5 * 60 gives 300 seconds, the lowest delay the spin boxes accept; both bounds fit in
        /// Int16, the type the MinDelay handlers convert to.
        /// </summary>
        private const int constMinDelaySec = 5 * 60;
        private const int constMaxDelaySec = 9999;
        #endregion
        #region members
        private Language m_Language = null;
        /// <summary>
        /// This is the caller's list, kept by reference; Fill expects exactly one element per tab
        /// page, and the handlers index it as 0, 1 and 2.
        /// </summary>
        private List<SMTPSetup> m_Setup = null;
        /// <summary>
        /// Translate fills both texts and only DoHelp reads them: one is the help file name
        /// relative to the executable's directory, the other is the caption of the error box.
        /// </summary>
        private string m_txtPdfDocument = null;
        private string m_txtError = null;
        #endregion
		#region properties
        /// <summary>
        /// Setting this before the form loads may fire CheckedChanged, and Load then applies the
        /// masking again from the check state, so both orders end the same way.
        /// </summary>
        public bool ShowPassword 
        { 
            get { return checkBoxShowPassword.Checked; }
            set { checkBoxShowPassword.Checked = value; }
        }
        /// <summary>
        /// Returns the list passed in, edited in place, whether the dialog closed with OK or
        /// Cancel.
        /// </summary>
        public List<SMTPSetup> Result { get { return m_Setup; } }
		#endregion
		#region constructor
        public FormSetupGatewayEMail(Language _Language, List<SMTPSetup> _Setup)
		{
            m_Language = _Language;
            m_Setup = _Setup;
			InitializeComponent();
		}		
		#endregion
        /// <summary>
        /// Translate needs the controls that InitializeComponent created, and Fill then writes data
        /// into them. Masking comes last: a ticked box means the passwords are shown, so the
        /// negated state becomes UseSystemPasswordChar.
        /// </summary>
        private void FormSetupGatewayEMail_Load(object sender, EventArgs e)
        {
            Translate();
            Fill();
            ChangeShowPassword(!checkBoxShowPassword.Checked);
        }

        private void Translate()
        {
            // Name is the form name set in the designer; it is the section key for every lookup in
            // this method.
            this.Text = m_Language.TranslateText(Name, "Caption");
            // Collects every non-public field declared on this form's runtime type, instance or
            // static, including the designer's control fields, and hands each value to
            // TranslateObject with the form as context.
            FieldInfo[] FieldInfos = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);

            foreach (FieldInfo info in FieldInfos)
            {
                m_Language.TranslateObject(this, info.GetValue(this));
            }
            // These two plain strings are looked up by key rather than through the field loop.
            m_txtPdfDocument = m_Language.TranslateText(Name, "m_txtPdfDocument");
            m_txtError = m_Language.TranslateText(Name, "m_txtError");
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            DoHelp();
        }

        private void DoHelp()
        {
            try
            {
                string path = Application.ExecutablePath;
                string directory = System.IO.Path.GetDirectoryName(path);
                // With directory D and translated name N, FileName becomes D, then the platform's
                // separator, then N.
                string name = directory + System.IO.Path.DirectorySeparatorChar + m_txtPdfDocument;
                processHelp.StartInfo.FileName = name;
                // Any failure to start, such as a missing file, is caught and shown in a message
                // box titled with the translated error text, so it does not propagate.
                processHelp.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_txtError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Fill()
        {
            // If the count differs from the number of tab pages, an error is shown and every tab
            // page is removed, which leaves nothing to edit; the list itself is left unchanged.
            if (m_Setup.Count != tabControlEMail.TabPages.Count)
            {
                MessageBox.Show("m_Setup.Count != tabControlEMail.TabPages.Count", "FormSetupGatewayEMail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControlEMail.TabPages.Clear();
            }
            else
            {
                for (int i = 0; i < m_Setup.Count; i++)
                {
                    SMTPSetup smtpSetup = m_Setup[i];
                    // Read before Minimum is raised: that clamps the spin box and its change
                    // handler writes the clamped value into m_Setup[i]. A stored delay outside
                    // 300..9999 is shown at the nearest bound, as KNXGateImport brings it.
                    int nMinDelay = Math.Min(Math.Max(smtpSetup.MinDelay, constMinDelaySec), constMaxDelaySec);
                    // Each index has its own set of controls. Index 0 reads Port through the local
                    // smtpSetup, while 1 and 2 read m_Setup[i]; both name the same element.
                    switch (i)
                    {
                        case 0:
                            numericUpDownPort1.Minimum = 0;
                            numericUpDownPort1.Maximum = System.Int16.MaxValue * 2 + 1;
                            // Minimum and Maximum are set before Value, because NumericUpDown
                            // throws ArgumentOutOfRangeException for a value outside its range.
                            // nMinDelay therefore lies within 300..9999, and the stored port must
                            // lie within 0..65535.
                            numericUpDownMinDelay1.Minimum = constMinDelaySec;
                            numericUpDownMinDelay1.Maximum = constMaxDelaySec;
                            // These limit typing to the per-field lengths that the setup object
                            // supplies.
                            textBoxHost1.MaxLength = smtpSetup.constMaxCharHost;
                            textBoxUser1.MaxLength = smtpSetup.constMaxCharUser;
                            textBoxPassword1.MaxLength = smtpSetup.constMaxCharPassword;
                            textBoxSender1.MaxLength = smtpSetup.constMaxCharSender;
                            textBoxReceiver1.MaxLength = smtpSetup.constMaxCharReceiver;
                            textBoxSubject1.MaxLength = smtpSetup.constMaxCharSubject;
							// Each assignment fires the matching ValueChanged or TextChanged
							// handler when the value differs, and that handler writes the same
							// value back into m_Setup[i].
							numericUpDownPort1.Value = smtpSetup.Port;
                            numericUpDownMinDelay1.Value = nMinDelay;
                            textBoxHost1.Text = smtpSetup.Host;
                            textBoxUser1.Text = smtpSetup.User;
                            textBoxPassword1.Text = smtpSetup.Password;
                            textBoxSender1.Text = smtpSetup.Sender;
                            textBoxReceiver1.Text = smtpSetup.Receiver;
                            textBoxSubject1.Text = smtpSetup.Subject;
                            break;
                        case 1:
                            numericUpDownPort2.Minimum = 0;
                            numericUpDownPort2.Maximum = System.Int16.MaxValue * 2 + 1;
                            numericUpDownMinDelay2.Minimum = constMinDelaySec;
                            numericUpDownMinDelay2.Maximum = constMaxDelaySec;
                            textBoxHost2.MaxLength = smtpSetup.constMaxCharHost;
                            textBoxUser2.MaxLength = smtpSetup.constMaxCharUser;
                            textBoxPassword2.MaxLength = smtpSetup.constMaxCharPassword;
                            textBoxSender2.MaxLength = smtpSetup.constMaxCharSender;
                            textBoxReceiver2.MaxLength = smtpSetup.constMaxCharReceiver;
                            textBoxSubject2.MaxLength = smtpSetup.constMaxCharSubject;
							numericUpDownPort2.Value = m_Setup[i].Port;
                            numericUpDownMinDelay2.Value = nMinDelay;
                            textBoxHost2.Text = smtpSetup.Host;
                            textBoxUser2.Text = smtpSetup.User;
                            textBoxPassword2.Text = smtpSetup.Password;
                            textBoxSender2.Text = smtpSetup.Sender;
                            textBoxReceiver2.Text = smtpSetup.Receiver;
                            textBoxSubject2.Text = smtpSetup.Subject;
							break;
						case 2:
                            numericUpDownPort3.Minimum = 0;
                            numericUpDownPort3.Maximum = System.Int16.MaxValue*2+1;
                            numericUpDownMinDelay3.Minimum = constMinDelaySec;
                            numericUpDownMinDelay3.Maximum = constMaxDelaySec;
                            textBoxHost3.MaxLength = smtpSetup.constMaxCharHost;
                            textBoxUser3.MaxLength = smtpSetup.constMaxCharUser;
                            textBoxPassword3.MaxLength = smtpSetup.constMaxCharPassword;
                            textBoxSender3.MaxLength = smtpSetup.constMaxCharSender;
                            textBoxReceiver3.MaxLength = smtpSetup.constMaxCharReceiver;
                            textBoxSubject3.MaxLength = smtpSetup.constMaxCharSubject;
							numericUpDownPort3.Value = m_Setup[i].Port;
                            numericUpDownMinDelay3.Value = nMinDelay;
                            textBoxHost3.Text = smtpSetup.Host;
                            textBoxUser3.Text = smtpSetup.User;
                            textBoxPassword3.Text = smtpSetup.Password;
                            textBoxSender3.Text = smtpSetup.Sender;
                            textBoxReceiver3.Text = smtpSetup.Receiver;
                            textBoxSubject3.Text = smtpSetup.Subject;
							break;
                        // Reached only when both the list and the tab control hold more than three
                        // items; it clears all pages and ends Fill at once.
                        default:
                            MessageBox.Show("unknown index-item", "FormSetupGatewayEMail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlEMail.TabPages.Clear();
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// showChar goes directly into UseSystemPasswordChar, so true masks all three password
        /// boxes and false shows their text.
        /// </summary>
        private void ChangeShowPassword(bool showChar)
        {
            textBoxPassword1.UseSystemPasswordChar = showChar;
            textBoxPassword2.UseSystemPasswordChar = showChar;
            textBoxPassword3.UseSystemPasswordChar = showChar;
        }
        /// <summary>
        /// Keeps the masking in step with the check box while the dialog is open.
        /// </summary>
        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            ChangeShowPassword(!checkBoxShowPassword.Checked);
        }
        /// <summary>
        /// Handlers for the first tab write their control into m_Setup[0] on every change, with no
        /// OK step. ToInt32 always succeeds, because the port range set in Fill ends at 65535.
        /// </summary>
        private void numericUpDownPort1_ValueChanged(object sender, EventArgs e)
        {
            m_Setup[0].Port = System.Convert.ToInt32(numericUpDownPort1.Value);
        }
        private void numericUpDownMinDelay1_ValueChanged(object sender, EventArgs e)
        {
            // ToInt16 cannot overflow here: once Fill has run, the spin box range of 300 to 9999
            // lies inside Int16.
            m_Setup[0].MinDelay = System.Convert.ToInt16(numericUpDownMinDelay1.Value);
        }
        private void textBoxHost1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].Host = textBoxHost1.Text;
        }
        private void textBoxUser1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].User = textBoxUser1.Text;
        }
        private void textBoxPassword1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].Password = textBoxPassword1.Text;
        }
        private void textBoxSender1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].Sender = textBoxSender1.Text;
        }
        private void textBoxReceiver1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].Receiver = textBoxReceiver1.Text;
        }
        private void textBoxSubject1_TextChanged(object sender, EventArgs e)
        {
            m_Setup[0].Subject = textBoxSubject1.Text;
        }

        /// <summary>
        /// The second tab's handlers mirror the first, targeting m_Setup[1].
        /// </summary>
        private void numericUpDownPort2_ValueChanged(object sender, EventArgs e)
        {
            m_Setup[1].Port = System.Convert.ToInt32(numericUpDownPort2.Value);
        }
        private void numericUpDownMinDelay2_ValueChanged(object sender, EventArgs e)
        {
            m_Setup[1].MinDelay = System.Convert.ToInt16(numericUpDownMinDelay2.Value);
        }
        private void textBoxHost2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].Host = textBoxHost2.Text;
        }
        private void textBoxUser2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].User = textBoxUser2.Text;
        }
        private void textBoxPassword2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].Password = textBoxPassword2.Text;
        }
        private void textBoxSender2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].Sender = textBoxSender2.Text;
        }
        private void textBoxReceiver2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].Receiver = textBoxReceiver2.Text;
        }
        private void textBoxSubject2_TextChanged(object sender, EventArgs e)
        {
            m_Setup[1].Subject = textBoxSubject2.Text;
        }

        /// <summary>
        /// The third tab's handlers mirror the first, targeting m_Setup[2].
        /// </summary>
        private void numericUpDownPort3_ValueChanged(object sender, EventArgs e)
        {
            m_Setup[2].Port = System.Convert.ToInt32(numericUpDownPort3.Value);
        }
        private void numericUpDownMinDelay3_ValueChanged(object sender, EventArgs e)
        {
            m_Setup[2].MinDelay = System.Convert.ToInt16(numericUpDownMinDelay3.Value);
        }
        private void textBoxHost3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].Host = textBoxHost3.Text;
        }
        private void textBoxUser3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].User = textBoxUser3.Text;
        }
        private void textBoxPassword3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].Password = textBoxPassword3.Text;
        }
        private void textBoxSender3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].Sender = textBoxSender3.Text;
        }
        private void textBoxReceiver3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].Receiver = textBoxReceiver3.Text;
        }
        private void textBoxSubject3_TextChanged(object sender, EventArgs e)
        {
            m_Setup[2].Subject = textBoxSubject3.Text;
        }
	}
}
