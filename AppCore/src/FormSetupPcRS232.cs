/*
 * A dialog that lets the user pick a serial port name for the RS232Setup passed to the
 * constructor. On load it translates its caption and controls through the Language object, lists
 * the ports the system reports and tries to select the stored name. Each selection change writes
 * the chosen text back into the setup field, which Result returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using AppLanguage;
using GwBaseDefines;

namespace AppCore
{
  public class FormSetupPcRS232 : Form
  {
    private Language m_Language;
    private RS232Setup m_Setup;

    private Button buttonCancel;
    private Button buttonOk;
    private GroupBox groupBoxSetup;
    private Button buttonRefresh;
    private ComboBox comboBoxPortName;
    private Label labelPortName;

    private IContainer components = null;

    public FormSetupPcRS232(Language _Language,RS232Setup _Setup)
    {
      m_Language=_Language;
      m_Setup=_Setup;
      this.InitializeComponent();
      // The refresh button is hidden, so the port list is only filled once, on load.
      buttonRefresh.Visible=false;
    }

    private void FormSetupPcRS232_Load(object sender,EventArgs e)
    {
      Translate();
      FillData();
      FillList();
      // FillList selects the stored port name after filling the list (text set on the empty list
      // is ignored). If nothing ends up selected, the first port is taken.
      if (comboBoxPortName.SelectedIndex == -1)
      {
        if (comboBoxPortName.Items.Count > 0)
        {
          comboBoxPortName.SelectedIndex=0;
        }
      }
    }

    private void Translate()
    {
      Text=m_Language.TranslateText(this.Name,"Caption");
      // Every non-public field value is handed to TranslateObject, not only the controls but also
      // m_Language, m_Setup and components.
      FieldInfo[] Fields=GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
      foreach(FieldInfo Field in Fields)
      {
        m_Language.TranslateObject(this,Field.GetValue(this));
      }
    }

    private void FillData()
    {
      comboBoxPortName.Text=m_Setup.PortName;
    }

    private void FillList()
    {
      // The name is saved before clearing because clearing resets the selection, and the change
      // handler would then overwrite PortName.
      string Backup=m_Setup.PortName;

      comboBoxPortName.Items.Clear();
      string[] PortNames = SerialPort.GetPortNames();
      foreach (string PortName in PortNames)
      {
        comboBoxPortName.Items.Add(PortName);
      }
      if (string.IsNullOrEmpty(Backup)) 
      {
        if (comboBoxPortName.Items.Count > 0)
        {
          comboBoxPortName.SelectedIndex=0;
        }
      }
      else
      {
        // With the DropDownList style, setting Text only selects an item that matches. For
        // example, stored "COM3" with ports COM1 and COM4 selects nothing, and the Load handler
        // then picks COM1.
        comboBoxPortName.Text=Backup;
      }
    }

    private void buttonRefresh_Click(object sender, EventArgs e)
    {
      FillList();
    }

    private void comboBoxPortName_SelectedIndexChanged(object sender, EventArgs e)
    {
      // In DropDownList style, Text is the selected item's text.
      m_Setup.PortName=comboBoxPortName.Text;
    }

    public RS232Setup Result
    {
      get {return(m_Setup); }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxSetup = new System.Windows.Forms.GroupBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.comboBoxPortName = new System.Windows.Forms.ComboBox();
            this.labelPortName = new System.Windows.Forms.Label();
            this.groupBoxSetup.SuspendLayout();
            this.SuspendLayout();
            // buttonCancel
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(94, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // buttonOk
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(13, 104);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // groupBoxSetup
            this.groupBoxSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSetup.Controls.Add(this.buttonRefresh);
            this.groupBoxSetup.Controls.Add(this.comboBoxPortName);
            this.groupBoxSetup.Controls.Add(this.labelPortName);
            this.groupBoxSetup.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSetup.Name = "groupBoxSetup";
            this.groupBoxSetup.Size = new System.Drawing.Size(157, 86);
            this.groupBoxSetup.TabIndex = 1;
            this.groupBoxSetup.TabStop = false;
            this.groupBoxSetup.Text = "groupBoxSetup";
            // buttonRefresh
            this.buttonRefresh.Location = new System.Drawing.Point(64, 17);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.Text = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // comboBoxPortName
            this.comboBoxPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortName.FormattingEnabled = true;
            this.comboBoxPortName.Location = new System.Drawing.Point(9, 46);
            this.comboBoxPortName.Name = "comboBoxPortName";
            this.comboBoxPortName.Size = new System.Drawing.Size(130, 21);
            this.comboBoxPortName.Sorted = true;
            this.comboBoxPortName.TabIndex = 1;
            this.comboBoxPortName.SelectedIndexChanged += new System.EventHandler(this.comboBoxPortName_SelectedIndexChanged);
            // labelPortName
            this.labelPortName.AutoSize = true;
            this.labelPortName.Location = new System.Drawing.Point(6, 29);
            this.labelPortName.Name = "labelPortName";
            this.labelPortName.Size = new System.Drawing.Size(76, 13);
            this.labelPortName.TabIndex = 0;
            this.labelPortName.Text = "labelPortName";
            // FormSetupPcRS232
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(181, 139);
            this.Controls.Add(this.groupBoxSetup);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetupPcRS232";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetupPcRS232";
            this.Load += new System.EventHandler(this.FormSetupPcRS232_Load);
            this.groupBoxSetup.ResumeLayout(false);
            this.groupBoxSetup.PerformLayout();
            this.ResumeLayout(false);

    }
  }
}
