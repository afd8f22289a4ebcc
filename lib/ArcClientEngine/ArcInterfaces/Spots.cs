/*
 * Plain data carriers for a received DX spot and for an announcement or WX line to be sent, plus
 * the single filter-dialect flag.
 */
using System;

namespace ArcInterfaces.Spots
{
    public class DxSpot
    {
        public string DxCall { get; set; }
        public float Freq { get; set; }
        public string Comment { get; set; }
        public string Spotter { get; set; }
        public DateTime Dts { get; set; }
    }

    public class AnnWxSpot
    {
        public string Type { get; set; }
        public string Text { get; set; }
        public string Spotter { get; set; }
        public string WxFlag { get; set; }
    }
}

namespace ArcInterfaces.Filters
{
    public enum SqlFilterType
    {
        Full
    }
}
