namespace AppCore
{
    partial class FormSearchGateways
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
            this.labelState = new System.Windows.Forms.Label();
            this.listViewXPorts = new System.Windows.Forms.ListView();
            this.columnHeaderIPAddr = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMAC = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHostName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIPPort = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDHCP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBootP = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(553, 231);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(472, 231);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // labelState
            // 
            this.labelState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(12, 236);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(58, 13);
            this.labelState.TabIndex = 1;
            this.labelState.Text = "labelState";
            // 
            // listViewXPorts
            // 
            this.listViewXPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewXPorts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddr,
            this.columnHeaderMAC,
            this.columnHeaderVersion,
            this.columnHeaderHostName,
            this.columnHeaderIPPort,
            this.columnHeaderDHCP,
            this.columnHeaderBootP});
            this.listViewXPorts.FullRowSelect = true;
            this.listViewXPorts.HideSelection = false;
            this.listViewXPorts.Location = new System.Drawing.Point(12, 12);
            this.listViewXPorts.MultiSelect = false;
            this.listViewXPorts.Name = "listViewXPorts";
            this.listViewXPorts.Size = new System.Drawing.Size(616, 210);
            this.listViewXPorts.TabIndex = 0;
            this.listViewXPorts.UseCompatibleStateImageBehavior = false;
            this.listViewXPorts.View = System.Windows.Forms.View.Details;
            this.listViewXPorts.SelectedIndexChanged += new System.EventHandler(this.listViewXPorts_SelectedIndexChanged);
            // 
            // columnHeaderIPAddr
            // 
            this.columnHeaderIPAddr.Name = "columnHeaderIPAddr";
            this.columnHeaderIPAddr.Width = 100;
            // 
            // columnHeaderMAC
            // 
            this.columnHeaderMAC.Name = "columnHeaderMAC";
            this.columnHeaderMAC.Width = 110;
            // 
            // columnHeaderVersion
            // 
            this.columnHeaderVersion.Name = "columnHeaderVersion";
            this.columnHeaderVersion.Width = 100;
            // 
            // columnHeaderHostName
            // 
            this.columnHeaderHostName.Name = "columnHeaderHostName";
            this.columnHeaderHostName.Width = 110;
            // 
            // columnHeaderIPPort
            // 
            this.columnHeaderIPPort.Name = "columnHeaderIPPort";
            this.columnHeaderIPPort.Width = 60;
            // 
            // columnHeaderDHCP
            // 
            this.columnHeaderDHCP.Name = "columnHeaderDHCP";
            this.columnHeaderDHCP.Width = 60;
            // 
            // columnHeaderBootP
            // 
            this.columnHeaderBootP.Name = "columnHeaderBootP";
            this.columnHeaderBootP.Width = 60;
            // 
            // FormSearchGateways
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 266);
            this.Controls.Add(this.listViewXPorts);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.Name = "FormSearchGateways";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSearchGateways";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSearchGateways_FormClosed);
            this.Load += new System.EventHandler(this.FormSearchGateways_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ListView listViewXPorts;
        private System.Windows.Forms.ColumnHeader columnHeaderIPAddr;
        private System.Windows.Forms.ColumnHeader columnHeaderMAC;
        private System.Windows.Forms.ColumnHeader columnHeaderVersion;
        private System.Windows.Forms.ColumnHeader columnHeaderHostName;
        private System.Windows.Forms.ColumnHeader columnHeaderIPPort;
        private System.Windows.Forms.ColumnHeader columnHeaderDHCP;
        private System.Windows.Forms.ColumnHeader columnHeaderBootP;
    }
}
