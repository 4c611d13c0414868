using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AppLanguage;

namespace AppCore.Forms
{
    /// <summary>
    /// The program's name, version and copyright as its assembly names them.
    /// </summary>
    public class FormAbout : Form
    {
        private Label labelProduct;
        private Label labelVersion;
        private Label labelCopyright;
        private Button buttonOk;

        public FormAbout(Language _Language, Icon _Icon)
        {
            Assembly assembly = typeof(FormAbout).Assembly;
            Name = "FormAbout";
            Text = _Language.TranslateText(Name, "Caption");
            Icon = _Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(336, 128);

            labelProduct = AddLabel(8, ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product);
            labelProduct.Font = new Font(Font, FontStyle.Bold);
            labelVersion = AddLabel(32, "Version " + assembly.GetName().Version.ToString(3));
            labelCopyright = AddLabel(56, ((AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright);

            buttonOk = new Button();
            buttonOk.Name = "buttonOk";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(252, 96);
            buttonOk.Size = new Size(76, 24);
            buttonOk.Text = _Language.TranslateText(Name, buttonOk.Name);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            // OK is both the accept and the cancel button, so Enter, Esc and the button all close
            // the dialog with DialogResult.OK.
            CancelButton = buttonOk;
        }

        /// <summary>
        /// Each label is 20 pixels high and 320 wide, starting at x 8, which leaves an 8-pixel
        /// margin in the 336-pixel client width. The callers space them 24 pixels apart (tops 8,
        /// 32, 56).
        /// </summary>
        private Label AddLabel(int _Top, string _Text)
        {
            Label label = new Label();
            label.Location = new Point(8, _Top);
            label.Size = new Size(320, 20);
            label.Text = _Text;
            Controls.Add(label);
            return label;
        }
    }
}
