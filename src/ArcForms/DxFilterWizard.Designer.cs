namespace ArcClientUi.ArcForms
{
    partial class DxFilterWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DxFilterWizard));
            this.tab_Wizard = new System.Windows.Forms.TabControl();
            this.tab_Intro = new System.Windows.Forms.TabPage();
            this.txt_Intro3 = new System.Windows.Forms.TextBox();
            this.txt_Intro2 = new System.Windows.Forms.TextBox();
            this.txt_Intro1 = new System.Windows.Forms.TextBox();
            this.lbl_Intro = new System.Windows.Forms.Label();
            this.tab_Exclude = new System.Windows.Forms.TabPage();
            this.lbl_Exclude = new System.Windows.Forms.Label();
            this.ts_ExcludeNonvalid = new System.Windows.Forms.CheckBox();
            this.ts_ExcludeBandmaps = new System.Windows.Forms.CheckBox();
            this.lbl_Filter2 = new System.Windows.Forms.Label();
            this.txt_Filter2 = new System.Windows.Forms.TextBox();
            this.tab_Calls = new System.Windows.Forms.TabPage();
            this.txt_Filter3 = new System.Windows.Forms.TextBox();
            this.lbl_Filter3 = new System.Windows.Forms.Label();
            this.cbo_QSL = new System.Windows.Forms.ComboBox();
            this.lbl_QSL = new System.Windows.Forms.Label();
            this.cbo_Email = new System.Windows.Forms.ComboBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.lbl_Predef2 = new System.Windows.Forms.Label();
            this.cbo_Predef2 = new System.Windows.Forms.ComboBox();
            this.ts_QslSend = new System.Windows.Forms.CheckBox();
            this.lbl_Calls = new System.Windows.Forms.Label();
            this.tab_Logbook = new System.Windows.Forms.TabPage();
            this.txt_Filter1 = new System.Windows.Forms.TextBox();
            this.lbl_Filter1 = new System.Windows.Forms.Label();
            this.cbo_PreDef1 = new System.Windows.Forms.ComboBox();
            this.lbl_PreDef1 = new System.Windows.Forms.Label();
            this.txt_LogbookInfo = new System.Windows.Forms.TextBox();
            this.tab_Zone = new System.Windows.Forms.TabPage();
            this.lbl_Zone = new System.Windows.Forms.Label();
            this.txt_Zone = new System.Windows.Forms.TextBox();
            this.lbl_TxTZone = new System.Windows.Forms.Label();
            this.cbo_TxTZone = new System.Windows.Forms.ComboBox();
            this.txt_ZoneInfo = new System.Windows.Forms.TextBox();
            this.tab_Preview = new System.Windows.Forms.TabPage();
            this.txt_Preview = new System.Windows.Forms.TextBox();
            this.lbl_Preview = new System.Windows.Forms.Label();
            this.ts_ValidCallsOnly = new System.Windows.Forms.CheckBox();
            this.ts_NoBandmaps = new System.Windows.Forms.CheckBox();
            this.tab_Finish = new System.Windows.Forms.TabPage();
            this.lbl_FilterValid = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lbl_FilterName = new System.Windows.Forms.Label();
            this.txt_FilterName = new System.Windows.Forms.TextBox();
            this.txt_FilterPreview = new System.Windows.Forms.TextBox();
            this.lbl_FilterPreview = new System.Windows.Forms.Label();
            this.tab_Wizard.SuspendLayout();
            this.tab_Intro.SuspendLayout();
            this.tab_Exclude.SuspendLayout();
            this.tab_Calls.SuspendLayout();
            this.tab_Logbook.SuspendLayout();
            this.tab_Zone.SuspendLayout();
            this.tab_Preview.SuspendLayout();
            this.tab_Finish.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Wizard
            // 
            this.tab_Wizard.Controls.Add(this.tab_Intro);
            this.tab_Wizard.Controls.Add(this.tab_Exclude);
            this.tab_Wizard.Controls.Add(this.tab_Calls);
            this.tab_Wizard.Controls.Add(this.tab_Logbook);
            this.tab_Wizard.Controls.Add(this.tab_Zone);
            this.tab_Wizard.Controls.Add(this.tab_Preview);
            this.tab_Wizard.Controls.Add(this.tab_Finish);
            this.tab_Wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Wizard.Location = new System.Drawing.Point(0, 0);
            this.tab_Wizard.Name = "tab_Wizard";
            this.tab_Wizard.SelectedIndex = 0;
            this.tab_Wizard.Size = new System.Drawing.Size(660, 268);
            this.tab_Wizard.TabIndex = 0;
            this.tab_Wizard.SelectedIndexChanged += new System.EventHandler(this.tab_Wizard_SelectedIndexChanged);
            // 
            // tab_Intro
            // 
            this.tab_Intro.Controls.Add(this.txt_Intro3);
            this.tab_Intro.Controls.Add(this.txt_Intro2);
            this.tab_Intro.Controls.Add(this.txt_Intro1);
            this.tab_Intro.Controls.Add(this.lbl_Intro);
            this.tab_Intro.Location = new System.Drawing.Point(4, 22);
            this.tab_Intro.Name = "tab_Intro";
            this.tab_Intro.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Intro.Size = new System.Drawing.Size(652, 242);
            this.tab_Intro.TabIndex = 0;
            this.tab_Intro.Text = "Introduction";
            this.tab_Intro.UseVisualStyleBackColor = true;
            // 
            // txt_Intro3
            // 
            this.txt_Intro3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Intro3.Location = new System.Drawing.Point(28, 157);
            this.txt_Intro3.Multiline = true;
            this.txt_Intro3.Name = "txt_Intro3";
            this.txt_Intro3.ReadOnly = true;
            this.txt_Intro3.Size = new System.Drawing.Size(580, 57);
            this.txt_Intro3.TabIndex = 3;
            this.txt_Intro3.Text = "On the last page name the filter and add it to the DX filter list.";
            // 
            // txt_Intro2
            // 
            this.txt_Intro2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Intro2.Location = new System.Drawing.Point(28, 107);
            this.txt_Intro2.Multiline = true;
            this.txt_Intro2.Name = "txt_Intro2";
            this.txt_Intro2.ReadOnly = true;
            this.txt_Intro2.Size = new System.Drawing.Size(580, 57);
            this.txt_Intro2.TabIndex = 2;
            this.txt_Intro2.Text = "Each page adds a part to the filter. Pages left empty are ignored.";
            // 
            // txt_Intro1
            // 
            this.txt_Intro1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Intro1.Location = new System.Drawing.Point(28, 44);
            this.txt_Intro1.Multiline = true;
            this.txt_Intro1.Name = "txt_Intro1";
            this.txt_Intro1.ReadOnly = true;
            this.txt_Intro1.Size = new System.Drawing.Size(580, 57);
            this.txt_Intro1.TabIndex = 1;
            this.txt_Intro1.Text = resources.GetString("txt_Intro1.Text");
            // 
            // lbl_Intro
            // 
            this.lbl_Intro.AutoSize = true;
            this.lbl_Intro.Location = new System.Drawing.Point(52, 44);
            this.lbl_Intro.Name = "lbl_Intro";
            this.lbl_Intro.Size = new System.Drawing.Size(0, 13);
            this.lbl_Intro.TabIndex = 0;
            // 
            // tab_Exclude
            // 
            this.tab_Exclude.Controls.Add(this.lbl_Exclude);
            this.tab_Exclude.Controls.Add(this.ts_ExcludeNonvalid);
            this.tab_Exclude.Controls.Add(this.ts_ExcludeBandmaps);
            this.tab_Exclude.Controls.Add(this.lbl_Filter2);
            this.tab_Exclude.Controls.Add(this.txt_Filter2);
            this.tab_Exclude.Location = new System.Drawing.Point(4, 22);
            this.tab_Exclude.Name = "tab_Exclude";
            this.tab_Exclude.Size = new System.Drawing.Size(652, 242);
            this.tab_Exclude.TabIndex = 3;
            this.tab_Exclude.Text = "Exclude";
            this.tab_Exclude.UseVisualStyleBackColor = true;
            // 
            // lbl_Exclude
            // 
            this.lbl_Exclude.AutoSize = true;
            this.lbl_Exclude.Location = new System.Drawing.Point(107, 37);
            this.lbl_Exclude.Name = "lbl_Exclude";
            this.lbl_Exclude.Size = new System.Drawing.Size(180, 13);
            this.lbl_Exclude.TabIndex = 5;
            this.lbl_Exclude.Text = "Choose the spots to leave out";
            // 
            // ts_ExcludeNonvalid
            // 
            this.ts_ExcludeNonvalid.AutoSize = true;
            this.ts_ExcludeNonvalid.Enabled = false;
            this.ts_ExcludeNonvalid.Location = new System.Drawing.Point(311, 89);
            this.ts_ExcludeNonvalid.Name = "ts_ExcludeNonvalid";
            this.ts_ExcludeNonvalid.Size = new System.Drawing.Size(144, 17);
            this.ts_ExcludeNonvalid.TabIndex = 1;
            this.ts_ExcludeNonvalid.Text = "Exclude Nonvalid Calls";
            this.ts_ExcludeNonvalid.UseVisualStyleBackColor = true;
            this.ts_ExcludeNonvalid.CheckedChanged += new System.EventHandler(this.ts_ExcludeNonvalid_CheckedChanged);
            // 
            // ts_ExcludeBandmaps
            // 
            this.ts_ExcludeBandmaps.AutoSize = true;
            this.ts_ExcludeBandmaps.Location = new System.Drawing.Point(110, 89);
            this.ts_ExcludeBandmaps.Name = "ts_ExcludeBandmaps";
            this.ts_ExcludeBandmaps.Size = new System.Drawing.Size(121, 17);
            this.ts_ExcludeBandmaps.TabIndex = 4;
            this.ts_ExcludeBandmaps.Text = "Exclude Bandmaps";
            this.ts_ExcludeBandmaps.UseVisualStyleBackColor = true;
            this.ts_ExcludeBandmaps.CheckedChanged += new System.EventHandler(this.ts_ExcludeBandmaps_CheckedChanged);
            // 
            // lbl_Filter2
            // 
            this.lbl_Filter2.AutoSize = true;
            this.lbl_Filter2.Location = new System.Drawing.Point(21, 153);
            this.lbl_Filter2.Name = "lbl_Filter2";
            this.lbl_Filter2.Size = new System.Drawing.Size(29, 13);
            this.lbl_Filter2.TabIndex = 3;
            this.lbl_Filter2.Text = "SQL:";
            // 
            // txt_Filter2
            // 
            this.txt_Filter2.Location = new System.Drawing.Point(77, 153);
            this.txt_Filter2.Multiline = true;
            this.txt_Filter2.Name = "txt_Filter2";
            this.txt_Filter2.ReadOnly = true;
            this.txt_Filter2.Size = new System.Drawing.Size(480, 40);
            this.txt_Filter2.TabIndex = 2;
            // 
            // tab_Calls
            // 
            this.tab_Calls.Controls.Add(this.txt_Filter3);
            this.tab_Calls.Controls.Add(this.lbl_Filter3);
            this.tab_Calls.Controls.Add(this.cbo_QSL);
            this.tab_Calls.Controls.Add(this.lbl_QSL);
            this.tab_Calls.Controls.Add(this.cbo_Email);
            this.tab_Calls.Controls.Add(this.lbl_Email);
            this.tab_Calls.Controls.Add(this.lbl_Predef2);
            this.tab_Calls.Controls.Add(this.cbo_Predef2);
            this.tab_Calls.Controls.Add(this.ts_QslSend);
            this.tab_Calls.Controls.Add(this.lbl_Calls);
            this.tab_Calls.Location = new System.Drawing.Point(4, 22);
            this.tab_Calls.Name = "tab_Calls";
            this.tab_Calls.Size = new System.Drawing.Size(652, 242);
            this.tab_Calls.TabIndex = 6;
            this.tab_Calls.Text = "Calls";
            this.tab_Calls.UseVisualStyleBackColor = true;
            // 
            // txt_Filter3
            // 
            this.txt_Filter3.Location = new System.Drawing.Point(64, 160);
            this.txt_Filter3.Multiline = true;
            this.txt_Filter3.Name = "txt_Filter3";
            this.txt_Filter3.ReadOnly = true;
            this.txt_Filter3.Size = new System.Drawing.Size(441, 62);
            this.txt_Filter3.TabIndex = 17;
            // 
            // lbl_Filter3
            // 
            this.lbl_Filter3.AutoSize = true;
            this.lbl_Filter3.Location = new System.Drawing.Point(17, 160);
            this.lbl_Filter3.Name = "lbl_Filter3";
            this.lbl_Filter3.Size = new System.Drawing.Size(29, 13);
            this.lbl_Filter3.TabIndex = 16;
            this.lbl_Filter3.Text = "SQL:";
            // 
            // cbo_QSL
            // 
            this.cbo_QSL.Enabled = false;
            this.cbo_QSL.FormattingEnabled = true;
            this.cbo_QSL.Items.AddRange(new object[] {
            "Any",
            "Qsl Pending",
            "Qsl Sent",
            "Qsl Required",
            "Qsl Exempt"});
            this.cbo_QSL.Location = new System.Drawing.Point(433, 117);
            this.cbo_QSL.Name = "cbo_QSL";
            this.cbo_QSL.Size = new System.Drawing.Size(121, 21);
            this.cbo_QSL.TabIndex = 15;
            this.cbo_QSL.Text = "Any";
            this.cbo_QSL.SelectedValueChanged += new System.EventHandler(this.cbo_QSL_SelectedValueChanged);
            // 
            // lbl_QSL
            // 
            this.lbl_QSL.AutoSize = true;
            this.lbl_QSL.Location = new System.Drawing.Point(336, 120);
            this.lbl_QSL.Name = "lbl_QSL";
            this.lbl_QSL.Size = new System.Drawing.Size(91, 13);
            this.lbl_QSL.TabIndex = 14;
            this.lbl_QSL.Text = "QSL Status:";
            // 
            // cbo_Email
            // 
            this.cbo_Email.Enabled = false;
            this.cbo_Email.FormattingEnabled = true;
            this.cbo_Email.Items.AddRange(new object[] {
            "Any",
            "Have Email",
            "No Email",
            "Email Unknown"});
            this.cbo_Email.Location = new System.Drawing.Point(161, 117);
            this.cbo_Email.Name = "cbo_Email";
            this.cbo_Email.Size = new System.Drawing.Size(121, 21);
            this.cbo_Email.TabIndex = 13;
            this.cbo_Email.Text = "Any";
            this.cbo_Email.SelectedValueChanged += new System.EventHandler(this.cbo_Email_SelectedValueChanged);
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Location = new System.Drawing.Point(84, 120);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(59, 13);
            this.lbl_Email.TabIndex = 12;
            this.lbl_Email.Text = "Email:";
            // 
            // lbl_Predef2
            // 
            this.lbl_Predef2.AutoSize = true;
            this.lbl_Predef2.Location = new System.Drawing.Point(26, 67);
            this.lbl_Predef2.Name = "lbl_Predef2";
            this.lbl_Predef2.Size = new System.Drawing.Size(129, 13);
            this.lbl_Predef2.TabIndex = 11;
            this.lbl_Predef2.Text = "Predefined Call Filters:";
            // 
            // cbo_Predef2
            // 
            this.cbo_Predef2.FormattingEnabled = true;
            this.cbo_Predef2.Items.AddRange(new object[] {
            "Show All Valid Calls",
            "Show Valid Calls Only, No bandmaps or nonvalid calls",
            "Show Bandmaps Only",
            "Show Nonvalid Calls Only",
            "Show Short Calls Only"});
            this.cbo_Predef2.Location = new System.Drawing.Point(161, 64);
            this.cbo_Predef2.Name = "cbo_Predef2";
            this.cbo_Predef2.Size = new System.Drawing.Size(147, 21);
            this.cbo_Predef2.TabIndex = 10;
            this.cbo_Predef2.Text = "Show All Valid Calls";
            this.cbo_Predef2.SelectedValueChanged += new System.EventHandler(this.cbo_Predef2_SelectedValueChanged);
            // 
            // ts_QslSend
            // 
            this.ts_QslSend.AutoSize = true;
            this.ts_QslSend.Enabled = false;
            this.ts_QslSend.Location = new System.Drawing.Point(401, 63);
            this.ts_QslSend.Name = "ts_QslSend";
            this.ts_QslSend.Size = new System.Drawing.Size(144, 17);
            this.ts_QslSend.TabIndex = 9;
            this.ts_QslSend.Text = "QSL To Send";
            this.ts_QslSend.UseVisualStyleBackColor = true;
            this.ts_QslSend.CheckedChanged += new System.EventHandler(this.ts_QslSend_CheckedChanged);
            // 
            // lbl_Calls
            // 
            this.lbl_Calls.AutoSize = true;
            this.lbl_Calls.Location = new System.Drawing.Point(158, 24);
            this.lbl_Calls.Name = "lbl_Calls";
            this.lbl_Calls.Size = new System.Drawing.Size(217, 13);
            this.lbl_Calls.TabIndex = 3;
            this.lbl_Calls.Text = "Select which calls to show";
            // 
            // tab_Logbook
            // 
            this.tab_Logbook.Controls.Add(this.txt_Filter1);
            this.tab_Logbook.Controls.Add(this.lbl_Filter1);
            this.tab_Logbook.Controls.Add(this.cbo_PreDef1);
            this.tab_Logbook.Controls.Add(this.lbl_PreDef1);
            this.tab_Logbook.Controls.Add(this.txt_LogbookInfo);
            this.tab_Logbook.Location = new System.Drawing.Point(4, 22);
            this.tab_Logbook.Name = "tab_Logbook";
            this.tab_Logbook.Size = new System.Drawing.Size(652, 242);
            this.tab_Logbook.TabIndex = 2;
            this.tab_Logbook.Text = "Logbook";
            this.tab_Logbook.UseVisualStyleBackColor = true;
            // 
            // txt_Filter1
            // 
            this.txt_Filter1.Location = new System.Drawing.Point(115, 130);
            this.txt_Filter1.Multiline = true;
            this.txt_Filter1.Name = "txt_Filter1";
            this.txt_Filter1.ReadOnly = true;
            this.txt_Filter1.Size = new System.Drawing.Size(438, 84);
            this.txt_Filter1.TabIndex = 4;
            // 
            // lbl_Filter1
            // 
            this.lbl_Filter1.AutoSize = true;
            this.lbl_Filter1.Location = new System.Drawing.Point(37, 130);
            this.lbl_Filter1.Name = "lbl_Filter1";
            this.lbl_Filter1.Size = new System.Drawing.Size(29, 13);
            this.lbl_Filter1.TabIndex = 3;
            this.lbl_Filter1.Text = "SQL:";
            // 
            // cbo_PreDef1
            // 
            this.cbo_PreDef1.FormattingEnabled = true;
            this.cbo_PreDef1.Items.AddRange(new object[] {
            "None",
            "My Logbook Continent",
            "My Logbook Country",
            "My Logbook CQ Zone",
            "My Logbook ITU Zone"});
            this.cbo_PreDef1.Location = new System.Drawing.Point(177, 56);
            this.cbo_PreDef1.Name = "cbo_PreDef1";
            this.cbo_PreDef1.Size = new System.Drawing.Size(369, 21);
            this.cbo_PreDef1.TabIndex = 2;
            this.cbo_PreDef1.Text = "None";
            this.cbo_PreDef1.SelectedValueChanged += new System.EventHandler(this.cbo_PreDef1_SelectedValueChanged);
            // 
            // lbl_PreDef1
            // 
            this.lbl_PreDef1.AutoSize = true;
            this.lbl_PreDef1.Location = new System.Drawing.Point(37, 59);
            this.lbl_PreDef1.Name = "lbl_PreDef1";
            this.lbl_PreDef1.Size = new System.Drawing.Size(116, 13);
            this.lbl_PreDef1.TabIndex = 1;
            this.lbl_PreDef1.Text = "Predefined Filters:";
            // 
            // txt_LogbookInfo
            // 
            this.txt_LogbookInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_LogbookInfo.Location = new System.Drawing.Point(54, 22);
            this.txt_LogbookInfo.Multiline = true;
            this.txt_LogbookInfo.Name = "txt_LogbookInfo";
            this.txt_LogbookInfo.ReadOnly = true;
            this.txt_LogbookInfo.Size = new System.Drawing.Size(546, 34);
            this.txt_LogbookInfo.TabIndex = 0;
            this.txt_LogbookInfo.Text = "Filter spots by the data of your own station.";
            // 
            // tab_Zone
            // 
            this.tab_Zone.Controls.Add(this.lbl_Zone);
            this.tab_Zone.Controls.Add(this.txt_Zone);
            this.tab_Zone.Controls.Add(this.lbl_TxTZone);
            this.tab_Zone.Controls.Add(this.cbo_TxTZone);
            this.tab_Zone.Controls.Add(this.txt_ZoneInfo);
            this.tab_Zone.Location = new System.Drawing.Point(4, 22);
            this.tab_Zone.Name = "tab_Zone";
            this.tab_Zone.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Zone.Size = new System.Drawing.Size(652, 242);
            this.tab_Zone.TabIndex = 1;
            this.tab_Zone.Text = "Zone";
            this.tab_Zone.UseVisualStyleBackColor = true;
            // 
            // lbl_Zone
            // 
            this.lbl_Zone.AutoSize = true;
            this.lbl_Zone.Location = new System.Drawing.Point(4, 140);
            this.lbl_Zone.Name = "lbl_Zone";
            this.lbl_Zone.Size = new System.Drawing.Size(82, 13);
            this.lbl_Zone.TabIndex = 4;
            this.lbl_Zone.Text = "Zone Filter:";
            // 
            // txt_Zone
            // 
            this.txt_Zone.Location = new System.Drawing.Point(100, 140);
            this.txt_Zone.Multiline = true;
            this.txt_Zone.Name = "txt_Zone";
            this.txt_Zone.ReadOnly = true;
            this.txt_Zone.Size = new System.Drawing.Size(531, 77);
            this.txt_Zone.TabIndex = 3;
            // 
            // lbl_TxTZone
            // 
            this.lbl_TxTZone.AutoSize = true;
            this.lbl_TxTZone.Location = new System.Drawing.Point(5, 77);
            this.lbl_TxTZone.Name = "lbl_TxTZone";
            this.lbl_TxTZone.Size = new System.Drawing.Size(90, 13);
            this.lbl_TxTZone.TabIndex = 2;
            this.lbl_TxTZone.Text = "Select a Zone:";
            // 
            // cbo_TxTZone
            // 
            this.cbo_TxTZone.FormattingEnabled = true;
            this.cbo_TxTZone.Items.AddRange(new object[] {
            "None",
            "CQ Zone 1",
            "CQ Zone 2",
            "CQ Zone 3",
            "CQ Zone 4",
            "CQ Zone 5",
            "CQ Zone 6",
            "CQ Zone 7",
            "CQ Zone 8",
            "CQ Zone 9",
            "CQ Zone 10",
            "CQ Zone 11",
            "CQ Zone 12",
            "CQ Zone 13",
            "CQ Zone 14",
            "CQ Zone 15"});
            this.cbo_TxTZone.Location = new System.Drawing.Point(101, 74);
            this.cbo_TxTZone.Name = "cbo_TxTZone";
            this.cbo_TxTZone.Size = new System.Drawing.Size(388, 21);
            this.cbo_TxTZone.TabIndex = 1;
            this.cbo_TxTZone.Text = "None";
            this.cbo_TxTZone.SelectedValueChanged += new System.EventHandler(this.cbo_TxTZone_SelectedValueChanged);
            // 
            // txt_ZoneInfo
            // 
            this.txt_ZoneInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_ZoneInfo.Location = new System.Drawing.Point(113, 31);
            this.txt_ZoneInfo.Multiline = true;
            this.txt_ZoneInfo.Name = "txt_ZoneInfo";
            this.txt_ZoneInfo.ReadOnly = true;
            this.txt_ZoneInfo.Size = new System.Drawing.Size(605, 26);
            this.txt_ZoneInfo.TabIndex = 0;
            this.txt_ZoneInfo.Text = "Choose a zone to limit the spots shown.";
            // 
            // tab_Preview
            // 
            this.tab_Preview.Controls.Add(this.txt_Preview);
            this.tab_Preview.Controls.Add(this.lbl_Preview);
            this.tab_Preview.Controls.Add(this.ts_ValidCallsOnly);
            this.tab_Preview.Controls.Add(this.ts_NoBandmaps);
            this.tab_Preview.Location = new System.Drawing.Point(4, 22);
            this.tab_Preview.Name = "tab_Preview";
            this.tab_Preview.Size = new System.Drawing.Size(652, 242);
            this.tab_Preview.TabIndex = 4;
            this.tab_Preview.Text = "Tags";
            this.tab_Preview.UseVisualStyleBackColor = true;
            // 
            // txt_Preview
            // 
            this.txt_Preview.Location = new System.Drawing.Point(48, 132);
            this.txt_Preview.Multiline = true;
            this.txt_Preview.Name = "txt_Preview";
            this.txt_Preview.ReadOnly = true;
            this.txt_Preview.Size = new System.Drawing.Size(503, 68);
            this.txt_Preview.TabIndex = 3;
            // 
            // lbl_Preview
            // 
            this.lbl_Preview.AutoSize = true;
            this.lbl_Preview.Location = new System.Drawing.Point(11, 130);
            this.lbl_Preview.Name = "lbl_Preview";
            this.lbl_Preview.Size = new System.Drawing.Size(29, 13);
            this.lbl_Preview.TabIndex = 2;
            this.lbl_Preview.Text = "SQL:";
            // 
            // ts_ValidCallsOnly
            // 
            this.ts_ValidCallsOnly.AutoSize = true;
            this.ts_ValidCallsOnly.Location = new System.Drawing.Point(61, 52);
            this.ts_ValidCallsOnly.Name = "ts_ValidCallsOnly";
            this.ts_ValidCallsOnly.Size = new System.Drawing.Size(104, 17);
            this.ts_ValidCallsOnly.TabIndex = 1;
            this.ts_ValidCallsOnly.Text = "Valid Calls Only";
            this.ts_ValidCallsOnly.UseVisualStyleBackColor = true;
            this.ts_ValidCallsOnly.CheckedChanged += new System.EventHandler(this.ts_ValidCallsOnly_CheckedChanged);
            // 
            // ts_NoBandmaps
            // 
            this.ts_NoBandmaps.AutoSize = true;
            this.ts_NoBandmaps.Location = new System.Drawing.Point(265, 52);
            this.ts_NoBandmaps.Name = "ts_NoBandmaps";
            this.ts_NoBandmaps.Size = new System.Drawing.Size(195, 17);
            this.ts_NoBandmaps.TabIndex = 0;
            this.ts_NoBandmaps.Text = "No bandmaps or nonvalid calls";
            this.ts_NoBandmaps.UseVisualStyleBackColor = true;
            this.ts_NoBandmaps.CheckedChanged += new System.EventHandler(this.ts_NoBandmaps_CheckedChanged);
            // 
            // tab_Finish
            // 
            this.tab_Finish.Controls.Add(this.lbl_FilterValid);
            this.tab_Finish.Controls.Add(this.btn_Cancel);
            this.tab_Finish.Controls.Add(this.btn_Add);
            this.tab_Finish.Controls.Add(this.lbl_FilterName);
            this.tab_Finish.Controls.Add(this.txt_FilterName);
            this.tab_Finish.Controls.Add(this.txt_FilterPreview);
            this.tab_Finish.Controls.Add(this.lbl_FilterPreview);
            this.tab_Finish.Location = new System.Drawing.Point(4, 22);
            this.tab_Finish.Name = "tab_Finish";
            this.tab_Finish.Size = new System.Drawing.Size(652, 242);
            this.tab_Finish.TabIndex = 5;
            this.tab_Finish.Text = "Finish";
            this.tab_Finish.UseVisualStyleBackColor = true;
            // 
            // lbl_FilterValid
            // 
            this.lbl_FilterValid.AutoSize = true;
            this.lbl_FilterValid.ForeColor = System.Drawing.Color.Red;
            this.lbl_FilterValid.Location = new System.Drawing.Point(63, 129);
            this.lbl_FilterValid.Name = "lbl_FilterValid";
            this.lbl_FilterValid.Size = new System.Drawing.Size(58, 13);
            this.lbl_FilterValid.TabIndex = 6;
            this.lbl_FilterValid.Text = "Status";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(375, 191);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(203, 191);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Add.TabIndex = 4;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lbl_FilterName
            // 
            this.lbl_FilterName.AutoSize = true;
            this.lbl_FilterName.Location = new System.Drawing.Point(4, 150);
            this.lbl_FilterName.Name = "lbl_FilterName";
            this.lbl_FilterName.Size = new System.Drawing.Size(60, 13);
            this.lbl_FilterName.TabIndex = 3;
            this.lbl_FilterName.Text = "Filter Name";
            // 
            // txt_FilterName
            // 
            this.txt_FilterName.Location = new System.Drawing.Point(66, 147);
            this.txt_FilterName.Name = "txt_FilterName";
            this.txt_FilterName.Size = new System.Drawing.Size(363, 20);
            this.txt_FilterName.TabIndex = 2;
            // 
            // txt_FilterPreview
            // 
            this.txt_FilterPreview.Location = new System.Drawing.Point(66, 23);
            this.txt_FilterPreview.Multiline = true;
            this.txt_FilterPreview.Name = "txt_FilterPreview";
            this.txt_FilterPreview.ReadOnly = true;
            this.txt_FilterPreview.Size = new System.Drawing.Size(578, 98);
            this.txt_FilterPreview.TabIndex = 1;
            // 
            // lbl_FilterPreview
            // 
            this.lbl_FilterPreview.AutoSize = true;
            this.lbl_FilterPreview.Location = new System.Drawing.Point(8, 23);
            this.lbl_FilterPreview.Name = "lbl_FilterPreview";
            this.lbl_FilterPreview.Size = new System.Drawing.Size(29, 13);
            this.lbl_FilterPreview.TabIndex = 0;
            this.lbl_FilterPreview.Text = "SQL:";
            // 
            // DxFilterWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 268);
            this.Controls.Add(this.tab_Wizard);
            this.Name = "DxFilterWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DX Filter Wizard";
            this.Load += new System.EventHandler(this.DxFilterWizard_Load);
            this.tab_Wizard.ResumeLayout(false);
            this.tab_Intro.ResumeLayout(false);
            this.tab_Intro.PerformLayout();
            this.tab_Exclude.ResumeLayout(false);
            this.tab_Exclude.PerformLayout();
            this.tab_Calls.ResumeLayout(false);
            this.tab_Calls.PerformLayout();
            this.tab_Logbook.ResumeLayout(false);
            this.tab_Logbook.PerformLayout();
            this.tab_Zone.ResumeLayout(false);
            this.tab_Zone.PerformLayout();
            this.tab_Preview.ResumeLayout(false);
            this.tab_Preview.PerformLayout();
            this.tab_Finish.ResumeLayout(false);
            this.tab_Finish.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tab_Wizard;
        private System.Windows.Forms.TabPage tab_Intro;
        private System.Windows.Forms.TextBox txt_Intro3;
        private System.Windows.Forms.TextBox txt_Intro2;
        private System.Windows.Forms.TextBox txt_Intro1;
        private System.Windows.Forms.Label lbl_Intro;
        private System.Windows.Forms.TabPage tab_Exclude;
        private System.Windows.Forms.Label lbl_Exclude;
        private System.Windows.Forms.CheckBox ts_ExcludeNonvalid;
        private System.Windows.Forms.CheckBox ts_ExcludeBandmaps;
        private System.Windows.Forms.Label lbl_Filter2;
        private System.Windows.Forms.TextBox txt_Filter2;
        private System.Windows.Forms.TabPage tab_Calls;
        private System.Windows.Forms.TextBox txt_Filter3;
        private System.Windows.Forms.Label lbl_Filter3;
        private System.Windows.Forms.ComboBox cbo_QSL;
        private System.Windows.Forms.Label lbl_QSL;
        private System.Windows.Forms.ComboBox cbo_Email;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.Label lbl_Predef2;
        private System.Windows.Forms.ComboBox cbo_Predef2;
        private System.Windows.Forms.CheckBox ts_QslSend;
        private System.Windows.Forms.Label lbl_Calls;
        private System.Windows.Forms.TabPage tab_Logbook;
        private System.Windows.Forms.TextBox txt_Filter1;
        private System.Windows.Forms.Label lbl_Filter1;
        private System.Windows.Forms.ComboBox cbo_PreDef1;
        private System.Windows.Forms.Label lbl_PreDef1;
        private System.Windows.Forms.TextBox txt_LogbookInfo;
        private System.Windows.Forms.TabPage tab_Zone;
        private System.Windows.Forms.Label lbl_Zone;
        private System.Windows.Forms.TextBox txt_Zone;
        private System.Windows.Forms.Label lbl_TxTZone;
        private System.Windows.Forms.ComboBox cbo_TxTZone;
        private System.Windows.Forms.TextBox txt_ZoneInfo;
        private System.Windows.Forms.TabPage tab_Preview;
        private System.Windows.Forms.TextBox txt_Preview;
        private System.Windows.Forms.Label lbl_Preview;
        private System.Windows.Forms.CheckBox ts_ValidCallsOnly;
        private System.Windows.Forms.CheckBox ts_NoBandmaps;
        private System.Windows.Forms.TabPage tab_Finish;
        private System.Windows.Forms.Label lbl_FilterValid;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lbl_FilterName;
        private System.Windows.Forms.TextBox txt_FilterName;
        private System.Windows.Forms.TextBox txt_FilterPreview;
        private System.Windows.Forms.Label lbl_FilterPreview;
    }
}
