namespace AppCore
{
	partial class FormSetupGatewayEMail
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.tabControlEMail = new System.Windows.Forms.TabControl();
			this.tabEMail1 = new System.Windows.Forms.TabPage();
			this.numericUpDownMinDelay1 = new System.Windows.Forms.NumericUpDown();
			this.labelMinDelay1 = new System.Windows.Forms.Label();
			this.textBoxSender1 = new System.Windows.Forms.TextBox();
			this.textBoxSubject1 = new System.Windows.Forms.TextBox();
			this.labelSender1 = new System.Windows.Forms.Label();
			this.labelSubject1 = new System.Windows.Forms.Label();
			this.textBoxPassword1 = new System.Windows.Forms.TextBox();
			this.textBoxUser1 = new System.Windows.Forms.TextBox();
			this.textBoxReceiver1 = new System.Windows.Forms.TextBox();
			this.textBoxHost1 = new System.Windows.Forms.TextBox();
			this.numericUpDownPort1 = new System.Windows.Forms.NumericUpDown();
			this.labelPassword1 = new System.Windows.Forms.Label();
			this.labelPort1 = new System.Windows.Forms.Label();
			this.labelUser1 = new System.Windows.Forms.Label();
			this.labelReceiver1 = new System.Windows.Forms.Label();
			this.labelHost1 = new System.Windows.Forms.Label();
			this.tabEMail2 = new System.Windows.Forms.TabPage();
			this.numericUpDownMinDelay2 = new System.Windows.Forms.NumericUpDown();
			this.labelMinDelay2 = new System.Windows.Forms.Label();
			this.textBoxSender2 = new System.Windows.Forms.TextBox();
			this.labelSender2 = new System.Windows.Forms.Label();
			this.textBoxReceiver2 = new System.Windows.Forms.TextBox();
			this.labelReceiver2 = new System.Windows.Forms.Label();
			this.textBoxSubject2 = new System.Windows.Forms.TextBox();
			this.labelSubject2 = new System.Windows.Forms.Label();
			this.textBoxPassword2 = new System.Windows.Forms.TextBox();
			this.textBoxUser2 = new System.Windows.Forms.TextBox();
			this.textBoxHost2 = new System.Windows.Forms.TextBox();
			this.numericUpDownPort2 = new System.Windows.Forms.NumericUpDown();
			this.labelPassword2 = new System.Windows.Forms.Label();
			this.labelPort2 = new System.Windows.Forms.Label();
			this.labelUser2 = new System.Windows.Forms.Label();
			this.labelHost2 = new System.Windows.Forms.Label();
			this.tabEMail3 = new System.Windows.Forms.TabPage();
			this.numericUpDownMinDelay3 = new System.Windows.Forms.NumericUpDown();
			this.labelMinDelay3 = new System.Windows.Forms.Label();
			this.textBoxSender3 = new System.Windows.Forms.TextBox();
			this.labelSender3 = new System.Windows.Forms.Label();
			this.textBoxReceiver3 = new System.Windows.Forms.TextBox();
			this.labelReceiver3 = new System.Windows.Forms.Label();
			this.textBoxSubject3 = new System.Windows.Forms.TextBox();
			this.labelSubject3 = new System.Windows.Forms.Label();
			this.textBoxPassword3 = new System.Windows.Forms.TextBox();
			this.textBoxUser3 = new System.Windows.Forms.TextBox();
			this.textBoxHost3 = new System.Windows.Forms.TextBox();
			this.numericUpDownPort3 = new System.Windows.Forms.NumericUpDown();
			this.labelPassword3 = new System.Windows.Forms.Label();
			this.labelPort3 = new System.Windows.Forms.Label();
			this.labelUser3 = new System.Windows.Forms.Label();
			this.labelHost3 = new System.Windows.Forms.Label();
			this.checkBoxShowPassword = new System.Windows.Forms.CheckBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.processHelp = new System.Diagnostics.Process();
			this.tabControlEMail.SuspendLayout();
			this.tabEMail1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort1)).BeginInit();
			this.tabEMail2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort2)).BeginInit();
			this.tabEMail3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort3)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(322, 241);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(241, 241);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// tabControlEMail
			// 
			this.tabControlEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlEMail.Controls.Add(this.tabEMail1);
			this.tabControlEMail.Controls.Add(this.tabEMail2);
			this.tabControlEMail.Controls.Add(this.tabEMail3);
			this.tabControlEMail.Location = new System.Drawing.Point(12, 12);
			this.tabControlEMail.Name = "tabControlEMail";
			this.tabControlEMail.SelectedIndex = 0;
			this.tabControlEMail.Size = new System.Drawing.Size(476, 223);
			this.tabControlEMail.TabIndex = 2;
			// 
			// tabEMail1
			// 
			this.tabEMail1.Controls.Add(this.numericUpDownMinDelay1);
			this.tabEMail1.Controls.Add(this.labelMinDelay1);
			this.tabEMail1.Controls.Add(this.textBoxSender1);
			this.tabEMail1.Controls.Add(this.textBoxSubject1);
			this.tabEMail1.Controls.Add(this.labelSender1);
			this.tabEMail1.Controls.Add(this.labelSubject1);
			this.tabEMail1.Controls.Add(this.textBoxPassword1);
			this.tabEMail1.Controls.Add(this.textBoxUser1);
			this.tabEMail1.Controls.Add(this.textBoxReceiver1);
			this.tabEMail1.Controls.Add(this.textBoxHost1);
			this.tabEMail1.Controls.Add(this.numericUpDownPort1);
			this.tabEMail1.Controls.Add(this.labelPassword1);
			this.tabEMail1.Controls.Add(this.labelPort1);
			this.tabEMail1.Controls.Add(this.labelUser1);
			this.tabEMail1.Controls.Add(this.labelReceiver1);
			this.tabEMail1.Controls.Add(this.labelHost1);
			this.tabEMail1.Location = new System.Drawing.Point(4, 22);
			this.tabEMail1.Name = "tabEMail1";
			this.tabEMail1.Padding = new System.Windows.Forms.Padding(3);
			this.tabEMail1.Size = new System.Drawing.Size(468, 197);
			this.tabEMail1.TabIndex = 0;
			this.tabEMail1.Text = "tabEMail1";
			this.tabEMail1.UseVisualStyleBackColor = true;
			// 
			// numericUpDownMinDelay1
			// 
			this.numericUpDownMinDelay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownMinDelay1.Location = new System.Drawing.Point(369, 6);
			this.numericUpDownMinDelay1.Name = "numericUpDownMinDelay1";
			this.numericUpDownMinDelay1.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownMinDelay1.TabIndex = 3;
			this.numericUpDownMinDelay1.ValueChanged += new System.EventHandler(this.numericUpDownMinDelay1_ValueChanged);
			// 
			// labelMinDelay1
			// 
			this.labelMinDelay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMinDelay1.Location = new System.Drawing.Point(202, 8);
			this.labelMinDelay1.Name = "labelMinDelay1";
			this.labelMinDelay1.Size = new System.Drawing.Size(161, 13);
			this.labelMinDelay1.TabIndex = 2;
			this.labelMinDelay1.Text = "labelMinDelay1";
			this.labelMinDelay1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxSender1
			// 
			this.textBoxSender1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSender1.Location = new System.Drawing.Point(103, 110);
			this.textBoxSender1.Name = "textBoxSender1";
			this.textBoxSender1.Size = new System.Drawing.Size(359, 20);
			this.textBoxSender1.TabIndex = 11;
			this.textBoxSender1.TextChanged += new System.EventHandler(this.textBoxSender1_TextChanged);
			// 
			// textBoxSubject1
			// 
			this.textBoxSubject1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSubject1.Location = new System.Drawing.Point(103, 162);
			this.textBoxSubject1.Name = "textBoxSubject1";
			this.textBoxSubject1.Size = new System.Drawing.Size(359, 20);
			this.textBoxSubject1.TabIndex = 15;
			this.textBoxSubject1.TextChanged += new System.EventHandler(this.textBoxSubject1_TextChanged);
			// 
			// labelSender1
			// 
			this.labelSender1.AutoSize = true;
			this.labelSender1.Location = new System.Drawing.Point(6, 113);
			this.labelSender1.Name = "labelSender1";
			this.labelSender1.Size = new System.Drawing.Size(69, 13);
			this.labelSender1.TabIndex = 10;
			this.labelSender1.Text = "labelSender1";
			// 
			// labelSubject1
			// 
			this.labelSubject1.AutoSize = true;
			this.labelSubject1.Location = new System.Drawing.Point(6, 165);
			this.labelSubject1.Name = "labelSubject1";
			this.labelSubject1.Size = new System.Drawing.Size(71, 13);
			this.labelSubject1.TabIndex = 14;
			this.labelSubject1.Text = "labelSubject1";
			// 
			// textBoxPassword1
			// 
			this.textBoxPassword1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPassword1.Location = new System.Drawing.Point(103, 84);
			this.textBoxPassword1.Name = "textBoxPassword1";
			this.textBoxPassword1.Size = new System.Drawing.Size(359, 20);
			this.textBoxPassword1.TabIndex = 9;
			this.textBoxPassword1.TextChanged += new System.EventHandler(this.textBoxPassword1_TextChanged);
			// 
			// textBoxUser1
			// 
			this.textBoxUser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUser1.Location = new System.Drawing.Point(103, 58);
			this.textBoxUser1.Name = "textBoxUser1";
			this.textBoxUser1.Size = new System.Drawing.Size(359, 20);
			this.textBoxUser1.TabIndex = 7;
			this.textBoxUser1.TextChanged += new System.EventHandler(this.textBoxUser1_TextChanged);
			// 
			// textBoxReceiver1
			// 
			this.textBoxReceiver1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReceiver1.Location = new System.Drawing.Point(103, 136);
			this.textBoxReceiver1.Name = "textBoxReceiver1";
			this.textBoxReceiver1.Size = new System.Drawing.Size(359, 20);
			this.textBoxReceiver1.TabIndex = 13;
			this.textBoxReceiver1.TextChanged += new System.EventHandler(this.textBoxReceiver1_TextChanged);
			// 
			// textBoxHost1
			// 
			this.textBoxHost1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxHost1.Location = new System.Drawing.Point(103, 32);
			this.textBoxHost1.Name = "textBoxHost1";
			this.textBoxHost1.Size = new System.Drawing.Size(359, 20);
			this.textBoxHost1.TabIndex = 5;
			this.textBoxHost1.TextChanged += new System.EventHandler(this.textBoxHost1_TextChanged);
			// 
			// numericUpDownPort1
			// 
			this.numericUpDownPort1.Location = new System.Drawing.Point(103, 6);
			this.numericUpDownPort1.Name = "numericUpDownPort1";
			this.numericUpDownPort1.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownPort1.TabIndex = 1;
			this.numericUpDownPort1.ValueChanged += new System.EventHandler(this.numericUpDownPort1_ValueChanged);
			// 
			// labelPassword1
			// 
			this.labelPassword1.AutoSize = true;
			this.labelPassword1.Location = new System.Drawing.Point(6, 87);
			this.labelPassword1.Name = "labelPassword1";
			this.labelPassword1.Size = new System.Drawing.Size(81, 13);
			this.labelPassword1.TabIndex = 8;
			this.labelPassword1.Text = "labelPassword1";
			// 
			// labelPort1
			// 
			this.labelPort1.AutoSize = true;
			this.labelPort1.Location = new System.Drawing.Point(6, 8);
			this.labelPort1.Name = "labelPort1";
			this.labelPort1.Size = new System.Drawing.Size(54, 13);
			this.labelPort1.TabIndex = 0;
			this.labelPort1.Text = "labelPort1";
			// 
			// labelUser1
			// 
			this.labelUser1.AutoSize = true;
			this.labelUser1.Location = new System.Drawing.Point(6, 61);
			this.labelUser1.Name = "labelUser1";
			this.labelUser1.Size = new System.Drawing.Size(57, 13);
			this.labelUser1.TabIndex = 6;
			this.labelUser1.Text = "labelUser1";
			// 
			// labelReceiver1
			// 
			this.labelReceiver1.AutoSize = true;
			this.labelReceiver1.Location = new System.Drawing.Point(6, 139);
			this.labelReceiver1.Name = "labelReceiver1";
			this.labelReceiver1.Size = new System.Drawing.Size(78, 13);
			this.labelReceiver1.TabIndex = 12;
			this.labelReceiver1.Text = "labelReceiver1";
			// 
			// labelHost1
			// 
			this.labelHost1.AutoSize = true;
			this.labelHost1.Location = new System.Drawing.Point(6, 35);
			this.labelHost1.Name = "labelHost1";
			this.labelHost1.Size = new System.Drawing.Size(57, 13);
			this.labelHost1.TabIndex = 4;
			this.labelHost1.Text = "labelHost1";
			// 
			// tabEMail2
			// 
			this.tabEMail2.Controls.Add(this.numericUpDownMinDelay2);
			this.tabEMail2.Controls.Add(this.labelMinDelay2);
			this.tabEMail2.Controls.Add(this.textBoxSender2);
			this.tabEMail2.Controls.Add(this.labelSender2);
			this.tabEMail2.Controls.Add(this.textBoxReceiver2);
			this.tabEMail2.Controls.Add(this.labelReceiver2);
			this.tabEMail2.Controls.Add(this.textBoxSubject2);
			this.tabEMail2.Controls.Add(this.labelSubject2);
			this.tabEMail2.Controls.Add(this.textBoxPassword2);
			this.tabEMail2.Controls.Add(this.textBoxUser2);
			this.tabEMail2.Controls.Add(this.textBoxHost2);
			this.tabEMail2.Controls.Add(this.numericUpDownPort2);
			this.tabEMail2.Controls.Add(this.labelPassword2);
			this.tabEMail2.Controls.Add(this.labelPort2);
			this.tabEMail2.Controls.Add(this.labelUser2);
			this.tabEMail2.Controls.Add(this.labelHost2);
			this.tabEMail2.Location = new System.Drawing.Point(4, 22);
			this.tabEMail2.Name = "tabEMail2";
			this.tabEMail2.Padding = new System.Windows.Forms.Padding(3);
			this.tabEMail2.Size = new System.Drawing.Size(468, 197);
			this.tabEMail2.TabIndex = 1;
			this.tabEMail2.Text = "tabEMail2";
			this.tabEMail2.UseVisualStyleBackColor = true;
			// 
			// numericUpDownMinDelay2
			// 
			this.numericUpDownMinDelay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownMinDelay2.Location = new System.Drawing.Point(369, 6);
			this.numericUpDownMinDelay2.Name = "numericUpDownMinDelay2";
			this.numericUpDownMinDelay2.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownMinDelay2.TabIndex = 3;
			this.numericUpDownMinDelay2.ValueChanged += new System.EventHandler(this.numericUpDownMinDelay2_ValueChanged);
			// 
			// labelMinDelay2
			// 
			this.labelMinDelay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMinDelay2.Location = new System.Drawing.Point(202, 8);
			this.labelMinDelay2.Name = "labelMinDelay2";
			this.labelMinDelay2.Size = new System.Drawing.Size(161, 13);
			this.labelMinDelay2.TabIndex = 2;
			this.labelMinDelay2.Text = "labelMinDelay2";
			this.labelMinDelay2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxSender2
			// 
			this.textBoxSender2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSender2.Location = new System.Drawing.Point(103, 110);
			this.textBoxSender2.Name = "textBoxSender2";
			this.textBoxSender2.Size = new System.Drawing.Size(359, 20);
			this.textBoxSender2.TabIndex = 11;
			this.textBoxSender2.TextChanged += new System.EventHandler(this.textBoxSender2_TextChanged);
			// 
			// labelSender2
			// 
			this.labelSender2.AutoSize = true;
			this.labelSender2.Location = new System.Drawing.Point(6, 113);
			this.labelSender2.Name = "labelSender2";
			this.labelSender2.Size = new System.Drawing.Size(69, 13);
			this.labelSender2.TabIndex = 10;
			this.labelSender2.Text = "labelSender2";
			// 
			// textBoxReceiver2
			// 
			this.textBoxReceiver2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReceiver2.Location = new System.Drawing.Point(103, 136);
			this.textBoxReceiver2.Name = "textBoxReceiver2";
			this.textBoxReceiver2.Size = new System.Drawing.Size(359, 20);
			this.textBoxReceiver2.TabIndex = 13;
			this.textBoxReceiver2.TextChanged += new System.EventHandler(this.textBoxReceiver2_TextChanged);
			// 
			// labelReceiver2
			// 
			this.labelReceiver2.AutoSize = true;
			this.labelReceiver2.Location = new System.Drawing.Point(6, 139);
			this.labelReceiver2.Name = "labelReceiver2";
			this.labelReceiver2.Size = new System.Drawing.Size(78, 13);
			this.labelReceiver2.TabIndex = 12;
			this.labelReceiver2.Text = "labelReceiver2";
			// 
			// textBoxSubject2
			// 
			this.textBoxSubject2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSubject2.Location = new System.Drawing.Point(103, 162);
			this.textBoxSubject2.Name = "textBoxSubject2";
			this.textBoxSubject2.Size = new System.Drawing.Size(359, 20);
			this.textBoxSubject2.TabIndex = 15;
			this.textBoxSubject2.TextChanged += new System.EventHandler(this.textBoxSubject2_TextChanged);
			// 
			// labelSubject2
			// 
			this.labelSubject2.AutoSize = true;
			this.labelSubject2.Location = new System.Drawing.Point(6, 165);
			this.labelSubject2.Name = "labelSubject2";
			this.labelSubject2.Size = new System.Drawing.Size(71, 13);
			this.labelSubject2.TabIndex = 14;
			this.labelSubject2.Text = "labelSubject2";
			// 
			// textBoxPassword2
			// 
			this.textBoxPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPassword2.Location = new System.Drawing.Point(103, 84);
			this.textBoxPassword2.Name = "textBoxPassword2";
			this.textBoxPassword2.Size = new System.Drawing.Size(359, 20);
			this.textBoxPassword2.TabIndex = 9;
			this.textBoxPassword2.TextChanged += new System.EventHandler(this.textBoxPassword2_TextChanged);
			// 
			// textBoxUser2
			// 
			this.textBoxUser2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUser2.Location = new System.Drawing.Point(103, 58);
			this.textBoxUser2.Name = "textBoxUser2";
			this.textBoxUser2.Size = new System.Drawing.Size(359, 20);
			this.textBoxUser2.TabIndex = 7;
			this.textBoxUser2.TextChanged += new System.EventHandler(this.textBoxUser2_TextChanged);
			// 
			// textBoxHost2
			// 
			this.textBoxHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxHost2.Location = new System.Drawing.Point(103, 32);
			this.textBoxHost2.Name = "textBoxHost2";
			this.textBoxHost2.Size = new System.Drawing.Size(359, 20);
			this.textBoxHost2.TabIndex = 5;
			this.textBoxHost2.TextChanged += new System.EventHandler(this.textBoxHost2_TextChanged);
			// 
			// numericUpDownPort2
			// 
			this.numericUpDownPort2.Location = new System.Drawing.Point(103, 6);
			this.numericUpDownPort2.Name = "numericUpDownPort2";
			this.numericUpDownPort2.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownPort2.TabIndex = 1;
			this.numericUpDownPort2.ValueChanged += new System.EventHandler(this.numericUpDownPort2_ValueChanged);
			// 
			// labelPassword2
			// 
			this.labelPassword2.AutoSize = true;
			this.labelPassword2.Location = new System.Drawing.Point(6, 87);
			this.labelPassword2.Name = "labelPassword2";
			this.labelPassword2.Size = new System.Drawing.Size(81, 13);
			this.labelPassword2.TabIndex = 8;
			this.labelPassword2.Text = "labelPassword2";
			// 
			// labelPort2
			// 
			this.labelPort2.AutoSize = true;
			this.labelPort2.Location = new System.Drawing.Point(6, 8);
			this.labelPort2.Name = "labelPort2";
			this.labelPort2.Size = new System.Drawing.Size(54, 13);
			this.labelPort2.TabIndex = 0;
			this.labelPort2.Text = "labelPort2";
			// 
			// labelUser2
			// 
			this.labelUser2.AutoSize = true;
			this.labelUser2.Location = new System.Drawing.Point(6, 61);
			this.labelUser2.Name = "labelUser2";
			this.labelUser2.Size = new System.Drawing.Size(57, 13);
			this.labelUser2.TabIndex = 6;
			this.labelUser2.Text = "labelUser2";
			// 
			// labelHost2
			// 
			this.labelHost2.AutoSize = true;
			this.labelHost2.Location = new System.Drawing.Point(6, 35);
			this.labelHost2.Name = "labelHost2";
			this.labelHost2.Size = new System.Drawing.Size(57, 13);
			this.labelHost2.TabIndex = 4;
			this.labelHost2.Text = "labelHost2";
			// 
			// tabEMail3
			// 
			this.tabEMail3.Controls.Add(this.numericUpDownMinDelay3);
			this.tabEMail3.Controls.Add(this.labelMinDelay3);
			this.tabEMail3.Controls.Add(this.textBoxSender3);
			this.tabEMail3.Controls.Add(this.labelSender3);
			this.tabEMail3.Controls.Add(this.textBoxReceiver3);
			this.tabEMail3.Controls.Add(this.labelReceiver3);
			this.tabEMail3.Controls.Add(this.textBoxSubject3);
			this.tabEMail3.Controls.Add(this.labelSubject3);
			this.tabEMail3.Controls.Add(this.textBoxPassword3);
			this.tabEMail3.Controls.Add(this.textBoxUser3);
			this.tabEMail3.Controls.Add(this.textBoxHost3);
			this.tabEMail3.Controls.Add(this.numericUpDownPort3);
			this.tabEMail3.Controls.Add(this.labelPassword3);
			this.tabEMail3.Controls.Add(this.labelPort3);
			this.tabEMail3.Controls.Add(this.labelUser3);
			this.tabEMail3.Controls.Add(this.labelHost3);
			this.tabEMail3.Location = new System.Drawing.Point(4, 22);
			this.tabEMail3.Name = "tabEMail3";
			this.tabEMail3.Size = new System.Drawing.Size(468, 197);
			this.tabEMail3.TabIndex = 4;
			this.tabEMail3.Text = "tabEMail3";
			this.tabEMail3.UseVisualStyleBackColor = true;
			// 
			// numericUpDownMinDelay3
			// 
			this.numericUpDownMinDelay3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownMinDelay3.Location = new System.Drawing.Point(369, 6);
			this.numericUpDownMinDelay3.Name = "numericUpDownMinDelay3";
			this.numericUpDownMinDelay3.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownMinDelay3.TabIndex = 3;
			this.numericUpDownMinDelay3.ValueChanged += new System.EventHandler(this.numericUpDownMinDelay3_ValueChanged);
			// 
			// labelMinDelay3
			// 
			this.labelMinDelay3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelMinDelay3.Location = new System.Drawing.Point(202, 8);
			this.labelMinDelay3.Name = "labelMinDelay3";
			this.labelMinDelay3.Size = new System.Drawing.Size(161, 13);
			this.labelMinDelay3.TabIndex = 2;
			this.labelMinDelay3.Text = "labelMinDelay3";
			this.labelMinDelay3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxSender3
			// 
			this.textBoxSender3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSender3.Location = new System.Drawing.Point(103, 110);
			this.textBoxSender3.Name = "textBoxSender3";
			this.textBoxSender3.Size = new System.Drawing.Size(359, 20);
			this.textBoxSender3.TabIndex = 11;
			this.textBoxSender3.TextChanged += new System.EventHandler(this.textBoxSender3_TextChanged);
			// 
			// labelSender3
			// 
			this.labelSender3.AutoSize = true;
			this.labelSender3.Location = new System.Drawing.Point(6, 113);
			this.labelSender3.Name = "labelSender3";
			this.labelSender3.Size = new System.Drawing.Size(69, 13);
			this.labelSender3.TabIndex = 10;
			this.labelSender3.Text = "labelSender3";
			// 
			// textBoxReceiver3
			// 
			this.textBoxReceiver3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReceiver3.Location = new System.Drawing.Point(103, 136);
			this.textBoxReceiver3.Name = "textBoxReceiver3";
			this.textBoxReceiver3.Size = new System.Drawing.Size(359, 20);
			this.textBoxReceiver3.TabIndex = 13;
			this.textBoxReceiver3.TextChanged += new System.EventHandler(this.textBoxReceiver3_TextChanged);
			// 
			// labelReceiver3
			// 
			this.labelReceiver3.AutoSize = true;
			this.labelReceiver3.Location = new System.Drawing.Point(6, 139);
			this.labelReceiver3.Name = "labelReceiver3";
			this.labelReceiver3.Size = new System.Drawing.Size(78, 13);
			this.labelReceiver3.TabIndex = 12;
			this.labelReceiver3.Text = "labelReceiver3";
			// 
			// textBoxSubject3
			// 
			this.textBoxSubject3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSubject3.Location = new System.Drawing.Point(103, 162);
			this.textBoxSubject3.Name = "textBoxSubject3";
			this.textBoxSubject3.Size = new System.Drawing.Size(359, 20);
			this.textBoxSubject3.TabIndex = 15;
			this.textBoxSubject3.TextChanged += new System.EventHandler(this.textBoxSubject3_TextChanged);
			// 
			// labelSubject3
			// 
			this.labelSubject3.AutoSize = true;
			this.labelSubject3.Location = new System.Drawing.Point(6, 165);
			this.labelSubject3.Name = "labelSubject3";
			this.labelSubject3.Size = new System.Drawing.Size(71, 13);
			this.labelSubject3.TabIndex = 14;
			this.labelSubject3.Text = "labelSubject3";
			// 
			// textBoxPassword3
			// 
			this.textBoxPassword3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPassword3.Location = new System.Drawing.Point(103, 84);
			this.textBoxPassword3.Name = "textBoxPassword3";
			this.textBoxPassword3.Size = new System.Drawing.Size(359, 20);
			this.textBoxPassword3.TabIndex = 9;
			this.textBoxPassword3.TextChanged += new System.EventHandler(this.textBoxPassword3_TextChanged);
			// 
			// textBoxUser3
			// 
			this.textBoxUser3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUser3.Location = new System.Drawing.Point(103, 58);
			this.textBoxUser3.Name = "textBoxUser3";
			this.textBoxUser3.Size = new System.Drawing.Size(359, 20);
			this.textBoxUser3.TabIndex = 7;
			this.textBoxUser3.TextChanged += new System.EventHandler(this.textBoxUser3_TextChanged);
			// 
			// textBoxHost3
			// 
			this.textBoxHost3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxHost3.Location = new System.Drawing.Point(103, 32);
			this.textBoxHost3.Name = "textBoxHost3";
			this.textBoxHost3.Size = new System.Drawing.Size(359, 20);
			this.textBoxHost3.TabIndex = 5;
			this.textBoxHost3.TextChanged += new System.EventHandler(this.textBoxHost3_TextChanged);
			// 
			// numericUpDownPort3
			// 
			this.numericUpDownPort3.Location = new System.Drawing.Point(103, 6);
			this.numericUpDownPort3.Name = "numericUpDownPort3";
			this.numericUpDownPort3.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownPort3.TabIndex = 1;
			this.numericUpDownPort3.ValueChanged += new System.EventHandler(this.numericUpDownPort3_ValueChanged);
			// 
			// labelPassword3
			// 
			this.labelPassword3.AutoSize = true;
			this.labelPassword3.Location = new System.Drawing.Point(6, 87);
			this.labelPassword3.Name = "labelPassword3";
			this.labelPassword3.Size = new System.Drawing.Size(81, 13);
			this.labelPassword3.TabIndex = 8;
			this.labelPassword3.Text = "labelPassword3";
			// 
			// labelPort3
			// 
			this.labelPort3.AutoSize = true;
			this.labelPort3.Location = new System.Drawing.Point(6, 8);
			this.labelPort3.Name = "labelPort3";
			this.labelPort3.Size = new System.Drawing.Size(54, 13);
			this.labelPort3.TabIndex = 0;
			this.labelPort3.Text = "labelPort3";
			// 
			// labelUser3
			// 
			this.labelUser3.AutoSize = true;
			this.labelUser3.Location = new System.Drawing.Point(6, 61);
			this.labelUser3.Name = "labelUser3";
			this.labelUser3.Size = new System.Drawing.Size(57, 13);
			this.labelUser3.TabIndex = 6;
			this.labelUser3.Text = "labelUser3";
			// 
			// labelHost3
			// 
			this.labelHost3.AutoSize = true;
			this.labelHost3.Location = new System.Drawing.Point(6, 35);
			this.labelHost3.Name = "labelHost3";
			this.labelHost3.Size = new System.Drawing.Size(57, 13);
			this.labelHost3.TabIndex = 4;
			this.labelHost3.Text = "labelHost3";
			// 
			// checkBoxShowPassword
			// 
			this.checkBoxShowPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxShowPassword.AutoSize = true;
			this.checkBoxShowPassword.Location = new System.Drawing.Point(12, 245);
			this.checkBoxShowPassword.Name = "checkBoxShowPassword";
			this.checkBoxShowPassword.Size = new System.Drawing.Size(147, 17);
			this.checkBoxShowPassword.TabIndex = 3;
			this.checkBoxShowPassword.Text = "checkBoxShowPassword";
			this.checkBoxShowPassword.UseVisualStyleBackColor = true;
			this.checkBoxShowPassword.CheckedChanged += new System.EventHandler(this.checkBoxShowPassword_CheckedChanged);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.Location = new System.Drawing.Point(403, 241);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 1;
			this.buttonHelp.Text = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// processHelp
			// 
			this.processHelp.StartInfo.Domain = "";
			this.processHelp.StartInfo.LoadUserProfile = false;
			this.processHelp.StartInfo.Password = null;
			this.processHelp.StartInfo.StandardErrorEncoding = null;
			this.processHelp.StartInfo.StandardOutputEncoding = null;
			this.processHelp.StartInfo.UserName = "";
			this.processHelp.SynchronizingObject = this;
			// 
			// FormSetupGatewayEMail
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(500, 276);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.checkBoxShowPassword);
			this.Controls.Add(this.tabControlEMail);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetupGatewayEMail";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormGatewaySetupEMail";
			this.Load += new System.EventHandler(this.FormSetupGatewayEMail_Load);
			this.tabControlEMail.ResumeLayout(false);
			this.tabEMail1.ResumeLayout(false);
			this.tabEMail1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort1)).EndInit();
			this.tabEMail2.ResumeLayout(false);
			this.tabEMail2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort2)).EndInit();
			this.tabEMail3.ResumeLayout(false);
			this.tabEMail3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinDelay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TabControl tabControlEMail;
		private System.Windows.Forms.TabPage tabEMail1;
		private System.Windows.Forms.TextBox textBoxSubject1;
		private System.Windows.Forms.Label labelSubject1;
		private System.Windows.Forms.TextBox textBoxPassword1;
		private System.Windows.Forms.TextBox textBoxUser1;
		private System.Windows.Forms.TextBox textBoxHost1;
		private System.Windows.Forms.NumericUpDown numericUpDownPort1;
		private System.Windows.Forms.Label labelPassword1;
		private System.Windows.Forms.Label labelPort1;
		private System.Windows.Forms.Label labelUser1;
		private System.Windows.Forms.Label labelHost1;
		private System.Windows.Forms.TabPage tabEMail2;
		private System.Windows.Forms.TextBox textBoxSubject2;
		private System.Windows.Forms.Label labelSubject2;
		private System.Windows.Forms.TextBox textBoxPassword2;
		private System.Windows.Forms.TextBox textBoxUser2;
		private System.Windows.Forms.TextBox textBoxHost2;
		private System.Windows.Forms.NumericUpDown numericUpDownPort2;
		private System.Windows.Forms.Label labelPassword2;
		private System.Windows.Forms.Label labelPort2;
		private System.Windows.Forms.Label labelUser2;
		private System.Windows.Forms.Label labelHost2;
		private System.Windows.Forms.TabPage tabEMail3;
		private System.Windows.Forms.TextBox textBoxSubject3;
		private System.Windows.Forms.Label labelSubject3;
		private System.Windows.Forms.TextBox textBoxPassword3;
		private System.Windows.Forms.TextBox textBoxUser3;
		private System.Windows.Forms.TextBox textBoxHost3;
		private System.Windows.Forms.NumericUpDown numericUpDownPort3;
		private System.Windows.Forms.Label labelPassword3;
		private System.Windows.Forms.Label labelPort3;
		private System.Windows.Forms.Label labelUser3;
		private System.Windows.Forms.Label labelHost3;
		private System.Windows.Forms.CheckBox checkBoxShowPassword;
		private System.Windows.Forms.TextBox textBoxReceiver1;
		private System.Windows.Forms.Label labelReceiver1;
		private System.Windows.Forms.TextBox textBoxReceiver2;
		private System.Windows.Forms.Label labelReceiver2;
		private System.Windows.Forms.TextBox textBoxReceiver3;
		private System.Windows.Forms.Label labelReceiver3;
		private System.Windows.Forms.TextBox textBoxSender1;
		private System.Windows.Forms.Label labelSender1;
		private System.Windows.Forms.TextBox textBoxSender2;
		private System.Windows.Forms.Label labelSender2;
		private System.Windows.Forms.TextBox textBoxSender3;
		private System.Windows.Forms.Label labelSender3;
		private System.Windows.Forms.NumericUpDown numericUpDownMinDelay1;
		private System.Windows.Forms.Label labelMinDelay1;
		private System.Windows.Forms.NumericUpDown numericUpDownMinDelay2;
		private System.Windows.Forms.Label labelMinDelay2;
		private System.Windows.Forms.NumericUpDown numericUpDownMinDelay3;
		private System.Windows.Forms.Label labelMinDelay3;
		private System.Windows.Forms.Button buttonHelp;
		private System.Diagnostics.Process processHelp;
	}
}
