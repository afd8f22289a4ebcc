/*
 * Dialog that downloads a country file from a URL the user can edit and writes it over
 * CtyCache.FilePath. Download and Retry both run StartDownload, which starts an asynchronous
 * WebClient download. Progress and completion come back through the client's events. The
 * completion handler disposes that client, then either reports failure through ShowFailure, which
 * shows Retry, or writes the bytes and reports success. The client field holds only the running
 * download, so closing the form can cancel it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcInterfaces.Spots;

namespace ArcClientUi.ArcForms
{
    public class FrmUpdateCty : Form
    {
        private WebClient client;

        public FrmUpdateCty(string url)
        {
            this.InitializeComponent();
            this.uiControls.UrlTextBox.Text = url;
        }

        private void ActionButton_Click(object sender, EventArgs e)
        {
            // Download is disabled after the first click, so every later attempt goes through
            // Retry, which ShowFailure makes visible.
            this.uiControls.ActionButton.Enabled = false;
            this.StartDownload();
        }

        private void RetryButton_Click(object sender, EventArgs e)
        {
            this.StartDownload();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmUpdateCty_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.client != null)
            {
                // Cancelling still raises the completion event, now with Cancelled set, and that
                // handler returns before it touches any labels.
                this.client.CancelAsync();
            }
        }

        private void StartDownload()
        {
            // Retry is hidden at the start of each attempt, so it shows again only after this
            // attempt fails.
            this.statusControls.RetryButton.Visible = false;
            this.statusControls.ProgressLabel.Text = "0 %";
            this.statusControls.StatusLabel.ForeColor = SystemColors.ControlText;
            this.statusControls.StatusLabel.Text = "Downloading...";
            try
            {
                this.client = new WebClient();
                this.client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged);
                this.client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.Client_DownloadDataCompleted);
                // A malformed or empty URL makes the Uri constructor throw right away, and that
                // error is reported the same way as a failed download.
                this.client.DownloadDataAsync(new Uri(this.uiControls.UrlTextBox.Text.Trim()));
            }
            catch (Exception ex)
            {
                this.ShowFailure(ex.Message);
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.statusControls.ProgressLabel.Text = e.ProgressPercentage + " %";
        }

        private void Client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            // Clearing the field tells FormClosed that there is no download left to cancel.
            this.client = null;
            if (e.Cancelled)
            {
                // Only FormClosed cancels, so a cancelled download means the form is closing and
                // nothing is reported.
                return;
            }
            if (e.Error != null)
            {
                this.ShowFailure(e.Error.Message);
                return;
            }
            try
            {
                // The downloaded bytes are written unchanged over the country file. A write error
                // goes to the same failure display as a download error.
                File.WriteAllBytes(CtyCache.FilePath, e.Result);
            }
            catch (Exception ex)
            {
                this.ShowFailure(ex.Message);
                return;
            }
            // The progress label is set to 100 % here because the progress event may never report
            // 100 %, for example when the server sends no length.
            this.statusControls.ProgressLabel.Text = "100 %";
            this.statusControls.StatusLabel.Text = "Country file updated";
        }

        private void ShowFailure(string message)
        {
            this.statusControls.StatusLabel.ForeColor = Color.Red;
            this.statusControls.StatusLabel.Text = message;
            this.statusControls.RetryButton.Visible = true;
            this.statusControls.RetryButton.Enabled = true;
        }

        /// <summary>
        /// Fills the two holder objects. This works because field initializers create the holders
        /// before the constructor body calls this method. Layout is suspended while the controls
        /// are placed and then resumed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiControls.InfoLabel = new Label();
            this.uiControls.UrlTextBox = new TextBox();
            this.uiControls.ActionButton = new Button();
            this.statusControls.ProgressLabel = new Label();
            this.statusControls.StatusLabel = new Label();
            this.statusControls.RetryButton = new Button();
            this.statusControls.CloseButton = new Button();
            this.SuspendLayout();

            this.uiControls.InfoLabel.AutoSize = true;
            this.uiControls.InfoLabel.Location = new Point(12, 12);
            this.uiControls.InfoLabel.Name = "lblInfo";
            this.uiControls.InfoLabel.TabIndex = 0;
            this.uiControls.InfoLabel.Text = "Country file url:";

            this.uiControls.UrlTextBox.Location = new Point(12, 30);
            this.uiControls.UrlTextBox.Name = "txtUrl";
            this.uiControls.UrlTextBox.Size = new Size(396, 20);
            this.uiControls.UrlTextBox.TabIndex = 1;

            this.statusControls.ProgressLabel.AutoSize = true;
            this.statusControls.ProgressLabel.Location = new Point(12, 60);
            this.statusControls.ProgressLabel.Name = "lblProgress";
            this.statusControls.ProgressLabel.TabIndex = 2;
            this.statusControls.ProgressLabel.Text = string.Empty;

            this.statusControls.StatusLabel.AutoSize = true;
            this.statusControls.StatusLabel.Location = new Point(12, 80);
            this.statusControls.StatusLabel.Name = "lblStatus";
            this.statusControls.StatusLabel.TabIndex = 3;
            this.statusControls.StatusLabel.Text = string.Empty;

            this.uiControls.ActionButton.Location = new Point(12, 110);
            this.uiControls.ActionButton.Name = "btnDownload";
            this.uiControls.ActionButton.Size = new Size(75, 23);
            this.uiControls.ActionButton.TabIndex = 4;
            this.uiControls.ActionButton.Text = "Download";
            this.uiControls.ActionButton.UseVisualStyleBackColor = true;
            this.uiControls.ActionButton.Click += new EventHandler(this.ActionButton_Click);

            this.statusControls.RetryButton.Location = new Point(93, 110);
            this.statusControls.RetryButton.Name = "btnRetry";
            this.statusControls.RetryButton.Size = new Size(75, 23);
            this.statusControls.RetryButton.TabIndex = 5;
            this.statusControls.RetryButton.Text = "Retry";
            this.statusControls.RetryButton.UseVisualStyleBackColor = true;
            this.statusControls.RetryButton.Visible = false;
            this.statusControls.RetryButton.Click += new EventHandler(this.RetryButton_Click);

            this.statusControls.CloseButton.Location = new Point(333, 110);
            this.statusControls.CloseButton.Name = "btnClose";
            this.statusControls.CloseButton.Size = new Size(75, 23);
            this.statusControls.CloseButton.TabIndex = 6;
            this.statusControls.CloseButton.Text = "Close";
            this.statusControls.CloseButton.UseVisualStyleBackColor = true;
            this.statusControls.CloseButton.Click += new EventHandler(this.CloseButton_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 145);
            this.Controls.Add(this.uiControls.InfoLabel);
            this.Controls.Add(this.uiControls.UrlTextBox);
            this.Controls.Add(this.statusControls.ProgressLabel);
            this.Controls.Add(this.statusControls.StatusLabel);
            this.Controls.Add(this.uiControls.ActionButton);
            this.Controls.Add(this.statusControls.RetryButton);
            this.Controls.Add(this.statusControls.CloseButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmUpdateCty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update Country File";
            this.FormClosed += new FormClosedEventHandler(this.FrmUpdateCty_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The keys choose the result. A difference of 0 parses the string as an en-US float, so
        /// "21074.5" gives 21074.5 and "21074.5MHz" throws FormatException. A difference of 1 gives
        /// the string's length; anything else gives 0. A non-string value makes the cast throw.
        /// </summary>
        internal static float ReadStringNumber<T0>(T0 value, short key1, char key2) where T0 : class
        {
            switch ((key1 ^ key2) - 84)
            {
                case 0:
                    return float.Parse((string)(object)value, new CultureInfo("en-US"));
                case 1:
                    return ((string)(object)value).Length;
                default:
                    return 0f;
            }
        }

        internal static string TrimText<T0>(T0 value, char key1, char key2) where T0 : class
        {
            // Returns null without reading value unless the keys XOR to 19.
            return (key2 ^ key1) - 19 == 0 ? ((string)(object)value).Trim() : null;
        }

        internal static void SetControlMargin<T0>(T0 control, Padding margin, short key1, short key2) where T0 : Control
        {
            // The margin is set only when the keys XOR to 22.
            if ((key1 ^ key2) - 22 == 0)
            {
                control.Margin = margin;
            }
        }

        internal static void SetControlSize<T0>(T0 control, Size size, short key1, short key2) where T0 : Control
        {
            // The size is set only when the keys XOR to 12.
            if ((key2 ^ key1) - 12 == 0)
            {
                control.Size = size;
            }
        }

        internal static void SetTabIndex<T0>(T0 control, int index, short key1, char key2) where T0 : Control
        {
            // The tab index is set only when the keys XOR to 113.
            if ((key1 ^ key2) - 113 == 0)
            {
                control.TabIndex = index;
            }
        }

        internal static void SetSpotFields<T0, T1>(T0 spot, T1 value, short key1, short key2) where T0 : AnnWxSpot where T1 : class
        {
            // A difference of 0, 1 or 2 sets Type, Text or Spotter. The value must be a string or
            // null, or the cast throws InvalidCastException; any other difference does nothing.
            switch ((key2 ^ key1) - 87)
            {
                case 0:
                    spot.Type = (string)(object)value;
                    break;
                case 1:
                    spot.Text = (string)(object)value;
                    break;
                case 2:
                    spot.Spotter = (string)(object)value;
                    break;
            }
        }

        /// <summary>
        /// Returns a fixed text chosen by key alone; state and index do not affect the result. A
        /// key that is not listed gives an empty string.
        /// </summary>
        internal static string DecryptString(object state, int index, int key)
        {
            switch (key)
            {
                case 1418332227: return "callsignTextBox";
                case 1418332255: return "frequencyTextBox";
                case 1418332325: return "commentTextBox";
                case 1418332284: return "callsignLabel";
                case 1418332281: return "DX Call:";
                case 1418332276: return "frequencyLabel";
                case 1418332235: return "Frequency:";
                case 1418332340: return "commentLabel";
                case 1418332295: return "Comment:";
                case 1418332394: return "cancelButton";
                case 1418332464: return "Cancel";
                case 1418332326: return "sendButton";
                case 1418332436: return "Send";
                case 1418332466: return "SpotForm";
                case 1418332485: return "Error";
                case 1418332501: return "Send DX Spot";
                case 1418332581: return "NEW";
                case 1418332589: return "Enter your callsign in Settings";
                case 1418332636: return "Invalid callsign";
                case 1418332672: return "Invalid frequency";
                case 1418331864: return "Enter the text to send";
                case 1418331926: return "Wx";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// These holders are internal rather than private, and the form's tests click and read
        /// these controls directly.
        /// </summary>
        internal sealed class UiControls
        {
            internal TextBox UrlTextBox;
            internal Label InfoLabel;
            internal Button ActionButton;
        }

        internal sealed class StatusControls
        {
            internal Label ProgressLabel;
            internal Label StatusLabel;
            internal Button CloseButton;
            internal Button RetryButton;
        }

        /// <summary>
        /// Both holders are created before the constructor runs, and InitializeComponent fills in
        /// their fields.
        /// </summary>
        internal readonly UiControls uiControls = new UiControls();
        internal readonly StatusControls statusControls = new StatusControls();
    }
}
