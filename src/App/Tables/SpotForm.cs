/*
 * Collects a DX spot from the user and sends it. The constructor keeps the shared ArcClientObjMgr.
 * The Send button runs ValidateInput and, only if it passes, builds a DxSpot from the three text
 * boxes plus the configured call and the current UTC time, serializes it, hands it to the first
 * client connection and closes the form. Validation stops at the first failing check and reports
 * it through errorLabel, leaving the form open. The Helpers region holds static accessors that
 * each read or write one member of a control, cache, stream or window only when their two key
 * arguments combine to a set value, and otherwise return a fixed fallback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcObjs;
using ArcClientUi;
using ArcClientUi.ArcForms;
using ArcInterfaces.Spots;
using ArcShared.ArcUtils;
using ArcShared.ExtensionMethods;
using WeifenLuo.WinFormsUI.Docking;

namespace App.Tables
{
    sealed partial class SpotForm : Form
    {
        #region Globals

        /// <summary>
        /// Object manager given at construction; SendButton_Click and ValidateInput reach the
        /// configuration and I/O through it, so it must not be null when those run.
        /// </summary>
        private ArcClientObjMgr objMgr;

        /// <summary>
        /// Runs once for the type before the first SpotForm is created, so
        /// FrmSettings.EnsureResourceResolver has been called before any instance builds its
        /// controls.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static SpotForm()
        {
            FrmSettings.EnsureResourceResolver();
        }

        /// <summary>
        /// errorLabel is cleared after InitializeComponent, which assigns it text, so the form
        /// opens with no error message showing.
        /// </summary>
        internal SpotForm(ArcClientObjMgr objMgr)
        {
            this.objMgr = objMgr;
            InitializeComponent();
            errorLabel.Text = string.Empty;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Cancel handler wired in InitializeComponent; it closes the form through
        /// DxFilterWizard.CloseForm and sends nothing.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DxFilterWizard.CloseForm<Form>(this, 16, 32);
        }

        /// <summary>
        /// When validation fails nothing is sent, and the message ValidateInput left in errorLabel
        /// stays visible so the user can correct the fields and press Send again.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }

            // The spot is filled through helper calls from the text boxes; the frequency text
            // passes through FrmUpdateCty.ReadStringNumber before WxSpotForm.SetFrequency, and
            // ValidateInput has already checked that it parses as a double.
            DxSpot spot = new DxSpot();
            Samples.SetSpotField<string, DxSpot>(spot, Samples.GetControlText<Control>(callsignTextBox, 'ʯ', 'ʐ'), 326, 256);
            WxSpotForm.SetFrequency<DxSpot>(spot, FrmUpdateCty.ReadStringNumber<string>(Samples.GetControlText<Control>(frequencyTextBox, '\u031D', '\u0322'), 834, '\u0316'), 'ʭ', '˛');
            Samples.SetSpotField<string, DxSpot>(spot, Samples.GetControlText<Control>(commentTextBox, 'Ƽ', 'ƃ'), 219, 156);
            // Spotter always comes from the configured call rather than from user input, and the
            // timestamp is taken in UTC at the moment of sending.
            spot.Spotter = objMgr.Cfg.Call;
            spot.Dts = DateTime.UtcNow;

            // The serialized spot goes only to the first entry of objMgr.Io.ArxClients, so this
            // relies on at least one client being present; the form closes as soon as the send
            // call returns.
            string serialized = DxSpotExt.SerializeClientSpot(spot) as string;
            objMgr.Io.ArxClients[0].Send(serialized);
            Close();
        }

        /// <summary>
        /// Checks run in order, and the first failure writes its message into errorLabel and
        /// returns false, so only one message shows at a time. The callsign box is first rewritten
        /// with its trimmed text, so later checks and the sent spot see the trimmed value.
        /// </summary>
        private bool ValidateInput()
        {
            callsignTextBox.Text = FrmUpdateCty.TrimText<string>(Samples.GetControlText<Control>(callsignTextBox, 'ö', 'É'), 'ǋ', 'ǘ');

            // The keys 823 and 889 XOR to 78, which selects the equality branch of StringMatches,
            // and GetClientConfig with 617 and 602 XORs to 51 and returns objMgr.Cfg. So sending
            // is refused when the call sign read from that configuration equals the string
            // returned by the DecryptString call.
            if (StringMatches<string, string>(FrmSettings.GetCallSign<ClientCfg>(GetClientConfig<ArcClientObjMgr>(objMgr, 617, 'ɚ'), 917, 1014), FrmUpdateCty.DecryptString(null, 7, 1418332581), '\u0337', 889))
            {
                errorLabel.Text = FrmUpdateCty.DecryptString(null, 0, 1418332589);
                return false;
            }
            // The keys 645 and 726 XOR to 83, so IsValidInput takes its UtilsCallsign.IsValidCall
            // branch; the entry is rejected when that check fails or when ReadStringNumber on the
            // callsign text yields 0.
            if (FrmUpdateCty.ReadStringNumber<string>(Samples.GetControlText<Control>(callsignTextBox, '\u030E', '\u0331'), 34, 'w') == 0
                || !IsValidInput<string>(Samples.GetControlText<Control>(callsignTextBox, 'Ű', 'ŏ'), 'ʅ', 726))
            {
                errorLabel.Text = FrmUpdateCty.DecryptString(null, 2, 1418332636);
                return false;
            }
            // The frequency must be non-empty and accepted by UtilsNumeric.IsDouble; the length
            // test comes first, so an empty box is rejected without calling IsDouble.
            if (frequencyTextBox.Text.Length == 0 || !UtilsNumeric.IsDouble(frequencyTextBox.Text))
            {
                errorLabel.Text = FrmUpdateCty.DecryptString(null, 1, 1418332672);
                return false;
            }
            return true;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Each helper below acts only when its two key arguments, XORed and reduced by that
        /// helper's constant, give zero. For example, 617 XOR 602 is 51, and 51 - 51 = 0, so
        /// objMgr.Cfg is returned; any other pair returns null.
        /// </summary>
        internal static ClientCfg GetClientConfig<T0>(T0 objMgr, short key1, char key2) where T0 : ArcClientObjMgr
        {
            return (key2 ^ key1) - 51 == 0 ? objMgr.Cfg : null;
        }

        /// <summary>
        /// Returns args.RequestingAssembly when the keys XOR to 13, for example 2 and 15; otherwise
        /// returns null.
        /// </summary>
        internal static Assembly ResolveAssembly<T0>(T0 args, short key1, short key2) where T0 : ResolveEventArgs
        {
            return (key2 ^ key1) - 13 == 0 ? args.RequestingAssembly : null;
        }

        /// <summary>
        /// A difference of 0 sets Text, 1 sets Name, and any other value leaves the control
        /// unchanged; value is cast to string, so it must be a string or null.
        /// </summary>
        internal static void SetControlText<T0, T1>(T0 control, T1 value, char key1, char key2) where T0 : Control where T1 : class
        {
            switch ((key2 ^ key1) - 123)
            {
                case 0:
                    control.Text = (string)(object)value;
                    break;
                case 1:
                    control.Name = (string)(object)value;
                    break;
            }
        }

        /// <summary>
        /// Writes only when the keys XOR to 34; on any other pair the stream is left untouched.
        /// </summary>
        internal static void WriteBytes<T0>(T0 stream, byte[] buffer, int offset, int count, char key1, char key2) where T0 : Stream
        {
            if ((key1 ^ key2) - 34 == 0)
            {
                stream.Write(buffer, offset, count);
            }
        }

        /// <summary>
        /// On a key mismatch it returns 11 without reading; on a match it returns the result of
        /// Stream.Read, which is 0 at the end of the stream.
        /// </summary>
        internal static int ReadBytes<T0>(T0 stream, byte[] buffer, int offset, int count, char key1, char key2) where T0 : Stream
        {
            if ((key2 ^ key1) - 104 == 0)
            {
                return stream.Read(buffer, offset, count);
            }
            return 11;
        }

        /// <summary>
        /// Returns Latitude when the keys XOR to 104, otherwise the fixed value 0.67980653f.
        /// </summary>
        internal static float GetLatitude<T0>(T0 info, char key1, char key2) where T0 : UserInfo
        {
            return (key2 ^ key1) - 104 == 0 ? info.Latitude : 0.67980653f;
        }

        internal static void SetCharacterCasing<T0>(T0 textBox, CharacterCasing casing, int key1, int key2) where T0 : TextBox
        {
            if ((key2 ^ key1) - 96 == 0)
            {
                textBox.CharacterCasing = casing;
            }
        }

        /// <summary>
        /// A difference of 0 sets Latitude, 1 sets Longitude, and anything else changes nothing.
        /// </summary>
        internal static void SetCoordinates<T0>(T0 info, float value, char key1, char key2) where T0 : UserInfo
        {
            switch ((key2 ^ key1) - 121)
            {
                case 0:
                    info.Latitude = value;
                    break;
                case 1:
                    info.Longitude = value;
                    break;
            }
        }

        /// <summary>
        /// Returns the Cty cache when the keys XOR to 80, otherwise null.
        /// </summary>
        internal static CtyCache GetCtyCache<T0>(T0 cacheManager, short key1, char key2) where T0 : CacheManager
        {
            return (key1 ^ key2) - 80 == 0 ? cacheManager.Cty : null;
        }

        /// <summary>
        /// The key difference picks the check: 0 tests callsign validity, 1 tests float parsing,
        /// and any other pair returns true, so an unmatched pair accepts the value.
        /// </summary>
        internal static bool IsValidInput<T0>(T0 value, char key1, short key2) where T0 : class
        {
            switch ((key1 ^ key2) - 83)
            {
                case 0:
                    return UtilsCallsign.IsValidCall((string)(object)value);
                case 1:
                    return UtilsNumeric.IsFloat((string)(object)value);
                default:
                    return true;
            }
        }

        internal static void SetTabIndex<T0>(T0 page, int index, char key1, int key2) where T0 : TabPage
        {
            if ((key2 ^ key1) - 25 == 0)
            {
                page.TabIndex = index;
            }
        }

        /// <summary>
        /// A difference of 0 tests equality, 1 tests a prefix with StartsWith, 2 tests inequality,
        /// and anything else returns true; both arguments are cast to string, and StartsWith on a
        /// null first argument throws.
        /// </summary>
        internal static bool StringMatches<T0, T1>(T0 first, T1 second, char key1, short key2) where T0 : class where T1 : class
        {
            switch ((key2 ^ key1) - 78)
            {
                case 0:
                    return (string)(object)first == (string)(object)second;
                case 1:
                    return ((string)(object)first).StartsWith((string)(object)second);
                case 2:
                    return (string)(object)first != (string)(object)second;
                default:
                    return true;
            }
        }

        internal static void SetComboDataSource<T0, T1>(T1 comboBox, T0 dataSource, int key1, char key2) where T1 : ComboBox
        {
            if ((key1 ^ key2) - 3 == 0)
            {
                comboBox.DataSource = dataSource;
            }
        }

        /// <summary>
        /// A key mismatch yields FormWindowState.Normal rather than the form's real state.
        /// </summary>
        internal static FormWindowState GetWindowState<T0>(T0 form, short key1, short key2) where T0 : Form
        {
            return (key2 ^ key1) - 116 == 0 ? form.WindowState : FormWindowState.Normal;
        }

        /// <summary>
        /// A key mismatch yields an all-zero Rectangle.
        /// </summary>
        internal static Rectangle GetRestoreBounds<T0>(T0 form, char key1, char key2) where T0 : Form
        {
            return (key2 ^ key1) - 7 == 0 ? form.RestoreBounds : default(Rectangle);
        }

        internal static bool IsChecked<T0>(T0 item, char key1, short key2) where T0 : ToolStripMenuItem
        {
            return (key1 ^ key2) - 28 == 0 ? item.Checked : false;
        }

        /// <summary>
        /// Unlike the null or false fallbacks elsewhere, a key mismatch here and in
        /// IsAnnScrollNeeded reports that scrolling is needed.
        /// </summary>
        internal static bool IsDxScrollNeeded<T0>(T0 cache, char key1, short key2) where T0 : DxCache
        {
            return (key2 ^ key1) - 47 == 0 ? cache.ScrollNeeded : true;
        }

        internal static bool IsAnnScrollNeeded<T0>(T0 cache, char key1, int key2) where T0 : AnnCache
        {
            return (key2 ^ key1) - 115 == 0 ? cache.ScrollNeeded : true;
        }

        internal static void ApplyAutoScroll<T0>(T0 window, short key1, short key2) where T0 : ArcClientEngine.ArcForms.AnnWindow
        {
            if ((key1 ^ key2) - 41 == 0)
            {
                window.AutoScrollGrid();
            }
        }

        internal static ArcClientEngine.ArcIo.Io GetIo<T0>(T0 objMgr, char key1, short key2) where T0 : ArcClientObjMgr
        {
            return (key1 ^ key2) - 3 == 0 ? objMgr.Io : null;
        }

        internal static void SetAnnFilter<T0, T1>(T1 window, T0 value, short key1, int key2) where T0 : class where T1 : ArcClientEngine.ArcForms.AnnWindow
        {
            switch ((key1 ^ key2) - 23)
            {
                case 0:
                    window.FilterName = (string)(object)value;
                    break;
                case 1:
                    window.Filter = (string)(object)value;
                    break;
            }
        }

        internal static void InitAnnWindow<T0, T1>(T1 window, T0 objMgr, char key1, short key2) where T0 : ArcClientObjMgr where T1 : ArcClientEngine.ArcForms.AnnWindow
        {
            if ((key2 ^ key1) - 113 == 0)
            {
                window.Init(objMgr);
            }
        }

        internal static void SetWxFilter<T0, T1>(T1 window, T0 value, short key1, short key2) where T0 : class where T1 : ArcClientEngine.ArcForms.WxWindow
        {
            switch ((key1 ^ key2) - 87)
            {
                case 0:
                    window.FilterName = (string)(object)value;
                    break;
                case 1:
                    window.Filter = (string)(object)value;
                    break;
            }
        }

        internal static ComboBox.ObjectCollection GetComboItems<T0>(T0 comboBox, int key1, char key2) where T0 : ComboBox
        {
            return (key1 ^ key2) - 3 == 0 ? comboBox.Items : null;
        }

        /// <summary>
        /// A difference of 0 returns the bottom panel, 1 the top panel, and anything else null.
        /// </summary>
        internal static ToolStripPanel GetToolStripPanel<T0>(T0 container, int key1, short key2) where T0 : ToolStripContainer
        {
            switch ((key2 ^ key1) - 23)
            {
                case 0:
                    return container.BottomToolStripPanel;
                case 1:
                    return container.TopToolStripPanel;
                default:
                    return null;
            }
        }

        internal static void SetDocumentStyle<T0>(T0 dockPanel, DocumentStyle style, short key1, char key2) where T0 : DockPanel
        {
            if ((key2 ^ key1) - 63 == 0)
            {
                dockPanel.DocumentStyle = style;
            }
        }

        /// <summary>
        /// A difference of 0 sets the active tab gradient, 1 the inactive one, and anything else
        /// leaves the strip unchanged; SetCaptionGradients follows the same pattern for captions.
        /// </summary>
        internal static void SetTabGradients<T0, T1>(T0 strip, T1 gradient, short key1, char key2) where T0 : DockPaneStripGradient where T1 : TabGradient
        {
            switch ((key2 ^ key1) - 94)
            {
                case 0:
                    strip.ActiveTabGradient = gradient;
                    break;
                case 1:
                    strip.InactiveTabGradient = gradient;
                    break;
            }
        }

        internal static void SetCaptionGradients<T0, T1>(T1 strip, T0 gradient, short key1, int key2) where T0 : TabGradient where T1 : DockPaneStripToolWindowGradient
        {
            switch ((key1 ^ key2) - 87)
            {
                case 0:
                    strip.ActiveCaptionGradient = gradient;
                    break;
                case 1:
                    strip.InactiveCaptionGradient = gradient;
                    break;
            }
        }

        internal static void SetMenuStretch<T0>(T0 menu, bool stretch, short key1, short key2) where T0 : MenuStrip
        {
            if ((key1 ^ key2) - 123 == 0)
            {
                menu.Stretch = stretch;
            }
        }

        internal static ToolStripItemCollection GetDropDownItems<T0>(T0 item, char key1, char key2) where T0 : ToolStripDropDownItem
        {
            return (key2 ^ key1) - 9 == 0 ? item.DropDownItems : null;
        }

        internal static string GetContinent<T0>(T0 info, short key1, int key2) where T0 : UserInfo
        {
            return (key2 ^ key1) - 31 == 0 ? info.Continent : null;
        }

        internal static bool IsCheckBoxChecked<T0>(T0 checkBox, char key1, short key2) where T0 : CheckBox
        {
            return (key2 ^ key1) - 47 == 0 ? checkBox.Checked : true;
        }

        /// <summary>
        /// Here the gate uses fallback itself: with fallback 5 and key 7, 5 XOR 7 is 2, so
        /// SelectedIndex is returned; any other pairing returns fallback unchanged.
        /// </summary>
        internal static int GetSelectedTabIndex<T0>(T0 tabControl, int fallback, short key) where T0 : TabControl
        {
            return (fallback ^ key) - 2 == 0 ? tabControl.SelectedIndex : fallback;
        }

        #endregion

        #region Holders

        /// <summary>
        /// Holds a single component container reference and has no behavior of its own.
        /// </summary>
        internal sealed class ComponentHolder
        {
            internal System.ComponentModel.IContainer components;
        }

        /// <summary>
        /// Groups references to a DockPanel, a ToolStripContainer, a ToolStrip, and a set of menu
        /// items, separators and a combo box as plain fields, with no behavior of its own.
        /// </summary>
        internal sealed class MenuHolder
        {
            internal DockPanel dockPanel;
            internal ToolStripMenuItem fileMenu;
            internal ToolStripMenuItem menuItemConfig;
            internal ToolStripMenuItem viewMenu;
            internal ToolStrip toolStrip;
            internal ToolStripComboBox comboConnect;
            internal ToolStripSeparator fileSeparator;
            internal ToolStripMenuItem menuItemScrollDx;
            internal ToolStripMenuItem menuItemScrollAnn;
            internal ToolStripMenuItem menuItemScrollWx;
            internal ToolStripMenuItem openMenuItem;
            internal ToolStripMenuItem menuItemHelpMenu;
            internal ToolStripSeparator newSeparator;
            internal ToolStripMenuItem closeMenuItem;
            internal ToolStripMenuItem printMenuItem;
            internal ToolStripMenuItem printPreviewMenuItem;
            internal ToolStripMenuItem undoMenuItem;
            internal ToolStripMenuItem redoMenuItem;
            internal ToolStripMenuItem cutMenuItem;
            internal ToolStripMenuItem copyMenuItem;
            internal ToolStripMenuItem pasteMenuItem;
            internal ToolStripMenuItem menuItemMultimedia;
            internal ToolStripMenuItem selectAllMenuItem;
            internal ToolStripSeparator editSeparator;
            internal ToolStripMenuItem menuItemFullAnnounce;
            internal ToolStripMenuItem menuItemAlert;
            internal ToolStripSeparator viewSeparator;
            internal ToolStripMenuItem menuItemNode;
            internal ToolStripMenuItem resetLayoutMenuItem;
            internal ToolStripMenuItem optionsMenuItem;
            internal ToolStripMenuItem windowMenuItem;
            internal ToolStripSeparator windowSeparator;
            internal ToolStripContainer toolStripContainer;
            internal ToolStripMenuItem cascadeMenuItem;
            internal ToolStripMenuItem tileMenuItem;
            internal ToolStripSeparator tileSeparator;
            internal ToolStripMenuItem arrangeMenuItem;
        }

        #endregion
    }
}
