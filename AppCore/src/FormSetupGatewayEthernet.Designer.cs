namespace AppCore
{
    partial class FormSetupGatewayEthernet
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
            this.groupBoxAutomatic = new System.Windows.Forms.GroupBox();
            this.checkBoxBootP = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoIP = new System.Windows.Forms.CheckBox();
            this.checkBoxDHCP = new System.Windows.Forms.CheckBox();
            this.groupBoxIPAddrs = new System.Windows.Forms.GroupBox();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textBoxIPMask = new System.Windows.Forms.TextBox();
            this.labelIPMask = new System.Windows.Forms.Label();
            this.textBoxIPAddr = new System.Windows.Forms.TextBox();
            this.labelIPAddr = new System.Windows.Forms.Label();
            this.groupBoxIPSetup = new System.Windows.Forms.GroupBox();
            this.labelIPPortHex = new System.Windows.Forms.Label();
            this.numericUpDownIPPort = new System.Windows.Forms.NumericUpDown();
            this.labelIPPort = new System.Windows.Forms.Label();
            this.textBoxIPName = new System.Windows.Forms.TextBox();
            this.labelIPName = new System.Windows.Forms.Label();
            this.checkBoxManual = new System.Windows.Forms.CheckBox();
            this.buttonSearchGateway = new System.Windows.Forms.Button();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.groupBoxAutomatic.SuspendLayout();
            this.groupBoxIPAddrs.SuspendLayout();
            this.groupBoxIPSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIPPort)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(473, 159);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(392, 159);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxAutomatic
            // 
            this.groupBoxAutomatic.Controls.Add(this.checkBoxBootP);
            this.groupBoxAutomatic.Controls.Add(this.checkBoxAutoIP);
            this.groupBoxAutomatic.Controls.Add(this.checkBoxDHCP);
            this.groupBoxAutomatic.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAutomatic.Name = "groupBoxAutomatic";
            this.groupBoxAutomatic.Size = new System.Drawing.Size(265, 59);
            this.groupBoxAutomatic.TabIndex = 1;
            this.groupBoxAutomatic.TabStop = false;
            this.groupBoxAutomatic.Text = "groupBoxAutomatic";
            // 
            // checkBoxBootP
            // 
            this.checkBoxBootP.AutoSize = true;
            this.checkBoxBootP.Location = new System.Drawing.Point(178, 30);
            this.checkBoxBootP.Name = "checkBoxBootP";
            this.checkBoxBootP.Size = new System.Drawing.Size(103, 17);
            this.checkBoxBootP.TabIndex = 2;
            this.checkBoxBootP.Text = "checkBoxBootP";
            this.checkBoxBootP.UseVisualStyleBackColor = true;
            this.checkBoxBootP.CheckedChanged += new System.EventHandler(this.checkBoxBootP_CheckedChanged);
            // 
            // checkBoxAutoIP
            // 
            this.checkBoxAutoIP.AutoSize = true;
            this.checkBoxAutoIP.Location = new System.Drawing.Point(92, 30);
            this.checkBoxAutoIP.Name = "checkBoxAutoIP";
            this.checkBoxAutoIP.Size = new System.Drawing.Size(106, 17);
            this.checkBoxAutoIP.TabIndex = 1;
            this.checkBoxAutoIP.Text = "checkBoxAutoIP";
            this.checkBoxAutoIP.UseVisualStyleBackColor = true;
            this.checkBoxAutoIP.CheckedChanged += new System.EventHandler(this.checkBoxAutoIP_CheckedChanged);
            // 
            // checkBoxDHCP
            // 
            this.checkBoxDHCP.AutoSize = true;
            this.checkBoxDHCP.Location = new System.Drawing.Point(6, 30);
            this.checkBoxDHCP.Name = "checkBoxDHCP";
            this.checkBoxDHCP.Size = new System.Drawing.Size(104, 17);
            this.checkBoxDHCP.TabIndex = 0;
            this.checkBoxDHCP.Text = "checkBoxDHCP";
            this.checkBoxDHCP.UseVisualStyleBackColor = true;
            this.checkBoxDHCP.CheckedChanged += new System.EventHandler(this.checkBoxDHCP_CheckedChanged);
            // 
            // groupBoxIPAddrs
            // 
            this.groupBoxIPAddrs.Controls.Add(this.textBoxGateway);
            this.groupBoxIPAddrs.Controls.Add(this.labelGateway);
            this.groupBoxIPAddrs.Controls.Add(this.textBoxIPMask);
            this.groupBoxIPAddrs.Controls.Add(this.labelIPMask);
            this.groupBoxIPAddrs.Controls.Add(this.textBoxIPAddr);
            this.groupBoxIPAddrs.Controls.Add(this.labelIPAddr);
            this.groupBoxIPAddrs.Location = new System.Drawing.Point(283, 12);
            this.groupBoxIPAddrs.Name = "groupBoxIPAddrs";
            this.groupBoxIPAddrs.Size = new System.Drawing.Size(265, 103);
            this.groupBoxIPAddrs.TabIndex = 3;
            this.groupBoxIPAddrs.TabStop = false;
            this.groupBoxIPAddrs.Text = "groupBoxIPAddrs";
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(92, 75);
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(166, 20);
            this.textBoxGateway.TabIndex = 5;
            this.textBoxGateway.TextChanged += new System.EventHandler(this.textBoxGateway_TextChanged);
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(6, 78);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(71, 13);
            this.labelGateway.TabIndex = 4;
            this.labelGateway.Text = "labelGateway";
            // 
            // textBoxIPMask
            // 
            this.textBoxIPMask.Location = new System.Drawing.Point(92, 49);
            this.textBoxIPMask.Name = "textBoxIPMask";
            this.textBoxIPMask.Size = new System.Drawing.Size(166, 20);
            this.textBoxIPMask.TabIndex = 3;
            this.textBoxIPMask.TextChanged += new System.EventHandler(this.textBoxIPMask_TextChanged);
            // 
            // labelIPMask
            // 
            this.labelIPMask.AutoSize = true;
            this.labelIPMask.Location = new System.Drawing.Point(6, 52);
            this.labelIPMask.Name = "labelIPMask";
            this.labelIPMask.Size = new System.Drawing.Size(65, 13);
            this.labelIPMask.TabIndex = 2;
            this.labelIPMask.Text = "labelIPMask";
            // 
            // textBoxIPAddr
            // 
            this.textBoxIPAddr.Location = new System.Drawing.Point(92, 23);
            this.textBoxIPAddr.Name = "textBoxIPAddr";
            this.textBoxIPAddr.Size = new System.Drawing.Size(166, 20);
            this.textBoxIPAddr.TabIndex = 1;
            this.textBoxIPAddr.TextChanged += new System.EventHandler(this.textBoxIPAddr_TextChanged);
            // 
            // labelIPAddr
            // 
            this.labelIPAddr.AutoSize = true;
            this.labelIPAddr.Location = new System.Drawing.Point(6, 26);
            this.labelIPAddr.Name = "labelIPAddr";
            this.labelIPAddr.Size = new System.Drawing.Size(61, 13);
            this.labelIPAddr.TabIndex = 0;
            this.labelIPAddr.Text = "labelIPAddr";
            // 
            // groupBoxIPSetup
            // 
            this.groupBoxIPSetup.Controls.Add(this.labelIPPortHex);
            this.groupBoxIPSetup.Controls.Add(this.numericUpDownIPPort);
            this.groupBoxIPSetup.Controls.Add(this.labelIPPort);
            this.groupBoxIPSetup.Controls.Add(this.textBoxIPName);
            this.groupBoxIPSetup.Controls.Add(this.labelIPName);
            this.groupBoxIPSetup.Location = new System.Drawing.Point(12, 77);
            this.groupBoxIPSetup.Name = "groupBoxIPSetup";
            this.groupBoxIPSetup.Size = new System.Drawing.Size(265, 75);
            this.groupBoxIPSetup.TabIndex = 2;
            this.groupBoxIPSetup.TabStop = false;
            this.groupBoxIPSetup.Text = "groupBoxIPSetup";
            // 
            // labelIPPortHex
            // 
            this.labelIPPortHex.AutoSize = true;
            this.labelIPPortHex.Location = new System.Drawing.Point(189, 22);
            this.labelIPPortHex.Name = "labelIPPortHex";
            this.labelIPPortHex.Size = new System.Drawing.Size(77, 13);
            this.labelIPPortHex.TabIndex = 2;
            this.labelIPPortHex.Text = "labelIPPortHex";
            // 
            // numericUpDownIPPort
            // 
            this.numericUpDownIPPort.Location = new System.Drawing.Point(92, 20);
            this.numericUpDownIPPort.Name = "numericUpDownIPPort";
            this.numericUpDownIPPort.Size = new System.Drawing.Size(91, 20);
            this.numericUpDownIPPort.TabIndex = 1;
            this.numericUpDownIPPort.ValueChanged += new System.EventHandler(this.numericUpDownIPPort_ValueChanged);
            // 
            // labelIPPort
            // 
            this.labelIPPort.AutoSize = true;
            this.labelIPPort.Location = new System.Drawing.Point(6, 25);
            this.labelIPPort.Name = "labelIPPort";
            this.labelIPPort.Size = new System.Drawing.Size(58, 13);
            this.labelIPPort.TabIndex = 0;
            this.labelIPPort.Text = "labelIPPort";
            // 
            // textBoxIPName
            // 
            this.textBoxIPName.Location = new System.Drawing.Point(92, 46);
            this.textBoxIPName.Name = "textBoxIPName";
            this.textBoxIPName.Size = new System.Drawing.Size(166, 20);
            this.textBoxIPName.TabIndex = 4;
            this.textBoxIPName.TextChanged += new System.EventHandler(this.textBoxIPName_TextChanged);
            // 
            // labelIPName
            // 
            this.labelIPName.AutoSize = true;
            this.labelIPName.Location = new System.Drawing.Point(6, 49);
            this.labelIPName.Name = "labelIPName";
            this.labelIPName.Size = new System.Drawing.Size(67, 13);
            this.labelIPName.TabIndex = 3;
            this.labelIPName.Text = "labelIPName";
            // 
            // checkBoxManual
            // 
            this.checkBoxManual.AutoSize = true;
            this.checkBoxManual.Location = new System.Drawing.Point(292, 126);
            this.checkBoxManual.Name = "checkBoxManual";
            this.checkBoxManual.Size = new System.Drawing.Size(109, 17);
            this.checkBoxManual.TabIndex = 4;
            this.checkBoxManual.Text = "checkBoxManual";
            this.checkBoxManual.UseVisualStyleBackColor = true;
            this.checkBoxManual.CheckedChanged += new System.EventHandler(this.checkBoxManual_CheckedChanged);
            // 
            // buttonSearchGateway
            // 
            this.buttonSearchGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSearchGateway.Location = new System.Drawing.Point(13, 159);
            this.buttonSearchGateway.Name = "buttonSearchGateway";
            this.buttonSearchGateway.Size = new System.Drawing.Size(264, 23);
            this.buttonSearchGateway.TabIndex = 5;
            this.buttonSearchGateway.Text = "buttonSearchGateway";
            this.buttonSearchGateway.UseVisualStyleBackColor = true;
            this.buttonSearchGateway.Click += new System.EventHandler(this.buttonSearchGateway_Click);
            // 
            // listBoxLog
            // 
            this.listBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxLog.HorizontalScrollbar = true;
            this.listBoxLog.Location = new System.Drawing.Point(13, 188);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(535, 95);
            this.listBoxLog.TabIndex = 7;
            // 
            // FormSetupGatewayEthernet
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 290);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.buttonSearchGateway);
            this.Controls.Add(this.checkBoxManual);
            this.Controls.Add(this.groupBoxIPSetup);
            this.Controls.Add(this.groupBoxIPAddrs);
            this.Controls.Add(this.groupBoxAutomatic);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetupGatewayEthernet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetupGatewayEthernet";
            this.Load += new System.EventHandler(this.FormSetupGatewayEthernet_Load);
            this.groupBoxAutomatic.ResumeLayout(false);
            this.groupBoxAutomatic.PerformLayout();
            this.groupBoxIPAddrs.ResumeLayout(false);
            this.groupBoxIPAddrs.PerformLayout();
            this.groupBoxIPSetup.ResumeLayout(false);
            this.groupBoxIPSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIPPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxAutomatic;
        private System.Windows.Forms.CheckBox checkBoxBootP;
        private System.Windows.Forms.CheckBox checkBoxAutoIP;
        private System.Windows.Forms.CheckBox checkBoxDHCP;
        private System.Windows.Forms.GroupBox groupBoxIPAddrs;
        private System.Windows.Forms.TextBox textBoxGateway;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.TextBox textBoxIPMask;
        private System.Windows.Forms.Label labelIPMask;
        private System.Windows.Forms.TextBox textBoxIPAddr;
        private System.Windows.Forms.Label labelIPAddr;
        private System.Windows.Forms.GroupBox groupBoxIPSetup;
        private System.Windows.Forms.Label labelIPPortHex;
        private System.Windows.Forms.NumericUpDown numericUpDownIPPort;
        private System.Windows.Forms.Label labelIPPort;
        private System.Windows.Forms.TextBox textBoxIPName;
        private System.Windows.Forms.Label labelIPName;
        private System.Windows.Forms.CheckBox checkBoxManual;
        private System.Windows.Forms.Button buttonSearchGateway;
        private System.Windows.Forms.ListBox listBoxLog;
    }
}
