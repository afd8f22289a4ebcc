/*
 * Ties the program together: it loads the settings and builds the caches and the I/O from them.
 * Each housekeeping call drains the lines received by the first client. Every line is tested
 * against four patterns in turn and goes into the DX, announcement, WX or WWV table. ShutDown
 * disconnects, then saves the settings and the node list.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo;
using ArcInterfaces.Spots;

namespace ArcClientEngine.ArcObjs
{
    public class ArcClientObjMgr
    {
        /// <summary>
        /// The groups are spotter, frequency, DX call and comment. The comment is matched lazily so
        /// that trailing spaces and the four-digit time ending in Z stay out of it.
        /// </summary>
        private static readonly Regex DxLine = new Regex(@"^DX de ([^:\s]+):\s+(\d+(?:\.\d+)?)\s+(\S+)\s*(.*?)\s*\d{4}Z");
        private static readonly Regex AnnLine = new Regex(@"^To ALL de ([^:\s]+):\s*(.*)$");
        private static readonly Regex WxLine = new Regex(@"^WX de ([^:\s]+):\s*(.*)$");
        /// <summary>
        /// The groups are spotter, SFI, A, K and the remaining text.
        /// </summary>
        private static readonly Regex WwvLine = new Regex(@"^WWV de (\S+) \d+Z:\s*SFI=(\d+), A=(\d+), K=(\d+),\s*(.*)$");

        public ArcClientObjMgr()
        {
            // Settings come first because both the caches and the I/O are built from them.
            Cfg = ClientCfg.Load();
            Caches = new CacheManager(Cfg);
            Io = new Io(Cfg);
            Io.Multimedia.Init();
        }

        public ClientCfg Cfg { get; }
        public CacheManager Caches { get; }
        public Io Io { get; }

        // True when the last housekeeping took in new lines.
        public bool AlertIo { get; private set; }

        // Run by the main window's timer on the UI thread: moves the received lines into the caches.
        public void RunHousekeeping(string connectName)
        {
            AlertIo = false;
            // Only the first client's queue is read, until it is empty. AlertIo stays false when
            // nothing arrived.
            while (Io.ArxClients[0].Received.TryDequeue(out string line))
            {
                AlertIo = true;
                TakeLine(line);
            }
        }

        private void TakeLine(string line)
        {
            // At most one pattern applies, tried in this order, and a line matching none is
            // dropped. Each row is stamped with the current UTC time, not the time written in the
            // line.
            Match match;
            if ((match = DxLine.Match(line)).Success)
            {
                // The frequency is parsed with the invariant culture, so a dot is the decimal
                // separator whatever the user's locale.
                var spot = new DxSpot
                {
                    Spotter = match.Groups[1].Value,
                    Freq = float.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture),
                    DxCall = match.Groups[3].Value,
                    Comment = match.Groups[4].Value,
                    Dts = DateTime.UtcNow,
                };
                Caches.Dx.Add(spot);
                Io.Multimedia.Alert(spot);
            }
            else if ((match = AnnLine.Match(line)).Success)
                Caches.Ann.Add(DateTime.UtcNow, match.Groups[1].Value, match.Groups[2].Value);
            else if ((match = WxLine.Match(line)).Success)
                Caches.Wx.Add(DateTime.UtcNow, match.Groups[1].Value, match.Groups[2].Value);
            else if ((match = WwvLine.Match(line)).Success)
                Caches.Wwv.Add(DateTime.UtcNow, match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value, match.Groups[4].Value, match.Groups[5].Value);
        }

        public void ShutDown()
        {
            Io.Disconnect();
            Cfg.Save();
            Caches.ArcConnects.Save();
        }
    }

    // A node in the Connect box: its name and host:port.
    public class ArcClientConnectDat
    {
        public ArcClientConnectDat()
        {
        }

        public ArcClientConnectDat(string callsign, string cliSettings)
        {
            Callsign = callsign;
            CliSettings = cliSettings;
        }

        public string Callsign { get; set; }
        public string CliSettings { get; set; }

        // What the Connect box shows for this entry.
        public override string ToString()
        {
            return Callsign;
        }
    }
}
