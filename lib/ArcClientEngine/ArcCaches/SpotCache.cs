/*
 * Keeps received lines in DataTables whose first two columns are TIME and SPOTTER, followed by the
 * subclass's text columns and, for DX, typed columns. Each Add fills a new row and sets
 * ScrollNeeded. DX rows also get a validity tag and, when the call's country is known, country,
 * zones and heading from the shared lookups.
 */
using System;
using System.Data;
using ArcInterfaces.Spots;
using ArcShared;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
    // A table of received lines that the windows show through a filtered view.
    public class SpotCache
    {
        public DataTable Table { get; } = new DataTable();
        /// <summary>
        /// Set on every added row; nothing in these classes clears it.
        /// </summary>
        public bool ScrollNeeded { get; set; }

        protected SpotCache(params string[] columns)
        {
            Table.Columns.Add("TIME", typeof(DateTime));
            Table.Columns.Add("SPOTTER", typeof(string));
            foreach (string column in columns)
                Table.Columns.Add(column, typeof(string));
        }

        /// <summary>
        /// An empty filter selects every row and counts as valid. A syntax or evaluation error
        /// raises an exception derived from DataException, which makes this return false.
        /// </summary>
        public bool IsValidFilter(string filter)
        {
            try
            {
                Table.Select(filter);
                return true;
            }
            catch (DataException)
            {
                return false;
            }
        }

        protected void AddRow(DataRow row)
        {
            Table.Rows.Add(row);
            ScrollNeeded = true;
        }
    }

    public class DxCache : SpotCache
    {
        private readonly CtyCache ctyCache;
        private readonly CtyHdgDist ctyHdgDist;

        /// <summary>
        /// Column order is TIME, SPOTTER, the six text columns named here, then the six typed ones
        /// added below.
        /// </summary>
        public DxCache(CtyCache ctyCache, CtyHdgDist ctyHdgDist)
            : base("CALL", "COMMENT", "COUNTRY", "CONTINENT", "OKTAG", "EMAIL")
        {
            this.ctyCache = ctyCache;
            this.ctyHdgDist = ctyHdgDist;
            Table.Columns.Add("FREQ", typeof(float));
            Table.Columns.Add("CQZONE", typeof(int));
            Table.Columns.Add("ITUZONE", typeof(int));
            Table.Columns.Add("HEADING", typeof(int));
            Table.Columns.Add("TO_QSL", typeof(bool));
            Table.Columns.Add("QSL_STATUS", typeof(int));
        }

        public void Add(DxSpot spot)
        {
            DataRow row = Table.NewRow();
            row["TIME"] = spot.Dts;
            row["SPOTTER"] = spot.Spotter;
            row["CALL"] = spot.DxCall;
            row["FREQ"] = spot.Freq;
            row["COMMENT"] = spot.Comment;
            // VV when the spotter's name ends in -#, whatever the call. Otherwise it is 01 for a
            // call that passes IsValidCall and 00 for one that does not. SkimmerSpotRateGraph
            // counts only VV rows.
            row["OKTAG"] = spot.Spotter.EndsWith("-#") ? "VV" : UtilsCallsign.IsValidCall(spot.DxCall) ? "01" : "00";
            // When the lookup finds nothing, country, continent, zones and heading stay DBNull.
            if (ctyCache.CtyInfoFromCall(spot.DxCall) is CtyInfo cty)
            {
                row["COUNTRY"] = cty.Cty;
                row["CONTINENT"] = cty.Continent;
                row["CQZONE"] = cty.CqZone;
                row["ITUZONE"] = cty.ItuZone;
                row["HEADING"] = ctyHdgDist.Heading(cty);
            }
            AddRow(row);
        }
    }

    // Announcements and WX lines: time, spotter, text.
    public class AnnCache : SpotCache
    {
        public AnnCache() : base("TEXT")
        {
        }

        public void Add(DateTime time, string spotter, string text)
        {
            DataRow row = Table.NewRow();
            row["TIME"] = time;
            row["SPOTTER"] = spotter;
            row["TEXT"] = text;
            AddRow(row);
        }
    }

    public class WwvCache : SpotCache
    {
        public WwvCache() : base("SFI", "A", "K", "TEXT")
        {
        }

        public void Add(DateTime time, string spotter, string sfi, string a, string k, string text)
        {
            DataRow row = Table.NewRow();
            row["TIME"] = time;
            row["SPOTTER"] = spotter;
            row["SFI"] = sfi;
            row["A"] = a;
            row["K"] = k;
            row["TEXT"] = text;
            AddRow(row);
        }
    }
}
