/*
 * A small dialog that lists the languages a Language object reports and, when OK is pressed, loads
 * the one the user picked. On load the form sets its icon and translates its own caption and
 * controls through the Language. It then fills the drop-down from the keys of the table returned
 * by Languages() and preselects the current language's native name. The OK handler looks up the
 * chosen name in that same table and passes the matching value to Language.Load, so the form's
 * load event must have filled the table before OK is clicked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace AppLanguage
{
	/// <summary>
	/// Zusammenfassung für FormSelectLanguage.
	/// </summary>
	public class FormSelectLanguage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Label labelLanguage;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Maps each displayed language name, held as the key, to the value passed to
		/// Language.Load. It is filled in the load handler and reused by the OK handler.
		/// </summary>
		private Hashtable m_Languages;
		private Language m_Language;
		private Icon m_Icon;

		public FormSelectLanguage(Icon _Icon, Language _Language)
		{
			InitializeComponent();
			m_Icon = _Icon;
			m_Language = _Language;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(136, 56);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "buttonCancel";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(48, 56);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 24);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "buttonOk";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.Location = new System.Drawing.Point(8, 24);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(208, 21);
			this.comboBoxLanguage.TabIndex = 2;
			// 
			// labelLanguage
			// 
			this.labelLanguage.Location = new System.Drawing.Point(8, 8);
			this.labelLanguage.Name = "labelLanguage";
			this.labelLanguage.Size = new System.Drawing.Size(100, 16);
			this.labelLanguage.TabIndex = 3;
			this.labelLanguage.Text = "labelLanguage";
			// 
			// FormSelectLanguage
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(224, 85);
			this.Controls.Add(this.labelLanguage);
			this.Controls.Add(this.comboBoxLanguage);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectLanguage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormSelectLanguage";
			this.Load += new System.EventHandler(this.FormSpracheAuswahl_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// Formularteile übersetzen 
		private void Translate()
		{
			this.Text = m_Language.TranslateText(this.Name, "Caption");

			// Every non-public field is handed to TranslateObject, including components and
			// m_Languages, which are still null at this point.
			FieldInfo[] fis = this.GetType().GetFields(BindingFlags.NonPublic |BindingFlags.Static | BindingFlags.Instance);
			foreach(FieldInfo fi in fis)
			{
				m_Language.TranslateObject(this, fi.GetValue(this));
			}
		}

		private void FormSpracheAuswahl_Load(object sender, System.EventArgs e)
		{
			Icon = m_Icon;

			Translate();

			m_Languages = m_Language.Languages();

			IDictionaryEnumerator iDictEnum = m_Languages.GetEnumerator();

			while(iDictEnum.MoveNext() == true)
			{
				comboBoxLanguage.Items.Add(iDictEnum.Key);
			}

			// Preselects the current language by its native name. This matches only if that name
			// is one of the table's keys.
			comboBoxLanguage.Text = m_Language.NameNative;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			IDictionaryEnumerator iDictEnum = m_Languages.GetEnumerator();

			while(iDictEnum.MoveNext() == true)
			{
				if((string)iDictEnum.Key == comboBoxLanguage.Text)
				{
					// The Language itself switches here. The dialog then closes with OK through
					// the button's DialogResult, and texts already copied elsewhere need their own
					// reload.
					m_Language.Load((string)iDictEnum.Value);
				}
			}
		}
	}
}
