/*
 * Holds the client's settings as a tree of plain classes that XmlSerializer reads from and writes
 * to ClientCfg.xml. The filter lists for the DX, announcement and WX windows sit under Filters.
 * Each property starts at a default, so a missing file or a missing element leaves that default in
 * place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ArcClientEngine.ArcCfg.Filters;

namespace ArcClientEngine.ArcCfg
{
    // The client's settings, kept as XML beside the program.
    public class ClientCfg
    {
        public static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientCfg.xml");

        public string Call { get; set; } = string.Empty;
        public UserInfo Info { get; set; } = new UserInfo();
        public bool AutoUpdateConnects { get; set; }
        public MultimediaCfg Multimedia { get; set; } = new MultimediaCfg();
        public CtyCfg ClientCty { get; set; } = new CtyCfg();
        public TelnetServerCfg TelnetServer { get; set; } = new TelnetServerCfg();
        public FiltersCfg Filters { get; set; } = new FiltersCfg();

        public static ClientCfg Load()
        {
            // With no file yet, every setting is at its default. A file that does not deserialize
            // throws.
            if (!File.Exists(FilePath))
                return new ClientCfg();
            using (var stream = File.OpenRead(FilePath))
                return (ClientCfg)new XmlSerializer(typeof(ClientCfg)).Deserialize(stream);
        }

        public void Save()
        {
            // Every public read-write property is written, nested objects included.
            using (var stream = File.Create(FilePath))
                new XmlSerializer(typeof(ClientCfg)).Serialize(stream, this);
        }
    }

    public class UserInfo
    {
        /// <summary>
        /// In degrees, used as the origin for DX headings. The longitude must follow CtyInfo's
        /// east-positive sign for the bearings to be right.
        /// </summary>
        public float Latitude { get; set; }
        public float Longitude { get; set; }
        public string Cty { get; set; }
        /// <summary>
        /// Kept as text, unlike the integer zones of CtyInfo.
        /// </summary>
        public string CqZone { get; set; }
        public string ItuZone { get; set; }
        public string Continent { get; set; }
    }

    public class MultimediaCfg
    {
        public bool FullAnnounce { get; set; }
        public bool Alert { get; set; }
        public string AlertExampleFile { get; set; } = string.Empty;
        public string MultimediaFilter { get; set; } = string.Empty;
        public string AlertFile { get; set; } = string.Empty;
    }

    public class CtyCfg
    {
        public string Url { get; set; } = "https://www.country-files.com/cty/cty.dat";
    }

    public class TelnetServerCfg
    {
        /// <summary>
        /// Same port as the LOCAL node that ArcConnects offers by default.
        /// </summary>
        public int Port { get; set; } = 7300;
    }
}

namespace ArcClientEngine.ArcCfg.Filters
{
    public class FiltersCfg
    {
        public FilterCfg Dx { get; set; } = new FilterCfg();
        public FilterCfg Ann { get; set; } = new FilterCfg();
        public FilterCfg Wx { get; set; } = new FilterCfg();
    }

    public class FilterCfg
    {
        public string DefaultFilterName { get; set; } = "All";
        /// <summary>
        /// Empty means no filter: FormatSqlFilter turns it into an empty expression and the view
        /// shows every row.
        /// </summary>
        public string DefaultFilter { get; set; } = string.Empty;
        public List<DxFilter> List { get; set; } = new List<DxFilter>();
    }

    public class DxFilter
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to rebuild list entries.
        /// </summary>
        public DxFilter()
        {
        }

        public DxFilter(string name, string filter)
        {
            Name = name;
            Filter = filter;
        }

        public string Name { get; set; }
        public string Filter { get; set; }
    }
}
