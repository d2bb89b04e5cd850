/*
 * Takes a chart from fourteen command-line arguments, loads it into a Calculation and prints Lal
 * Kitab readings from a LalKitab built on it. Each longitude is written into two slots, the second
 * one degree higher for planets named in RETRO, and LalKitab is constructed only after all slots
 * are set. The report runs from a planet table through rins, combinations, kundali types, donation
 * and bhagya planets and dasha periods to the varshaphala chart and dhokha planet for the given
 * year. Bad arguments print the usage and return 1.
 */
using System;
using System.Globalization;
using System.Linq;
using HoroCalc202x;
using static HoroCalc202x.CalcManager;
using Calculation = Calculator202x.Calculator.Calculation;

class Program
{
    static int Main (string[] args)
    {
        DateTime birth = default;
        int year = 0;
        double[] lon = new double[10], earlier = new double[10];
        // Indices 0 to 9 hold longitudes, 10 the RETRO list, 11 and 12 the date and time joined
        // for the "yyyy-MM-dd HH:mm" pattern, and 13 the year. The chain stops at its first failed
        // check.
        bool ok = args.Length == 14 && int.TryParse(args[13], out year) && year >= 1 && year <= 120
            && DateTime.TryParseExact(args[11] + " " + args[12], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out birth);
        // Testing ok in the condition ends the loop at the first longitude that fails to parse,
        // and the invariant culture reads "12.5" the same way on every machine.
        for (int i = 0; ok && i < 10; i++) {
            ok = double.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out lon[i]);
            earlier[i] = lon[i];
        }
        foreach (string r in ok && args[10] != "-" ? args[10].Split(',') : new string[0]) {
            // Enum.TryParse ignores case and also accepts numeric strings, so the Sun..Ketu check
            // is what rejects other members and out-of-range numbers. The &= still runs the parse
            // after an earlier failure, and the if below keeps a failed p from being used as an
            // index.
            ok &= Enum.TryParse(r, true, out PlanetEnu p) && p >= PlanetEnu.Sun && p <= PlanetEnu.Ketu;
            if (ok)
                earlier[(int)p] = lon[(int)p] + 1;
        }
        if (!ok) {
            Console.Error.WriteLine("usage: LalKitabExample ASC SUN MERCURY VENUS MARS JUPITER SATURN MOON RAHU KETU (sidereal degrees) RETRO (e.g. Rahu,Ketu or -) yyyy-MM-dd HH:mm YEAR (1-120)");
            return 1;
        }
        var chart = new Calculation (new Person ("Example", birth, 0, 0, 0, true), default, default);
        for (int i = 0; i < 10; i++) {
            chart.SetPlanetPos(i, lon[i]);
            chart.SetPlanetPos(i + 13, earlier[i]);
        }
        var lk = new LalKitab (chart);

        Console.WriteLine("Planet   House Pakka Kayam Asleep Manda     Uccha Neech");
        for (PlanetEnu p = PlanetEnu.Sun; p <= PlanetEnu.Ketu; p++) {
            House h = lk.GetPlanetLalKitabHouse(p);
            Console.WriteLine("{0,-8} {1,-5} {2,-5} {3,-5} {4,-6} {5,-9} {6,-5} {7}", p, h, YesNo(lk.IsPlanetInPakkaHouse(p, h)),
                YesNo(lk.IsPlanetKayam(p, h)), YesNo(lk.IsPlanetAsleep(p)),
                lk.IsPlanetManda(p) ? (lk.IsPlanetMandaCancelled(p) ? "cancelled" : "yes") : "-",
                YesNo(lk.IsPlanetUccha(p)), YesNo(lk.IsPlanetNeechastha(p)));
        }
        Console.WriteLine("Rins: " + Holding(("pitra", lk.RinPitra), ("matri", lk.RinMatri), ("bandhu", lk.RinBandhu), ("stri", lk.RinStri),
            ("dev", lk.RinDev), ("nizi", lk.RinNizi), ("kanya", lk.RinKanya), ("jeev hatya", lk.RinJeevHatya),
            ("ajanme ka", lk.RinAjanmeKa), ("parmatma ka", lk.RinParmatmaKa)));
        Console.WriteLine("Combinations: " + Holding(("Jupiter", lk.CombinationJupiter), ("Sun", lk.CombinationSun), ("Moon", lk.CombinationMoon),
            ("Mars auspicious", lk.CombinationMarsAuspicious), ("Mars inauspicious", lk.CombinationMarsInauspicious),
            ("Mercury", lk.CombinationMercury), ("Saturn of Rahu nature", lk.CombinationSaturnRahuNature),
            ("Saturn of Ketu nature", lk.CombinationSaturnKetuNature), ("Rahu uccha", lk.CombinationRahuUccha),
            ("Rahu neech", lk.CombinationRahuNeecha), ("Ketu uccha", lk.CombinationKetuUccha), ("Ketu neech", lk.CombinationKetuNeecha)));
        Console.WriteLine("Kundali: " + Holding(("andhi", lk.IsKundaliAndhi()), ("aadhi andhi", lk.IsKundaliAadhiAndhi()),
            ("dharmi", lk.IsKundaliDharmi()), ("kayam graho wali", lk.IsKundaliKayamGrahoWali()),
            ("saathi graho wali", lk.IsKundaliSaathiGrahoWali()), ("mukabale ke graho wali", lk.IsKundaliMukabaleKeGrahoWali()),
            ("nabalig", lk.IsKundaliNabalig())));
        PlanetEnu bhagya = lk.GetBhagyaKaGraha();
        // A result of (PlanetEnu)100 from GetBhagyaKaGraha is printed as "none" instead of as a
        // name.
        Console.WriteLine("Donate for: {0}; bhagya planet: {1}", lk.GetPlanetToDonateFor(), bhagya == (PlanetEnu)100 ? "none" : bhagya.ToString());

        var dasha = new LalKitab.Dasha ();
        // Both times fall on the birth day itself, at 05:30 and 17:00, whatever the birth time.
        dasha.MakeLalKitabDasha(birth, birth.Date.AddHours(5.5), birth.Date.AddHours(17));
        Console.WriteLine("Dasha (period: sub-period until date):");
        foreach (var d in dasha.Dashas) {
            Console.WriteLine("  {0,-8} {1,-8} {2:yyyy-MM-dd}  {3,-8} {4:yyyy-MM-dd}  {5,-8} {6:yyyy-MM-dd}", d.HeadPlanet,
                d.SubPeriod1.PlanetName, d.SubPeriod1.EndTime, d.SubPeriod2.PlanetName, d.SubPeriod2.EndTime,
                d.SubPeriod3.PlanetName, d.SubPeriod3.EndTime);
        }

        var varsh = new LalKitab.Varshaphala (year, lk);
        Console.Write("Varshaphala year {0}:", year);
        // Positions and directions here come from the Varshaphala's own LalKitab, not from lk.
        for (PlanetEnu p = PlanetEnu.Sun; p <= PlanetEnu.Ketu; p++)
            Console.Write(" {0} {1}{2}", p, varsh.lalBook.GetPlanetLalKitabHouse(p),
                varsh.lalBook.Basics.GetPlanetDirection(p) == DirRetro.Retrograde ? "(R)" : "");
        Console.WriteLine();
        Console.WriteLine("Dhokha planet: " + lk.GetPlanetDhokhaForYear(year, varsh, varsh.lalBook.Basics));
        return 0;
    }

    static string YesNo (bool b)
    {
        return b ? "yes" : "-";
    }

    static string Holding (params (string Name, bool Holds)[] items)
    {
        // The items ("a", true), ("b", false), ("c", true) give "a, c", and a list with no true
        // flag gives "none".
        string s = string.Join(", ", items.Where(i => i.Holds).Select(i => i.Name));
        return s == "" ? "none" : s;
    }
}
