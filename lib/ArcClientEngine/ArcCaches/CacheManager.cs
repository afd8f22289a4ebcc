/*
 * Builds the client's in-memory stores: spot tables for DX, announcements, WX and WWV, the country
 * lookup, the heading calculator and the node list from Connects.xml. The DX table gets the same
 * country lookup and heading calculator that are kept here. Every DX row's heading is therefore
 * measured from the origin this constructor sets from the user's position.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcObjs;

namespace ArcClientEngine.ArcCaches
{
    public class CacheManager
    {
        /// <summary>
        /// Property initializers run before this body, so both shared objects already exist here.
        /// The origin is set before the DX table can take any rows.
        /// </summary>
        public CacheManager(ClientCfg cfg)
        {
            CtyHdgDist.UpdateHeadingRange(cfg.Info.Latitude, cfg.Info.Longitude);
            Dx = new DxCache(CtyCache, CtyHdgDist);
        }

        public ArcConnects ArcConnects { get; } = ArcConnects.Load();
        public DxCache Dx { get; }
        public AnnCache Ann { get; } = new AnnCache();
        public AnnCache Wx { get; } = new AnnCache();
        public WwvCache Wwv { get; } = new WwvCache();
        public CtyCache CtyCache { get; } = new CtyCache();
        public CtyCache Cty => CtyCache;
        public CtyHdgDist CtyHdgDist { get; } = new CtyHdgDist();
    }

    // The nodes offered in the Connect box, kept as XML beside the program; the first is a placeholder.
    public class ArcConnects
    {
        public static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Connects.xml");

        public BindingList<ArcClientConnectDat> List { get; private set; }

        public static ArcConnects Load()
        {
            // These defaults are used only when Connects.xml is absent. An existing file replaces
            // them entirely, and a file that fails to deserialize throws.
            ArcClientConnectDat[] items = { new ArcClientConnectDat("Appearance", string.Empty), new ArcClientConnectDat("LOCAL", "localhost:7300") };
            if (File.Exists(FilePath))
            {
                using (var stream = File.OpenRead(FilePath))
                    items = (ArcClientConnectDat[])new XmlSerializer(typeof(ArcClientConnectDat[])).Deserialize(stream);
            }
            return new ArcConnects { List = new BindingList<ArcClientConnectDat>(items.ToList()) };
        }

        public void Save()
        {
            // File.Create truncates, so the file is rewritten to hold the current list alone.
            using (var stream = File.Create(FilePath))
                new XmlSerializer(typeof(ArcClientConnectDat[])).Serialize(stream, List.ToArray());
        }
    }
}
