/*
 * Shows a captioned, fixed dialog without a close box that the caller updates through ShowProgress
 * and must close itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppCore.Forms
{
    /// <summary>
    /// Progress of a transfer to or from the gateway: the phase as text and its percentage.
    /// </summary>
    public class FormProgress : System.Windows.Forms.Form
    {
        private Label labelPhase;
        private ProgressBar progressBar;

        public FormProgress(string _Caption)
        {
            Name = "FormProgress";
            Text = _Caption;
            ClientSize = new Size(360, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a control box the user has no close button, so the dialog stays until the
            // caller closes it.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            labelPhase = new Label();
            labelPhase.Name = "labelPhase";
            labelPhase.SetBounds(12, 12, 336, 20);
            Controls.Add(labelPhase);

            progressBar = new ProgressBar();
            progressBar.Name = "progressBar";
            progressBar.SetBounds(12, 40, 336, 24);
            Controls.Add(progressBar);
        }

        public void ShowProgress(string _Phase, double _Percent)
        {
            // The label rounds the percentage to whole numbers, so 42.7 shows as "43 %".
            labelPhase.Text = string.Format("{0}  {1:0} %", _Phase, _Percent);
            // The value is clamped to the bar's 0..100 range and then truncated: 42.7 gives 42,
            // 150 gives 100 and -5 gives 0.
            progressBar.Value = (int)Math.Max(0, Math.Min(100, _Percent));
        }
    }
}
