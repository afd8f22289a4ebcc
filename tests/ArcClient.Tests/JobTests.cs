/*
 * Drives the whole program through the main window. Each test opens a new ArcClientMain over an
 * emptied program folder, clicks menu items by their text path, and reads back windows, grids,
 * configuration and caches. Dialog handlers are registered with Support.WhenShown before the click
 * that opens the dialog. Node tests start a local Node and set the connect box to it. Lines from
 * the network arrive on a background reader, so results are polled with Support.WaitFor. Private
 * fields such as menus and buttonStatus are read by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tables;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcForms;
using ArcClientEngine.ArcObjs;
using ArcClientUi;
using ArcClientUi.ArcForms;
using ArcClientUi.Properties;
using ArcInterfaces.Spots;
using ArcShared.ArcUtils;
using ArcShared.Forms;
using Xunit;

namespace ArcClient.Tests
{
    // What the program does, through the main window's menus as a user picks them.
    public class JobTests : IDisposable
    {
        private readonly ArcClientMain main;
        private readonly SpotForm.MenuHolder menus;

        /// <summary>
        /// The DoEvents call handles messages queued by Show before the menus are read.
        /// </summary>
        public JobTests()
        {
            Support.FreshProgramFolder();
            main = new ArcClientMain();
            main.Show();
            Application.DoEvents();
            menus = MenusOf(main);
        }

        public void Dispose()
        {
            // Some tests have already closed the window, through Exit or by closing it themselves,
            // so Close is skipped then.
            if (!main.IsDisposed)
                main.Close();
            // Deletes what the test saved so the next test starts from the defaults again.
            Support.FreshProgramFolder();
        }

        private ArcClientObjMgr ObjMgr => main.ArcClientObjMgr;

        private static SpotForm.MenuHolder MenusOf(ArcClientMain window)
        {
            // menus is private in ArcClientMain, so it is read by reflection. Renaming that field
            // breaks every test that uses it.
            return (SpotForm.MenuHolder)typeof(ArcClientMain).GetField("menus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        private void Click(params string[] path)
        {
            // Single throws when no item, or more than one, has the text, so a renamed or
            // duplicated menu fails the test at once. For example, Click("Config", "WX", "None")
            // opens Config, then WX, then clicks None.
            ToolStripMenuItem item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == path[0]);
            foreach (string text in path.Skip(1))
                item = item.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
            // PerformClick runs the handler right away, so the handler for any dialog it opens
            // must already be registered.
            item.PerformClick();
        }

        /// <summary>
        /// The dock panel's open documents. The tests treat the first one as the default DX window.
        /// </summary>
        private T[] Windows<T>() => menus.dockPanel.Documents.OfType<T>().ToArray();

        /// <summary>
        /// Expects exactly one grid placed directly on the window.
        /// </summary>
        private static DataGridView Grid(Form window) => window.Controls.OfType<DataGridView>().Single();

        private void AddSpot(string call, string spotter)
        {
            // The spot goes straight into the DX cache without passing through a node, and open
            // windows show it from there.
            ObjMgr.Caches.Dx.Add(new DxSpot { DxCall = call, Freq = 14025f, Comment = string.Empty, Spotter = spotter, Dts = DateTime.UtcNow });
        }

        private FilterCfg Filters(FilterType type)
        {
            // Any type other than Dx or Ann gets the WX filters.
            return type == FilterType.Dx ? ObjMgr.Cfg.Filters.Dx : type == FilterType.Ann ? ObjMgr.Cfg.Filters.Ann : ObjMgr.Cfg.Filters.Wx;
        }

        private Node ConnectedToNode()
        {
            // The call is set first, because connecting without one only shows a message (see the
            // next test). Setting main.Connect to the new TEST entry connects and logs in as
            // K1ABC.
            var node = new Node();
            ObjMgr.Cfg.Call = "K1ABC";
            ObjMgr.Caches.ArcConnects.List.Add(new ArcClientConnectDat("TEST", "localhost:" + node.Port));
            main.Connect = "TEST";
            return node;
        }

        [Fact]
        public void StartOpensTheMainWindowWithMenusConnectBoxAndDefaultDxWindow()
        {
            Assert.Equal("ARC", main.Text);
            Assert.Equal(new[] { "File", "Config", "Filters", "AutoScroll", "Node", "Graphs", "Multimedia", "Tools", "Help" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // The connect box lists Appearance first and then LOCAL from the default node list.
            Assert.Equal(new[] { "Appearance", "LOCAL" }, menus.comboConnect.Items.Cast<ArcClientConnectDat>().Select(n => n.Callsign));
            DxWindow dx = Assert.Single(Windows<DxWindow>());
            Assert.Equal("All", dx.FilterName);
            // The default DX window shows everything: its filter name is All and its filter string
            // is empty.
            Assert.Equal(string.Empty, dx.Filter);
        }

        [Fact]
        public void ConnectWithoutACallAsksForItAndGoesBackToTheFirstEntry()
        {
            string message = null;
            Support.WhenMessage(text => message = text);
            main.Connect = "LOCAL";
            Assert.Equal("Enter your callsign in the settings before connecting.", message);
            // After the message the box goes back to index 0 and no connection is made.
            Assert.Equal(0, menus.comboConnect.SelectedIndex);
            Assert.False(ObjMgr.Io.ArxClients[0].IsConnected);
        }

        [Fact]
        public void PickingANodeConnectsAndLogsInWithTheCall()
        {
            using (ConnectedToNode())
            {
                Assert.True(ObjMgr.Io.ArxClients[0].IsConnected);
                // The line comes back from the node and lands in the announcement cache, with the
                // login call K1ABC as spotter.
                ObjMgr.Io.ArxClients[0].Send("ANNOUNCE hi");
                Assert.True(Support.WaitFor(() => ObjMgr.Caches.Ann.Table.Rows.Count == 1));
                Assert.Equal("K1ABC", ObjMgr.Caches.Ann.Table.Rows[0]["SPOTTER"]);
            }
        }

        [Fact]
        public void LinesFromTheNodeReachTheOpenWindowsIncludingWwvAndLightTheStatusButton()
        {
            using (Node node = ConnectedToNode())
            using (var other = new System.Net.Sockets.TcpClient("localhost", int.Parse(node.Port)))
            {
                // buttonStatus is private and read by reflection. The test expects it to show the
                // update bitmap after the lines arrive and the plain status bitmap later.
                var status = (ToolStripButton)typeof(ArcClientMain).GetField("buttonStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                // Waiting for this client's own line first makes sure its login is finished before
                // the second client writes.
                ObjMgr.Io.ArxClients[0].Send("ANNOUNCE logged in");
                Assert.True(Support.WaitFor(() => ObjMgr.Caches.Ann.Table.Rows.Count == 1));
                // These clicks open an unfiltered announcement window, an unfiltered WX window and
                // a WWV window, so every kind has a window before the lines come in.
                Click("Config", "Announcements", "None");
                Click("Config", "WX", "None");
                Click("Config", "WWV");
                // The second client logs in as W2XYZ with its first line and then sends one line
                // of each kind. The writer is not disposed, so the socket stays open until the
                // using block ends.
                new StreamWriter(other.GetStream()) { AutoFlush = true }.Write("W2XYZ\r\nDX 14025.0 DL1XYZ cq\r\nANNOUNCE hi\r\nWX sunny\r\nWWV SFI=150 A=5 K=2 quiet\r\n");

                bool lit = false;
                // lit is ORed in on every poll because the update image may be gone again by the
                // time the WWV row appears. The wait ends only once both have been seen.
                Assert.True(Support.WaitFor(() => (lit |= status.Image == UiResources.GetUpdateBitmap()) && Grid(Windows<WwvWindow>()[0]).Rows.Count == 1));
                // Rows in window order DX, announcements, WX, WWV. The announcement window has 2
                // rows because it also shows the earlier "logged in" line.
                Assert.Equal(new[] { 1, 2, 1, 1 }, menus.dockPanel.Documents.Cast<Form>().Select(window => Grid(window).Rows.Count));
                // The button then goes back to the plain status bitmap.
                Assert.True(Support.WaitFor(() => status.Image == UiResources.GetStatusBitmap()));
            }
        }

        [Theory]
        [InlineData("DX Display Filter", FilterType.Dx)]
        [InlineData("Announcements", FilterType.Ann)]
        [InlineData("WX", FilterType.Wx)]
        public void DisplayFilterMenusOpenWindowsShowingOnlyWhatTheFilterLetsThrough(string menu, FilterType type)
        {
            // One spot of each kind comes from K1ABC and one from W2XYZ, so a spotter filter keeps
            // exactly one of each.
            foreach (string spotter in new[] { "K1ABC", "W2XYZ" })
            {
                AddSpot("DL1XYZ", spotter);
                ObjMgr.Caches.Ann.Add(DateTime.UtcNow, spotter, "hi");
                ObjMgr.Caches.Wx.Add(DateTime.UtcNow, spotter, "sunny");
            }
            // The default filter Mine keeps K1ABC. The list gets Other for W2XYZ, which the picker
            // below chooses.
            Filters(type).DefaultFilterName = "Mine";
            Filters(type).DefaultFilter = "SPOTTER='K1ABC'";
            Filters(type).List.Add(new DxFilter("Other", "SPOTTER='W2XYZ'"));
            // Selects the first listed filter, which is Other, and confirms. The handler must be
            // registered before the Select Filter click.
            Support.WhenShown<FilterPicker>(picker =>
            {
                Support.Find<ListView>(picker, "listFilters").Items[0].Selected = true;
                Support.Find<Button>(picker, "btnOk").PerformClick();
            });

            Click("Config", menu, "Default Filter");
            Click("Config", menu, "None");
            Click("Config", menu, "Select Filter...");

            // Skips the default DX window. The three new windows follow in the order of the
            // clicks.
            SpotWindow[] windows = Windows<SpotWindow>().Skip(1).ToArray();
            Assert.Equal(new[] { "Mine", string.Empty, "Other" }, windows.Select(w => w.FilterName));
            // Each filtered window shows 1 row. The None window has an empty filter name and shows
            // both rows.
            Assert.Equal(new[] { 1, 2, 1 }, windows.Select(w => Grid(w).Rows.Count));
            Assert.Equal("W2XYZ", Grid(windows[2]).Rows[0].Cells["SPOTTER"].Value);
        }

        [Fact]
        public void AutoScrollMenusToggleTheScrollingOfTheirWindows()
        {
            // 60 spots are more than the grid shows at once. Seeing the last row but not the first
            // proves auto-scroll is on by default.
            DataGridView grid = Grid(Windows<DxWindow>()[0]);
            for (int i = 0; i < 60; i++)
                AddSpot("DL" + i + "XYZ", "K1ABC");
            Assert.True(Support.WaitFor(() => grid.Rows[59].Displayed && !grid.Rows[0].Displayed));

            // Each click turns off the scrolling of its kind.
            Click("AutoScroll", "DX");
            Click("AutoScroll", "Announcements");
            Click("AutoScroll", "WX");
            // Moving the current cell to row 0 scrolls back to the top. With scrolling off, the
            // next spot must not move the view away from there.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            AddSpot("JA1ABC", "K1ABC");
            // Waiting on a condition that never holds is used here as a pause of about 500 ms,
            // giving any scroll time to happen.
            Support.WaitFor(() => false, 500);
            Assert.True(grid.Rows[0].Displayed);
            Assert.False(menus.menuItemScrollDx.Checked || menus.menuItemScrollAnn.Checked || menus.menuItemScrollWx.Checked);
        }

        [Theory]
        [InlineData("Show Spots", FilterType.Dx)]
        [InlineData("Show Announcements", FilterType.Ann)]
        [InlineData("Show Alerts", FilterType.Wx)]
        public void FilterViewersListTheFiltersOfTheirKind(string menu, FilterType type)
        {
            // Adds one filter to this kind's list. The viewer should show only that filter, as its
            // name followed by its filter text.
            Filters(type).List.Add(new DxFilter("Mine", "SPOTTER='K1ABC'"));
            string[] shown = null;
            // shown stays null if the viewer never appears, and then the assert fails.
            Support.WhenShown<FilterViewer>(viewer => shown = Support.Find<ListView>(viewer, "listFilters").Items.Cast<ListViewItem>()
                .Select(item => item.Text + " " + item.SubItems[1].Text).ToArray());
            Click("Filters", menu);
            Assert.Equal(new[] { "Mine SPOTTER='K1ABC'" }, shown);
        }

        [Fact]
        public void FilterWizardSaysWhetherTheFilterIsValidAndAddsItUnderItsName()
        {
            // NA is the user's own continent, and the saved filter below contains CONTINENT="NA".
            ObjMgr.Cfg.Info.Continent = "NA";
            var said = new List<string>();
            Support.WhenShown<DxFilterWizard>(wizard =>
            {
                var tabs = Support.Find<TabControl>(wizard, "tab_Wizard");
                var logbook = Support.Find<ComboBox>(wizard, "cbo_PreDef1");
                var valid = Support.Find<Label>(wizard, "lbl_FilterValid");
                // Tab 0 is selected before tab 6 so the tab always changes, even when 6 is already
                // selected; the label and Add button are then read on tab 6.
                Action finish = () =>
                {
                    tabs.SelectedIndex = 0;
                    tabs.SelectedIndex = 6;
                    said.Add(valid.Text + " " + Support.Find<Button>(wizard, "btn_Add").Enabled);
                };
                var qslSend = Support.Find<CheckBox>(wizard, "ts_QslSend");
                // Ticking and then unticking QSL sent leaves it off, so the first check runs on
                // the starting filter.
                qslSend.Checked = true;
                qslSend.Checked = false;
                finish();
                qslSend.Checked = true;
                // Email entry 1 adds EMAIL <> '' inside the QSL clause, as the saved filter shows.
                Support.Find<ComboBox>(wizard, "cbo_Email").SelectedIndex = 1;
                finish();
                // These three choices add the remaining clauses of the saved filter.
                Support.Find<CheckBox>(wizard, "ts_ExcludeBandmaps").Checked = true;
                logbook.SelectedIndex = 1;
                Support.Find<ComboBox>(wizard, "cbo_TxTZone").SelectedIndex = 14;
                finish();
                // Add without a name is refused: the label asks for a name and nothing is added.
                // The list therefore holds only the filter from the second Add.
                Support.Find<Button>(wizard, "btn_Add").PerformClick();
                said.Add(valid.Text);
                Support.Find<TextBox>(wizard, "txt_FilterName").Text = "Home";
                Support.Find<Button>(wizard, "btn_Add").PerformClick();
            });
            Click("Filters", "DX Filter Wizard");

            // Three checks report a valid filter with Add enabled, and then comes the refusal.
            Assert.Equal(new[] { "FILTER STRING VALID True", "FILTER STRING VALID True", "FILTER STRING VALID True", "PLEASE NAME FILTER" }, said);
            DxFilter added = Assert.Single(ObjMgr.Cfg.Filters.Dx.List);
            Assert.Equal("Home", added.Name);
            Assert.Equal("(OKTAG <> 'VV') AND ((TO_QSL = true AND EMAIL <> '')) AND CONTINENT=\"NA\" AND CQZONE=14", added.Filter);
        }

        [Fact]
        public void NodeSpotsRefusesBadInputAndSendsTheSpotToTheNode()
        {
            string notConnected = null;
            Support.WhenMessage(text => notConnected = text);
            // Without a connection this menu only shows a message.
            Click("Node", "Spots");
            Assert.Equal("Not connected", notConnected);

            using (ConnectedToNode())
            {
                var errors = new List<string>();
                Support.WhenShown<SpotForm>(form =>
                {
                    var call = Support.Find<TextBox>(form, "callsignTextBox");
                    var freq = Support.Find<TextBox>(form, "frequencyTextBox");
                    var send = Support.Find<Button>(form, "sendButton");
                    // The label named SpotForm carries the form's error text.
                    var error = Support.Find<Label>(form, "SpotForm");
                    // Each try changes one thing: own call NEW, spot call "1", frequency
                    // "21.074,5MHz", and finally all valid. Only the last try is sent.
                    foreach (var input in new[] { Tuple.Create("NEW", "JA1ABC", "21074.5"), Tuple.Create("K1ABC", "1", "21074.5"), Tuple.Create("K1ABC", "JA1ABC", "21.074,5MHz"), Tuple.Create("K1ABC", "JA1ABC", "21074.5") })
                    {
                        ObjMgr.Cfg.Call = input.Item1;
                        call.Text = input.Item2;
                        freq.Text = input.Item3;
                        send.PerformClick();
                        errors.Add(error.Text);
                    }
                });
                Click("Node", "Spots");

                // An own call of NEW counts as not set. Take(3) skips whatever the valid send
                // leaves in the label.
                Assert.Equal(new[] { "Enter your callsign in Settings", "Invalid callsign", "Invalid frequency" }, errors.Take(3));
                DataGridView grid = Grid(Windows<DxWindow>()[0]);
                Assert.True(Support.WaitFor(() => grid.Rows.Count == 1));
                // The sent spot comes back through the node with the frequency as the float
                // 21074.5 and the login call K1ABC as spotter.
                Assert.Equal(new object[] { "JA1ABC", 21074.5f, "K1ABC" }, new[] { "CALL", "FREQ", "SPOTTER" }.Select(column => grid.Rows[0].Cells[column].Value));
            }
        }

        [Theory]
        [InlineData("Cluster Network", true)]
        [InlineData("Users", false)]
        public void NodeClusterNetworkAndUsersSendAWxLineOrAnAnnouncement(string menu, bool wx)
        {
            using (ConnectedToNode())
            {
                string error = null;
                Support.WhenShown<WxSpotForm>(form =>
                {
                    // A send with empty text must show the error, and then a send with text must
                    // go out.
                    Support.Find<Button>(form, "_send").PerformClick();
                    error = Support.Find<Label>(form, "_status").Text;
                    Support.Find<TextBox>(form, "_text").Text = "sunny";
                    Support.Find<Button>(form, "_send").PerformClick();
                });
                Click("Node", menu);

                Assert.Equal("Enter the text to send", error);
                // Depending on wx, the line must land in the WX cache or in the announcement
                // cache.
                AnnCache cache = wx ? ObjMgr.Caches.Wx : ObjMgr.Caches.Ann;
                Assert.True(Support.WaitFor(() => cache.Table.Rows.Count == 1));
                Assert.Equal("sunny", cache.Table.Rows[0]["TEXT"]);
            }
        }

        [Theory]
        [InlineData("Display Realtime Rate", 2)]
        [InlineData("Display Skimmer Rate", 1)]
        public void RateGraphsCountTheSpotsOfTheLastMinutes(string menu, int count)
        {
            // The realtime graph counts both spots, and the skimmer graph counts one.
            AddSpot("DL1XYZ", "K1ABC");
            AddSpot("JA1ABC", "DK9SK-#");
            int[] counts = null;
            Support.WhenShown<DxSpotRateGraph>(graph => counts = graph.CountPerMinute(DateTime.UtcNow));
            Click("Graphs", menu);
            Assert.Equal(count, counts[0]);
            // Both spots fall in the current minute, slot 0, so the slot holds the whole sum.
            Assert.Equal(count, counts.Sum());
        }

        [Fact]
        public void MultimediaSettingsAreShownSavedAndKeptAndAlertPlaysForAFilteredCall()
        {
            // The alert file is written under Client/bin because Multimedia.Init always looks for
            // it there.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client", "bin"));
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client", "bin", "alert.wav"), Wav());
            // No sound card here: ALSA's null device takes the sound.
            string alsa = Path.GetTempFileName();
            File.WriteAllText(alsa, "pcm.!default { type null }\n");
            // The variable is set before any alert plays, so the player opens the null device.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
            // The filter is set before the dialog opens, so the dialog must show the value from
            // the configuration.
            ObjMgr.Cfg.Multimedia.MultimediaFilter = "DL1XYZ;JA1ABC";
            string shown = null;
            object offered = null;
            Support.WhenShown<CfgMultimedia>(form =>
            {
                shown = Support.Find<TextBox>(form, "textBoxMultimediaFilter").Text;
                // The sound player plays WAV files: the browse dialog offers them first.
                Support.WhenShown<Form>(dialog => offered = dialog.Controls.OfType<ComboBox>().First().Items[0], dialog => dialog.Text == "Open");
                Support.Find<Button>(form, "cfgRevertButton").PerformClick();
                // The file name typed here is what OK saves as AlertFile, which is checked below.
                Support.Find<TextBox>(form, "textBoxMultimediaChatAlertExampleFile").Text = "alert.wav";
                Support.Find<Button>(form, "cfgOk").PerformClick();
            });
            Click("Multimedia", "Configure");
            // Each of these clicks turns a setting on, and the second window below must see both
            // kept.
            Click("Multimedia", "Full Announce");
            Click("Multimedia", "Alert");

            Assert.Equal("DL1XYZ;JA1ABC", shown);
            Assert.Equal("WAV格式(*.wav)", offered);
            Assert.Equal("alert.wav", ObjMgr.Cfg.Multimedia.AlertFile);
            // JA1ABC is in the filter list and W1AW is not.
            Assert.True(ObjMgr.Io.Multimedia.Alert(new DxSpot { DxCall = "JA1ABC" }));
            Assert.False(ObjMgr.Io.Multimedia.Alert(new DxSpot { DxCall = "W1AW" }));
            // The next window has to find these settings kept, as the asserts below check.
            main.Close();
            using (var next = new ArcClientMain())
            {
                next.Show();
                Assert.True(MenusOf(next).menuItemAlert.Checked);
                Assert.True(next.ArcClientObjMgr.Cfg.Multimedia.FullAnnounce);
                Assert.True(next.ArcClientObjMgr.Io.Multimedia.Alert(new DxSpot { DxCall = "DL1XYZ" }));
                // A sound file that is not in Client/bin: logged, and no alert (Mono's player would end the program on it).
                next.ArcClientObjMgr.Cfg.Multimedia.AlertFile = "elsewhere.wav";
                // Init must run again for a new AlertFile to take effect. The missing file then
                // leaves the player null.
                next.ArcClientObjMgr.Io.Multimedia.Init();
                Assert.False(next.ArcClientObjMgr.Io.Multimedia.Alert(new DxSpot { DxCall = "DL1XYZ" }));
                next.Close();
            }
        }

        // A short silent sound: 8 kHz, 8 bit, mono.
        private static byte[] Wav()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write("RIFF".ToCharArray());
            // RIFF size: 4 bytes for WAVE, 24 for the fmt chunk and 8 for the data header make 36,
            // plus 800 data bytes.
            writer.Write(36 + 800);
            writer.Write("WAVEfmt ".ToCharArray());
            // The fmt chunk is 16 bytes long: format 1 (PCM), then 1 channel.
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(8000);
            // The byte rate equals the sample rate because each sample is one byte.
            writer.Write(8000);
            // Block align is 1 byte and there are 8 bits per sample.
            writer.Write((short)1);
            writer.Write((short)8);
            writer.Write("data".ToCharArray());
            // 800 samples at 8000 per second last 0.1 s.
            writer.Write(800);
            // 128 is the midpoint of unsigned 8-bit samples, so every sample is silence.
            writer.Write(Enumerable.Repeat((byte)128, 800).ToArray());
            return stream.ToArray();
        }

        [Fact]
        public void UpdateCountryFileShowsTheErrorOffersRetryAndDownloads()
        {
            // An extra newline makes the downloaded file different from the current one, so the
            // test can tell that the download wrote it.
            string original = File.ReadAllText(CtyCache.FilePath);
            string source = Path.GetTempFileName();
            File.WriteAllText(source, original + "\n");
            // The first attempt must fail with a message naming this path.
            ObjMgr.Cfg.ClientCty.Url = "file:///nonexistent/cty.dat";
            var said = new List<string>();
            Support.WhenShown<FrmUpdateCty>(form =>
            {
                form.uiControls.ActionButton.PerformClick();
                // Retry becomes visible only through ShowFailure, so this waits for the failure.
                Support.WaitFor(() => form.statusControls.RetryButton.Visible);
                said.Add(form.statusControls.StatusLabel.Text);
                form.uiControls.UrlTextBox.Text = new Uri(source).AbsoluteUri;
                form.statusControls.RetryButton.PerformClick();
                // StartDownload hid Retry, and completion sets 100 %, so both together mean the
                // retry succeeded.
                Support.WaitFor(() => !form.statusControls.RetryButton.Visible && form.statusControls.ProgressLabel.Text == "100 %");
                said.Add(form.statusControls.StatusLabel.Text);
            });
            Click("Tools", "Update Country File");
            string downloaded = File.ReadAllText(CtyCache.FilePath);
            // The original file is restored before the asserts, so a failing assert cannot leave
            // the downloaded copy in place.
            File.WriteAllText(CtyCache.FilePath, original);
            File.Delete(source);

            Assert.Contains("nonexistent", said[0]);
            Assert.Equal("Country file updated", said[1]);
            Assert.Equal(original + "\n", downloaded);
        }

        [Fact]
        public void SettingsCheckTheEntriesAndSetCountryZonesContinentAndHeadingsFromTheCall()
        {
            var said = new List<string>();
            Support.WhenShown<FrmSettings>(form =>
            {
                var call = Support.Find<TextBox>(form, "cntrlUserCall");
                var latitude = Support.Find<TextBox>(form, "cntrlUserLatitude");
                var ok = Support.Find<Button>(form, "btnOk");
                // An empty call must be refused with "Enter your name".
                call.Text = string.Empty;
                ok.PerformClick();
                said.Add(Support.Find<Label>(form, "lblInfo").Text);
                call.Text = "DL1XYZ";
                // A non-numeric latitude must be refused with "Only number".
                latitude.Text = "north";
                ok.PerformClick();
                said.Add(Support.Find<Label>(form, "lblInfo").Text);
                latitude.Text = "51.5";
                Support.Find<TextBox>(form, "cntrlUserLongitude").Text = "7.25";
                // The valid save takes country, zones and continent from DL1XYZ and turns on
                // automatic updating of the connect list.
                Support.Find<CheckBox>(form, "cntrlAutoUpdateCty").Checked = true;
                ok.PerformClick();
            });
            Click("Tools", "Settings");
            // A spot added after saving gets its heading from the new position 51.5, 7.25.
            AddSpot("JA1ABC", "K1ABC");

            Assert.Equal(new[] { "Enter your name", "Only number" }, said);
            UserInfo info = ObjMgr.Cfg.Info;
            // The zones are compared as strings, the position as floats.
            Assert.Equal(new object[] { "DL1XYZ", 51.5f, 7.25f, "Germany", "14", "28", "EU", true },
                new object[] { ObjMgr.Cfg.Call, info.Latitude, info.Longitude, info.Cty, info.CqZone, info.ItuZone, info.Continent, ObjMgr.Cfg.AutoUpdateConnects });
            Assert.InRange((int)ObjMgr.Caches.Dx.Table.Rows[0]["HEADING"], 25, 50);
        }

        [Fact]
        public void NetworkEditsTheNodeListThatTheConnectBoxShows()
        {
            int rows = 0;
            bool firstReadOnly = false;
            Support.WhenShown<DxClusterNetwork>(form =>
            {
                DataGridView grid = Support.Find<DataGridView>(form, "gridNodes");
                // The list starts with two entries, and the first row is read-only.
                rows = grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow);
                firstReadOnly = grid.Rows[0].ReadOnly;
                // CALL goes into column 0 of the new row, which then becomes row 2, and the
                // address goes into column 1 of that row.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "SECOND";
                grid.CurrentCell = grid.Rows[2].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "localhost:7302";
                grid.EndEdit();
                foreach (int row in new[] { 0, 1 })
                {
                    grid.ClearSelection();
                    grid.Rows[row].Selected = true;
                    // ProcessDeleteKey is private in DataGridView and is called by reflection to
                    // delete the selected row as the Delete key would. Row 0 and then row 1 are
                    // tried.
                    typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
                }
                Support.Find<Button>(form, "btnClose").PerformClick();
            });
            Click("Config", "Cluster", "Network");
            Assert.Equal(2, rows);
            Assert.True(firstReadOnly);
            // The read-only first entry survives and LOCAL is gone, and the connect box follows
            // the edited list.
            Assert.Equal(new[] { "Appearance ", "SECOND localhost:7302" },
                menus.comboConnect.Items.Cast<ArcClientConnectDat>().Select(node => node.Callsign + " " + node.CliSettings));
        }

        [Fact]
        public void CheckCallsignStartsTelnetToThisMachineOnTheConfiguredPort()
        {
            // A script named telnet.exe, placed first on PATH, records its arguments, so the
            // launch is checked without running telnet. This needs a Unix shell and chmod.
            string folder = Path.Combine(Path.GetTempPath(), "arc-telnet");
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(folder, "args"));
            File.WriteAllText(Path.Combine(folder, "telnet.exe"), "#!/bin/sh\necho \"$@\" > " + folder + "/args\n");
            Process.Start("chmod", "+x " + folder + "/telnet.exe").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            ObjMgr.Cfg.TelnetServer.Port = 7373;

            Click("Config", "Check Callsign");
            Assert.True(Support.WaitFor(() => File.Exists(Path.Combine(folder, "args"))));
            // A short pause lets the script finish writing after the file first appears.
            Support.WaitFor(() => false, 200);
            // Host localhost and the port set above.
            Assert.Equal("localhost 7373", File.ReadAllText(Path.Combine(folder, "args")).Trim());
            Directory.Delete(folder, true);
        }

        [Fact]
        public void HelpAboutShowsTheCallAndTheVersionAndContentsHasItsPage()
        {
            ObjMgr.Cfg.Call = "K1ABC";
            string text = null;
            Support.WhenShown<HelpAboutClient>(about => text = Support.Find<Label>(about, "labelAbout").Text);
            Click("Help", "About");
            Assert.Contains("K1ABC", text);
            Assert.Contains(UtilsVersion.LongVersionAndBits, text);
            // The help page is checked only for existence under docs in the base folder.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "docs", "help.html")));
        }

        [Fact]
        public void ExitSavesTheWindowBoundsGridStateConfigAndNodeList()
        {
            ObjMgr.Cfg.Call = "K1ABC";
            ObjMgr.Caches.ArcConnects.List.Add(new ArcClientConnectDat("REMOTE", "localhost:7373"));
            // The column width, the window size, the call and the added node must all survive Exit
            // and be there in a new window.
            Grid(Windows<DxWindow>()[0]).Columns[0].Width = 123;
            System.Drawing.Size size = main.Size;
            Click("File", "Exit");

            Assert.True(main.IsDisposed);
            // The window size is saved in the application settings.
            Assert.Equal(size, Settings.Default.MainFormSize);
            using (var next = new ArcClientMain())
            {
                next.Show();
                Assert.Equal("K1ABC", next.ArcClientObjMgr.Cfg.Call);
                Assert.Equal("REMOTE", next.ArcClientObjMgr.Caches.ArcConnects.List.Last().Callsign);
                // The DX grid's column width comes back in the new window.
                Assert.Equal(123, Grid(MenusOf(next).dockPanel.Documents.OfType<DxWindow>().Single()).Columns[0].Width);
                next.Close();
            }
        }

        [Fact]
        public void HostingCallsReadTheDxFilterDisableLogViewingAndReplaceTheNewCall()
        {
            Windows<DxWindow>()[0].Close();
            // With no DX window open, the filter reads as empty. Opening one with the default
            // filter makes it that filter's text.
            Assert.Equal(string.Empty, main.GetDxWindowFilter());
            ObjMgr.Cfg.Filters.Dx.DefaultFilter = "CONTINENT='EU'";
            Click("Config", "DX Display Filter", "Default Filter");
            Assert.Equal("CONTINENT='EU'", main.GetDxWindowFilter());

            main.DisableLogViewing();
            // DisableLogViewing turns off Contents under the last menu, Help.
            Assert.False(main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Last().DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Contents").Enabled);

            ObjMgr.Cfg.Call = "NEW";
            // CheckCall replaces the call only while it is NEW. K9NODE takes its place, and W1AW
            // then leaves it unchanged.
            main.CheckCall("K9NODE");
            main.CheckCall("W1AW");
            Assert.Equal("K9NODE", ObjMgr.Cfg.Call);
        }
    }
}
