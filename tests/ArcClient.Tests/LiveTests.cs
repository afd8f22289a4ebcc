/*
 * Runs the client engine against a separate node process over loopback TCP and checks the results.
 * Lines the client sends reach their spot caches when housekeeping runs, and repeated reconnects
 * under incoming traffic leave no unhandled exception. Malformed host:port settings are logged
 * once each under the node's name, and shutdown saves the call and node list for the next object
 * manager. Tests that read or write saved files first clear the program folder so earlier runs
 * cannot change what gets loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;
using ArcShared.ExtensionMethods;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace ArcClient.Tests
{
    public class LiveTests
    {
        [Fact]
        public void LinesFromTheNodeLandInTheirCachesThroughHousekeeping()
        {
            // Without this, a saved call or node list from an earlier test would be loaded instead
            // of the defaults.
            Support.FreshProgramFolder();
            using (var node = new Node())
            {
                var objMgr = new ArcClientObjMgr();
                objMgr.Cfg.Call = "K1ABC";
                objMgr.Io.Connect(new ArcClientConnectDat("TEST", "localhost:" + node.Port));
                Assert.True(objMgr.Io.ArxClients[0].IsConnected);

                var client = objMgr.Io.ArxClients[0];
                client.Send((string)new DxSpot { DxCall = "DL1XYZ", Freq = 14025.0f, Comment = "cq" }.SerializeClientSpot());
                client.Send((string)new AnnWxSpot { Text = "hello all", WxFlag = "1" }.SerializeClientSpot());
                client.Send("HELLO");
                client.Send("WWV SFI=150 A=5 K=2 No storms");
                bool alerted = false;
                // Housekeeping runs inside the poll because the checks below read cache rows it
                // fills. AlertIo is OR-ed across passes so it counts if it was seen on any pass.
                // The WWV line was sent last, so its row is the signal to stop waiting.
                Assert.True(Support.WaitFor(() =>
                {
                    objMgr.RunHousekeeping("TEST");
                    alerted |= objMgr.AlertIo;
                    return objMgr.Caches.Wwv.Table.Rows.Count == 1;
                }));

                Assert.True(alerted);
                // The spotter is the configured call, not anything set on the DxSpot.
                Assert.Equal("K1ABC", objMgr.Caches.Dx.Table.Rows[0]["SPOTTER"]);
                Assert.Equal("DL1XYZ", objMgr.Caches.Dx.Table.Rows[0]["CALL"]);
                Assert.Equal("hello all", objMgr.Caches.Ann.Table.Rows[0]["TEXT"]);
                Assert.Equal("150", objMgr.Caches.Wwv.Table.Rows[0]["SFI"]);
                // Cache order is Dx, Ann, Wx, Wwv. The flagged announcement counts under Ann and
                // leaves Wx empty, and "HELLO" adds a row nowhere.
                Assert.Equal(new[] { 1, 1, 0, 1 }, new ArcClientEngine.ArcCaches.SpotCache[] { objMgr.Caches.Dx, objMgr.Caches.Ann, objMgr.Caches.Wx, objMgr.Caches.Wwv }.Select(c => c.Table.Rows.Count));
                objMgr.ShutDown();
                // ShutDown also closes the connection, not only saves.
                Assert.False(client.IsConnected);
            }
        }

        // Picking a node again disconnects while another user's lines still arrive: the reader stops, the program runs on
        // (an exception left to the reader's thread ends the program; the test host only reports it).
        [Fact]
        public void ReconnectingWhileLinesArriveKeepsTheProgramRunning()
        {
            object unhandled = null;
            // Records an exception thrown on any thread. The handler stays registered after this
            // test.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => unhandled = e.ExceptionObject;
            using (var node = new Node())
            using (var other = new TcpClient("localhost", int.Parse(node.Port)))
            {
                // A second user, W2XYZ, keeps writing announcements, so lines are still arriving
                // while io connects and disconnects.
                var writer = new StreamWriter(other.GetStream()) { AutoFlush = true };
                writer.Write("W2XYZ\r\n");
                // Drains and discards what the node sends this user, without awaiting it.
                other.GetStream().CopyToAsync(Stream.Null);
                var io = new Io(new ClientCfg { Call = "K1ABC" });
                // Thirty rounds, each disconnecting right after 100 lines were written, so a
                // reader is likely mid-read when stopped.
                for (int i = 0; i < 30; i++)
                {
                    io.Connect(new ArcClientConnectDat("TEST", "localhost:" + node.Port));
                    for (int line = 0; line < 100; line++)
                        writer.Write("ANNOUNCE line " + line + "\r\n");
                    io.Disconnect();
                }
                // Gives reader threads time to fail before the check.
                Thread.Sleep(500);
                Assert.Null(unhandled);
            }
        }

        [Fact]
        public void ConnectLogsANodeWithoutAUsableHostPort()
        {
            var log = new MemoryAppender();
            BasicConfigurator.Configure(log);
            var io = new Io(new ClientCfg());
            // Null, a missing port and a non-numeric port each log one line starting "BAD: ".
            foreach (string settings in new[] { null, "localhost", "localhost:port" })
                io.Connect(new ArcClientConnectDat("BAD", settings));
            // A client entry exists even though every connect failed.
            Assert.False(io.ArxClients[0].IsConnected);
            Assert.Equal(3, log.GetEvents().Count(logged => logged.RenderedMessage.StartsWith("BAD: ")));
        }

        [Fact]
        public void ShutDownSavesTheConfigAndTheNodeList()
        {
            Support.FreshProgramFolder();
            var objMgr = new ArcClientObjMgr();
            // A fresh folder yields exactly these two default nodes.
            Assert.Equal(new[] { "Appearance", "LOCAL" }, objMgr.Caches.ArcConnects.List.Select(n => n.Callsign));
            objMgr.Cfg.Call = "K2XYZ";
            objMgr.Caches.ArcConnects.List.Add(new ArcClientConnectDat("REMOTE", "node.example:7373"));
            objMgr.ShutDown();

            var next = new ArcClientObjMgr();
            Assert.Equal("K2XYZ", next.Cfg.Call);
            Assert.Equal("node.example:7373", next.Caches.ArcConnects.List.Last().CliSettings);
            // Clears the saved K2XYZ and REMOTE so later tests start from defaults.
            Support.FreshProgramFolder();
        }
    }
}
