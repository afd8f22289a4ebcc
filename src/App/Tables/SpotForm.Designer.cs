using System.Drawing;
using System.Windows.Forms;
using ArcClientUi;
using ArcClientUi.ArcForms;

namespace App.Tables
{
    sealed partial class SpotForm
    {
        private System.ComponentModel.IContainer components;
        private TextBox callsignTextBox;
        private TextBox frequencyTextBox;
        private TextBox commentTextBox;
        private Label callsignLabel;
        private Label frequencyLabel;
        private Label commentLabel;
        private Label errorLabel;
        private Button cancelButton;
        private Button sendButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            callsignLabel = new Label();
            callsignTextBox = new TextBox();
            frequencyLabel = new Label();
            frequencyTextBox = new TextBox();
            commentTextBox = new TextBox();
            commentLabel = new Label();
            cancelButton = new Button();
            sendButton = new Button();
            errorLabel = new Label();
            Samples.SuspendControlLayout<Control>(this, 572, 600);

            FrmSettings.SetControlAutoSize<Control>(callsignLabel, true, 932, 'ϝ');
            FrmSettings.SetControlLocation<Control>(callsignLabel, new Point(14, 10), 61, 'O');
            FrmUpdateCty.SetControlMargin<Control>(callsignLabel, new Padding(2, 0, 2, 0), 412, 394);
            callsignLabel.Name = FrmUpdateCty.DecryptString(null, 5, 1418332284);
            FrmUpdateCty.SetControlSize<Control>(callsignLabel, new Size(24, 13), 25, 21);
            FrmUpdateCty.SetTabIndex<Control>(callsignLabel, 0, 688, 'ˁ');
            callsignLabel.Text = FrmUpdateCty.DecryptString(null, 4, 1418332281);

            callsignTextBox.CharacterCasing = CharacterCasing.Upper;
            FrmSettings.SetControlLocation<Control>(callsignTextBox, new Point(74, 9), 373, 'ć');
            FrmUpdateCty.SetControlMargin<Control>(callsignTextBox, new Padding(2), 803, 821);
            callsignTextBox.Name = FrmUpdateCty.DecryptString(null, 1, 1418332227);
            FrmUpdateCty.SetControlSize<Control>(callsignTextBox, new Size(76, 20), 624, 636);
            FrmUpdateCty.SetTabIndex<Control>(callsignTextBox, 1, 214, '§');

            FrmSettings.SetControlAutoSize<Control>(frequencyLabel, true, 390, 'ǿ');
            FrmSettings.SetControlLocation<Control>(frequencyLabel, new Point(14, 40), 246, '\u0084');
            FrmUpdateCty.SetControlMargin<Control>(frequencyLabel, new Padding(2, 0, 2, 0), 292, 306);
            frequencyLabel.Name = FrmUpdateCty.DecryptString(null, 1, 1418332276);
            FrmUpdateCty.SetControlSize<Control>(frequencyLabel, new Size(57, 13), 915, 927);
            FrmUpdateCty.SetTabIndex<Control>(frequencyLabel, 2, 96, '\u0011');
            frequencyLabel.Text = FrmUpdateCty.DecryptString(null, 6, 1418332235);

            FrmSettings.SetControlLocation<Control>(frequencyTextBox, new Point(74, 38), 323, 'ı');
            FrmUpdateCty.SetControlMargin<Control>(frequencyTextBox, new Padding(2), 338, 324);
            frequencyTextBox.Name = FrmUpdateCty.DecryptString(null, 6, 1418332255);
            FrmUpdateCty.SetControlSize<Control>(frequencyTextBox, new Size(76, 20), 596, 600);
            FrmUpdateCty.SetTabIndex<Control>(frequencyTextBox, 3, 265, 'Ÿ');

            FrmSettings.SetControlLocation<Control>(commentTextBox, new Point(74, 67), 1020, 'Ύ');
            FrmUpdateCty.SetControlMargin<Control>(commentTextBox, new Padding(2), 556, 570);
            commentTextBox.Name = FrmUpdateCty.DecryptString(null, 6, 1418332325);
            FrmUpdateCty.SetControlSize<Control>(commentTextBox, new Size(218, 20), 783, 771);
            FrmUpdateCty.SetTabIndex<Control>(commentTextBox, 5, 937, 'Ϙ');

            FrmSettings.SetControlAutoSize<Control>(commentLabel, true, 420, 'ǝ');
            FrmSettings.SetControlLocation<Control>(commentLabel, new Point(14, 70), 735, 'ʭ');
            FrmUpdateCty.SetControlMargin<Control>(commentLabel, new Padding(2, 0, 2, 0), 365, 379);
            commentLabel.Name = FrmUpdateCty.DecryptString(null, 7, 1418332340);
            FrmUpdateCty.SetControlSize<Control>(commentLabel, new Size(51, 13), 853, 857);
            FrmUpdateCty.SetTabIndex<Control>(commentLabel, 4, 298, 'ś');
            commentLabel.Text = FrmUpdateCty.DecryptString(null, 5, 1418332295);

            FrmSettings.SetControlLocation<Control>(cancelButton, new Point(173, 102), 522, 'ɸ');
            FrmUpdateCty.SetControlMargin<Control>(cancelButton, new Padding(2), 652, 666);
            cancelButton.Name = FrmUpdateCty.DecryptString(null, 6, 1418332394);
            FrmUpdateCty.SetControlSize<Control>(cancelButton, new Size(66, 23), 799, 787);
            FrmUpdateCty.SetTabIndex<Control>(cancelButton, 6, 619, 'Ț');
            cancelButton.Text = FrmUpdateCty.DecryptString(null, 3, 1418332464);
            DxFilterWizard.SetButtonStyle<ButtonBase>(cancelButton, true, 218, 241);
            FrmSettings.AddClickHandler<System.EventHandler, Control>(cancelButton, new System.EventHandler(CloseButton_Click), 678, 699);

            FrmSettings.SetControlLocation<Control>(sendButton, new Point(81, 102), 178, 'À');
            FrmUpdateCty.SetControlMargin<Control>(sendButton, new Padding(2), 742, 752);
            sendButton.Name = FrmUpdateCty.DecryptString(null, 1, 1418332326);
            FrmUpdateCty.SetControlSize<Control>(sendButton, new Size(66, 23), 955, 951);
            FrmUpdateCty.SetTabIndex<Control>(sendButton, 7, 953, 'ψ');
            sendButton.Text = FrmUpdateCty.DecryptString(null, 7, 1418332436);
            sendButton.UseVisualStyleBackColor = true;
            sendButton.Click += new System.EventHandler(SendButton_Click);

            errorLabel.AutoSize = true;
            errorLabel.ForeColor = Color.Red;
            errorLabel.Location = new Point(158, 13);
            errorLabel.Margin = new Padding(2, 0, 2, 0);
            errorLabel.Name = FrmUpdateCty.DecryptString(null, 8, 1418332466);
            errorLabel.Size = new Size(29, 13);
            errorLabel.TabIndex = 8;
            errorLabel.Text = FrmUpdateCty.DecryptString(null, 1, 1418332485);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(321, 132);
            this.Controls.Add(errorLabel);
            this.Controls.Add(sendButton);
            this.Controls.Add(cancelButton);
            this.Controls.Add(commentTextBox);
            this.Controls.Add(commentLabel);
            this.Controls.Add(frequencyTextBox);
            this.Controls.Add(frequencyLabel);
            this.Controls.Add(callsignTextBox);
            this.Controls.Add(callsignLabel);
            this.Margin = new Padding(2);
            this.Name = FrmUpdateCty.DecryptString(null, 8, 1418332466);
            this.Text = FrmUpdateCty.DecryptString(null, 6, 1418332501);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
