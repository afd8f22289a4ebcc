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
            this.txtUrl.Text = url;
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            this.btnDownload.Enabled = false;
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
                this.client.CancelAsync();
            }
        }

        private void StartDownload()
        {
            this.btnRetry.Visible = false;
            this.lblProgress.Text = "0 %";
            this.lblStatus.ForeColor = SystemColors.ControlText;
            this.lblStatus.Text = "Downloading...";
            try
            {
                this.client = new WebClient();
                this.client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged);
                this.client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.Client_DownloadDataCompleted);
                this.client.DownloadDataAsync(new Uri(this.txtUrl.Text.Trim()));
            }
            catch (Exception ex)
            {
                this.ShowFailure(ex.Message);
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.lblProgress.Text = e.ProgressPercentage + " %";
        }

        private void Client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            this.client = null;
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                this.ShowFailure(e.Error.Message);
                return;
            }
            try
            {
                File.WriteAllBytes(CtyCache.FilePath, e.Result);
            }
            catch (Exception ex)
            {
                this.ShowFailure(ex.Message);
                return;
            }
            this.lblProgress.Text = "100 %";
            this.lblStatus.Text = "Country file updated";
        }

        private void ShowFailure(string message)
        {
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Text = message;
            this.btnRetry.Visible = true;
            this.btnRetry.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtUrl = new TextBox();
            this.btnDownload = new Button();
            this.lblProgress = new Label();
            this.lblStatus = new Label();
            this.btnRetry = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Country file url:";

            this.txtUrl.Location = new Point(12, 30);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(396, 20);
            this.txtUrl.TabIndex = 1;

            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new Point(12, 60);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = string.Empty;

            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 80);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = string.Empty;

            this.btnDownload.Location = new Point(12, 110);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(75, 23);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new EventHandler(this.DownloadButton_Click);

            this.btnRetry.Location = new Point(93, 110);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new Size(75, 23);
            this.btnRetry.TabIndex = 5;
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Visible = false;
            this.btnRetry.Click += new EventHandler(this.RetryButton_Click);

            this.btnClose.Location = new Point(333, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.CloseButton_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 145);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmUpdateCty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update Country File";
            this.FormClosed += new FormClosedEventHandler(this.FrmUpdateCty_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
            return (key2 ^ key1) - 19 == 0 ? ((string)(object)value).Trim() : null;
        }

        internal static void SetControlMargin<T0>(T0 control, Padding margin, short key1, short key2) where T0 : Control
        {
            if ((key1 ^ key2) - 22 == 0)
            {
                control.Margin = margin;
            }
        }

        internal static void SetControlSize<T0>(T0 control, Size size, short key1, short key2) where T0 : Control
        {
            if ((key2 ^ key1) - 12 == 0)
            {
                control.Size = size;
            }
        }

        internal static void SetTabIndex<T0>(T0 control, int index, short key1, char key2) where T0 : Control
        {
            if ((key1 ^ key2) - 113 == 0)
            {
                control.TabIndex = index;
            }
        }

        internal static void SetSpotFields<T0, T1>(T0 spot, T1 value, short key1, short key2) where T0 : AnnWxSpot where T1 : class
        {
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

        internal TextBox txtUrl;
        internal Label lblInfo;
        internal Button btnDownload;
        internal Label lblProgress;
        internal Label lblStatus;
        internal Button btnClose;
        internal Button btnRetry;
    }
}
