/*
 * Checks the engine without opening any window. The tests cover how the DX cache fills in spot
 * details from the country file, whether wizard filter strings are accepted against the DX table,
 * country lookup by call, saving and reloading the configuration, and turning spots into node
 * command lines. Each test builds its own caches. The configuration test starts and ends with a
 * fresh program folder so that saved settings do not carry over into other tests.
 */
using System;
using System.Data;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcInterfaces.Filters;
using ArcInterfaces.Spots;
using ArcShared;
using ArcShared.ArcUtils;
using ArcShared.ExtensionMethods;
using Xunit;

namespace ArcClient.Tests
{
    public class EngineTests
    {
        private static DxCache NewDxCache()
        {
            var hdg = new CtyHdgDist();
            // Sets the user's position to latitude 42, longitude -72. From there the first test
            // expects Germany at a heading of 40 to 60 degrees.
            hdg.UpdateHeadingRange(42.0f, -72.0f);
            return new DxCache(new CtyCache(), hdg);
        }

        private static DxSpot Spot(string call, string spotter)
        {
            return new DxSpot { DxCall = call, Freq = 14025.0f, Comment = "test", Spotter = spotter, Dts = DateTime.UtcNow };
        }

        [Fact]
        public void DxSpotGetsItsCountryZonesContinentHeadingAndOkTag()
        {
            DxCache cache = NewDxCache();
            cache.Add(Spot("DL1XYZ", "K1ABC"));
            // The same call spotted by DK9SK-# gets the tag VV, while the ordinary spotter's row
            // gets 01.
            cache.Add(Spot("DL1XYZ", "DK9SK-#"));
            // A call with no known prefix still gets a row, tagged 00 with a null COUNTRY.
            cache.Add(Spot("QQQ", "K1ABC"));

            DataRow row = cache.Table.Rows[0];
            Assert.Equal("Germany", row["COUNTRY"]);
            Assert.Equal("EU", row["CONTINENT"]);
            Assert.Equal(14, row["CQZONE"]);
            Assert.Equal(28, row["ITUZONE"]);
            Assert.InRange((int)row["HEADING"], 40, 60);
            Assert.Equal("01", row["OKTAG"]);
            Assert.Equal("VV", cache.Table.Rows[1]["OKTAG"]);
            Assert.Equal("00", cache.Table.Rows[2]["OKTAG"]);
            Assert.Equal(DBNull.Value, cache.Table.Rows[2]["COUNTRY"]);
            Assert.True(cache.ScrollNeeded);
        }

        [Theory]
        [InlineData("LENGTH(CALL) > 1 AND OKTAG='01'", true)]
        [InlineData("(OKTAG <> 'VV') AND (LENGTH(CALL) <= 4)", true)]
        [InlineData("COUNTRY=\"Germany\" AND CQZONE=14 AND ITUZONE=5", true)]
        [InlineData("( TO_QSL = true AND EMAIL IS NULL AND QSL_STATUS = 2 )", true)]
        [InlineData("LENGTH(CALL) >", false)]
        public void WizardFiltersAreCheckedAgainstTheDxTable(string wizardFilter, bool valid)
        {
            DxCache cache = NewDxCache();
            cache.Add(Spot("DL1XYZ", "K1ABC"));
            // FormatSqlFilter turns the wizard text into a DataTable filter, and IsValidFilter
            // only says whether the table accepts it. So the TO_QSL, EMAIL and QSL_STATUS case
            // passes only if those columns exist, and a dangling '>' fails.
            Assert.Equal(valid, cache.IsValidFilter(UtilsSql.FormatSqlFilter(wizardFilter, SqlFilterType.Full)));
        }

        [Fact]
        public void CountryFromPrefixOverrideExactCallOrNone()
        {
            var cty = new CtyCache();
            // A lower-case call still finds its country.
            Assert.Equal("Germany", ((CtyInfo)cty.CtyInfoFromCall("dl1xyz")).Cty);
            Assert.Equal(3, ((CtyInfo)cty.CtyInfoFromCall("W6ABC")).CqZone);
            Assert.Equal(5, ((CtyInfo)cty.CtyInfoFromCall("W1ABC")).CqZone);
            // KG4AA, a call listed on its own, gives Guantanamo Bay, while the longer KG4ABC gives
            // United States. An exact-call entry wins over a prefix match.
            Assert.Equal("Guantanamo Bay", ((CtyInfo)cty.CtyInfoFromCall("KG4AA")).Cty);
            Assert.Equal("United States", ((CtyInfo)cty.CtyInfoFromCall("KG4ABC")).Cty);
            Assert.Null(cty.CtyInfoFromCall("QQ1A"));
        }

        [Fact]
        public void ConfigStartsWithDefaultsAndReadsBackWhatWasSaved()
        {
            // Starts from a fresh folder so that Load finds no saved file and returns the defaults
            // checked next.
            Support.FreshProgramFolder();
            ClientCfg cfg = ClientCfg.Load();
            Assert.Equal(string.Empty, cfg.Call);
            Assert.Equal(7300, cfg.TelnetServer.Port);
            Assert.Equal("All", cfg.Filters.Dx.DefaultFilterName);

            cfg.Call = "K1ABC";
            cfg.Info.Continent = "NA";
            cfg.Multimedia.Alert = true;
            cfg.Filters.Dx.List.Add(new DxFilter("EU only", "CONTINENT='EU'"));
            cfg.Save();

            ClientCfg read = ClientCfg.Load();
            Assert.Equal("K1ABC", read.Call);
            Assert.Equal("NA", read.Info.Continent);
            Assert.True(read.Multimedia.Alert);
            Assert.Equal("CONTINENT='EU'", Assert.Single(read.Filters.Dx.List).Filter);
            // Cleared again so the saved K1ABC configuration does not reach the next test.
            Support.FreshProgramFolder();
        }

        [Fact]
        public void SpotsSerializeToTheNodesCommandLines()
        {
            // The frequency keeps one decimal (14025.0), and the spotter is not part of the line.
            Assert.Equal("DX 14025.0 K1ABC test", Spot("K1ABC", "W1AW").SerializeClientSpot());
            // WxFlag "2" gives a WX line and "1" gives an ANNOUNCE line.
            Assert.Equal("WX sunny", new AnnWxSpot { Text = "sunny", WxFlag = "2" }.SerializeClientSpot());
            Assert.Equal("ANNOUNCE hello", new AnnWxSpot { Text = "hello", WxFlag = "1" }.SerializeClientSpot());
        }
    }
}
