/*
 * Connects the client's single TCP link to a node from the connect list, and plays an alert sound
 * for DX spots whose call is in the multimedia filter. Io builds the Multimedia object from the
 * same ClientCfg it keeps, and both read the configuration only when they are called, so later
 * edits to it take effect. Alert can return true only after Multimedia.Init has loaded a player,
 * because the player starts out null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo.ArcIoClient;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;
using log4net;
using TcpClient = ArcShared.ArcIo.Tcp.TcpClient;

namespace ArcClientEngine.ArcIo
{
    public class Io
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Io));
        private readonly ClientCfg cfg;

        public Io(ClientCfg cfg)
        {
            this.cfg = cfg;
            Multimedia = new Multimedia(cfg);
        }

        /// <summary>
        /// Connect and Disconnect only ever use entry 0, the one client created here.
        /// </summary>
        public List<TcpClient> ArxClients { get; } = new List<TcpClient> { new TcpClient() };
        public Multimedia Multimedia { get; }

        // Connects to the node's host:port and logs in with the configured call; logs a node it cannot reach.
        public void Connect(ArcClientConnectDat node)
        {
            try
            {
                // CliSettings must be host:port: "localhost:7300" gives host "localhost" and port
                // 7300. A missing colon or a non-numeric port throws here, and the error ends up
                // in the log rather than with the caller.
                string[] hostPort = node.CliSettings.Split(':');
                ArxClients[0].Connect(hostPort[0], int.Parse(hostPort[1]));
                // The call is the first line sent after connecting, and the node takes it as the
                // login.
                ArxClients[0].Send(cfg.Call);
            }
            catch (Exception exception)
            {
                Log.Error(node.Callsign + ": " + exception.Message);
            }
        }

        public void Disconnect()
        {
            ArxClients[0].Disconnect();
        }
    }
}

namespace ArcClientEngine.ArcIo.ArcIoClient
{
    // Plays the alert sound for a DX spot of a call in the multimedia filter.
    public class Multimedia
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Multimedia));
        private readonly ClientCfg cfg;
        private SoundPlayer player;

        public Multimedia(ClientCfg cfg)
        {
            this.cfg = cfg;
        }

        public void Init()
        {
            // The player is reset before anything else, so an empty or failed reload leaves no
            // earlier player playing. An empty AlertFile turns alerts off.
            player = null;
            if (cfg.Multimedia.AlertFile.Length == 0)
                return;
            // The file name is always resolved under Client/bin in the program's base folder,
            // whatever folder the name itself gives.
            player = new SoundPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client", "bin", cfg.Multimedia.AlertFile));
            try
            {
                player.Load();
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                // A file that fails to load leaves the player null, so Alert returns false instead
                // of trying to play it.
                player = null;
            }
        }

        public bool Alert(DxSpot spot)
        {
            // The filter is split on ';' and each entry is trimmed, then compared exactly and
            // case-sensitively. For example, "DL1XYZ; JA1ABC" matches DxCall "JA1ABC" but not
            // "ja1abc". The filter is read again on every call.
            if (player == null || !cfg.Multimedia.Alert || !cfg.Multimedia.MultimediaFilter.Split(';').Any(call => call.Trim() == spot.DxCall))
                return false;
            try
            {
                player.Play();
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
            // True means the spot matched and playback was attempted, even if Play threw and the
            // error was only logged.
            return true;
        }
    }
}
