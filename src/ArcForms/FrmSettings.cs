/*
 * Edits the station call, latitude, longitude and the auto-update flag stored in the object
 * manager's configuration. Load fills the fields from Cfg. Ok runs ValidSetting, writes the values
 * back, copies continent, country and zone data from the cty cache when the call resolves,
 * refreshes heading ranges for the new position, and then closes. Cancel closes without writing
 * anything. The static helpers near the end act on a control or the config only when their two
 * keys match a fixed value.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ArcClientEngine.ArcObjs;

using ArcShared;
using ArcShared.ArcUtils;

namespace ArcClientUi.ArcForms
{
    public class FrmSettings : Form
    {
        /// <summary>
        /// Must be supplied through the other constructor before the form loads, because Load and
        /// Ok dereference it.
        /// </summary>
        private ArcClientObjMgr ArcObjMgr;

        private System.ComponentModel.IContainer components;
        private TabControl tabSettings;
        private TabPage tabUser;
        private GroupBox grpUser;
        private TextBox cntrlUserLongitude;
        private TextBox cntrlUserLatitude;
        private TextBox cntrlUserCall;
        private Label lblUserLongitude;
        private Label lblUserLatitude;
        private Label lblUserCall;
        private Button btnCancel;
        private Button btnOk;
        private Label lblInfo;
        private TabPage tabCty;
        private CheckBox cntrlAutoUpdateCty;

        public FrmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls before the manager is stored.
        /// </summary>
        public FrmSettings(ArcClientObjMgr om) : this()
        {
            this.ArcObjMgr = om;
        }

        private void FrmSettings_Load(object sender, EventArgs e)
        {
            // Clears the designer's placeholder text so no error shows until validation fails.
            this.lblInfo.Text = string.Empty;
            this.cntrlUserCall.Text = this.ArcObjMgr.Cfg.Call;

            this.cntrlUserLatitude.Text = this.ArcObjMgr.Cfg.Info.Latitude.ToString();
            this.cntrlUserLongitude.Text = this.ArcObjMgr.Cfg.Info.Longitude.ToString();

            this.cntrlAutoUpdateCty.Checked = this.ArcObjMgr.Cfg.AutoUpdateConnects;            
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // On failure the message is left in lblInfo and the form stays open for correction.
            if (this.ValidSetting())
            {
                this.ArcObjMgr.Cfg.Call = this.cntrlUserCall.Text;

                // Parsing with en-US treats a dot as the decimal separator, so "52.5" becomes 52.5
                // whatever the machine's culture is.
                this.ArcObjMgr.Cfg.Info.Latitude = float.Parse(this.cntrlUserLatitude.Text, new System.Globalization.CultureInfo("en-US"));
                this.ArcObjMgr.Cfg.Info.Longitude = float.Parse(this.cntrlUserLongitude.Text, new System.Globalization.CultureInfo("en-US"));

                // The lookup returns object. If the result is not a CtyInfo, for example null, the
                // block below is skipped and the previous continent and zone values are kept.
                object cty = this.ArcObjMgr.Caches.CtyCache.CtyInfoFromCall(this.cntrlUserCall.Text);

                if (cty is CtyInfo)
                {
                    this.ArcObjMgr.Cfg.Info.Continent = (cty as CtyInfo).Continent;
                    this.ArcObjMgr.Cfg.Info.Cty = ((CtyInfo)cty).Cty;
                    this.ArcObjMgr.Cfg.Info.CqZone = (cty as CtyInfo).CqZone.ToString();
                    this.ArcObjMgr.Cfg.Info.ItuZone = ((CtyInfo)cty).ItuZone.ToString();
                }

                // This runs after latitude and longitude are stored, so headings are computed from
                // the new position.
                this.ArcObjMgr.Caches.CtyHdgDist.UpdateHeadingRange(this.ArcObjMgr.Cfg.Info.Latitude, this.ArcObjMgr.Cfg.Info.Longitude);

                this.ArcObjMgr.Cfg.AutoUpdateConnects = this.cntrlAutoUpdateCty.Checked;

                this.Close();
            }
        }

        /// <summary>
        /// The checks run in order and the first failure sets its message and returns false.
        /// </summary>
        private bool ValidSetting()
        {
            // Only an empty call is rejected; whitespace passes. The textbox upper-cases whatever
            // is typed.
            if (this.cntrlUserCall.Text == string.Empty)
            {
                this.lblInfo.Text = "Enter your name";

                return false;
            }

            if (!UtilsNumeric.IsFloat(this.cntrlUserLatitude.Text))
            {
                this.lblInfo.Text = "Only number";

                return false;
            }

            if (!UtilsNumeric.IsFloat(this.cntrlUserLongitude.Text))
            {
                this.lblInfo.Text = "Only number";

                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabSettings = new TabControl();
            this.tabUser = new TabPage();
            this.grpUser = new GroupBox();
            this.cntrlUserLongitude = new TextBox();
            this.cntrlUserLatitude = new TextBox();
            this.cntrlUserCall = new TextBox();
            this.lblUserLongitude = new Label();
            this.lblUserLatitude = new Label();
            this.lblUserCall = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.lblInfo = new Label();
            this.tabCty = new TabPage();
            this.cntrlAutoUpdateCty = new CheckBox();
            this.tabSettings.SuspendLayout();
            this.tabUser.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.tabCty.SuspendLayout();
            this.SuspendLayout();

            this.tabSettings.Controls.Add(this.tabUser);
            this.tabSettings.Controls.Add(this.tabCty);
            this.tabSettings.Location = new Point(12, 12);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new Size(254, 203);
            this.tabSettings.TabIndex = 0;

            this.tabUser.Controls.Add(this.grpUser);
            this.tabUser.Location = new Point(4, 22);
            this.tabUser.Name = "tabUser";
            this.tabUser.Padding = new Padding(3);
            this.tabUser.Size = new Size(246, 177);
            this.tabUser.TabIndex = 0;
            this.tabUser.Text = "User";
            this.tabUser.UseVisualStyleBackColor = true;

            this.grpUser.Controls.Add(this.cntrlUserLongitude);
            this.grpUser.Controls.Add(this.cntrlUserLatitude);
            this.grpUser.Controls.Add(this.cntrlUserCall);
            this.grpUser.Controls.Add(this.lblUserLongitude);
            this.grpUser.Controls.Add(this.lblUserLatitude);
            this.grpUser.Controls.Add(this.lblUserCall);
            this.grpUser.Location = new Point(6, 17);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new Size(234, 154);
            this.grpUser.TabIndex = 0;
            this.grpUser.TabStop = false;
            this.grpUser.Text = "Station";

            this.cntrlUserLongitude.Location = new Point(108, 104);
            this.cntrlUserLongitude.Name = "cntrlUserLongitude";
            this.cntrlUserLongitude.Size = new Size(100, 20);
            this.cntrlUserLongitude.TabIndex = 5;

            this.cntrlUserLatitude.Location = new Point(108, 70);
            this.cntrlUserLatitude.Name = "cntrlUserLatitude";
            this.cntrlUserLatitude.Size = new Size(100, 20);
            this.cntrlUserLatitude.TabIndex = 4;

            this.cntrlUserCall.CharacterCasing = CharacterCasing.Upper;
            this.cntrlUserCall.Location = new Point(108, 36);
            this.cntrlUserCall.Name = "cntrlUserCall";
            this.cntrlUserCall.Size = new Size(100, 20);
            this.cntrlUserCall.TabIndex = 3;

            this.lblUserLongitude.AutoSize = true;
            this.lblUserLongitude.Location = new Point(17, 106);
            this.lblUserLongitude.Name = "lblUserLongitude";
            this.lblUserLongitude.Size = new Size(85, 13);
            this.lblUserLongitude.TabIndex = 2;
            this.lblUserLongitude.Text = "Longitude";

            this.lblUserLatitude.AutoSize = true;
            this.lblUserLatitude.Location = new Point(17, 73);
            this.lblUserLatitude.Name = "lblUserLatitude";
            this.lblUserLatitude.Size = new Size(79, 13);
            this.lblUserLatitude.TabIndex = 1;
            this.lblUserLatitude.Text = "Latitude";

            this.lblUserCall.AutoSize = true;
            this.lblUserCall.Location = new Point(17, 40);
            this.lblUserCall.Name = "lblUserCall";
            this.lblUserCall.Size = new Size(43, 13);
            this.lblUserCall.TabIndex = 0;
            this.lblUserCall.Text = "Call";

            this.btnCancel.Location = new Point(151, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.ButtonCancel_Click);

            this.btnOk.Location = new Point(52, 241);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.ButtonOk_Click);

            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(19, 218);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(32, 13);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "Info";

            this.tabCty.Controls.Add(this.cntrlAutoUpdateCty);
            this.tabCty.Location = new Point(4, 22);
            this.tabCty.Name = "tabCty";
            this.tabCty.Size = new Size(246, 177);
            this.tabCty.TabIndex = 1;
            this.tabCty.Text = "Cty";
            this.tabCty.UseVisualStyleBackColor = true;

            this.cntrlAutoUpdateCty.AutoSize = true;
            this.cntrlAutoUpdateCty.Location = new Point(49, 44);
            this.cntrlAutoUpdateCty.Name = "cntrlAutoUpdateCty";
            this.cntrlAutoUpdateCty.Size = new Size(153, 17);
            this.cntrlAutoUpdateCty.TabIndex = 0;
            this.cntrlAutoUpdateCty.Text = "Auto update cty";
            this.cntrlAutoUpdateCty.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(278, 282);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabSettings);
            this.Name = "FrmSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new EventHandler(this.FrmSettings_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabUser.ResumeLayout(false);
            this.grpUser.ResumeLayout(false);
            this.grpUser.PerformLayout();
            this.tabCty.ResumeLayout(false);
            this.tabCty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Set on the first call so later calls do not subscribe the resolver a second time.
        /// </summary>
        private static bool resourceResolverHooked;

        internal static void EnsureResourceResolver()
        {
            if (resourceResolverHooked)
            {
                return;
            }
            resourceResolverHooked = true;
            // Every resource lookup the domain cannot satisfy is forwarded to ResolveAssembly with
            // the event args and two fixed numbers.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) => App.Tables.SpotForm.ResolveAssembly<ResolveEventArgs>(args, 21, 24);
        }

        /// <summary>
        /// Returns cfg.Call only when the XOR of the two keys equals the fixed constant; otherwise
        /// it returns null.
        /// </summary>
        internal static string GetCallSign<T0>(T0 cfg, short key1, short key2) where T0 : ArcClientEngine.ArcCfg.ClientCfg
        {
            return (key1 ^ key2) - 99 == 0 ? cfg.Call : null;
        }

        /// <summary>
        /// When the keys do not match, the control is left unchanged and nothing signals the skip.
        /// </summary>
        internal static void SetControlAutoSize<T0>(T0 control, bool autoSize, short key1, char key2) where T0 : Control
        {
            if ((key2 ^ key1) - 121 == 0)
            {
                control.AutoSize = autoSize;
            }
        }

        /// <summary>
        /// As with the other helpers, the location is applied only on a key match and skipped
        /// silently otherwise.
        /// </summary>
        internal static void SetControlLocation<T0>(T0 control, Point location, short key1, char key2) where T0 : Control
        {
            if ((key1 ^ key2) - 114 == 0)
            {
                control.Location = location;
            }
        }

        /// <summary>
        /// The cast through object throws InvalidCastException if handler is not an EventHandler,
        /// but only when the keys match.
        /// </summary>
        internal static void AddClickHandler<T0, T1>(T1 control, T0 handler, short key1, int key2) where T0 : class where T1 : Control
        {
            if ((key2 ^ key1) - 29 == 0)
            {
                control.Click += (EventHandler)(object)handler;
            }
        }

        /// <summary>
        /// Holds control references without behavior. LayoutKind.Auto lets the runtime choose the
        /// field order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ControlSet
        {
            internal TabControl tabControl;
            internal TabPage tabPage1;
            internal TextBox textBox1;
            internal Label label1;
            internal TextBox textBox2;
            internal TextBox textBox3;
            internal TabPage tabPage2;
            internal TabPage tabPage3;
            internal Label label2;
            internal TextBox textBox4;
            internal TextBox textBox5;
            internal CheckBox checkBox1;
            internal Label label3;
            internal CheckBox checkBox2;
            internal TextBox textBox6;
            internal Label label4;
            internal TextBox textBox7;
            internal Label label5;
            internal TabPage tabPage4;
            internal Label label6;
            internal ComboBox comboBox1;
            internal Label label7;
            internal ComboBox comboBox2;
        }

        /// <summary>
        /// Groups two buttons and two textboxes by reference; copying the struct copies the
        /// references, not the controls.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ButtonSet
        {
            internal Button button1;
            internal TextBox textBox1;
            internal TextBox textBox2;
            internal Button button2;
        }
    }
};
