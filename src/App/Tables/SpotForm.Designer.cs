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
        private Label commentLabel;
        private Label errorLabel;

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
            statusControls.ProgressLabel = new Label();
            callsignTextBox = new TextBox();
            statusControls.StatusLabel = new Label();
            frequencyTextBox = new TextBox();
            commentTextBox = new TextBox();
            commentLabel = new Label();
            statusControls.CloseButton = new Button();
            statusControls.RetryButton = new Button();
            errorLabel = new Label();
            Samples.Ⴃ<Control>(this, 572, 600);

            FrmSettings.SetControlFlags<Control>(statusControls.ProgressLabel, true, 932, 'ϝ');
            FrmSettings.SetControlLocation<Control>(statusControls.ProgressLabel, new Point(14, 10), 61, 'O');
            FrmUpdateCty.SetControlPadding<Control>(statusControls.ProgressLabel, new Padding(2, 0, 2, 0), 412, 394);
            statusControls.ProgressLabel.Name = FrmUpdateCty.DecryptString(null, 5, 1418332284);
            FrmUpdateCty.SetControlSize<Control>(statusControls.ProgressLabel, new Size(24, 13), 25, 21);
            FrmUpdateCty.SetTabIndex<Control>(statusControls.ProgressLabel, 0, 688, 'ˁ');
            statusControls.ProgressLabel.Text = FrmUpdateCty.DecryptString(null, 4, 1418332281);

            callsignTextBox.CharacterCasing = CharacterCasing.Upper;
            FrmSettings.SetControlLocation<Control>(callsignTextBox, new Point(74, 9), 373, 'ć');
            FrmUpdateCty.SetControlPadding<Control>(callsignTextBox, new Padding(2), 803, 821);
            callsignTextBox.Name = FrmUpdateCty.DecryptString(null, 1, 1418332227);
            FrmUpdateCty.SetControlSize<Control>(callsignTextBox, new Size(76, 20), 624, 636);
            FrmUpdateCty.SetTabIndex<Control>(callsignTextBox, 1, 214, '§');

            FrmSettings.SetControlFlags<Control>(statusControls.StatusLabel, true, 390, 'ǿ');
            FrmSettings.SetControlLocation<Control>(statusControls.StatusLabel, new Point(14, 40), 246, '\u0084');
            FrmUpdateCty.SetControlPadding<Control>(statusControls.StatusLabel, new Padding(2, 0, 2, 0), 292, 306);
            statusControls.StatusLabel.Name = FrmUpdateCty.DecryptString(null, 1, 1418332276);
            FrmUpdateCty.SetControlSize<Control>(statusControls.StatusLabel, new Size(57, 13), 915, 927);
            FrmUpdateCty.SetTabIndex<Control>(statusControls.StatusLabel, 2, 96, '\u0011');
            statusControls.StatusLabel.Text = FrmUpdateCty.DecryptString(null, 6, 1418332235);

            FrmSettings.SetControlLocation<Control>(frequencyTextBox, new Point(74, 38), 323, 'ı');
            FrmUpdateCty.SetControlPadding<Control>(frequencyTextBox, new Padding(2), 338, 324);
            frequencyTextBox.Name = FrmUpdateCty.DecryptString(null, 6, 1418332255);
            FrmUpdateCty.SetControlSize<Control>(frequencyTextBox, new Size(76, 20), 596, 600);
            FrmUpdateCty.SetTabIndex<Control>(frequencyTextBox, 3, 265, 'Ÿ');

            FrmSettings.SetControlLocation<Control>(commentTextBox, new Point(74, 67), 1020, 'Ύ');
            FrmUpdateCty.SetControlPadding<Control>(commentTextBox, new Padding(2), 556, 570);
            commentTextBox.Name = FrmUpdateCty.DecryptString(null, 6, 1418332325);
            FrmUpdateCty.SetControlSize<Control>(commentTextBox, new Size(218, 20), 783, 771);
            FrmUpdateCty.SetTabIndex<Control>(commentTextBox, 5, 937, 'Ϙ');

            FrmSettings.SetControlFlags<Control>(commentLabel, true, 420, 'ǝ');
            FrmSettings.SetControlLocation<Control>(commentLabel, new Point(14, 70), 735, 'ʭ');
            FrmUpdateCty.SetControlPadding<Control>(commentLabel, new Padding(2, 0, 2, 0), 365, 379);
            commentLabel.Name = FrmUpdateCty.DecryptString(null, 7, 1418332340);
            FrmUpdateCty.SetControlSize<Control>(commentLabel, new Size(51, 13), 853, 857);
            FrmUpdateCty.SetTabIndex<Control>(commentLabel, 4, 298, 'ś');
            commentLabel.Text = FrmUpdateCty.DecryptString(null, 5, 1418332295);

            FrmSettings.SetControlLocation<Control>(statusControls.CloseButton, new Point(173, 102), 522, 'ɸ');
            FrmUpdateCty.SetControlPadding<Control>(statusControls.CloseButton, new Padding(2), 652, 666);
            statusControls.CloseButton.Name = FrmUpdateCty.DecryptString(null, 6, 1418332394);
            FrmUpdateCty.SetControlSize<Control>(statusControls.CloseButton, new Size(66, 23), 799, 787);
            FrmUpdateCty.SetTabIndex<Control>(statusControls.CloseButton, 6, 619, 'Ț');
            statusControls.CloseButton.Text = FrmUpdateCty.DecryptString(null, 3, 1418332464);
            DxFilterWizard.SetButtonStyle<ButtonBase>(statusControls.CloseButton, true, 218, 241);
            FrmSettings.ႠႼ<System.EventHandler, Control>(statusControls.CloseButton, new System.EventHandler(CloseButton_Click), 678, 699);

            FrmSettings.SetControlLocation<Control>(statusControls.RetryButton, new Point(81, 102), 178, 'À');
            FrmUpdateCty.SetControlPadding<Control>(statusControls.RetryButton, new Padding(2), 742, 752);
            statusControls.RetryButton.Name = FrmUpdateCty.DecryptString(null, 1, 1418332326);
            FrmUpdateCty.SetControlSize<Control>(statusControls.RetryButton, new Size(66, 23), 955, 951);
            FrmUpdateCty.SetTabIndex<Control>(statusControls.RetryButton, 7, 953, 'ψ');
            statusControls.RetryButton.Text = FrmUpdateCty.DecryptString(null, 7, 1418332436);
            statusControls.RetryButton.UseVisualStyleBackColor = true;
            statusControls.RetryButton.Click += new System.EventHandler(SendButton_Click);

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
            this.Controls.Add(statusControls.RetryButton);
            this.Controls.Add(statusControls.CloseButton);
            this.Controls.Add(commentTextBox);
            this.Controls.Add(commentLabel);
            this.Controls.Add(frequencyTextBox);
            this.Controls.Add(statusControls.StatusLabel);
            this.Controls.Add(callsignTextBox);
            this.Controls.Add(statusControls.ProgressLabel);
            this.Margin = new Padding(2);
            this.Name = FrmUpdateCty.DecryptString(null, 8, 1418332466);
            this.Text = FrmUpdateCty.DecryptString(null, 6, 1418332501);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
