/*
 * One country-file entry: country name, continent, zones, and position in degrees with
 * east-positive longitude.
 */
namespace ArcShared
{
    public class CtyInfo
    {
        public string Cty { get; set; }
        public string Continent { get; set; }
        public int CqZone { get; set; }
        public int ItuZone { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
    }
}
