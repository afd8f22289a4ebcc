/*
 * The main docking window of the client. It owns the ArcClientObjMgr object manager, binds the
 * connection combo to its connect list and opens DX, announcement, WX and WWV windows in the dock
 * panel, each with a filter. A 200 ms timer drives housekeeping, the status icon and
 * auto-scrolling of open grids. Menu handlers open modal dialogs against the same manager, and
 * closing the form saves window bounds and DX grid state before shutting the manager down.
 */
namespace ArcClientUi
{
    using App.Tables;
    using ArcClientEngine.ArcCaches;
    using ArcClientEngine.ArcForms;
    using ArcClientEngine.ArcObjs;
    using ArcClientUi.ArcForms;
    using ArcClientUi.Properties;
    using ArcShared.ArcUtils;
    using ArcShared.Forms;
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Many of the controls live on the `menus` holder rather than as fields here, so menu wiring
    /// is split between the two.
    /// </summary>
    public class ArcClientMain : DockContent
    {
        /// <summary>
        /// Error paths log only the exception message, not the stack trace.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("ArcClientMain");
        /// <summary>
        /// Created once in the constructor and handed to every child window and dialog, so they all
        /// share one set of caches, config and IO.
        /// </summary>
        public readonly ArcClientObjMgr ArcClientObjMgr;
        private DateTime startTime;
        /// <summary>
        /// True only while the constructor runs, so the connection handler ignores selection
        /// changes raised by binding the combo's DataSource.
        /// </summary>
        private bool initializing;
        /// <summary>
        /// Sets only the combo's displayed text; Timer_Tick passes that text to RunHousekeeping on
        /// each tick.
        /// </summary>
        public string Connect
        {
            set
            {
                menus.comboConnect.Text = value;
            }
        }
        public ArcClientMain()
        {
            // The holder must exist before InitializeComponent, which assigns its fields; creating
            // it later would throw a NullReferenceException.
            menus = new SpotForm.MenuHolder();
            startTime = DateTime.Now;
            initializing = true;
            InitializeComponent();
            
            // Fixes UI and formatting culture to en-US for this thread, so number and date parsing
            // does not vary with the machine locale.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // If the manager cannot be built, the failure is logged as fatal and rethrown, so
                // the form is never constructed half-initialised.
                ArcClientObjMgr = new ArcClientObjMgr();
                menus.comboConnect.ComboBox.DataSource = ArcClientObjMgr.Caches.ArcConnects.List;
                // Items show their Callsign while the bound value is their CliSettings.
                menus.comboConnect.ComboBox.DisplayMember = "Callsign";
                menus.comboConnect.ComboBox.ValueMember = "CliSettings";
            }
            catch (Exception exception)
            {
                Log.Fatal(exception.Message);
                throw;
            }
            // Only reached when binding succeeded; from here on selection changes start real
            // connections.
            initializing = false;
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The menu checkmarks are copied from config because config, not the menu, holds these
            // two multimedia flags.
            menus.menuItemFullAnnounce.Checked = ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
            menus.menuItemAlert.Checked = ArcClientObjMgr.Cfg.Multimedia.Alert;
            // Opens one DX window with the configured default filter on start-up; the handler
            // ignores its null arguments.
            DxDefault_Click(null, null);
        }
        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // When minimised or maximised, RestoreBounds gives the normal-state bounds, so the
            // next start opens at a usable size.
            if (WindowState != FormWindowState.Normal)
            {
                Settings.Default.MainFormLocation = RestoreBounds.Location;
                Settings.Default.MainFormSize = RestoreBounds.Size;
            }
            else
            {
                Settings.Default.MainFormLocation = Location;
                Settings.Default.MainFormSize = Size;
            }
            Settings.Default.Save();
            // Every document whose tab text is "DX" is cast to DxWindow and asked to save its grid
            // state, so that tab text must stay unique to DX windows.
            foreach (IDockContent content in menus.dockPanel.Documents)
            {
                if (content.DockHandler.TabText != "DX")
                    continue;
                ((DxWindow)content).SaveGridState();
            }
            // Runs last, after settings and grid state are saved.
            ArcClientObjMgr.ShutDown();
        }
        /// <summary>
        /// Returns the filter of the first DX window, or an empty string when none is open.
        /// </summary>
        public string GetDxWindowFilter()
        {
            DxWindow window = FindDxWindow();
            return (window != null) ? window.Filter : string.Empty;
        }
        /// <summary>
        /// Matches on tab text "DX" and stops at the first hit, so with several DX windows only the
        /// earliest in the Documents order is returned.
        /// </summary>
        private DxWindow FindDxWindow()
        {
            DxWindow window = null;
            foreach (IDockContent content in menus.dockPanel.Documents)
            {

                if (content.DockHandler.TabText == "DX")
                {
                    window = (DxWindow)content;
                    break;
                }
            }
            return window;
        }
        /// <summary>
        /// Runs every 200 ms on the UI thread. Exceptions are caught and logged so one failing tick
        /// leaves the form and later ticks unaffected.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                ArcClientObjMgr.RunHousekeeping(menus.comboConnect.Text);
                // The status button shows the update bitmap while AlertIo is set and the normal
                // status bitmap otherwise.
                buttonStatus.Image = ArcClientObjMgr.AlertIo ? UiResources.GetUpdateBitmap() : UiResources.GetStatusBitmap();
                AutoScrollWindows();
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }
        /// <summary>
        /// A window scrolls only if its type's auto-scroll menu item is checked and its cache
        /// reported new rows.
        /// </summary>
        private void AutoScrollWindows()
        {
            foreach (IDockContent content in menus.dockPanel.Documents)
            {
                if ((content is DxWindow) && menus.menuItemScrollDx.Checked && ArcClientObjMgr.Caches.Dx.ScrollNeeded)
                {
                    (content as DxWindow).AutoScrollGrid();
                }
                if ((content is AnnWindow) && menus.menuItemScrollAnn.Checked && ArcClientObjMgr.Caches.Ann.ScrollNeeded)
                {
                    (content as AnnWindow).AutoScrollGrid();
                }
                if ((content is WxWindow) && menus.menuItemScrollWx.Checked && ArcClientObjMgr.Caches.Wx.ScrollNeeded)
                {
                    (content as WxWindow).AutoScrollGrid();
                }
            }
            // The flags are cleared after the loop whether or not any window scrolled, so a
            // request made while auto-scroll is unchecked is dropped, not kept for later.
            ArcClientObjMgr.Caches.Dx.ScrollNeeded = false;
            ArcClientObjMgr.Caches.Ann.ScrollNeeded = false;
            ArcClientObjMgr.Caches.Wx.ScrollNeeded = false;
        }
        private void Wwv_Click(object sender, EventArgs e)
        {
            WwvWindow window = new WwvWindow();
            // The manager is assigned before Show so the window has its data source when it first
            // loads.
            window.ArcClientObjMgr = ArcClientObjMgr;
            window.Show(menus.dockPanel);
        }
        private void ScrollDx_Click(object sender, EventArgs e)
        {
            // The three scroll toggles only flip the checkmark; AutoScrollWindows reads it on the
            // next tick.
            menus.menuItemScrollDx.Checked = !menus.menuItemScrollDx.Checked;
        }
        private void ScrollAnn_Click(object sender, EventArgs e)
        {
            menus.menuItemScrollAnn.Checked = !menus.menuItemScrollAnn.Checked;
        }
        private void ScrollWx_Click(object sender, EventArgs e)
        {
            menus.menuItemScrollWx.Checked = !menus.menuItemScrollWx.Checked;
        }
        private void UpdateCty_Click(object sender, EventArgs e)
        {
            // Modal dialogs are disposed right after ShowDialog returns; ShowDialog does not
            // dispose them on close.
            Form form = new FrmUpdateCty(ArcClientObjMgr.Cfg.ClientCty.Url);
            form.ShowDialog();
            form.Dispose();
        }
        private void Settings_Click(object sender, EventArgs e)
        {
            var form = new FrmSettings(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Skips binding-time events, does nothing when the combo text is "Appearance", and refuses
        /// to connect without a configured callsign.
        /// </summary>
        private void Connection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;
            ArcClientConnectDat node = null;
            if (menus.comboConnect.Text == "Appearance")
                return;
            if (string.IsNullOrEmpty(ArcClientObjMgr.Cfg.Call))
            {
                MessageBox.Show("Enter your callsign in the settings before connecting.", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Moving the selection back to the first entry keeps the combo from showing a node
                // that was never connected.
                menus.comboConnect.SelectedIndex = 0;
                return;
            }
            // The current link is always dropped first, so an item that is not an
            // ArcClientConnectDat leaves the client disconnected.
            ArcClientObjMgr.Io.Disconnect();
            node = menus.comboConnect.SelectedItem as ArcClientConnectDat;
            if (node != null)
            {
                ArcClientObjMgr.Io.Connect(node);
            }
        }
        private void CallsignCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a telnet session to this machine on the configured TelnetServer port; a
                // start failure is shown to the user instead of logged.
                Process.Start("telnet.exe", "localhost " + ArcClientObjMgr.Cfg.TelnetServer.Port);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Callsign");
            }
        }
        private void DxRate_Click(object sender, EventArgs e)
        {
            Form form = new DxSpotRateGraph(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }
        private void SkimmerRate_Click(object sender, EventArgs e)
        {
            Form form = new SkimmerSpotRateGraph(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }
        private void DxFilterViewer_Click(object sender, EventArgs e)
        {
            Form form = new FilterViewer(ArcClientObjMgr, FilterType.Dx);
            form.ShowDialog();
            form.Dispose();
        }
        private void AnnFilterViewer_Click(object sender, EventArgs e)
        {
            Form form = new FilterViewer(ArcClientObjMgr, FilterType.Ann);
            form.ShowDialog();
            form.Dispose();
        }
        private void WxFilterViewer_Click(object sender, EventArgs e)
        {
            Form form = new FilterViewer(ArcClientObjMgr, FilterType.Wx);
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Default, None and Pick each open a new DX window; None passes empty strings for both
        /// name and filter.
        /// </summary>
        private void DxDefault_Click(object sender, EventArgs e)
        {
            OpenDxWindow(ArcClientObjMgr.Cfg.Filters.Dx.DefaultFilterName, ArcClientObjMgr.Cfg.Filters.Dx.DefaultFilter);
        }
        private void DxNone_Click(object sender, EventArgs e)
        {
            OpenDxWindow(string.Empty, string.Empty);
        }
        private void DxPick_Click(object sender, EventArgs e)
        {
            FilterPicker form = new FilterPicker(ArcClientObjMgr, FilterType.Dx);
            form.ShowDialog();
            // A window opens only when the picker closes with OK; cancelling just disposes the
            // picker.
            if (form.DialogResult == DialogResult.OK)
            {
                OpenDxWindow(form.FilterName, form.Filter);
            }
            form.Dispose();
        }
        /// <summary>
        /// Each call creates a separate window, so several DX windows with different filters can be
        /// docked at once. Filter and manager are set before Show.
        /// </summary>
        private void OpenDxWindow(string filterName, string filter)
        {
            DxWindow window = new DxWindow();
            window.FilterName = filterName;
            window.Filter = filter;
            window.ArcClientObjMgr = ArcClientObjMgr;
            window.Show(menus.dockPanel);
        }
        private void AnnDefault_Click(object sender, EventArgs e)
        {
            OpenAnnWindow(ArcClientObjMgr.Cfg.Filters.Ann.DefaultFilterName, ArcClientObjMgr.Cfg.Filters.Ann.DefaultFilter);
        }
        private void AnnNone_Click(object sender, EventArgs e)
        {
            OpenAnnWindow(string.Empty, string.Empty);
        }
        private void AnnPick_Click(object sender, EventArgs e)
        {
            FilterPicker form = new FilterPicker(ArcClientObjMgr, FilterType.Ann);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                OpenAnnWindow(form.FilterName, form.Filter);
            }
            form.Dispose();
        }
        /// <summary>
        /// Same pattern as OpenDxWindow for announcement windows.
        /// </summary>
        private void OpenAnnWindow(string filterName, string filter)
        {
            AnnWindow window = new AnnWindow();
            window.FilterName = filterName;
            window.Filter = filter;
            window.ArcClientObjMgr = ArcClientObjMgr;
            window.Show(menus.dockPanel);
        }
        private void WxDefault_Click(object sender, EventArgs e)
        {
            OpenWxWindow(ArcClientObjMgr.Cfg.Filters.Wx.DefaultFilterName, ArcClientObjMgr.Cfg.Filters.Wx.DefaultFilter);
        }
        private void WxNone_Click(object sender, EventArgs e)
        {
            OpenWxWindow(string.Empty, string.Empty);
        }
        private void WxPick_Click(object sender, EventArgs e)
        {
            FilterPicker form = new FilterPicker(ArcClientObjMgr, FilterType.Wx);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                OpenWxWindow(form.FilterName, form.Filter);
            }
            form.Dispose();
        }
        /// <summary>
        /// Same pattern as OpenDxWindow for WX windows.
        /// </summary>
        private void OpenWxWindow(string filterName, string filter)
        {
            WxWindow window = new WxWindow();
            window.FilterName = filterName;
            window.Filter = filter;
            window.ArcClientObjMgr = ArcClientObjMgr;
            window.Show(menus.dockPanel);
        }
        private void Multimedia_Click(object sender, EventArgs e)
        {
            Form form = new CfgMultimedia(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }
        private void FullAnnounce_Click(object sender, EventArgs e)
        {
            // Config is toggled first and the checkmark then copies it, so the two cannot drift
            // apart.
            ArcClientObjMgr.Cfg.Multimedia.FullAnnounce = !ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
            menus.menuItemFullAnnounce.Checked = ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
        }
        private void Alert_Click(object sender, EventArgs e)
        {
            ArcClientObjMgr.Cfg.Multimedia.Alert = !ArcClientObjMgr.Cfg.Multimedia.Alert;
            menus.menuItemAlert.Checked = ArcClientObjMgr.Cfg.Multimedia.Alert;
        }
        private void Help_Click(object sender, EventArgs e)
        {
            try
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                string directory = Path.GetDirectoryName(assembly.Location);
                // Builds the help page path from the entry assembly's folder and lets the shell
                // open it with its associated program.
                Process.Start(directory + "/docs/help.html");
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }
        private void Email_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("mailto:support@cluster.example", "nothing here yet");
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }
        private void About_Click(object sender, EventArgs e)
        {
            HelpAboutClient about = new HelpAboutClient();
            // The About box gets the configured callsign and the long version string.
            about.Init(ArcClientObjMgr.Cfg.Call, UtilsVersion.LongVersionAndBits);
            about.ShowDialog();
            about.Dispose();
        }
        private void FilterWizard_Click(object sender, EventArgs e)
        {
            Form form = new DxFilterWizard(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }
        private void Spots_Click(object sender, EventArgs e)
        {
            Form form = null;
            // Node dialogs need the first IO client to be connected; otherwise a warning is shown
            // and no dialog opens.
            if (ArcClientObjMgr.Io.ArxClients[0].IsConnected)
            {
                form = new SpotForm(ArcClientObjMgr);
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                MessageBox.Show("Not connected", "Spots", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void ClusterNode_Click(object sender, EventArgs e)
        {
            if (ArcClientObjMgr.Io.ArxClients[0].IsConnected)
            {
                // Cluster Node and Users open the same WxSpotForm; the boolean chooses between
                // them, true for cluster node and false for users.
                Form form = new WxSpotForm(ArcClientObjMgr, true);
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                MessageBox.Show("Not connected", "Cluster Node", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void Users_Click(object sender, EventArgs e)
        {
            if (ArcClientObjMgr.Io.ArxClients[0].IsConnected)
            {
                Form form = new WxSpotForm(ArcClientObjMgr, false);
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                MessageBox.Show("Not connected", "Users", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void HelpMenu_Click(object sender, EventArgs e)
        {
        }
        private void Network_Click(object sender, EventArgs e)
        {
            Form form = new DxClusterNetwork(ArcClientObjMgr);
            form.ShowDialog();
            form.Dispose();
        }

        private void Response_Click(object sender, EventArgs e)
        {
            try
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                string directory = Path.GetDirectoryName(assembly.Location);
                // Asks the shell to open the Response folder beside the executable.
                Process.Start(directory + "\\Response");
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }

        /// <summary>
        /// Disables the Help menu's Contents item.
        /// </summary>
        public void DisableLogViewing()
        {
            menuItemHelp.Enabled = false;

        }
        /// <summary>
        /// Takes the node's callsign only while the configured callsign is still the "NEW"
        /// placeholder, so a callsign the user set is never overwritten.
        /// </summary>
        public void CheckCall(string nodeCall)
        {
            if (ArcClientObjMgr.Cfg.Call == "NEW")
            {
                ArcClientObjMgr.Cfg.Call = nodeCall;
            }
        }
        private void WeatherRadar_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("iexplore.exe", "http://www.weather.gov/radar/");
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }
        private void Spc_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("iexplore.exe", "http://www.spc.noaa.gov/");
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
        }
        /// <summary>
        /// Disposing `components` also disposes the timer, which was created in that container, so
        /// no tick fires after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Init
        /// <summary>
        /// Builds the dock panel skin, menu tree, tool strip and timer and wires every handler.
        /// Several `menus` field names do not match their menu text (for example undoMenuItem is DX
        /// "None"), so follow the Click wiring, not the names. The timer is enabled here, so ticks
        /// start once the message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DockPanelSkin panelSkin = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin = new AutoHideStripSkin();
            DockPanelGradient gradient = new DockPanelGradient();
            TabGradient gradient2 = new TabGradient();
            DockPaneStripSkin skin2 = new DockPaneStripSkin();
            DockPaneStripGradient gradient3 = new DockPaneStripGradient();
            TabGradient gradient4 = new TabGradient();
            DockPanelGradient gradient5 = new DockPanelGradient();
            TabGradient gradient6 = new TabGradient();
            DockPaneStripToolWindowGradient gradient7 = new DockPaneStripToolWindowGradient();
            TabGradient gradient8 = new TabGradient();
            TabGradient gradient9 = new TabGradient();
            DockPanelGradient gradient10 = new DockPanelGradient();
            TabGradient gradient11 = new TabGradient();
            TabGradient gradient12 = new TabGradient();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ArcClientMain));
            statusStrip = new StatusStrip();
            menus.dockPanel = new DockPanel();
            mainMenu = new MenuStrip();
            menuItemFile = new ToolStripMenuItem();
            menus.fileMenu = new ToolStripMenuItem();
            menus.menuItemConfig = new ToolStripMenuItem();
            menus.optionsMenuItem = new ToolStripMenuItem();
            menus.windowMenuItem = new ToolStripMenuItem();
            menus.windowSeparator = new ToolStripSeparator();
            menus.closeMenuItem = new ToolStripMenuItem();
            configSeparator = new ToolStripSeparator();
            menuItemDxWindow = new ToolStripMenuItem();
            menuItemDxDefault = new ToolStripMenuItem();
            menus.undoMenuItem = new ToolStripMenuItem();
            menus.redoMenuItem = new ToolStripMenuItem();
            menuItemAnnWindow = new ToolStripMenuItem();
            menus.cutMenuItem = new ToolStripMenuItem();
            menuItemAnnNone = new ToolStripMenuItem();
            menus.copyMenuItem = new ToolStripMenuItem();
            menus.viewMenu = new ToolStripMenuItem();
            menuItemWxDefault = new ToolStripMenuItem();
            menuItemWxNone = new ToolStripMenuItem();
            menus.pasteMenuItem = new ToolStripMenuItem();
            menuItemWwv = new ToolStripMenuItem();
            menuItemFilters = new ToolStripMenuItem();
            menus.printMenuItem = new ToolStripMenuItem();
            menuItemAnnFilterViewer = new ToolStripMenuItem();
            menus.printPreviewMenuItem = new ToolStripMenuItem();
            filtersSeparator = new ToolStripSeparator();
            menuItemFilterWizard = new ToolStripMenuItem();
            menuItemAutoScroll = new ToolStripMenuItem();
            menus.menuItemScrollDx = new ToolStripMenuItem();
            menus.menuItemScrollAnn = new ToolStripMenuItem();
            menus.menuItemScrollWx = new ToolStripMenuItem();
            menus.menuItemNode = new ToolStripMenuItem();
            menuItemSpots = new ToolStripMenuItem();
            menus.resetLayoutMenuItem = new ToolStripMenuItem();
            menuItemUsers = new ToolStripMenuItem();
            menuItemGraphs = new ToolStripMenuItem();
            menuItemDxRate = new ToolStripMenuItem();
            menuItemSkimmerRate = new ToolStripMenuItem();
            menus.menuItemMultimedia = new ToolStripMenuItem();
            menus.selectAllMenuItem = new ToolStripMenuItem();
            menus.editSeparator = new ToolStripSeparator();
            menus.menuItemFullAnnounce = new ToolStripMenuItem();
            menus.menuItemAlert = new ToolStripMenuItem();
            menuItemTools = new ToolStripMenuItem();
            menuItemUpdateCty = new ToolStripMenuItem();
            toolsSeparator = new ToolStripSeparator();
            menus.openMenuItem = new ToolStripMenuItem();
            menus.menuItemHelpMenu = new ToolStripMenuItem();
            menus.cascadeMenuItem = new ToolStripMenuItem();
            helpSeparator = new ToolStripSeparator();
            menuItemHelp = new ToolStripMenuItem();
            menus.viewSeparator = new ToolStripSeparator();
            menuItemEmail = new ToolStripMenuItem();
            menus.newSeparator = new ToolStripSeparator();
            menus.tileMenuItem = new ToolStripMenuItem();
            menus.arrangeMenuItem = new ToolStripMenuItem();
            menuItemSpc = new ToolStripMenuItem();
            menus.tileSeparator = new ToolStripSeparator();
            menuItemAbout = new ToolStripMenuItem();
            timer = new System.Windows.Forms.Timer(components);
            menus.toolStrip = new ToolStrip();
            labelConnect = new ToolStripLabel();
            menus.comboConnect = new ToolStripComboBox();
            buttonStatus = new ToolStripButton();
            menus.fileSeparator = new ToolStripSeparator();
            menus.toolStripContainer = new ToolStripContainer();
            mainMenu.SuspendLayout();
            menus.toolStrip.SuspendLayout();
            menus.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            menus.toolStripContainer.ContentPanel.SuspendLayout();
            menus.toolStripContainer.TopToolStripPanel.SuspendLayout();
            menus.toolStripContainer.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip.Dock = DockStyle.None;
            statusStrip.Location = new System.Drawing.Point(0, 0);
            statusStrip.Name = "statusStrip1";
            statusStrip.Size = new System.Drawing.Size(868, 22);
            statusStrip.TabIndex = 1;
            statusStrip.Text = "statusStrip1";
            // 
            // dockPanel
            // 
            menus.dockPanel.ActiveAutoHideContent = null;
            menus.dockPanel.Dock = DockStyle.Fill;
            menus.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            menus.dockPanel.DockBottomPortion = 150d;
            menus.dockPanel.DockLeftPortion = 200d;
            menus.dockPanel.DockRightPortion = 200d;
            menus.dockPanel.DockTopPortion = 150d;
            menus.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            menus.dockPanel.Location = new System.Drawing.Point(0, 0);
            menus.dockPanel.Name = "dockPanel";
            menus.dockPanel.Size = new System.Drawing.Size(868, 438);
            gradient.EndColor = System.Drawing.SystemColors.Control;
            gradient.StartColor = System.Drawing.SystemColors.Control;
            autoHideStripSkin.DockStripGradient = gradient;
            gradient2.EndColor = System.Drawing.SystemColors.Control;
            gradient2.StartColor = System.Drawing.SystemColors.Control;
            gradient2.TextColor = System.Drawing.SystemColors.ControlText;
            autoHideStripSkin.TabGradient = gradient2;
            autoHideStripSkin.TextFont = new System.Drawing.Font("Tahoma", 8.25f);
            panelSkin.AutoHideStripSkin = autoHideStripSkin;
            gradient4.EndColor = System.Drawing.SystemColors.ControlLightLight;
            gradient4.StartColor = System.Drawing.SystemColors.ControlLightLight;
            gradient4.TextColor = System.Drawing.SystemColors.ControlText;
            gradient3.ActiveTabGradient = gradient4;
            gradient5.EndColor = System.Drawing.SystemColors.Control;
            gradient5.StartColor = System.Drawing.SystemColors.Control;
            gradient3.DockStripGradient = gradient5;
            gradient6.EndColor = System.Drawing.SystemColors.ControlLight;
            gradient6.StartColor = System.Drawing.SystemColors.ControlLight;
            gradient6.TextColor = System.Drawing.SystemColors.ControlText;
            gradient3.InactiveTabGradient = gradient6;
            skin2.DocumentGradient = gradient3;
            skin2.TextFont = new System.Drawing.Font("Tahoma", 8.25f);
            gradient8.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            gradient8.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradient8.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            gradient8.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            gradient7.ActiveCaptionGradient = gradient8;
            gradient9.EndColor = System.Drawing.SystemColors.ControlLightLight;
            gradient9.StartColor = System.Drawing.SystemColors.ControlLightLight;
            gradient9.TextColor = System.Drawing.SystemColors.ControlText;
            gradient7.ActiveTabGradient = gradient9;
            gradient10.EndColor = System.Drawing.SystemColors.Control;
            gradient10.StartColor = System.Drawing.SystemColors.Control;
            gradient7.DockStripGradient = gradient10;
            gradient11.EndColor = System.Drawing.SystemColors.Control;
            gradient11.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradient11.StartColor = System.Drawing.SystemColors.Control;
            gradient11.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            gradient7.InactiveCaptionGradient = gradient11;
            gradient12.EndColor = System.Drawing.Color.Transparent;
            gradient12.StartColor = System.Drawing.Color.Transparent;
            gradient12.TextColor = System.Drawing.SystemColors.ControlText;
            gradient7.InactiveTabGradient = gradient12;
            skin2.ToolWindowGradient = gradient7;
            panelSkin.DockPaneStripSkin = skin2;
            menus.dockPanel.Skin = panelSkin;
            menus.dockPanel.TabIndex = 2;
            // 
            // mainMenu
            // 
            mainMenu.Dock = DockStyle.None;
            mainMenu.GripStyle = ToolStripGripStyle.Visible;
            mainMenu.Items.AddRange(new ToolStripItem[] {
            menuItemFile,
            menus.menuItemConfig,
            menuItemFilters,
            menuItemAutoScroll,
            menus.menuItemNode,
            menuItemGraphs,
            menus.menuItemMultimedia,
            menuItemTools,
            menus.menuItemHelpMenu});
            mainMenu.Location = new System.Drawing.Point(3, 25);
            mainMenu.Name = "mainMenu";
            mainMenu.Size = new System.Drawing.Size(447, 24);
            mainMenu.Stretch = false;
            mainMenu.TabIndex = 4;
            mainMenu.Text = "MainMenu";
            // 
            // menuItemFile
            // 
            menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
            menus.fileMenu});
            menuItemFile.Name = "menuItemFile";
            menuItemFile.Size = new System.Drawing.Size(35, 20);
            menuItemFile.Text = "File";
            // 
            // fileMenu
            // 
            menus.fileMenu.Name = "fileMenu";
            menus.fileMenu.Size = new System.Drawing.Size(103, 22);
            menus.fileMenu.Text = "Exit";
            menus.fileMenu.Click += new EventHandler(Exit_Click);
            // 
            // menuItemConfig
            // 
            menus.menuItemConfig.DropDownItems.AddRange(new ToolStripItem[] {
            menus.optionsMenuItem,
            menus.windowSeparator,
            menus.closeMenuItem,
            configSeparator,
            menuItemDxWindow,
            menuItemAnnWindow,
            menus.viewMenu,
            menuItemWwv});
            menus.menuItemConfig.Name = "menuItemConfig";
            menus.menuItemConfig.Size = new System.Drawing.Size(41, 20);
            menus.menuItemConfig.Text = "Config";
            // 
            // optionsMenuItem
            // 
            menus.optionsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            menus.windowMenuItem});
            menus.optionsMenuItem.Name = "optionsMenuItem";
            menus.optionsMenuItem.Size = new System.Drawing.Size(178, 22);
            menus.optionsMenuItem.Text = "Cluster";
            // 
            // windowMenuItem
            // 
            menus.windowMenuItem.Name = "windowMenuItem";
            menus.windowMenuItem.Size = new System.Drawing.Size(140, 22);
            menus.windowMenuItem.Text = "Network";
            menus.windowMenuItem.Click += new EventHandler(Network_Click);
            // 
            // windowSeparator
            // 
            menus.windowSeparator.Name = "windowSeparator";
            menus.windowSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // closeMenuItem
            // 
            menus.closeMenuItem.Name = "closeMenuItem";
            menus.closeMenuItem.Size = new System.Drawing.Size(178, 22);
            menus.closeMenuItem.Text = "Check Callsign";
            menus.closeMenuItem.Click += new EventHandler(CallsignCheck_Click);
            // 
            // configSeparator
            // 
            configSeparator.Name = "configSeparator";
            configSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // menuItemDxWindow
            // 
            menuItemDxWindow.DropDownItems.AddRange(new ToolStripItem[] {
            menuItemDxDefault,
            menus.undoMenuItem,
            menus.redoMenuItem});
            menuItemDxWindow.Name = "menuItemDxWindow";
            menuItemDxWindow.Size = new System.Drawing.Size(178, 22);
            menuItemDxWindow.Text = "DX Display Filter";
            // 
            // menuItemDxDefault
            // 
            menuItemDxDefault.Name = "menuItemDxDefault";
            menuItemDxDefault.Size = new System.Drawing.Size(147, 22);
            menuItemDxDefault.Text = "Default Filter";
            menuItemDxDefault.Click += new EventHandler(DxDefault_Click);
            // 
            // undoMenuItem
            // 
            menus.undoMenuItem.Name = "undoMenuItem";
            menus.undoMenuItem.Size = new System.Drawing.Size(147, 22);
            menus.undoMenuItem.Text = "None";
            menus.undoMenuItem.Click += new EventHandler(DxNone_Click);
            // 
            // redoMenuItem
            // 
            menus.redoMenuItem.Name = "redoMenuItem";
            menus.redoMenuItem.Size = new System.Drawing.Size(147, 22);
            menus.redoMenuItem.Text = "Select Filter...";
            menus.redoMenuItem.Click += new EventHandler(DxPick_Click);
            // 
            // menuItemAnnWindow
            // 
            menuItemAnnWindow.DropDownItems.AddRange(new ToolStripItem[] {
            menus.cutMenuItem,
            menuItemAnnNone,
            menus.copyMenuItem});
            menuItemAnnWindow.Name = "menuItemAnnWindow";
            menuItemAnnWindow.Size = new System.Drawing.Size(178, 22);
            menuItemAnnWindow.Text = "Announcements";
            // 
            // cutMenuItem
            // 
            menus.cutMenuItem.Name = "cutMenuItem";
            menus.cutMenuItem.Size = new System.Drawing.Size(147, 22);
            menus.cutMenuItem.Text = "Default Filter";
            menus.cutMenuItem.Click += new EventHandler(AnnDefault_Click);
            // 
            // menuItemAnnNone
            // 
            menuItemAnnNone.Name = "menuItemAnnNone";
            menuItemAnnNone.Size = new System.Drawing.Size(147, 22);
            menuItemAnnNone.Text = "None";
            menuItemAnnNone.Click += new EventHandler(AnnNone_Click);
            // 
            // copyMenuItem
            // 
            menus.copyMenuItem.Name = "copyMenuItem";
            menus.copyMenuItem.Size = new System.Drawing.Size(147, 22);
            menus.copyMenuItem.Text = "Select Filter...";
            menus.copyMenuItem.Click += new EventHandler(AnnPick_Click);
            // 
            // viewMenu
            // 
            menus.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
            menuItemWxDefault,
            menuItemWxNone,
            menus.pasteMenuItem});
            menus.viewMenu.Name = "viewMenu";
            menus.viewMenu.Size = new System.Drawing.Size(178, 22);
            menus.viewMenu.Text = "WX";
            // 
            // menuItemWxDefault
            // 
            menuItemWxDefault.Name = "menuItemWxDefault";
            menuItemWxDefault.Size = new System.Drawing.Size(147, 22);
            menuItemWxDefault.Text = "Default Filter";
            menuItemWxDefault.Click += new EventHandler(WxDefault_Click);
            // 
            // menuItemWxNone
            // 
            menuItemWxNone.Name = "menuItemWxNone";
            menuItemWxNone.Size = new System.Drawing.Size(147, 22);
            menuItemWxNone.Text = "None";
            menuItemWxNone.Click += new EventHandler(WxNone_Click);
            // 
            // pasteMenuItem
            // 
            menus.pasteMenuItem.Name = "pasteMenuItem";
            menus.pasteMenuItem.Size = new System.Drawing.Size(147, 22);
            menus.pasteMenuItem.Text = "Select Filter...";
            menus.pasteMenuItem.Click += new EventHandler(WxPick_Click);
            // 
            // menuItemWwv
            // 
            menuItemWwv.Name = "menuItemWwv";
            menuItemWwv.Size = new System.Drawing.Size(178, 22);
            menuItemWwv.Text = "WWV";
            menuItemWwv.Click += new EventHandler(Wwv_Click);
            // 
            // menuItemFilters
            // 
            menuItemFilters.DropDownItems.AddRange(new ToolStripItem[] {
            menus.printMenuItem,
            menuItemAnnFilterViewer,
            menus.printPreviewMenuItem,
            filtersSeparator,
            menuItemFilterWizard});
            menuItemFilters.Name = "menuItemFilters";
            menuItemFilters.Size = new System.Drawing.Size(48, 20);
            menuItemFilters.Text = "Filters";
            // 
            // printMenuItem
            // 
            menus.printMenuItem.Name = "printMenuItem";
            menus.printMenuItem.Size = new System.Drawing.Size(195, 22);
            menus.printMenuItem.Text = "Show Spots";
            menus.printMenuItem.Click += new EventHandler(DxFilterViewer_Click);
            // 
            // menuItemAnnFilterViewer
            // 
            menuItemAnnFilterViewer.Name = "menuItemAnnFilterViewer";
            menuItemAnnFilterViewer.Size = new System.Drawing.Size(195, 22);
            menuItemAnnFilterViewer.Text = "Show Announcements";
            menuItemAnnFilterViewer.Click += new EventHandler(AnnFilterViewer_Click);
            // 
            // printPreviewMenuItem
            // 
            menus.printPreviewMenuItem.Name = "printPreviewMenuItem";
            menus.printPreviewMenuItem.Size = new System.Drawing.Size(195, 22);
            menus.printPreviewMenuItem.Text = "Show Alerts";
            menus.printPreviewMenuItem.Click += new EventHandler(WxFilterViewer_Click);
            // 
            // filtersSeparator
            // 
            filtersSeparator.Name = "filtersSeparator";
            filtersSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // menuItemFilterWizard
            // 
            menuItemFilterWizard.Name = "menuItemFilterWizard";
            menuItemFilterWizard.Size = new System.Drawing.Size(195, 22);
            menuItemFilterWizard.Text = "DX Filter Wizard";
            menuItemFilterWizard.Click += new EventHandler(FilterWizard_Click);
            // 
            // menuItemAutoScroll
            // 
            menuItemAutoScroll.DropDownItems.AddRange(new ToolStripItem[] {
            menus.menuItemScrollDx,
            menus.menuItemScrollAnn,
            menus.menuItemScrollWx});
            menuItemAutoScroll.Name = "menuItemAutoScroll";
            menuItemAutoScroll.Size = new System.Drawing.Size(71, 20);
            menuItemAutoScroll.Text = "AutoScroll";
            // 
            // menuItemScrollDx
            // 
            menus.menuItemScrollDx.Checked = true;
            menus.menuItemScrollDx.CheckState = CheckState.Checked;
            menus.menuItemScrollDx.Name = "menuItemScrollDx";
            menus.menuItemScrollDx.Size = new System.Drawing.Size(138, 22);
            menus.menuItemScrollDx.Text = "DX";
            menus.menuItemScrollDx.Click += new EventHandler(ScrollDx_Click);
            // 
            // menuItemScrollAnn
            // 
            menus.menuItemScrollAnn.Checked = true;
            menus.menuItemScrollAnn.CheckState = CheckState.Checked;
            menus.menuItemScrollAnn.Name = "menuItemScrollAnn";
            menus.menuItemScrollAnn.Size = new System.Drawing.Size(138, 22);
            menus.menuItemScrollAnn.Text = "Announcements";
            menus.menuItemScrollAnn.Click += new EventHandler(ScrollAnn_Click);
            // 
            // menuItemScrollWx
            // 
            menus.menuItemScrollWx.Checked = true;
            menus.menuItemScrollWx.CheckState = CheckState.Checked;
            menus.menuItemScrollWx.Name = "menuItemScrollWx";
            menus.menuItemScrollWx.Size = new System.Drawing.Size(138, 22);
            menus.menuItemScrollWx.Text = "WX";
            menus.menuItemScrollWx.Click += new EventHandler(ScrollWx_Click);
            // 
            // menuItemNode
            // 
            menus.menuItemNode.DropDownItems.AddRange(new ToolStripItem[] {
            menuItemSpots,
            menus.resetLayoutMenuItem,
            menuItemUsers});
            menus.menuItemNode.Name = "menuItemNode";
            menus.menuItemNode.Size = new System.Drawing.Size(41, 20);
            menus.menuItemNode.Text = "Node";
            // 
            // menuItemSpots
            // 
            menuItemSpots.Name = "menuItemSpots";
            menuItemSpots.Size = new System.Drawing.Size(133, 22);
            menuItemSpots.Text = "Spots";
            menuItemSpots.Click += new EventHandler(Spots_Click);
            // 
            // resetLayoutMenuItem
            // 
            menus.resetLayoutMenuItem.Name = "resetLayoutMenuItem";
            menus.resetLayoutMenuItem.Size = new System.Drawing.Size(133, 22);
            menus.resetLayoutMenuItem.Text = "Cluster Network";
            menus.resetLayoutMenuItem.Click += new EventHandler(ClusterNode_Click);
            // 
            // menuItemUsers
            // 
            menuItemUsers.Name = "menuItemUsers";
            menuItemUsers.Size = new System.Drawing.Size(133, 22);
            menuItemUsers.Text = "Users";
            menuItemUsers.Click += new EventHandler(Users_Click);
            // 
            // menuItemGraphs
            // 
            menuItemGraphs.DropDownItems.AddRange(new ToolStripItem[] {
            menuItemDxRate,
            menuItemSkimmerRate});
            menuItemGraphs.Name = "menuItemGraphs";
            menuItemGraphs.Size = new System.Drawing.Size(48, 20);
            menuItemGraphs.Text = "Graphs";
            // 
            // menuItemDxRate
            // 
            menuItemDxRate.Name = "menuItemDxRate";
            menuItemDxRate.Size = new System.Drawing.Size(180, 22);
            menuItemDxRate.Text = "Display Realtime Rate";
            menuItemDxRate.Click += new EventHandler(DxRate_Click);
            // 
            // menuItemSkimmerRate
            // 
            menuItemSkimmerRate.Name = "menuItemSkimmerRate";
            menuItemSkimmerRate.Size = new System.Drawing.Size(180, 22);
            menuItemSkimmerRate.Text = "Display Skimmer Rate";
            menuItemSkimmerRate.Click += new EventHandler(SkimmerRate_Click);
            // 
            // menuItemMultimedia
            // 
            menus.menuItemMultimedia.DropDownItems.AddRange(new ToolStripItem[] {
            menus.selectAllMenuItem,
            menus.editSeparator,
            menus.menuItemFullAnnounce,
            menus.menuItemAlert});
            menus.menuItemMultimedia.Name = "menuItemMultimedia";
            menus.menuItemMultimedia.Size = new System.Drawing.Size(69, 20);
            menus.menuItemMultimedia.Text = "Multimedia";
            // 
            // selectAllMenuItem
            // 
            menus.selectAllMenuItem.Name = "selectAllMenuItem";
            menus.selectAllMenuItem.Size = new System.Drawing.Size(152, 22);
            menus.selectAllMenuItem.Text = "Configure";
            menus.selectAllMenuItem.Click += new EventHandler(Multimedia_Click);
            // 
            // editSeparator
            // 
            menus.editSeparator.Name = "editSeparator";
            menus.editSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // menuItemFullAnnounce
            // 
            menus.menuItemFullAnnounce.Name = "menuItemFullAnnounce";
            menus.menuItemFullAnnounce.Size = new System.Drawing.Size(152, 22);
            menus.menuItemFullAnnounce.Text = "Full Announce";
            menus.menuItemFullAnnounce.Click += new EventHandler(FullAnnounce_Click);
            // 
            // menuItemAlert
            // 
            menus.menuItemAlert.Name = "menuItemAlert";
            menus.menuItemAlert.Size = new System.Drawing.Size(152, 22);
            menus.menuItemAlert.Text = "Alert";
            menus.menuItemAlert.Click += new EventHandler(Alert_Click);
            // 
            // menuItemTools
            // 
            menuItemTools.DropDownItems.AddRange(new ToolStripItem[] {
            menuItemUpdateCty,
            toolsSeparator,
            menus.openMenuItem});
            menuItemTools.Name = "menuItemTools";
            menuItemTools.Size = new System.Drawing.Size(44, 20);
            menuItemTools.Text = "Tools";
            // 
            // menuItemUpdateCty
            // 
            menuItemUpdateCty.Name = "menuItemUpdateCty";
            menuItemUpdateCty.Size = new System.Drawing.Size(185, 22);
            menuItemUpdateCty.Text = "Update Country File";
            menuItemUpdateCty.Click += new EventHandler(UpdateCty_Click);
            // 
            // toolsSeparator
            // 
            toolsSeparator.Name = "toolsSeparator";
            toolsSeparator.Size = new System.Drawing.Size(182, 6);
            // 
            // openMenuItem
            // 
            menus.openMenuItem.Name = "openMenuItem";
            menus.openMenuItem.Size = new System.Drawing.Size(185, 22);
            menus.openMenuItem.Text = "Settings";
            menus.openMenuItem.Click += new EventHandler(Settings_Click);
            // 
            // menuItemHelpMenu
            // 
            menus.menuItemHelpMenu.DropDownItems.AddRange(new ToolStripItem[] {
            menus.cascadeMenuItem,
            helpSeparator,
            menuItemHelp,
            menus.viewSeparator,
            menuItemEmail,
            menus.newSeparator,
            menus.tileMenuItem,
            menus.tileSeparator,
            menuItemAbout});
            menus.menuItemHelpMenu.Name = "menuItemHelpMenu";
            menus.menuItemHelpMenu.Size = new System.Drawing.Size(40, 20);
            menus.menuItemHelpMenu.Text = "Help";
            menus.menuItemHelpMenu.Click += new EventHandler(HelpMenu_Click);
            // 
            // cascadeMenuItem
            // 
            menus.cascadeMenuItem.Name = "cascadeMenuItem";
            menus.cascadeMenuItem.Size = new System.Drawing.Size(156, 22);
            menus.cascadeMenuItem.Text = "Response";
            menus.cascadeMenuItem.Click += new EventHandler(Response_Click);
            // 
            // helpSeparator
            // 
            helpSeparator.Name = "helpSeparator";
            helpSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // menuItemHelp
            // 
            menuItemHelp.Name = "menuItemHelp";
            menuItemHelp.Size = new System.Drawing.Size(156, 22);
            menuItemHelp.Text = "Contents";
            menuItemHelp.Click += new EventHandler(Help_Click);
            // 
            // viewSeparator
            // 
            menus.viewSeparator.Name = "viewSeparator";
            menus.viewSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // menuItemEmail
            // 
            menuItemEmail.Name = "menuItemEmail";
            menuItemEmail.Size = new System.Drawing.Size(156, 22);
            menuItemEmail.Text = "E-mail";
            menuItemEmail.Click += new EventHandler(Email_Click);
            // 
            // newSeparator
            // 
            menus.newSeparator.Name = "newSeparator";
            menus.newSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // tileMenuItem
            // 
            menus.tileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            menus.arrangeMenuItem,
            menuItemSpc});
            menus.tileMenuItem.Name = "tileMenuItem";
            menus.tileMenuItem.Size = new System.Drawing.Size(156, 22);
            menus.tileMenuItem.Text = "Weather";
            // 
            // arrangeMenuItem
            // 
            menus.arrangeMenuItem.Name = "arrangeMenuItem";
            menus.arrangeMenuItem.Size = new System.Drawing.Size(178, 22);
            menus.arrangeMenuItem.Text = "Weather Radar";
            menus.arrangeMenuItem.Click += new EventHandler(WeatherRadar_Click);
            // 
            // menuItemSpc
            // 
            menuItemSpc.Name = "menuItemSpc";
            menuItemSpc.Size = new System.Drawing.Size(178, 22);
            menuItemSpc.Text = "Storm Prediction Center";
            menuItemSpc.Click += new EventHandler(Spc_Click);
            // 
            // tileSeparator
            // 
            menus.tileSeparator.Name = "tileSeparator";
            menus.tileSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // menuItemAbout
            // 
            menuItemAbout.Name = "menuItemAbout";
            menuItemAbout.Size = new System.Drawing.Size(156, 22);
            menuItemAbout.Text = "About";
            menuItemAbout.Click += new EventHandler(About_Click);
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Interval = 200;
            timer.Tick += new EventHandler(Timer_Tick);
            // 
            // toolStrip
            // 
            menus.toolStrip.Dock = DockStyle.None;
            menus.toolStrip.Items.AddRange(new ToolStripItem[] {
            labelConnect,
            menus.comboConnect,
            buttonStatus,
            menus.fileSeparator});
            menus.toolStrip.Location = new System.Drawing.Point(3, 0);
            menus.toolStrip.Name = "toolStrip1";
            menus.toolStrip.Size = new System.Drawing.Size(180, 25);
            menus.toolStrip.TabIndex = 12;
            menus.toolStrip.Text = "toolStrip1";
            // 
            // labelConnect
            // 
            labelConnect.Name = "labelConnect";
            labelConnect.Size = new System.Drawing.Size(47, 22);
            labelConnect.Text = "Connect";
            // 
            // comboConnect
            // 
            menus.comboConnect.Name = "comboConnect";
            menus.comboConnect.Size = new System.Drawing.Size(92, 25);
            menus.comboConnect.SelectedIndexChanged += new EventHandler(Connection_SelectedIndexChanged);
            // 
            // buttonStatus
            // 
            buttonStatus.CheckOnClick = true;
            buttonStatus.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonStatus.Image = UiResources.GetStatusBitmap();
            buttonStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            buttonStatus.Name = "buttonStatus";
            buttonStatus.Size = new System.Drawing.Size(23, 22);
            buttonStatus.Text = "Status";
            // 
            // fileSeparator
            // 
            menus.fileSeparator.Name = "fileSeparator";
            menus.fileSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            menus.toolStripContainer.BottomToolStripPanel.Controls.Add(statusStrip);
            menus.toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            menus.toolStripContainer.ContentPanel.AutoScroll = true;
            menus.toolStripContainer.ContentPanel.Controls.Add(menus.dockPanel);
            menus.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(868, 438);
            menus.toolStripContainer.Dock = DockStyle.Fill;
            menus.toolStripContainer.LeftToolStripPanelVisible = false;
            menus.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            menus.toolStripContainer.Name = "toolStripContainer1";
            menus.toolStripContainer.RightToolStripPanelVisible = false;
            menus.toolStripContainer.Size = new System.Drawing.Size(868, 487);
            menus.toolStripContainer.TabIndex = 13;
            menus.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            menus.toolStripContainer.TopToolStripPanel.Controls.Add(menus.toolStrip);
            menus.toolStripContainer.TopToolStripPanel.Controls.Add(mainMenu);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(868, 487);
            Controls.Add(menus.toolStripContainer);
            Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = mainMenu;
            Name = "MainForm";
            Text = "ARC";
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            Load += new EventHandler(MainForm_Load);
            mainMenu.ResumeLayout(false);
            mainMenu.PerformLayout();
            menus.toolStrip.ResumeLayout(false);
            menus.toolStrip.PerformLayout();
            menus.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            menus.toolStripContainer.BottomToolStripPanel.PerformLayout();
            menus.toolStripContainer.ContentPanel.ResumeLayout(false);
            menus.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            menus.toolStripContainer.TopToolStripPanel.PerformLayout();
            menus.toolStripContainer.ResumeLayout(false);
            menus.toolStripContainer.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        #region Fields
        /// <summary>
        /// Owns the timer, so disposing the form stops it.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStrip;
        private MenuStrip mainMenu;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemDxWindow;
        private ToolStripMenuItem menuItemAnnWindow;
        private ToolStripMenuItem menuItemWwv;
        private System.Windows.Forms.Timer timer;
        private ToolStripLabel labelConnect;
        /// <summary>
        /// CheckOnClick toggles its checked state on click, while Timer_Tick swaps its image.
        /// </summary>
        private ToolStripButton buttonStatus;
        private ToolStripMenuItem menuItemAutoScroll;
        private ToolStripMenuItem menuItemTools;
        private ToolStripMenuItem menuItemUpdateCty;
        private ToolStripSeparator toolsSeparator;
        private ToolStripMenuItem menuItemEmail;
        private ToolStripMenuItem menuItemAbout;
        private ToolStripSeparator configSeparator;
        private ToolStripMenuItem menuItemGraphs;
        private ToolStripMenuItem menuItemDxRate;
        private ToolStripMenuItem menuItemSkimmerRate;
        private ToolStripMenuItem menuItemFilters;
        private ToolStripMenuItem menuItemAnnFilterViewer;
        private ToolStripMenuItem menuItemDxDefault;
        private ToolStripMenuItem menuItemAnnNone;
        private ToolStripMenuItem menuItemWxDefault;
        private ToolStripMenuItem menuItemWxNone;
        private ToolStripMenuItem menuItemHelp;
        private ToolStripSeparator filtersSeparator;
        private ToolStripMenuItem menuItemFilterWizard;
        private ToolStripMenuItem menuItemSpots;
        private ToolStripMenuItem menuItemUsers;
        private ToolStripSeparator helpSeparator;
        private ToolStripMenuItem menuItemSpc;
        /// <summary>
        /// Shared holder for the dock panel, connection combo and many menu items; most handlers
        /// read and write controls through it.
        /// </summary>
        private SpotForm.MenuHolder menus;
        #endregion
    }
}
