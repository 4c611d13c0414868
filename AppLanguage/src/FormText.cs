/*
 * Dialog that shows a path plus English and native strings read-only and lets the user edit one
 * text. Callers fill the four string properties, show the form, and read Value back after Ok or
 * Enter closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppLanguage
{
	public class FormText : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelPfad;
		private System.Windows.Forms.TextBox textBoxPfad;
		private System.Windows.Forms.TextBox textBoxEnglish;
		private System.Windows.Forms.Label labelEnglish;
		private System.Windows.Forms.TextBox textBoxNative;
		private System.Windows.Forms.Label labelNative;

		public string Pfad
		{
			get {return textBoxPfad.Text;}
			set {textBoxPfad.Text=value;}
		}
		public string English
		{
			get {return textBoxEnglish.Text;}
			set {textBoxEnglish.Text=value;}
		}
		public string Native
		{
			get {return textBoxNative.Text;}
			set {textBoxNative.Text=value;}
		}
		/// <summary>
		/// Value is the only property backed by an editable box. The other three wrap read-only
		/// boxes that only code can fill.
		/// </summary>
		public string Value
		{
			get {return textBoxValue.Text;}
			set {textBoxValue.Text=value;}
		}

		private System.ComponentModel.Container components = null;

		public FormText()
		{
			InitializeComponent();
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

		private void InitializeComponent()
		{
			this.labelPfad = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.textBoxPfad = new System.Windows.Forms.TextBox();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.textBoxEnglish = new System.Windows.Forms.TextBox();
			this.labelEnglish = new System.Windows.Forms.Label();
			this.textBoxNative = new System.Windows.Forms.TextBox();
			this.labelNative = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelPfad
			// 
			this.labelPfad.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelPfad.Location = new System.Drawing.Point(8, 35);
			this.labelPfad.Name = "labelPfad";
			this.labelPfad.Size = new System.Drawing.Size(80, 16);
			this.labelPfad.TabIndex = 3;
			this.labelPfad.Text = "Pfad:";
			this.labelPfad.TextAlign = ContentAlignment.BottomLeft;
			// 
			// labelText
			// 
			this.labelText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelText.Location = new System.Drawing.Point(8, 80);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(80, 16);
			this.labelText.TabIndex = 0;
			this.labelText.Text = "Text:";
			this.labelText.TextAlign = ContentAlignment.BottomLeft;
			// 
			// textBoxPfad
			// 
			this.textBoxPfad.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxPfad.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxPfad.Location = new System.Drawing.Point(8, 51);
			this.textBoxPfad.Name = "textBoxPfad";
			this.textBoxPfad.ReadOnly = true;
			this.textBoxPfad.Size = new System.Drawing.Size(512, 20);
			this.textBoxPfad.TabIndex = 4;
			this.textBoxPfad.TabStop = false;
			this.textBoxPfad.Text = "textBoxPfad";
			// 
			// textBoxValue
			// 
			this.textBoxValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxValue.Location = new System.Drawing.Point(8, 96);
			this.textBoxValue.Name = "textBoxText";
			this.textBoxValue.Size = new System.Drawing.Size(512, 20);
			this.textBoxValue.TabIndex = 1;
			this.textBoxValue.Text = "textBoxText";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonOk.Location = new System.Drawing.Point(448, 131);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 24);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "&Ok";
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
			// 
			// textBoxEnglish
			// 
			this.textBoxEnglish.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxEnglish.Location = new System.Drawing.Point(72, 8);
			this.textBoxEnglish.Name = "textBoxEnglish";
			this.textBoxEnglish.ReadOnly = true;
			this.textBoxEnglish.Size = new System.Drawing.Size(184, 20);
			this.textBoxEnglish.TabIndex = 16;
			this.textBoxEnglish.TabStop = false;
			this.textBoxEnglish.Text = "textBoxEnglish";
			// 
			// labelEnglish
			// 
			this.labelEnglish.Location = new System.Drawing.Point(16, 8);
			this.labelEnglish.Name = "labelEnglish";
			this.labelEnglish.Size = new System.Drawing.Size(48, 16);
			this.labelEnglish.TabIndex = 15;
			this.labelEnglish.Text = "english:";
			this.labelEnglish.TextAlign = ContentAlignment.BottomRight;
			// 
			// textBoxNative
			// 
			this.textBoxNative.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxNative.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxNative.Location = new System.Drawing.Point(336, 8);
			this.textBoxNative.Name = "textBoxNative";
			this.textBoxNative.ReadOnly = true;
			this.textBoxNative.Size = new System.Drawing.Size(184, 20);
			this.textBoxNative.TabIndex = 18;
			this.textBoxNative.TabStop = false;
			this.textBoxNative.Text = "textBoxNative";
			// 
			// labelNative
			// 
			this.labelNative.Location = new System.Drawing.Point(280, 8);
			this.labelNative.Name = "labelNative";
			this.labelNative.Size = new System.Drawing.Size(48, 16);
			this.labelNative.TabIndex = 17;
			this.labelNative.Text = "native:";
			this.labelNative.TextAlign = ContentAlignment.BottomRight;
			// 
			// FormText
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
			this.ClientSize = new System.Drawing.Size(530, 162);
			this.Controls.Add(this.textBoxNative);
			this.Controls.Add(this.labelNative);
			this.Controls.Add(this.textBoxEnglish);
			this.Controls.Add(this.labelEnglish);
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.textBoxPfad);
			this.Controls.Add(this.labelPfad);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "neuer Text";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Closes the form without setting DialogResult. Enter also ends up here, because this
		/// button is the form's AcceptButton.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
