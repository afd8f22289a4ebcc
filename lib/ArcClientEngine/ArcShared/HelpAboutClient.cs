/*
 * A fixed-size About dialog. Init fills its label with the call and version, and Ok or Enter
 * closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ArcShared.Forms
{
    public class HelpAboutClient : Form
    {
        public HelpAboutClient()
        {
            InitializeComponent();
        }

        public void Init(string call, string version)
        {
            labelAbout.Text = "ARC client" + "\r\nCall: " + call + "\r\nVersion: " + version;
        }

        private void InitializeComponent()
        {
            labelAbout = new Label();
            buttonOk = new Button();
            SuspendLayout();
            labelAbout.Location = new Point(12, 12);
            labelAbout.Name = "labelAbout";
            labelAbout.Size = new Size(260, 60);
            labelAbout.TabIndex = 0;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(105, 80);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(75, 23);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "Ok";
            AcceptButton = buttonOk;
            ClientSize = new Size(284, 115);
            Controls.Add(labelAbout);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "HelpAboutClient";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }

        private Label labelAbout;
        private Button buttonOk;
    }
}
