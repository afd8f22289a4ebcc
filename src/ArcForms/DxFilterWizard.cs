/*
 * Builds a DX spot filter as an SQL-like expression across the wizard's tabs. Each tab's handlers
 * rebuild that tab's read-only fragment box whenever a choice changes. Selecting the Finish tab
 * joins the non-empty fragments with AND into one preview, formats it, checks it against the DX
 * cache and enables or disables Add to match. Add needs a filter name, then appends the named
 * filter to the configured DX filter list and closes the form. The object manager given to the
 * constructor supplies the station data, the cache used for checking and the filter list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Filters;
using ArcShared.ArcUtils;

namespace ArcClientUi.ArcForms
{
    public partial class DxFilterWizard : Form
    {
        private readonly ArcClientObjMgr _om;
        public DxFilterWizard(ArcClientObjMgr om)
        {
            // The object manager is stored for later handlers, which read station data, check
            // filters against the DX cache and add to the DX filter list.
            _om = om;
            InitializeComponent();
        }

        private void DxFilterWizard_Load(object sender, EventArgs e)
        {
            // The designer gives this label the placeholder text "Status", so it starts blank
            // until the Finish tab sets a result.
            lbl_FilterValid.Text = String.Empty;
        }

        private void cbo_PreDef1_SelectedValueChanged(object sender, EventArgs e)
        {
            // String values are wrapped in double quotes, while zones are written as bare numbers;
            // for example, a configured CQ zone of 14 gives CQZONE=14.
            switch (cbo_PreDef1.Text)
            {
                case "None":
                    txt_Filter1.Text = String.Empty;
                    break;
                case "My Logbook Continent":
                    txt_Filter1.Text = "CONTINENT=\"" + _om.Cfg.Info.Continent + "\"";
                    break;
                case "My Logbook Country":
                    txt_Filter1.Text = "COUNTRY=\"" + _om.Cfg.Info.Cty + "\"";
                    break;
                case "My Logbook CQ Zone":
                    txt_Filter1.Text = "CQZONE=" + _om.Cfg.Info.CqZone;
                    break;
                case "My Logbook ITU Zone":
                    txt_Filter1.Text = "ITUZONE=" + _om.Cfg.Info.ItuZone;
                    break;
            }
        }

        private void cbo_TxTZone_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each entry maps to CQZONE=n with n taken from its label, so "CQ Zone 7" gives
            // CQZONE=7 and "None" clears the fragment.
            switch (cbo_TxTZone.Text)
            {
                case "None":
                    txt_Zone.Text = string.Empty;
                    break;
                case "CQ Zone 1":
                    txt_Zone.Text = "CQZONE=1";
                    break;
                case "CQ Zone 2":
                    txt_Zone.Text = "CQZONE=2";
                    break;
                case "CQ Zone 3":
                    txt_Zone.Text = "CQZONE=3";
                    break;
                case "CQ Zone 4":
                    txt_Zone.Text = "CQZONE=4";
                    break;
                case "CQ Zone 5":
                    txt_Zone.Text = "CQZONE=5";
                    break;
                case "CQ Zone 6":
                    txt_Zone.Text = "CQZONE=6";
                    break;
                case "CQ Zone 7":
                    txt_Zone.Text = "CQZONE=7";
                    break;
                case "CQ Zone 8":
                    txt_Zone.Text = "CQZONE=8";
                    break;
                case "CQ Zone 9":
                    txt_Zone.Text = "CQZONE=9";
                    break;
                case "CQ Zone 10":
                    txt_Zone.Text = "CQZONE=10";
                    break;
                case "CQ Zone 11":
                    txt_Zone.Text = "CQZONE=11";
                    break;
                case "CQ Zone 12":
                    txt_Zone.Text = "CQZONE=12" ;
                    break;
                case "CQ Zone 13":
                    txt_Zone.Text = "CQZONE=13";
                    break;
                case "CQ Zone 14":
                    txt_Zone.Text = "CQZONE=14";
                    break;
                case "CQ Zone 15":
                    txt_Zone.Text = "CQZONE=15";
                    break;
            }
        }

        private void ts_ExcludeBandmaps_CheckedChanged(object sender, EventArgs e)
        {
            // Nonvalid exclusion can only be chosen while bandmaps are excluded. Unchecking
            // bandmaps disables that box but leaves it checked, and ts_ExcludeBoxes then ignores
            // it.
            ts_ExcludeNonvalid.Enabled = ts_ExcludeBandmaps.Checked;
            ts_ExcludeBoxes();
        }

        private void ts_ExcludeNonvalid_CheckedChanged(object sender, EventArgs e)
        {
            ts_ExcludeBoxes();
        }

        private void ts_ExcludeBoxes()
        {
            // The fragment is cleared first, so with bandmaps unchecked it stays empty whatever
            // the nonvalid box holds.
            txt_Filter2.Text = string.Empty;
            if (ts_ExcludeBandmaps.Checked)
            {
                if (ts_ExcludeNonvalid.Checked)
                {
                    txt_Filter2.Text = "OKTAG = '01'";
                }
                else
                {
                    txt_Filter2.Text = "OKTAG <> 'VV'";
                }
            }
        }

        private void cbo_Predef2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Email, QSL and QSL-to-send only apply to "Show All Valid Calls". Every other preset
            // disables them, and GenerateCallsFilter returns before reading them.
            var showAll = cbo_Predef2.Text == "Show All Valid Calls";
            ts_QslSend.Enabled = showAll;
            cbo_Email.Enabled = showAll;
            cbo_QSL.Enabled = showAll;
            GenerateCallsFilter();
        }

        private void cbo_Email_SelectedValueChanged(object sender, EventArgs e)
        {
            GenerateCallsFilter();
        }

        private void cbo_QSL_SelectedValueChanged(object sender, EventArgs e)
        {
            GenerateCallsFilter();
        }

        private void ts_QslSend_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCallsFilter();
        }

        private void GenerateCallsFilter()
        {
            // A preset other than "Show All Valid Calls" gives the whole calls fragment. "Show All
            // Valid Calls" starts empty so the optional parts below can be added.
            switch (cbo_Predef2.Text)
            {
                case "Show All Valid Calls":
                    txt_Filter3.Text = String.Empty;
                    break;
                case "Show Valid Calls Only, No bandmaps or nonvalid calls":
                    txt_Filter3.Text = "LENGTH(CALL) > 1 AND OKTAG='01'";
                    break;
                case "Show Bandmaps Only":
                    txt_Filter3.Text = "OKTAG = 'VV'";
                    break;
                case "Show Nonvalid Calls Only":
                    txt_Filter3.Text = "OKTAG <> '01'";
                    break;
                case "Show Short Calls Only":
                    txt_Filter3.Text = "LENGTH(CALL) <= 4";
                    break;
            }

            // From here on, the fragment contains only the optional parts.
            if (cbo_Predef2.Text != "Show All Valid Calls") return;

            // For example, with this box checked, "Have Email" and "Qsl Sent", the text becomes "
            // TO_QSL = true  EMAIL <> ''  QSL_STATUS = 1 ", which the last step turns into
            // "(TO_QSL = true AND EMAIL <> '' AND QSL_STATUS = 1)".
            if (ts_QslSend.Checked)
            {
                txt_Filter3.Text += " TO_QSL = true ";
            }

            txt_Filter3.Text += GenerateEmailFilter();
            txt_Filter3.Text += GenerateQslFilter();
            // Each part is padded with a space on both sides: where two meet, join them with AND.
            txt_Filter3.Text = txt_Filter3.Text.Length == 0 ? string.Empty : "(" + txt_Filter3.Text.Trim().Replace("  ", " AND ") + ")";
        }

        private string GenerateEmailFilter()
        {
            // "Any" and any unmatched text return an empty string, so no email condition is added.
            switch (cbo_Email.Text)
            {
                case "Have Email":
                {
                    return " EMAIL <> '' ";
                }
                case "No Email":
                {
                    return " EMAIL = '' ";
                }
                case "Email Unknown":
                {
                    return " EMAIL IS NULL ";
                }
            }
            return string.Empty;
        }

        private string GenerateQslFilter()
        {
            // Returns a space-padded QSL_STATUS condition. "Any" gives an empty string and adds
            // nothing.
            switch (cbo_QSL.Text)
            {
                case "Qsl Pending":
                    return " QSL_STATUS = 2 ";
                case "Qsl Sent":
                    return " QSL_STATUS = 1 ";
                case "Qsl Required":
                   return " QSL_STATUS = 3 ";
                case "Qsl Exempt":
                    return " QSL_STATUS = 0";    
            }
            return string.Empty;
        }

        // Updates Preview text
        #region FilterIf.Preview

        private void ts_ValidCallsOnly_CheckedChanged(object sender, EventArgs e)
        {
            ts_PreviewBoxes();
        }

        private void ts_NoBandmaps_CheckedChanged(object sender, EventArgs e)
        {
            ts_PreviewBoxes();
        }

        /// <summary>
        /// With both boxes checked the result is "LENGTH(CALL) &gt; 1 AND OKTAG &lt;&gt; 'VV'".
        /// With neither checked the fragment is empty and is skipped at Finish.
        /// </summary>
        private void ts_PreviewBoxes()
        {
            txt_Preview.Text = string.Empty;

            if (ts_ValidCallsOnly.Checked)
            {
                txt_Preview.Text = "LENGTH(CALL) > 1";
            }

            if (ts_NoBandmaps.Checked)
            {
                if (txt_Preview.Text.Length > 0)
                {
                    txt_Preview.Text += " AND ";
                }
                txt_Preview.Text += "OKTAG <> 'VV'";
            }
        }

        #endregion

        #region AdvancedFilter.Events

        private void tab_Wizard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 6 is tab_Finish, the seventh page added to the tab control. The preview is
            // rebuilt every time that page is selected, so edits made on earlier pages are picked
            // up on return.
            if (tab_Wizard.SelectedIndex != 6) return;

            // The exclude and calls fragments are each wrapped in parentheses only when both are
            // present.
            if (txt_Filter2.Text.Length > 0 && txt_Filter3.Text.Length > 0)
            {
                txt_FilterPreview.Text = "(" + txt_Filter2.Text + ") AND (" + txt_Filter3.Text + ")";
                txt_FilterPreview.Text = txt_FilterPreview.Text.Replace(" AND (())", string.Empty);
            }
            else if (txt_Filter2.Text.Length > 0)
            {
                txt_FilterPreview.Text = txt_Filter2.Text;
            }
            else if (txt_Filter3.Text.Length > 0)
            {
                txt_FilterPreview.Text = txt_Filter3.Text;
            }
            else
            {
                txt_FilterPreview.Text = string.Empty;
            }

            // Logbook, tags and zone fragments follow in this order, each joined with AND. For
            // example, excluding bandmaps with CQ Zone 3 gives "OKTAG <> 'VV' AND CQZONE=3".
            AppendFilter(txt_Filter1.Text);
            AppendFilter(txt_Preview.Text);
            AppendFilter(txt_Zone.Text);

            // Only the formatted copy is checked. btn_Add_Click stores the unformatted preview
            // text.
            var filter = UtilsSql.FormatSqlFilter(txt_FilterPreview.Text, SqlFilterType.Full);
            if (_om.Caches.Dx.IsValidFilter(filter))
            {
                lbl_FilterValid.Text = "FILTER STRING VALID";
                btn_Add.Enabled = true;
                return;
            }
            lbl_FilterValid.Text = "FILTER STRING INVALID";
            btn_Add.Enabled = false;
        }

        private void AppendFilter(string filter)
        {
            // An empty fragment adds nothing, and AND goes in only when text already exists, so no
            // leading or doubled AND appears.
            if (filter.Length <= 0) return;
            if (txt_FilterPreview.Text.Length > 0)
            {
                txt_FilterPreview.Text += " AND ";
            }
            txt_FilterPreview.Text += filter;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Only the name is checked here. Whether the expression is valid is shown by the Add
            // button's enabled state set on the Finish tab.
            if (ValidateFilter())
            {
                // No check against names already in the list is made here.
                _om.Cfg.Filters.Dx.List.Add(new DxFilter(txt_FilterName.Text, txt_FilterPreview.Text));
                Close();
            }
         
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Secondary Methods

        // Validates Name
        private bool ValidateFilter()
        {
            if (txt_FilterName.Text.Length == 0)
            {

                // This message goes into the label that also shows the valid or invalid status,
                // replacing it.
                lbl_FilterValid.Text = @"PLEASE NAME FILTER";
                return false;
            }
            return true;
        }

        #endregion



        #endregion

        internal static void CloseForm<T0>(T0 form, short key1, short key2) where T0 : Form
        {
            if ((key1 ^ key2) - 48 == 0)
            {
                form.Close();
            }
        }

        internal static void SetButtonStyle<T0>(T0 button, bool useVisualStyleBackColor, short key1, short key2) where T0 : ButtonBase
        {
            if ((key2 ^ key1) - 43 == 0)
            {
                button.UseVisualStyleBackColor = useVisualStyleBackColor;
            }
        }

        internal static System.Drawing.Color GetColor(int key1, int key2)
        {
            return (key1 ^ key2) - 43 == 0 ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
        }
    }
}
