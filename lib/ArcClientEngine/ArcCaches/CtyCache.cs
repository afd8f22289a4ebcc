/*
 * Reads the country file into two lookups, one for exact calls and one for prefixes. A callsign's
 * country is found by trying the exact call first and then ever shorter prefixes. The second class
 * gives the bearing from the user's station to a country, using the origin stored by
 * UpdateHeadingRange. That method must run before Heading can give meaningful results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ArcShared;

namespace ArcClientEngine.ArcCaches
{
    // The country file (cty.dat, the usual format) beside the program.
    public class CtyCache
    {
        private readonly Dictionary<string, CtyInfo> prefixes = new Dictionary<string, CtyInfo>();
        private readonly Dictionary<string, CtyInfo> calls = new Dictionary<string, CtyInfo>();

        public static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cty.dat");

        public CtyCache()
        {
            if (File.Exists(FilePath))
                Load(File.ReadAllText(FilePath));
        }

        private void Load(string text)
        {
            foreach (string record in text.Split(';'))
            {
                // Every record after the first starts with the newline left after the previous
                // semicolon. The header's closing newline is therefore searched for only past its
                // first colon.
                int headerEnd = record.IndexOf('\n', record.IndexOf(':') + 1);
                string[] fields = record.Substring(0, Math.Max(headerEnd, 0)).Split(':');
                // Text after the last semicolon, and any record without a full header, gives fewer
                // than eight fields and is skipped.
                if (fields.Length < 8)
                    continue;
                // The country file counts west longitude as positive, so the sign is flipped to
                // make east positive, as the bearing formula in Heading expects.
                var entity = new CtyInfo
                {
                    Cty = fields[0].Trim(),
                    CqZone = int.Parse(fields[1]),
                    ItuZone = int.Parse(fields[2]),
                    Continent = fields[3].Trim(),
                    Latitude = float.Parse(fields[4], CultureInfo.InvariantCulture),
                    Longitude = -float.Parse(fields[5], CultureInfo.InvariantCulture),
                };
                // The rest of the record is the comma-separated alias list, which may span several
                // lines; Trim removes the line breaks.
                foreach (string item in record.Substring(headerEnd).Split(','))
                    AddPrefix(entity, item.Trim());
            }
        }

        // An entry is PREFIX or =CALL, with optional (cq) [itu] {continent} overrides.
        private void AddPrefix(CtyInfo entity, string item)
        {
            // Example: "=AB1CD(14)" is stored under AB1CD in calls with CQ zone 14 and the
            // country's other values, while "AB" goes into prefixes. A later entry with the same
            // key overwrites an earlier one.
            Match name = Regex.Match(item, "^(=?)([A-Z0-9/]+)");
            if (!name.Success)
                return;
            Match cq = Regex.Match(item, @"\((\d+)\)");
            Match itu = Regex.Match(item, @"\[(\d+)\]");
            Match continent = Regex.Match(item, @"\{(\w+)\}");
            var info = new CtyInfo
            {
                Cty = entity.Cty,
                CqZone = cq.Success ? int.Parse(cq.Groups[1].Value) : entity.CqZone,
                ItuZone = itu.Success ? int.Parse(itu.Groups[1].Value) : entity.ItuZone,
                Continent = continent.Success ? continent.Groups[1].Value : entity.Continent,
                Latitude = entity.Latitude,
                Longitude = entity.Longitude,
            };
            (name.Groups[1].Value == "=" ? calls : prefixes)[name.Groups[2].Value] = info;
        }

        public object CtyInfoFromCall(string call)
        {
            // call must not be null. An exact call entry wins; otherwise the longest matching
            // prefix does, so a six-character call tries lengths 6 down to 1. Returns null when
            // nothing matches, including for an empty call.
            call = call.ToUpperInvariant();
            if (calls.TryGetValue(call, out CtyInfo info))
                return info;
            for (int length = call.Length; length > 0; length--)
            {
                if (prefixes.TryGetValue(call.Substring(0, length), out info))
                    return info;
            }
            return null;
        }
    }

    // Heading from the user's station to a country.
    public class CtyHdgDist
    {
        private double latitude;
        private double longitude;

        public void UpdateHeadingRange(float lat, float lon)
        {
            latitude = lat * Math.PI / 180;
            longitude = lon * Math.PI / 180;
        }

        public int Heading(CtyInfo cty)
        {
            // Initial great-circle bearing from the stored origin to the country's position. Atan2
            // gives -180 to 180 degrees, and adding 360 and taking the remainder maps that to
            // 0..359, so -90 becomes 270.
            double lat = cty.Latitude * Math.PI / 180;
            double deltaLon = cty.Longitude * Math.PI / 180 - longitude;
            double y = Math.Sin(deltaLon) * Math.Cos(lat);
            double x = Math.Cos(latitude) * Math.Sin(lat) - Math.Sin(latitude) * Math.Cos(lat) * Math.Cos(deltaLon);
            return ((int)Math.Round(Math.Atan2(y, x) * 180 / Math.PI) + 360) % 360;
        }
    }
}
