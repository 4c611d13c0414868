namespace AppCore
{
    partial class FormSetupGatewayKNX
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
            this.groupBoxPhysAddr = new System.Windows.Forms.GroupBox();
            this.numericUpDownDevice = new System.Windows.Forms.NumericUpDown();
            this.labelDevice = new System.Windows.Forms.Label();
            this.numericUpDownLine = new System.Windows.Forms.NumericUpDown();
            this.labelLine = new System.Windows.Forms.Label();
            this.numericUpDownArea = new System.Windows.Forms.NumericUpDown();
            this.labelArea = new System.Windows.Forms.Label();
            this.groupBoxTxBehavior = new System.Windows.Forms.GroupBox();
            this.checkBoxTxDATAind = new System.Windows.Forms.CheckBox();
            this.checkBoxTxDATAconf = new System.Windows.Forms.CheckBox();
            this.groupBoxLimits = new System.Windows.Forms.GroupBox();
            this.labelTxDelayOnRestart = new System.Windows.Forms.Label();
            this.labelToHostProSec = new System.Windows.Forms.Label();
            this.comboBoxToHostProSec = new System.Windows.Forms.ComboBox();
            this.comboBoxToKnxProSec = new System.Windows.Forms.ComboBox();
            this.groupBoxPhysAddr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).BeginInit();
            this.groupBoxTxBehavior.SuspendLayout();
            this.groupBoxLimits.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(298, 207);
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
            this.buttonOk.Location = new System.Drawing.Point(217, 207);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // groupBoxPhysAddr
            // 
            this.groupBoxPhysAddr.Controls.Add(this.numericUpDownDevice);
            this.groupBoxPhysAddr.Controls.Add(this.labelDevice);
            this.groupBoxPhysAddr.Controls.Add(this.numericUpDownLine);
            this.groupBoxPhysAddr.Controls.Add(this.labelLine);
            this.groupBoxPhysAddr.Controls.Add(this.numericUpDownArea);
            this.groupBoxPhysAddr.Controls.Add(this.labelArea);
            this.groupBoxPhysAddr.Location = new System.Drawing.Point(12, 166);
            this.groupBoxPhysAddr.Name = "groupBoxPhysAddr";
            this.groupBoxPhysAddr.Size = new System.Drawing.Size(197, 64);
            this.groupBoxPhysAddr.TabIndex = 2;
            this.groupBoxPhysAddr.TabStop = false;
            this.groupBoxPhysAddr.Text = "groupBoxPhysAddr";
            // 
            // numericUpDownDevice
            // 
            this.numericUpDownDevice.Location = new System.Drawing.Point(131, 32);
            this.numericUpDownDevice.Name = "numericUpDownDevice";
            this.numericUpDownDevice.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownDevice.TabIndex = 5;
            this.numericUpDownDevice.ValueChanged += new System.EventHandler(this.numericUpDownDevice_ValueChanged);
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(128, 16);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(63, 13);
            this.labelDevice.TabIndex = 4;
            this.labelDevice.Text = "labelDevice";
            // 
            // numericUpDownLine
            // 
            this.numericUpDownLine.Location = new System.Drawing.Point(70, 32);
            this.numericUpDownLine.Name = "numericUpDownLine";
            this.numericUpDownLine.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownLine.TabIndex = 3;
            this.numericUpDownLine.ValueChanged += new System.EventHandler(this.numericUpDownLine_ValueChanged);
            // 
            // labelLine
            // 
            this.labelLine.AutoSize = true;
            this.labelLine.Location = new System.Drawing.Point(67, 16);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(49, 13);
            this.labelLine.TabIndex = 2;
            this.labelLine.Text = "labelLine";
            // 
            // numericUpDownArea
            // 
            this.numericUpDownArea.Location = new System.Drawing.Point(9, 32);
            this.numericUpDownArea.Name = "numericUpDownArea";
            this.numericUpDownArea.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownArea.TabIndex = 1;
            this.numericUpDownArea.ValueChanged += new System.EventHandler(this.numericUpDownArea_ValueChanged);
            // 
            // labelArea
            // 
            this.labelArea.AutoSize = true;
            this.labelArea.Location = new System.Drawing.Point(6, 16);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(51, 13);
            this.labelArea.TabIndex = 0;
            this.labelArea.Text = "labelArea";
            // 
            // groupBoxTxBehavior
            // 
            this.groupBoxTxBehavior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTxBehavior.Controls.Add(this.checkBoxTxDATAind);
            this.groupBoxTxBehavior.Controls.Add(this.checkBoxTxDATAconf);
            this.groupBoxTxBehavior.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTxBehavior.Name = "groupBoxTxBehavior";
            this.groupBoxTxBehavior.Size = new System.Drawing.Size(361, 64);
            this.groupBoxTxBehavior.TabIndex = 3;
            this.groupBoxTxBehavior.TabStop = false;
            this.groupBoxTxBehavior.Text = "groupBoxTxBehavior";
            // 
            // checkBoxTxDATAind
            // 
            this.checkBoxTxDATAind.AutoSize = true;
            this.checkBoxTxDATAind.Location = new System.Drawing.Point(6, 42);
            this.checkBoxTxDATAind.Name = "checkBoxTxDATAind";
            this.checkBoxTxDATAind.Size = new System.Drawing.Size(129, 17);
            this.checkBoxTxDATAind.TabIndex = 1;
            this.checkBoxTxDATAind.Text = "checkBoxTxDATAind";
            this.checkBoxTxDATAind.UseVisualStyleBackColor = true;
            this.checkBoxTxDATAind.CheckedChanged += new System.EventHandler(this.checkBoxTxDATAind_CheckedChanged);
            // 
            // checkBoxTxDATAconf
            // 
            this.checkBoxTxDATAconf.AutoSize = true;
            this.checkBoxTxDATAconf.Location = new System.Drawing.Point(6, 19);
            this.checkBoxTxDATAconf.Name = "checkBoxTxDATAconf";
            this.checkBoxTxDATAconf.Size = new System.Drawing.Size(136, 17);
            this.checkBoxTxDATAconf.TabIndex = 0;
            this.checkBoxTxDATAconf.Text = "checkBoxTxDATAconf";
            this.checkBoxTxDATAconf.UseVisualStyleBackColor = true;
            this.checkBoxTxDATAconf.CheckedChanged += new System.EventHandler(this.checkBoxTxDATAconf_CheckedChanged);
            // 
            // groupBoxLimits
            // 
            this.groupBoxLimits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLimits.Controls.Add(this.comboBoxToKnxProSec);
            this.groupBoxLimits.Controls.Add(this.comboBoxToHostProSec);
            this.groupBoxLimits.Controls.Add(this.labelTxDelayOnRestart);
            this.groupBoxLimits.Controls.Add(this.labelToHostProSec);
            this.groupBoxLimits.Location = new System.Drawing.Point(12, 82);
            this.groupBoxLimits.Name = "groupBoxLimits";
            this.groupBoxLimits.Size = new System.Drawing.Size(361, 78);
            this.groupBoxLimits.TabIndex = 4;
            this.groupBoxLimits.TabStop = false;
            this.groupBoxLimits.Text = "groupBoxLimits";
            // 
            // labelTxDelayOnRestart
            // 
            this.labelTxDelayOnRestart.AutoSize = true;
            this.labelTxDelayOnRestart.Location = new System.Drawing.Point(158, 49);
            this.labelTxDelayOnRestart.Name = "labelTxDelayOnRestart";
            this.labelTxDelayOnRestart.Size = new System.Drawing.Size(116, 13);
            this.labelTxDelayOnRestart.TabIndex = 0;
            this.labelTxDelayOnRestart.Text = "labelTxDelayOnRestart";
            // 
            // labelToHostProSec
            // 
            this.labelToHostProSec.AutoSize = true;
            this.labelToHostProSec.Location = new System.Drawing.Point(158, 22);
            this.labelToHostProSec.Name = "labelToHostProSec";
            this.labelToHostProSec.Size = new System.Drawing.Size(99, 13);
            this.labelToHostProSec.TabIndex = 0;
            this.labelToHostProSec.Text = "labelToHostProSec";
            // 
            // comboBoxToHostProSec
            // 
            this.comboBoxToHostProSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxToHostProSec.FormattingEnabled = true;
            this.comboBoxToHostProSec.Location = new System.Drawing.Point(6, 19);
            this.comboBoxToHostProSec.Name = "comboBoxToHostProSec";
            this.comboBoxToHostProSec.Size = new System.Drawing.Size(146, 21);
            this.comboBoxToHostProSec.TabIndex = 1;
            this.comboBoxToHostProSec.SelectedIndexChanged += new System.EventHandler(this.comboBoxToHostProSec_SelectedIndexChanged);
            // 
            // comboBoxToKnxProSec
            // 
            this.comboBoxToKnxProSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxToKnxProSec.FormattingEnabled = true;
            this.comboBoxToKnxProSec.Location = new System.Drawing.Point(6, 46);
            this.comboBoxToKnxProSec.Name = "comboBoxToKnxProSec";
            this.comboBoxToKnxProSec.Size = new System.Drawing.Size(146, 21);
            this.comboBoxToKnxProSec.TabIndex = 1;
            this.comboBoxToKnxProSec.SelectedIndexChanged += new System.EventHandler(this.comboBoxToKnxProSec_SelectedIndexChanged);
            // 
            // FormSetupGatewayKNX
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(385, 242);
            this.Controls.Add(this.groupBoxLimits);
            this.Controls.Add(this.groupBoxTxBehavior);
            this.Controls.Add(this.groupBoxPhysAddr);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetupGatewayKNX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetupGatewayKNX";
            this.Load += new System.EventHandler(this.FormSetupGatewayKNX_Load);
            this.groupBoxPhysAddr.ResumeLayout(false);
            this.groupBoxPhysAddr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArea)).EndInit();
            this.groupBoxTxBehavior.ResumeLayout(false);
            this.groupBoxTxBehavior.PerformLayout();
            this.groupBoxLimits.ResumeLayout(false);
            this.groupBoxLimits.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxPhysAddr;
        private System.Windows.Forms.NumericUpDown numericUpDownDevice;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.NumericUpDown numericUpDownLine;
        private System.Windows.Forms.Label labelLine;
        private System.Windows.Forms.NumericUpDown numericUpDownArea;
        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.GroupBox groupBoxTxBehavior;
        private System.Windows.Forms.CheckBox checkBoxTxDATAind;
        private System.Windows.Forms.CheckBox checkBoxTxDATAconf;
        private System.Windows.Forms.GroupBox groupBoxLimits;
        private System.Windows.Forms.Label labelToHostProSec;
        private System.Windows.Forms.Label labelTxDelayOnRestart;
        private System.Windows.Forms.ComboBox comboBoxToKnxProSec;
        private System.Windows.Forms.ComboBox comboBoxToHostProSec;
    }
}
