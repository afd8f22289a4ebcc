/*
 * Formats spots as node commands: frequency 14025 gives "DX 14025.0 call comment", with up to
 * three decimals. A WxFlag of "2" sends WX, and any other value sends ANNOUNCE.
 */
using System.Globalization;
using ArcInterfaces.Spots;

namespace ArcShared.ExtensionMethods
{
    public static class DxSpotExt
    {
        // The command lines that the node takes from a user.
        public static object SerializeClientSpot(this DxSpot spot)
        {
            string freq = spot.Freq.ToString("0.0##", CultureInfo.InvariantCulture);
            return ("DX " + freq + " " + spot.DxCall + " " + spot.Comment).TrimEnd();
        }

        public static object SerializeClientSpot(this AnnWxSpot spot)
        {
            return (spot.WxFlag == "2" ? "WX " : "ANNOUNCE ") + spot.Text;
        }
    }
}
