/*
 * Checks the Lal Kitab rules of the calculation library on small made-up charts. A helper builds a
 * chart from a short text that places any of the nine planets, and optionally the ascendant, in a
 * whole-sign house; every planet not named stays where the base chart puts it. Tests then ask the
 * chart for houses, planet states, rins, combinations, kundali types and the planets of a year or
 * age. The dasha tests build periods from a birth time alone, and the yearly-chart test compares
 * every year against a shared table file.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using HoroCalc202x;
using Xunit;
using static HoroCalc202x.CalcManager;
using Calculation = Calculator202x.Calculator.Calculation;

public class LalKitabTests
{
    static readonly DateTime Birth = new DateTime (1990, 5, 17, 14, 30, 0);

    // Ascendant Cancer at 20 degrees, planets at 10 degrees of their house's sign; the base chart holds none of the tested rules.
    static LalKitab Chart (string at, params PlanetEnu[] retro)
    {
        int asc = 4;
        // Indexed by the planet's enum value from 1 to 9, with index 0 unused. The first test's
        // expected list shows the order Sun, Mercury, Venus, Mars, Jupiter, Saturn, Moon, Rahu,
        // Ketu, so by default Jupiter and the Moon sit in house 1 and Venus in house 10.
        int[] house = { 0, 3, 4, 10, 2, 1, 6, 1, 11, 2 };
        // The text is read as pairs of a name and a number, such as "Mars 10 Saturn 4". An odd
        // count of words makes the index run past the end and throw, and an empty text leaves the
        // defaults.
        string[] t = at.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < t.Length; i += 2) {
            if (t[i] == "Asc")
                asc = int.Parse(t[i + 1]);
            else
                house[(int)Enum.Parse<PlanetEnu>(t[i])] = int.Parse(t[i + 1]);
        }
        var c = new Calculation (new Person ("Test", Birth, 28.6, 77.2, 5.5, true), default, default);
        // Puts the ascendant 20 degrees into sign asc: for asc 4 that is 110.
        c.SetPlanetPos(0, asc * 30 - 10);
        for (int i = 1; i <= 9; i++) {
            // A planet in house h lands 10 degrees into the sign h-1 places after the ascendant's,
            // so houses come from signs alone. With asc 4, house 1 gives (4+1-2)%12*30+10 = 100,
            // in the ascendant's own sign, and house 10 gives 0*30+10 = 10.
            double lon = (asc + house[i] - 2) % 12 * 30 + 10;
            c.SetPlanetPos(i, lon);
            // Slot i+13 gets the same longitude, or one degree more for planets listed in retro.
            // The yearly-chart test expects such a planet to read as retrograde and the others as
            // direct.
            c.SetPlanetPos(i + 13, retro.Contains((PlanetEnu)i) ? lon + 1 : lon);
        }
        return new LalKitab (c);
    }

    static string TablePath ([CallerFilePath] string src = "")
    {
        // CallerFilePath fills src with this source file's path at build time, so the table is
        // found two folders above the test folder whatever the working directory.
        return Path.Combine(Path.GetDirectoryName(src), "..", "..", "shared", "lalkitab-varshphal-table.txt");
    }

    [Fact]
    public void ChartRulesFollowTheWholeSignHouses ()
    {
        // The placements are chosen so that all the asserted rules hold at once, and the houses
        // read back must match them in enum order.
        var lk = Chart("Asc 12 Sun 11 Mercury 11 Venus 12 Mars 9 Jupiter 1 Saturn 7 Moon 4 Rahu 8 Ketu 2");
        Assert.Equal(new[] { 11, 11, 12, 9, 1, 7, 4, 8, 2 }, Enumerable.Range(1, 9).Select(i => (int)lk.GetPlanetLalKitabHouse((PlanetEnu)i)));
        Assert.True(lk.IsPlanetInPakkaHouse(PlanetEnu.Moon, House.H4));
        Assert.True(lk.IsPlanetUccha(PlanetEnu.Venus) && lk.IsPlanetUccha(PlanetEnu.Saturn));
        Assert.True(lk.IsPlanetManda(PlanetEnu.Sun) && !lk.IsPlanetMandaCancelled(PlanetEnu.Sun));
        Assert.Equal(PlanetEnu.Sun, lk.GetPlanetToDonateFor());
        Assert.Equal(PlanetEnu.Venus, lk.GetBhagyaKaGraha());
    }

    [Fact]
    public void DashaRunsThreeCyclesFromTheBirthHourPlanet ()
    {
        var d = new LalKitab.Dasha ();
        // For a birth at 14:30, with 5:30 and 17:00 as the other two times, the first period is
        // Venus and the rest follow a fixed order. The 27 periods are three rounds of nine.
        d.MakeLalKitabDasha(Birth, Birth.Date.AddHours(5.5), Birth.Date.AddHours(17));
        Assert.Equal(27, d.Dashas.Count);
        var heads = d.Dashas.Select(p => p.HeadPlanet.ToString()).ToArray();
        Assert.Equal("Venus Mars Mercury Saturn Rahu Ketu Jupiter Sun Moon", string.Join(" ", heads.Take(9)));
        Assert.Equal(heads.Take(9), heads.Skip(18));
        var v = d.Dashas[0];
        Assert.Equal((PlanetEnu.Mars, PlanetEnu.Venus, PlanetEnu.Mercury), (v.SubPeriod1.PlanetName, v.SubPeriod2.PlanetName, v.SubPeriod3.PlanetName));
        // The first period's sub-periods end one and three years after birth, and the last period
        // ends 105 years on, which is three cycles of 35.
        Assert.Equal(Birth.AddYears(1), v.SubPeriod1.EndTime);
        Assert.Equal(Birth.AddYears(3), v.SubPeriod3.EndTime);
        Assert.Equal(Birth.AddYears(105), d.Dashas[26].SubPeriod3.EndTime);
    }

    [Fact]
    public void VarshaphalaMovesEachHouseAsTheTableRowSays ()
    {
        // Lines starting with # are skipped. Every other line holds a label, a colon and
        // comma-separated numbers, giving one row per year; the entry at column h-1 is the house
        // that a planet from natal house h must move to.
        var rows = File.ReadLines(TablePath()).Where(l => !l.StartsWith("#"))
            .Select(l => l.Split(':')[1].Split(',').Select(int.Parse).ToArray()).ToArray();
        Assert.Equal(120, rows.Length);
        foreach (int shift in new[] { 0, 3 }) {
            // The nine planets sit in houses 1 to 9 on the first pass and 4 to 12 on the second,
            // so every column of the table is checked by some planet. Saturn is marked retrograde
            // to check that its direction carries into each yearly chart.
            var lk = Chart(string.Join(" ", Enumerable.Range(1, 9).Select(i => (PlanetEnu)i + " " + (i + shift))), PlanetEnu.Saturn);
            for (int yr = 1; yr <= 120; yr++) {
                var v = new LalKitab.Varshaphala (yr, lk);
                for (PlanetEnu p = PlanetEnu.Sun; p <= PlanetEnu.Ketu; p++)
                    Assert.Equal(rows[yr - 1][(int)lk.GetPlanetLalKitabHouse(p) - 1], (int)v.lalBook.GetPlanetLalKitabHouse(p));
                Assert.Equal(DirRetro.Retrograde, v.lalBook.Basics.GetPlanetDirection(PlanetEnu.Saturn));
                Assert.Equal(DirRetro.Direct, v.lalBook.Basics.GetPlanetDirection(PlanetEnu.Sun));
            }
        }
    }

    [Theory]
    [InlineData("Sun 5", PlanetEnu.Sun, true, false)]
    [InlineData("Sun 7", PlanetEnu.Sun, false, true)]
    [InlineData("Ketu 12", PlanetEnu.Ketu, true, false)]
    [InlineData("Ketu 3", PlanetEnu.Ketu, false, true)]
    public void UcchaAndNeech (string at, PlanetEnu p, bool uccha, bool neech)
    {
        var lk = Chart(at);
        // Only the named planet moves from the base chart, so each row checks a single house: Sun
        // in 5 and Ketu in 12 must be uccha, and Sun in 7 and Ketu in 3 neech.
        Assert.Equal((uccha, neech), (lk.IsPlanetUccha(p), lk.IsPlanetNeechastha(p)));
    }

    [Theory]
    [InlineData("Sun 7", PlanetEnu.Sun, false)]
    [InlineData("Sun 7 Mercury 7", PlanetEnu.Sun, true)]
    [InlineData("Mars 4 Moon 4", PlanetEnu.Mars, true)]
    [InlineData("Mars 12 Rahu 12", PlanetEnu.Mars, true)]
    public void MandaAndItsCancellation (string at, PlanetEnu p, bool cancelled)
    {
        var lk = Chart(at);
        // Every row places a manda planet. The rows differ in whether a companion in the same
        // house cancels it, as Mercury does for the Sun in 7 and the Moon or Rahu do for Mars.
        Assert.True(lk.IsPlanetManda(p));
        Assert.Equal(cancelled, lk.IsPlanetMandaCancelled(p));
    }

    [Theory]
    [InlineData("Sun 1", PlanetEnu.Sun, true)]
    [InlineData("Sun 1 Saturn 1", PlanetEnu.Sun, false)]
    [InlineData("Sun 1 Venus 5", PlanetEnu.Sun, false)]
    [InlineData("Asc 10 Sun 1", PlanetEnu.Sun, false)]
    [InlineData("Mars 10 Saturn 4", PlanetEnu.Mars, false)]
    [InlineData("Mars 10 Rahu 3", PlanetEnu.Mars, false)]
    public void KayamUnlessAnEnemyTouchesIt (string at, PlanetEnu p, bool kayam)
    {
        var lk = Chart(at);
        // The house passed in is the planet's own. Sun in house 1 is kayam alone but not with
        // Saturn beside it or with Venus in 5. Moving only the ascendant to the 10th sign keeps
        // the Sun in house 1 but changes its sign, and that alone removes kayam.
        Assert.Equal(kayam, lk.IsPlanetKayam(p, lk.GetPlanetLalKitabHouse(p)));
    }

    [Theory]
    [InlineData("", PlanetEnu.Mercury, false)]
    [InlineData("", PlanetEnu.Saturn, true)]
    [InlineData("Mercury 7", PlanetEnu.Saturn, false)]
    [InlineData("Mercury 5", PlanetEnu.Venus, false)]
    public void AsleepWhenItsSeventhIsEmpty (string at, PlanetEnu p, bool asleep)
    {
        // On the base chart Mercury, in house 4, is awake and Saturn, in house 6, is asleep; the
        // other rows move Mercury and expect Saturn or Venus to be awake.
        Assert.Equal(asleep, Chart(at).IsPlanetAsleep(p));
    }

    [Theory]
    [InlineData("", PlanetEnu.Moon, (PlanetEnu)100)]
    [InlineData("Sun 7 Venus 6", PlanetEnu.Venus, (PlanetEnu)100)]
    [InlineData("Sun 7 Mercury 7", PlanetEnu.Moon, PlanetEnu.Mercury)]
    [InlineData("Sun 5 Jupiter 4", PlanetEnu.Moon, PlanetEnu.Jupiter)]
    public void DonationAndBhagyaPlanets (string at, PlanetEnu donate, PlanetEnu bhagya)
    {
        var lk = Chart(at);
        Assert.Equal((donate, bhagya), (lk.GetPlanetToDonateFor(), lk.GetBhagyaKaGraha()));
    }

    [Theory]
    [InlineData("Jupiter 9 Mercury 12", "RinPitra")]
    [InlineData("Moon 9 Ketu 4", "RinMatri")]
    [InlineData("Venus 9 Rahu 7", "RinStri")]
    [InlineData("Saturn 9 Mars 11", "RinJeevHatya")]
    [InlineData("Sun 7 Venus 7", "CombinationJupiter")]
    [InlineData("Moon 6 Saturn 6", "CombinationKetuNeecha")]
    [InlineData("Rahu 1", "IsKundaliDharmi")]
    [InlineData("Sun 4 Saturn 7", "IsKundaliAadhiAndhi")]
    [InlineData("Sun 10", "IsKundaliAndhi")]
    [InlineData("Jupiter 10", "IsKundaliMukabaleKeGrahoWali")]
    [InlineData("Mercury 10 Mars 3", "IsKundaliSaathiGrahoWali")]
    public void RinsCombinationsAndKundalisHoldOnlyWithTheirPlacement (string at, string rule)
    {
        // Each rule is looked up by name, first as a method and then as a property getter. It must
        // be false on the base chart and true once the row's placement is added.
        var m = typeof(LalKitab).GetMethod(rule) ?? typeof(LalKitab).GetProperty(rule).GetMethod;
        Assert.False((bool)m.Invoke(Chart(""), null));
        Assert.True((bool)m.Invoke(Chart(at), null));
    }

    [Theory]
    [InlineData(13, "", PlanetEnu.Sun)]
    [InlineData(20, "", PlanetEnu.Mars)]
    [InlineData(8, "Saturn 8 Mars 8", PlanetEnu.Saturn)]
    [InlineData(10, "Mercury 12 Rahu 12", PlanetEnu.Jupiter)]
    [InlineData(12, "Mercury 12 Rahu 12", PlanetEnu.Mercury)]
    public void DhokhaPlanetOfTheYear (int year, string at, PlanetEnu dhokha)
    {
        // The year's planet is asked of the base chart, while the third argument passes the basics
        // of a chart holding the row's placement: with Mercury and Rahu in 12, year 10 gives
        // Jupiter and year 12 gives Mercury.
        Assert.Equal(dhokha, Chart("").GetPlanetDhokhaForYear(year, null, Chart(at).Basics));
    }

    [Theory]
    [InlineData(30, PlanetEnu.Mars)]
    [InlineData(69, PlanetEnu.Mercury)]
    [InlineData(91, PlanetEnu.Jupiter)]
    [InlineData(92, PlanetEnu.Sun)]
    public void EachAgeOfTheThirtyFiveYearCycleHasItsPlanet (int age, PlanetEnu planet)
    {
        // Ages run in a 35-year cycle, so ages 91 and 92 lie in its third round.
        Assert.Equal(planet, Chart("").GetPlanetImpactingForAge(age));
    }

    [Theory]
    [InlineData("Ketu 5", true)]
    [InlineData("Ketu 5 Sun 4", false)]
    [InlineData("Ketu 5 Mercury 5", false)]
    public void NabaligWhenMercuryStandsAloneInTheFourthOrTenth (string at, bool nabalig)
    {
        // The base chart already has Mercury alone in house 4, and Ketu in 5 completes the rule. A
        // Sun joining Mercury in 4, or Mercury moved to 5, breaks it.
        Assert.Equal(nabalig, Chart(at).IsKundaliNabalig());
    }

    [Fact]
    public void APlanetInItsOwnSignIsNotItsOwnSaathi ()
    {
        // With the ascendant in the fourth sign, house 2 is the fifth sign, where the helper's
        // formula gives 130 degrees. The Sun placed there must not be named its own saathi;
        // Jupiter is expected instead.
        Assert.Equal(PlanetEnu.Jupiter, Chart("Sun 2").GetSaathiGraha(PlanetEnu.Sun));
    }

    [Theory]
    [InlineData(2, PlanetEnu.Saturn)]
    [InlineData(4, PlanetEnu.Ketu)]
    [InlineData(6, PlanetEnu.Jupiter)]
    [InlineData(9, PlanetEnu.Sun)]
    [InlineData(10, PlanetEnu.Moon)]
    [InlineData(12, PlanetEnu.Mars)]
    [InlineData(16, PlanetEnu.Mercury)]
    [InlineData(18, PlanetEnu.Rahu)]
    [InlineData(22, PlanetEnu.Saturn)]
    public void DashaStartsWithThePlanetOfTheBirthHour (int hour, PlanetEnu first)
    {
        var d = new LalKitab.Dasha ();
        DateTime t = Birth.Date.AddHours(hour);
        // The same two daytime times are used for every hour, so only the birth hour changes;
        // hours 2 and 22 both lead with Saturn.
        d.MakeLalKitabDasha(t, t.Date.AddHours(5.5), t.Date.AddHours(17));
        Assert.Equal(first, d.Dashas[0].HeadPlanet);
    }
}
