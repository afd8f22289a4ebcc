/*
 * A small dialog that builds an announcement spot from the type chosen in a combo box and the text
 * the user typed, then adds the configured call sign and a flag taken from the constructor. It
 * serializes the spot, sends it over the first client connection held by the object manager, and
 * closes. Sending is gated by ValidateInput, which trims the text and, when the check fails,
 * writes a message to the status label and keeps the dialog open. The class also holds static
 * one-line helpers that forward to framework and docking-library members; their trailing key
 * parameters are ignored except where a switch on them picks which property to set.
 */
namespace App.Tables
{
    using ArcClientEngine.ArcCaches;
    using ArcClientEngine.ArcCfg;
    using ArcClientEngine.ArcForms;
    using ArcClientEngine.ArcObjs;
    using ArcClientUi.ArcForms;
    using ArcInterfaces.Spots;
    using ArcShared.ArcIo.Tcp;
    using ArcShared.ExtensionMethods;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Security;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    internal sealed class WxSpotForm : Form
    {
        // Methods
        internal WxSpotForm(ArcClientObjMgr objMgr, bool isWx)
        {
            this._objMgr = objMgr;
            // Stored before the controls are built and read only at send time, through GetWxFlag.
            this._isWx = isWx;
            this.InitializeComponent();
            // InitializeComponent gives the status label the text "Label", so it is cleared here
            // to keep the status area blank until validation fails.
            this._status.Text = string.Empty;
        }

        private void CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SendClick(object sender, EventArgs e)
        {
            // On failure nothing is built or sent and the form stays open, so the user can correct
            // the text and press Send again.
            if (!this.ValidateInput())
            {
                return;
            }
            AnnWxSpot spot = new AnnWxSpot();
            // These three calls copy the selected type, the trimmed text and the call sign read
            // from the client configuration into the new spot.
            FrmUpdateCty.SetSpotFields<AnnWxSpot, string>(spot, this._type.Text, 272, 327);
            FrmUpdateCty.SetSpotFields<AnnWxSpot, string>(spot, this._text.Text, 990, 902);
            FrmUpdateCty.SetSpotFields<AnnWxSpot, string>(spot, FrmSettings.GetCallSign<ClientCfg>(SpotForm.GetClientConfig<ArcClientObjMgr>(this._objMgr, 79, '|'), 598, 565), 618, 563);
            spot.WxFlag = this.GetWxFlag();
            // The serialized result is held as object and cast to string when sent; a non-string
            // result would make the cast throw.
            object package = spot.SerializeClientSpot();
            // Only the first entry in ArxClients receives the package, and Close runs only after
            // Send returns, so a throwing send leaves the dialog open.
            this._objMgr.Io.ArxClients[0].Send((string) package);
            this.Close();
        }

        private bool ValidateInput()
        {
            // Trim with an empty character array removes whitespace; writing the result back means
            // the user sees the value that is checked and sent.
            this._text.Text = this._text.Text.Trim(new char[0]);
            // Any nonzero result counts as valid; a zero result falls through to set the status
            // message and reject the input.
            if (FrmUpdateCty.ReadStringNumber<string>(this._text.Text, 635, 'Ȯ') != 0)
            {
                return true;
            }
            this._status.Text = FrmUpdateCty.DecryptString(null, 4, 1418331864);
            return false;
        }

        private string GetWxFlag()
        {
            // A form created with isWx set to true sends "2"; every other form sends "1".
            if (this._isWx)
            {
                return "2";
            }
            return "1";
        }

        protected override void Dispose(bool disposing)
        {
            // The shown code never assigns components, so this check skips disposing it and only
            // the base disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._typeLabel = new Label();
            this._text = new TextBox();
            this._textLabel = new Label();
            this._cancel = new Button();
            this._send = new Button();
            this._status = new Label();
            this._type = new ComboBox();
            this.SuspendLayout();
            this._typeLabel.AutoSize = true;
            this._typeLabel.Location = new Point(14, 10);
            this._typeLabel.Margin = new Padding(2, 0, 2, 0);
            this._typeLabel.Name = "_typeLabel";
            this._typeLabel.Size = new System.Drawing.Size(20, 13);
            this._typeLabel.TabIndex = 0;
            this._typeLabel.Text = "Type:";
            this._text.Location = new Point(74, 39);
            this._text.Margin = new Padding(2);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(445, 20);
            this._text.TabIndex = 5;
            this._textLabel.AutoSize = true;
            this._textLabel.Location = new Point(14, 42);
            this._textLabel.Margin = new Padding(2, 0, 2, 0);
            this._textLabel.Name = "_textLabel";
            this._textLabel.Size = new System.Drawing.Size(50, 13);
            this._textLabel.TabIndex = 4;
            this._textLabel.Text = "Call Sign:";
            this._cancel.Location = new Point(288, 71);
            this._cancel.Margin = new Padding(2);
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size(78, 23);
            this._cancel.TabIndex = 6;
            this._cancel.Text = "Cancel";
            this._cancel.UseVisualStyleBackColor = true;
            this._cancel.Click += new EventHandler(this.CancelClick);
            this._send.Location = new Point(165, 71);
            this._send.Margin = new Padding(2);
            this._send.Name = "_send";
            this._send.Size = new System.Drawing.Size(78, 23);
            this._send.TabIndex = 7;
            this._send.Text = "Send";
            this._send.UseVisualStyleBackColor = true;
            this._send.Click += new EventHandler(this.SendClick);
            this._status.AutoSize = true;
            this._status.ForeColor = DxFilterWizard.GetColor(380, 343);
            this._status.Location = new Point(249, 9);
            this._status.Margin = new Padding(2, 0, 2, 0);
            this._status.Name = "_status";
            this._status.Size = new System.Drawing.Size(29, 13);
            this._status.TabIndex = 8;
            this._status.Text = "Label";
            this._type.FormattingEnabled = true;
            this._type.Items.AddRange(new object[] { "Wx", "OtAnn" });
            this._type.Location = new Point(74, 7);
            this._type.Name = "_type";
            this._type.Size = new System.Drawing.Size(121, 21);
            this._type.TabIndex = 9;
            this._type.Text = FrmUpdateCty.DecryptString(null, 8, 1418331926);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(530, 104);
            this.Controls.Add(this._type);
            this.Controls.Add(this._status);
            this.Controls.Add(this._send);
            this.Controls.Add(this._cancel);
            this.Controls.Add(this._text);
            this.Controls.Add(this._textLabel);
            this.Controls.Add(this._typeLabel);
            this.Margin = new Padding(2);
            this.Name = "WxSpotForm";
            this.Text = "Send Announcement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [SecuritySafeCritical]
        static WxSpotForm()
        {
            // The static constructor runs before the first use of the type, so the resolver is set
            // up before any instance or helper member is reached.
            FrmSettings.EnsureResourceResolver();
        }

        [SecuritySafeCritical]
        internal static MultimediaCfg GetMultimediaCfg<T0>(T0 cfg, int key1, char key2) where T0 : ClientCfg => cfg.Multimedia;

        [SecuritySafeCritical]
        internal static void ApplyDialogSettings<T0, T1>(T0 dialog, T1 value, short key1, int key2) where T0 : FileDialog where T1 : class
        {
            // The XOR of the two keys picks the property: 103 sets InitialDirectory and 104 sets
            // Filter, while any other result leaves the dialog unchanged; a value that is not a
            // string is passed as null.
            switch ((key1 ^ key2) - 103)
            {
                case 0:
                    dialog.InitialDirectory = value as string;
                    break;

                case 1:
                    dialog.Filter = value as string;
                    break;
            }
        }

        [SecuritySafeCritical]
        internal static Assembly LoadAssembly(byte[] rawAssembly, byte[] rawSymbolStore, SecurityContextSource securityContextSource, int key1, char key2)
        {
            // The key parameters are not used; the assembly is loaded from the raw image and
            // symbol bytes within the given security context.
            return Assembly.Load(rawAssembly, rawSymbolStore, securityContextSource);
        }

        [SecuritySafeCritical]
        internal static Control.ControlCollection GetControls<T0>(T0 control, int key1, short key2) where T0 : Control => control.Controls;

        [SecuritySafeCritical]
        internal static void SelectTabIndex<T0>(T0 tabControl, int index, char key1, int key2) where T0 : TabControl => tabControl.SelectedIndex = index;

        [SecuritySafeCritical]
        internal static void SetTabLocation<T0>(T0 page, Point location, int key1, char key2) where T0 : TabPage => page.Location = location;

        [SecuritySafeCritical]
        internal static void SetFrequency<T0>(T0 spot, float freq, char key1, char key2) where T0 : DxSpot => spot.Freq = freq;

        [SecuritySafeCritical]
        internal static Assembly GetTypeAssembly<T0>(T0 type, char key1, char key2) where T0 : Type => type.Assembly;

        [SecuritySafeCritical]
        internal static void SetTabStop<T0>(T0 box, bool tabStop, short key1, char key2) where T0 : GroupBox => box.TabStop = tabStop;

        [SecuritySafeCritical]
        internal static DateTime GetCurrentTime(char key1, short key2)
        {
            // This returns local time, not UTC.
            return DateTime.Now;
        }

        [SecuritySafeCritical]
        internal static Size GetFormSize<T0>(T0 form, short key1, int key2) where T0 : Form => form.Size;

        [SecuritySafeCritical]
        internal static void SaveSettings<T0>(T0 settings, int key1, char key2) where T0 : SettingsBase => settings.Save();

        /// <summary>
        /// A value that is not a string reaches RunHousekeeping as null.
        /// </summary>
        [SecuritySafeCritical]
        internal static void RunHousekeeping<T0, T1>(T0 objMgr, T1 value, short key1, short key2) where T0 : ArcClientObjMgr where T1 : class => objMgr.RunHousekeeping(value as string);

        [SecuritySafeCritical]
        internal static void SetItemImage<T0, T1>(T0 item, T1 image, int key1, char key2) where T0 : ToolStripItem where T1 : Image => item.Image = image;

        [SecuritySafeCritical]
        internal static AnnCache GetAnnCache<T0>(T0 manager, short key1, char key2) where T0 : CacheManager => manager.Ann;

        [SecuritySafeCritical]
        internal static void InitWindow<T0, T1>(T1 window, T0 objMgr, short key1, char key2) where T0 : ArcClientObjMgr where T1 : DxWindow => window.Init(objMgr);

        [SecuritySafeCritical]
        internal static bool IsTcpConnected<T0>(T0 client, char key1, char key2) where T0 : TcpClient => client.IsConnected;

        [SecuritySafeCritical]
        internal static void SetItemEnabled<T0>(T0 item, bool enabled, short key1, int key2) where T0 : ToolStripItem => item.Enabled = enabled;

        [SecuritySafeCritical]
        internal static void SetDockPortions<T0>(T0 panel, double portion, short key1, short key2) where T0 : DockPanel
        {
            // Example: when key2 XOR key1 equals 124 the bottom portion is set, 125 sets left, 126
            // sets right and 127 sets top; any other result changes nothing.
            switch ((key2 ^ key1) - 124)
            {
                case 0:
                    panel.DockBottomPortion = portion;
                    break;

                case 1:
                    panel.DockLeftPortion = portion;
                    break;

                case 2:
                    panel.DockRightPortion = portion;
                    break;

                case 3:
                    panel.DockTopPortion = portion;
                    break;
            }
        }

        [SecuritySafeCritical]
        internal static void SetStripGradient<T0, T1>(T1 skin, T0 gradient, char key1, char key2) where T0 : DockPanelGradient where T1 : AutoHideStripSkin => skin.DockStripGradient = gradient;

        [SecuritySafeCritical]
        internal static void SetTextColor<T0>(T0 gradient, Color color, int key1, int key2) where T0 : TabGradient => gradient.TextColor = color;

        [SecuritySafeCritical]
        internal static void SetGradientMode<T0>(T0 gradient, LinearGradientMode mode, int key1, int key2) where T0 : DockPanelGradient => gradient.LinearGradientMode = mode;

        [SecuritySafeCritical]
        internal static void SetGripStyle<T0>(T0 strip, ToolStripGripStyle style, short key1, short key2) where T0 : MenuStrip => strip.GripStyle = style;

        [SecuritySafeCritical]
        internal static ToolStripItemCollection GetToolStripItems<T0>(T0 strip, int key1, short key2) where T0 : ToolStrip => strip.Items;

        // Fields
        private readonly ArcClientObjMgr _objMgr;
        private IContainer components;
        private TextBox _text;
        private Button _send;
        private ComboBox _type;
        /// <summary>
        /// Set once in the constructor and decides the flag written into each spot sent from this
        /// form.
        /// </summary>
        private bool _isWx;
        private Label _typeLabel;
        private Label _textLabel;
        private Button _cancel;
        private Label _status;
    }
}
