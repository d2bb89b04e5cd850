/*
 * Answers Lal Kitab questions about one computed chart. The constructor wraps a Calculation in a
 * BasicAstroFactors, and nearly every method reads planet houses or signs from that shared Basics
 * and matches them against fixed tables, returning a flag, a planet, a house or a string. Several
 * rules are built from others: IsPlanetKayam uses the enemy, drishti and pakka-house tests, and
 * GetPlanetToDonateFor combines the manda tests with impact scores. The nested Dasha class fills
 * its Dashas list only when MakeLalKitabDasha is called. Varshaphala reads a house map from an
 * embedded XML resource, moves the natal planets by it into a new Calculation, then wraps that in
 * its own LalKitab.
 */
using System;
using Calculation = Calculator202x.Calculator.Calculation;
using static HoroCalc202x.CalcManager;
using static HoroCalc202x.Functions;

/// <summary>
/// Keeps no state apart from the two fields below. Every query reads positions through Basics at
/// call time, so results follow whatever that object reports.
/// </summary>
public class LalKitab
{
    public Calculation Planets;
    public BasicAstroFactors Basics;

    /// <summary>
    /// Stores the calculation and builds Basics from it once. Assigning a different Calculation to
    /// Planets later leaves Basics on the object passed here, so a different chart needs a new
    /// LalKitab, which is what Varshaphala does.
    /// </summary>
    public LalKitab (Calculation Planets)
    {
        this.Planets = Planets;
        Basics = new BasicAstroFactors (Planets);
    }

    /// <summary>
    /// Every ruler except Moon (H4) and Sun (H5) owns two houses, so the mapping cannot be reversed
    /// to a single house; callers get only the planet. Any value outside H1..H12 falls to the
    /// default and yields PlanetEnu.None.
    /// </summary>
    public PlanetEnu GetHouseMaalik (House tRashi)
    {
        switch (tRashi) {
            case House.H1:
            case House.H8:
                return PlanetEnu.Mars;
            case House.H2:
            case House.H7:
                return PlanetEnu.Venus;
            case House.H3:
            case House.H6:
                return PlanetEnu.Mercury;
            case House.H4:
                return PlanetEnu.Moon;
            case House.H5:
                return PlanetEnu.Sun;
            case House.H9:
            case House.H12:
                return PlanetEnu.Jupiter;
            case House.H10:
            case House.H11:
                return PlanetEnu.Saturn;
            default:
                return PlanetEnu.None;
        }
    }

    /// <summary>
    /// Pure table lookup with no chart access. A planet may own several pakka houses (Jupiter five;
    /// Mars, Mercury and Saturn two each), and a house may belong to several planets: H6 to Ketu
    /// and Mercury, H7 to Mercury and Venus, H8 to Mars and Saturn, H12 to Jupiter and Rahu. Any
    /// unlisted planet, such as None, gives false.
    /// </summary>
    public bool IsPlanetInPakkaHouse (PlanetEnu tPlanet, House tHouse)
    {
        if (tPlanet == PlanetEnu.Sun && tHouse == House.H1) 
            return true;
        if (tPlanet == PlanetEnu.Jupiter && tHouse == House.H2 
            || tPlanet == PlanetEnu.Jupiter && tHouse == House.H5 
            || tPlanet == PlanetEnu.Jupiter && tHouse == House.H9 
            || tPlanet == PlanetEnu.Jupiter && tHouse == House.H11 
            || tPlanet == PlanetEnu.Jupiter && tHouse == House.H12) 
            return true;
        if (tPlanet == PlanetEnu.Mars && tHouse == House.H3 
            || tPlanet == PlanetEnu.Mars && tHouse == House.H8) 
            return true;
        if (tPlanet == PlanetEnu.Moon && tHouse == House.H4) 
            return true;
        if (tPlanet == PlanetEnu.Ketu && tHouse == House.H6) 
            return true;
        if (tPlanet == PlanetEnu.Mercury && tHouse == House.H6 
            || tPlanet == PlanetEnu.Mercury && tHouse == House.H7) 
            return true;
        if (tPlanet == PlanetEnu.Venus && tHouse == House.H7) 
            return true;
        if (tPlanet == PlanetEnu.Saturn && tHouse == House.H8 
            || tPlanet == PlanetEnu.Saturn && tHouse == House.H10) 
            return true;
        if (tPlanet == PlanetEnu.Rahu && tHouse == House.H12) 
            return true;
        return false;
    }

    /// <summary>
    /// Uses the same house table as IsPlanetInPakkaHouse but tests the house where pl2 actually
    /// sits against pl1's pakka houses, so the result equals IsPlanetInPakkaHouse(pl1, house of
    /// pl2). Example: pl1 Mars with pl2 in H8 is true whatever pl2 is. Swapping the arguments asks
    /// a different question, which is why the saathi checks call it both ways.
    /// </summary>
    public bool IsPlanetInPakkaHouseOfAnotherPlanet (PlanetEnu pl1, PlanetEnu pl2)
    {
        var plh = Basics.GetPlanetHouse(pl2);
        
        // Sun is tested ahead of the chain because it has only the one house; a Sun that fails
        // here matches no later branch and reaches the final false.
        if (pl1 == PlanetEnu.Sun && plh == House.H1)
            return true;
        // When a braced branch's inner test fails, the later else-if branches are skipped. That is
        // harmless, since pl1 can match only one branch, and the method ends at the final false.
        if (pl1 == PlanetEnu.Jupiter) {
            if (plh == House.H2 || plh == House.H5 || plh == House.H9 || plh == House.H11 || plh == House.H12) return true;
        } else if (pl1 == PlanetEnu.Mars) {
            if (plh == House.H3 || plh == House.H8) return true;
        } else if (pl1 == PlanetEnu.Moon && plh == House.H4)
            return true;
        else if (pl1 == PlanetEnu.Ketu && plh == House.H6)
            return true;
        else if (pl1 == PlanetEnu.Mercury) {
            if (plh == House.H6 || plh == House.H7) return true;
        } else if (pl1 == PlanetEnu.Venus && plh == House.H7)
            return true;
        else if (pl1 == PlanetEnu.Saturn) {
            if (plh == House.H8 || plh == House.H10) return true;
        } else if (pl1 == PlanetEnu.Rahu && plh == House.H12)
            return true;
        return false;
    }

    /// <summary>
    /// Only Rahu, Ketu and Saturn can be dharmi; every other planet returns false. Rahu or Ketu
    /// qualifies in H4 or when in the same sign as the Moon, and Saturn in H11 or when in the same
    /// sign as Jupiter. Sign equality is used here, whereas IsKundaliDharmi compares houses for the
    /// Moon and Jupiter pairings.
    /// </summary>
    public bool IsPlanetDharmi (PlanetEnu tPlanet)
    {
        if (tPlanet == PlanetEnu.Rahu || tPlanet == PlanetEnu.Ketu) {
            if (Basics.GetPlanetHouse(tPlanet) == House.H4 
                || Basics.GetPlanetSign(tPlanet) == Basics.GetPlanetSign(PlanetEnu.Moon)) {
                return true;
            }
        } else if (tPlanet == PlanetEnu.Saturn) {
            if (Basics.GetPlanetHouse(PlanetEnu.Saturn) == House.H11 
                || Basics.GetPlanetSign(PlanetEnu.Saturn) == Basics.GetPlanetSign(PlanetEnu.Jupiter)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Works in two stages. A per-planet table first decides whether plHouse is a kayam house, and
    /// only then is each enemy checked for contact that cancels it. The table uses the plHouse
    /// argument, while the enemy checks read tPlanet's actual house from Basics;
    /// IsKundaliKayamGrahoWali passes the planet's own house, so the two agree there. Any value
    /// outside Sun..Ketu, such as Lagna, matches no branch and returns false.
    /// </summary>
    public bool IsPlanetKayam (PlanetEnu tPlanet, House plHouse)
    {
        bool IsKayam = false;

        if (tPlanet == PlanetEnu.Sun) {
            if (plHouse == House.H1 || plHouse == House.H5)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Moon) {
            if (plHouse == House.H2 || plHouse == House.H4)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Mars) {
            if (plHouse == House.H1 || plHouse == House.H10)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Mercury) {
            if (plHouse == House.H6 || plHouse == House.H7)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Jupiter) {
            if (plHouse == House.H2 || plHouse == House.H4 || plHouse == House.H5 || plHouse == House.H9 || plHouse == House.H11 || plHouse == House.H12)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Venus) {
            if (plHouse == House.H2 || plHouse == House.H7 || plHouse == House.H12)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Saturn) {
            if (plHouse == House.H7 || plHouse == House.H10 || plHouse == House.H11)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Rahu) {
            if (plHouse == House.H3 || plHouse == House.H6 || plHouse == House.H6)
                IsKayam = true;
        } else if (tPlanet == PlanetEnu.Ketu) {
            if (plHouse == House.H9 || plHouse == House.H12)
                IsKayam = true;
        }

        // No entry in IsPlanetEnemy names Jupiter as the second planet, so a Jupiter that passes
        // the table is never cancelled below.
        if (IsKayam) {
            // Tries each planet from Sun to Ketu as a possible enemy; the enemy table pairs no
            // planet with itself, so tPlanet never cancels itself. The relation is read from the
            // other planet's side: IsPlanetEnemy(tplanet, tPlanet) asks whether tplanet counts
            // tPlanet as an enemy, so for a kayam Sun the planets checked are Saturn, Rahu and
            // Ketu.
            for (PlanetEnu tplanet = PlanetEnu.Sun; tplanet <= PlanetEnu.Ketu; tplanet++) {
                if (IsPlanetEnemy(tplanet, tPlanet)) {
                    // Sharing a house with such an enemy removes the kayam status.
                    if (this.Basics.GetPlanetHouse(tPlanet) == this.Basics.GetPlanetHouse(tplanet)) {
                        IsKayam = false;
                    }
                    // A 100, 50 or 25 percent drishti from the enemy onto tPlanet also cancels it.
                    // These tests are directional, so the enemy must be the planet casting the
                    // aspect.
                    if (IsPlanetDrishti100(tplanet, tPlanet) || this.IsPlanetDrishti50(tplanet, tPlanet) || this.IsPlanetDrishti25(tplanet, tPlanet)) {
                        IsKayam = false;
                    }
                    if (this.Basics.IsPlanetInOwnHouseOfAnotherPlanet(tplanet, tPlanet)) {
                        IsKayam = false;
                    }
                    // The argument order is reversed here: this asks whether the enemy sits in one
                    // of tPlanet's pakka houses. Example: a kayam Sun in H5 with Saturn in H1 is
                    // cancelled, because H1 is the Sun's pakka house and Saturn counts the Sun as
                    // an enemy.
                    if (this.IsPlanetInPakkaHouseOfAnotherPlanet(tPlanet, tplanet)) {
                        IsKayam = false;
                    }
                    if (this.Basics.IsPlanetInSignOfAnotherPlanet(tPlanet, tplanet)) {
                        IsKayam = false;
                    }
                }
            }
        }

        return IsKayam;
    }

    /// <summary>
    /// Adds the two sign values, reduces the sum with Expunger12 and subtracts one before casting
    /// back to Sign. It reads no chart data, so the caller supplies both signs.
    /// </summary>
    public Sign GetPlanetLalKitabSign (Sign planetSign, Sign ascenSign)
    {
        
        return (Sign)(Expunger12((int)planetSign + (int)ascenSign) - 1);
    }
    /// <summary>
    /// Checks to see if the planet is supu, peer HH (page 42)
    /// </summary>
    public bool IsPlanetAsleep (PlanetEnu tPlanet)
    {
        // Starts awake and becomes asleep only when the house opposite the planet is empty. Every
        // later rule can only clear the flag, so the order of the exception checks does not change
        // the result.
        bool IsSupu = false;
        House plhouse, plhousenext;

        plhouse = Basics.GetPlanetHouse(tPlanet);
        // get the 7th place from planet's house
        plhousenext = (House)Expunger12(plhouse + 7 - 1);
        if (IsHouseEmpty(plhousenext))
            IsSupu = true;

        // These wake-ups apply only when the opposite house was empty. A planet in H9 wakes if H5
        // holds anything, H2 if H10 does, H3 if H11 does, H10 if H2 does, H11 if H3 does, and H12
        // if H8 does. The & operator does not short-circuit, so IsHouseEmpty runs even when the
        // house test is false.
        if (IsSupu) {
            if (plhouse == House.H9 & !IsHouseEmpty(House.H5))
                IsSupu = false;
            if (plhouse == House.H2 & !IsHouseEmpty(House.H10))
                IsSupu = false;
            if (plhouse == House.H3 & !IsHouseEmpty(House.H11))
                IsSupu = false;
            if (plhouse == House.H10 & !IsHouseEmpty(House.H2))
                IsSupu = false;
            // A planet in H2 or H8 wakes when the Moon sits in one of its own pakka houses, which
            // the table in IsPlanetInPakkaHouse limits to H4.
            if ((plhouse == House.H2 | plhouse == House.H8) & IsPlanetInPakkaHouse(PlanetEnu.Moon, Basics.GetPlanetHouse(PlanetEnu.Moon)))
                IsSupu = false;
            if (plhouse == House.H11 & !IsHouseEmpty(House.H3))
                IsSupu = false;
            if (plhouse == House.H12 & !IsHouseEmpty(House.H8))
                IsSupu = false;
        }
        // From here on the checks run whether or not the opposite house was empty, and they can
        // only clear the flag. The ruler of the planet's house, taken from GetHouseMaalik, wakes
        // the planet when that ruler is in one of its own pakka houses. Example: a planet in H5
        // has Sun as ruler, and Sun in H1 wakes it.
        PlanetEnu plMaalik = GetHouseMaalik(plhouse);
        if (IsPlanetInPakkaHouse(plMaalik, Basics.GetPlanetHouse(plMaalik)))
            IsSupu = false;
        // Parses as tPlanet == None && (Mars in H3 or Mars in H8), because | binds tighter than
        // &&. It can therefore change the result only for a call made with PlanetEnu.None.
        if (tPlanet == PlanetEnu.None && Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H3 | Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H8)
            IsSupu = false;
        // With the same precedence, a planet in H3 wakes when Mercury is in H6 or H7.
        if (plhouse == House.H3 
            && Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6 | Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H7)
            IsSupu = false;
        // A planet in H9 or H11 wakes when Jupiter is in H2, H5, H9 or H12.
        if (plhouse == House.H9 | plhouse == House.H11) {
            House jkhouse = Basics.GetPlanetHouse(PlanetEnu.Jupiter);
            if (jkhouse == House.H2 | jkhouse == House.H5 | jkhouse == House.H9 | jkhouse == House.H12)
                IsSupu = false;
        }
        // The remaining checks list houses where each named planet is never asleep. Each one
        // parses as the planet test && (the house list).
        if (tPlanet == PlanetEnu.Sun && plhouse == House.H5 | plhouse == House.H1)
            IsSupu = false;
        if (tPlanet == PlanetEnu.Moon && plhouse == House.H4 | plhouse == House.H2)
            IsSupu = false;
        if (tPlanet == PlanetEnu.Jupiter 
            && plhouse == House.H2 | plhouse == House.H4 | plhouse == House.H9 | plhouse == House.H12)
            IsSupu = false;
        if (tPlanet == PlanetEnu.Rahu && plhouse == House.H3 | plhouse == House.H6)
            IsSupu = false;
        if (tPlanet == PlanetEnu.Mercury && plhouse == House.H7)
            IsSupu = false;

        return IsSupu;
    }

    /// <summary>
    /// Counts only Sun through Ketu, so a house occupied only by a value outside that range, such
    /// as the ascendant, still reads as empty. The loop does not stop at the first hit; the result
    /// is simply whether any of those planets sits in HouseNum.
    /// </summary>
    public bool IsHouseEmpty (House HouseNum)
    {
        PlanetEnu pl;
        bool IsEmpty = true;

        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            if (Basics.GetPlanetHouse(pl) == HouseNum)
                IsEmpty = false;
        }
        return IsEmpty;
    }
    
    /// <summary>
    /// Output in LK house number not Indian House Number, i.e. (Ascen always H1)
    /// </summary>
    public House GetPlanetLalKitabHouse (PlanetEnu Planet)
    {
        // Adds nothing to Basics.GetPlanetHouse, so this wrapper and the direct Basics calls used
        // elsewhere always agree. The Rin, Andhi and Bhagya checks go through it.
        return Basics.GetPlanetHouse(Planet);
    }

    /// <summary>
    /// Each planet has one debilitation house, except Rahu (H9, H12) and Ketu (H3, H6). The table
    /// pairs with IsPlanetUccha: for example, Sun is uccha in H5 and neech in H7, and Saturn is
    /// uccha in H7 and neech in H1. None and any other value return false.
    /// </summary>
    public bool IsPlanetNeechastha (PlanetEnu planet)
    {
        if (planet == PlanetEnu.Sun && Basics.GetPlanetHouse(planet) == House.H7) {
            return true;
        }
        if (planet == PlanetEnu.Mercury && Basics.GetPlanetHouse(planet) == House.H12) {
            return true;
        }
        if (planet == PlanetEnu.Venus && Basics.GetPlanetHouse(planet) == House.H6) {
            return true;
        }
        if (planet == PlanetEnu.Mars && Basics.GetPlanetHouse(planet) == House.H4) {
            return true;
        }
        if (planet == PlanetEnu.Jupiter && Basics.GetPlanetHouse(planet) == House.H10) {
            return true;
        }
        if (planet == PlanetEnu.Saturn && Basics.GetPlanetHouse(planet) == House.H1) {
            return true;
        }
        if (planet == PlanetEnu.Rahu) {
            if (Basics.GetPlanetHouse(planet) == House.H9) {
                return true;
            }
            if (Basics.GetPlanetHouse(planet) == House.H12) {
                return true;
            }
        }
        if (planet == PlanetEnu.Ketu) {
            if (Basics.GetPlanetHouse(planet) == House.H3) {
                return true;
            }
            if (Basics.GetPlanetHouse(planet) == House.H6) {
                return true;
            }
        }
        if (planet == PlanetEnu.Moon && Basics.GetPlanetHouse(PlanetEnu.Moon) == House.H8) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks up the exaltation house against the planet's current house; GetBhagyaKaGraha tries it
    /// for each planet in a fixed order. Rahu's uccha houses (H3, H6) are Ketu's neech houses, and
    /// Ketu's (H9, H12) are Rahu's neech houses.
    /// </summary>
    public bool IsPlanetUccha (PlanetEnu planet)
    {
        if (planet == PlanetEnu.Sun && Basics.GetPlanetHouse(planet) == House.H5) {
            return true;
        }
        if (planet == PlanetEnu.Mercury && Basics.GetPlanetHouse(planet) == House.H6) {
            return true;
        }
        if (planet == PlanetEnu.Venus && Basics.GetPlanetHouse(planet) == House.H12) {
            return true;
        }
        if (planet == PlanetEnu.Mars && Basics.GetPlanetHouse(planet) == House.H10) {
            return true;
        }
        if (planet == PlanetEnu.Moon && Basics.GetPlanetHouse(planet) == House.H2) {
            return true;
        }
        if (planet == PlanetEnu.Jupiter && Basics.GetPlanetHouse(planet) == House.H4) {
            return true;
        }
        if (planet == PlanetEnu.Saturn && Basics.GetPlanetHouse(planet) == House.H7) {
            return true;
        }
        if (planet == PlanetEnu.Rahu) {
            if (Basics.GetPlanetHouse(planet) == House.H6) {
                return true;
            }
            if (Basics.GetPlanetHouse(planet) == House.H3) {
                return true;
            }
        }
        if (planet == PlanetEnu.Ketu) {
            if (Basics.GetPlanetHouse(planet) == House.H9) {
                return true;
            }
            if (Basics.GetPlanetHouse(planet) == House.H12) {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Check to see if planet is watching a certain house in X4 of HH
    /// </summary>
    public bool IsPlanetWatchingBhav (PlanetEnu planet, House bhav2)
    {
        // Only the planet's house and the target house matter, except in the two planet-specific
        // cases that are tested first. Because == and & bind tighter than && and |, the Saturn
        // line reads (Saturn & in H6) && (target H12 or target H2).
        var plhouse = Basics.GetPlanetHouse(planet);
        if (planet == PlanetEnu.Saturn & plhouse == House.H6 && bhav2 == House.H12 | bhav2 == House.H2) {
            return true;
        }
        if (planet == PlanetEnu.Mercury & plhouse == House.H12 && bhav2 == House.H6) {
            return true;
        }
        // These general pairs apply to every planet: H1 watches H7, H2 watches H6, H3 watches H9
        // and H11, H4 watches H10, H5 watches H9, H6 watches H12 and H8 watches H2. A planet in
        // H7, H9, H10, H11 or H12 watches nothing, except Mercury in H12, which the case above
        // handles.
        if (plhouse == House.H1 & bhav2 == House.H7) {
            return true;
        }
        if (plhouse == House.H2 & bhav2 == House.H6) {
            return true;
        }
        if (plhouse == House.H3 & bhav2 == House.H9) {
            return true;
        }
        if (plhouse == House.H3 & bhav2 == House.H11) {
            return true;
        }
        if (plhouse == House.H4 & bhav2 == House.H10) {
            return true;
        }
        if (plhouse == House.H5 & bhav2 == House.H9) {
            return true;
        }
        if (plhouse == House.H6 & bhav2 == House.H12) {
            return true;
        }
        if (plhouse == House.H8 & bhav2 == House.H2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks to  see if a Planet is in 7th from it's own position
    /// </summary>
    public House GetPlanetsTakkarDrishti (PlanetEnu planet)
    {
        // Returns a house rather than a flag: the planet's house plus 7, reduced by Expunger12,
        // which is the same offset IsPlanetDrishtiTakraav tests. For a planet in H3 the sum is 10.
        return (House)Expunger12(Basics.GetPlanetHouse(planet) + 7);
    }
    
    /// <summary>
    /// Checks to  see if a Planet is in 8th from it's own position
    /// </summary>
    public House GetPlanetPayaDrishti (PlanetEnu planet)
    {
        // Takes the planet's house plus 8, the same offset IsPlanetDrishtiBuniyad tests; for a
        // planet in H2 the sum is 10.
        return (House)Expunger12(Basics.GetPlanetHouse(planet) + 8);
    }
    
    /// <summary>
    /// Checks to  see if a Planet game in 3rd & 9th house in a particular house
    /// </summary>
    public bool IsPlanetDokheKiDrishting (PlanetEnu planet, House Bhav)
    {
        // True when Bhav lies 3 or 9 houses on from the planet, with both sums reduced by
        // Expunger12. A planet in H1 gives the sums 4 and 10, so it matches H4 and H10. The |
        // operator evaluates both sides.
        var plhouse = Basics.GetPlanetHouse(planet);
        if ((int)Bhav == Expunger12(plhouse + 3) | (int)Bhav == Expunger12(plhouse + 9)) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Checks to  see if a Planet is in 4th from it's own position
    /// </summary>
    public House GetPlanetParasparSahyogDrishti (PlanetEnu planet)
    {
        // Takes the planet's house plus 4, the offset IsPlanetDrishtiAapsiMadad uses; for a planet
        // in H6 the sum is 10.
        return (House)Expunger12(Basics.GetPlanetHouse(planet) + 4);
    }
    
    /// <summary>
    /// Checks to see if the planet is in a manda position
    /// </summary>
    public bool IsPlanetManda (PlanetEnu plnt)
    {
        // Each planet has three or four manda houses, read from its current position; any house
        // not listed, and any value such as None, is not manda. GetPlanetToDonateFor pairs this
        // with IsPlanetMandaCancelled, so a house added here should be checked against the
        // cancellation rules too.
        if (plnt == PlanetEnu.Sun) {
            if (Basics.GetPlanetHouse(plnt) == House.H7 | Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H11 | Basics.GetPlanetHouse(plnt) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Moon) {
            if (Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H10 | Basics.GetPlanetHouse(plnt) == House.H11 | Basics.GetPlanetHouse(plnt) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Mars) {
            if (Basics.GetPlanetHouse(plnt) == House.H4 | Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H11 | Basics.GetPlanetHouse(plnt) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Mercury) {
            if (Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H9 | Basics.GetPlanetHouse(plnt) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Jupiter) {
            if (Basics.GetPlanetHouse(plnt) == House.H6 | Basics.GetPlanetHouse(plnt) == House.H7 | Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H10) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Venus) {
            if (Basics.GetPlanetHouse(plnt) == House.H6 | Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H9) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Saturn) {
            if (Basics.GetPlanetHouse(plnt) == House.H1 | Basics.GetPlanetHouse(plnt) == House.H3 | Basics.GetPlanetHouse(plnt) == House.H5 | Basics.GetPlanetHouse(plnt) == House.H8) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Rahu) {
            if (Basics.GetPlanetHouse(plnt) == House.H1 | Basics.GetPlanetHouse(plnt) == House.H8 | Basics.GetPlanetHouse(plnt) == House.H9 | Basics.GetPlanetHouse(plnt) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Ketu) {
            if (Basics.GetPlanetHouse(plnt) == House.H3 | Basics.GetPlanetHouse(plnt) == House.H6 | Basics.GetPlanetHouse(plnt) == House.H8) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks to see if the planet is in manda cancellation
    /// </summary>
    public bool IsPlanetMandaCancelled (PlanetEnu plnt)
    {
        // A planet that is not manda counts as cancelled, so true means either no manda at all or
        // manda undone by company. A caller that wants "still manda" must test IsPlanetManda &&
        // !IsPlanetMandaCancelled, as GetPlanetToDonateFor does.
        if (!IsPlanetManda(plnt)) {
            return true;
        }
        if (plnt == PlanetEnu.Sun) {
            if (Basics.GetPlanetHouse(plnt) == House.H7 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H7) {
                return true;
            }
            if (Basics.GetPlanetHouse(plnt) == House.H10 & Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H10) {
                return true;
            }
            if (Basics.GetPlanetHouse(plnt) == House.H12 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Moon) {
            if (Basics.GetPlanetHouse(plnt) == House.H12 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Mars) {
            // Mars in H4 is freed when the Sun, Moon or Jupiter also occupies H4.
            if (Basics.GetPlanetHouse(plnt) == House.H4 & (Basics.GetPlanetHouse(PlanetEnu.Sun) == House.H4 | Basics.GetPlanetHouse(PlanetEnu.Moon) == House.H4 | Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H4)) {
                return true;
            }
        }
        // This rule has no planet guard. Any manda planet in H12 is cancelled when Jupiter or Rahu
        // is also in H12, and Rahu itself in H12 meets the second half at once, so a manda Rahu in
        // H12 is always cancelled.
        if (Basics.GetPlanetHouse(plnt) == House.H12 & (Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12 | Basics.GetPlanetHouse(PlanetEnu.Rahu) == House.H12)) {
            return true;
        }
        if (plnt == PlanetEnu.Venus) {
            if (Basics.GetPlanetHouse(plnt) == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Rahu) {
            if (Basics.GetPlanetHouse(plnt) == House.H1 & Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H1) {
                return true;
            }
            if (Basics.GetPlanetHouse(plnt) == House.H9 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H9) {
                return true;
            }
            if (Basics.GetPlanetHouse(plnt) == House.H12 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12) {
                return true;
            }
        }
        if (plnt == PlanetEnu.Ketu) {
            if (Basics.GetPlanetHouse(plnt) == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Gives a score for the planet depending on the importance given to it.
    /// </summary>
    public int GetPlanetImpactScore (PlanetEnu plnt)
    {
        // Fixed weights that take no chart input. All nine values differ, so GetPlanetToDonateFor
        // never has to break a tie, and the 0 returned for any other value means such a value is
        // never chosen.
        switch (plnt) {
            case PlanetEnu.Sun:
                return 70;
            case PlanetEnu.Moon:
                return 100;
            case PlanetEnu.Mars:
                return 40;
            case PlanetEnu.Mercury:
                return 50;
            case PlanetEnu.Jupiter:
                return 60;
            case PlanetEnu.Venus:
                return 90;
            case PlanetEnu.Saturn:
                return 80;
            case PlanetEnu.Rahu:
                return 20;
            case PlanetEnu.Ketu:
                return 30;
            default:
                return 0;
        }
    }

    /// <summary>
    /// This function searches the entire chart for planets who are in manda, 
    /// but have their manda cancelled.
    /// Searches for the planet with the highest impact score 
    /// and then concludes that the planet needs to be treated
    /// </summary>
    public PlanetEnu GetPlanetToDonateFor ()
    {
        PlanetEnu pl;
        // None is only a placeholder. When no planet qualifies, maxscore stays 0 and the Moon is
        // returned instead.
        PlanetEnu PlantoRet = PlanetEnu.None;
        int maxscore = 0;
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            // Example: a Moon in H8 is manda and no Moon rule cancels it there, so it scores 100
            // and beats a Saturn in H1 (manda, uncancelled) at 80; the Moon is returned.
            if (IsPlanetManda(pl) && !IsPlanetMandaCancelled(pl)) {
                // The strict > together with distinct scores means the loop order never affects
                // which planet wins.
                if (GetPlanetImpactScore(pl) > maxscore) {
                    maxscore = GetPlanetImpactScore(pl);
                    PlantoRet = pl;
                }
            }
        }
        if (maxscore == 0) {
            PlantoRet = PlanetEnu.Moon;
        }
        return PlantoRet;
    }

    #region Combinations
    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinPitra
         {
         get {
                 // Every combination needs one planet in H9 plus Mercury in a given house, so
                 // Mercury's position drives each branch. The Mars rule is the same as the first
                 // rule of RinBandhu, so such a chart reports both debts.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H9 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H12) {
                         return true;
                     }
                 }
                 // & is the non-short-circuit form; with plain comparisons it gives the same
                 // result as &&.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H9 & GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H5) {
                     return true;
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H9 & GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H4) {
                     return true;
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H1 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H8) {
                         return true;
                     }
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H7) {
                         return true;
                     }
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H10 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H11) {
                         return true;
                     }
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H9 & GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H12) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinMatri
         {
         get {
                 // A single pattern: Moon in H9 together with Ketu in H4.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H9 & GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H4) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinBandhu
         {
         get {
                 // Both rules need Mars in H9, then either Mercury or Ketu in H1 or H8.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H1 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H8) {
                         return true;
                     }
                     if (GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H1 | GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H8) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinStri
         {
         get {
                 // Needs Venus in H9 with any one of Sun, Moon or Rahu in H2 or H7.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H7) {
                         return true;
                     }
                     if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H7) {
                         return true;
                     }
                     if (GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H7) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinDev
         {
         get {
                 // Mercury must share a house with Rahu or with Venus, and that shared house must
                 // be H2, H5, H9 or H12. Example: Mercury and Venus together in H5 gives true,
                 // while the same pair in H3 gives false.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == GetPlanetLalKitabHouse(PlanetEnu.Rahu)) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H5 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H9 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H12) {
                         return true;
                     }
                 }
                 if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == GetPlanetLalKitabHouse(PlanetEnu.Venus)) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H2 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H5 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H9 || GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H12) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinNizi
         {
         get {
                 // Needs Sun in H9 plus at least one of Venus, Saturn, Rahu or Ketu in H5.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H5 || GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H5 || GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H5 || GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H5) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinKanya
         {
         get {
                 // Needs Mercury in H9 and Moon in H3 or H6; the brackets make the two Moon
                 // alternatives a single operand of &&.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H9 && (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H3 | GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H6)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinJeevHatya
         {
         get {
                 // Needs Saturn in H9 with Sun, Moon or Mars in H10 or H11.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10 || GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H11) {
                         return true;
                     }
                     if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H10 || GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H11) {
                         return true;
                     }
                     if (GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H10 || GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H11) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinAjanmeKa
         {
         get {
                 // Needs Rahu in H9 with Sun, Mars or Venus in H12.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H12 || GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H12 || GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H12) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Return true if there is a Lal Kitab defined combination for this Rin
    /// </summary>
    public bool RinParmatmaKa
         {
         get {
                 // Needs Ketu in H9 with Moon or Mars in H6.
                 if (GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H9) {
                     if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H6 || GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H6) {
                         return true;
                     }
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Sun & Venus are in the same house
    /// </summary>
    public bool CombinationJupiter
         {
         get {
                 // Each Combination property only checks whether two planets share a house, in any
                 // house. Some properties repeat a pair: CombinationMarsInauspicious and
                 // CombinationRahuNeecha both compare Sun with Saturn, and
                 // CombinationSaturnRahuNature and CombinationKetuUccha both compare Saturn with
                 // Venus, so each of those two pairs always returns the same value.
                 if (Basics.GetPlanetHouse(PlanetEnu.Sun) == Basics.GetPlanetHouse(PlanetEnu.Venus)) {
                     return true;
                 }
                 return false;
             }}
    
    /// <summary>
    /// Returns true if Mercury & Venus are in the same house
    /// </summary>
    public bool CombinationSun
         {
         get {
                 // Mercury and Venus in the same house of any number.
                 if (Basics.GetPlanetHouse(PlanetEnu.Mercury) == Basics.GetPlanetHouse(PlanetEnu.Venus)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Sun & Jupiter are in the same house
    /// </summary>
    public bool CombinationMoon
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Sun) == Basics.GetPlanetHouse(PlanetEnu.Jupiter)) {
                     return true;
                 }
                 return false;
             }}
    
    /// <summary>
    /// Returns true if Sun & Mercury are in the same house
    /// </summary>
    public bool CombinationMarsAuspicious
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Sun) == Basics.GetPlanetHouse(PlanetEnu.Mercury)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Sun & Saturn are in the same house
    /// </summary>
    public bool CombinationMarsInauspicious
         {
         get {
                 // Performs the same Sun/Saturn test as CombinationRahuNeecha, so the two always
                 // agree.
                 if (Basics.GetPlanetHouse(PlanetEnu.Sun) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Jupiter & Rahu are in the same house
    /// </summary>
    public bool CombinationMercury
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Jupiter) == Basics.GetPlanetHouse(PlanetEnu.Rahu)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Saturn & Venus are in the same house
    /// </summary>
    public bool CombinationSaturnRahuNature
         {
         get {
                 // Performs the same Saturn/Venus test as CombinationKetuUccha.
                 if (Basics.GetPlanetHouse(PlanetEnu.Saturn) == Basics.GetPlanetHouse(PlanetEnu.Venus)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Mars & Mercury are in the same house
    /// </summary>
    public bool CombinationSaturnKetuNature
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Mars) == Basics.GetPlanetHouse(PlanetEnu.Mercury)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Mars & Saturn are in the same house
    /// </summary>
    public bool CombinationRahuUccha
         {
         get {
                 // Mars and Saturn in the same house of any number.
                 if (Basics.GetPlanetHouse(PlanetEnu.Mars) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Sun & Saturn are in the same house
    /// </summary>
    public bool CombinationRahuNeecha
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Sun) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Venus & Saturn are in the same house
    /// </summary>
    public bool CombinationKetuUccha
         {
         get {
                 if (Basics.GetPlanetHouse(PlanetEnu.Venus) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
                     return true;
                 }
                 return false;
             }}

    /// <summary>
    /// Returns true if Moon & Saturn are in the same house
    /// </summary>
    public bool CombinationKetuNeecha
         {
         get {
                 // Moon and Saturn in the same house of any number.
                 if (Basics.GetPlanetHouse(PlanetEnu.Moon) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
                     return true;
                 }
                 return false;
             }}
    #endregion

    /// <summary>
    /// Gets the age at which the planet's results get diminished
    /// </summary>
    public int GetPlanetResultAge (PlanetEnu plnt)
    {
        // Fixed ages that take no chart input; any value outside Sun..Ketu gives 0. Each value is
        // the first age of one of that planet's bands in GetPlanetImpactingForAge: Jupiter 16, Sun
        // 22, Moon 24, Venus 25, Mars 28 and Mercury 34 start the first cycle, while Saturn 36,
        // Rahu 42 and Ketu 48 start the second.
        switch (plnt) {
            case PlanetEnu.Sun:
                return 22;
            case PlanetEnu.Moon:
                return 24;
            case PlanetEnu.Mars:
                return 28;
            case PlanetEnu.Mercury:
                return 34;
            case PlanetEnu.Jupiter:
                return 16;
            case PlanetEnu.Venus:
                return 25;
            case PlanetEnu.Saturn:
                return 36;
            case PlanetEnu.Rahu:
                return 42;
            case PlanetEnu.Ketu:
                return 48;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Determines whether the 1st planet is friendly with a second one
    /// </summary>    
    public bool IsPlanetFriend (PlanetEnu plnt1, PlanetEnu plnt2)
    {
        // The relation is directed: it gives the first planet's view of the second and is not
        // symmetric. Mercury counts the Sun as a friend, but the Sun counts Mercury as neutral. By
        // precedence each line reads the plnt1 test && (any of the listed plnt2).
        if (plnt1 == PlanetEnu.Jupiter && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Mars) {
            return true;
        }
        if (plnt1 == PlanetEnu.Sun && plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Mars | plnt2 == PlanetEnu.Jupiter) {
            return true;
        }
        if (plnt1 == PlanetEnu.Moon && plnt2 == PlanetEnu.Mars | plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Saturn) {
            return true;
        }
        if (plnt1 == PlanetEnu.Venus && plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mars && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Jupiter) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mercury && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Rahu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Saturn && plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Rahu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Rahu && plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Ketu && plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Rahu) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Determines whether the 1st planet is an enemy of the second one
    /// </summary>    
    public bool IsPlanetEnemy (PlanetEnu plnt1, PlanetEnu plnt2)
    {
        // Directed in the same way as IsPlanetFriend: Mercury counts the Moon as an enemy, while
        // the Moon counts Mercury as neutral. No planet lists itself, and none lists Jupiter,
        // which is why IsPlanetKayam never cancels a kayam Jupiter.
        if (plnt1 == PlanetEnu.Jupiter && plnt2 == PlanetEnu.Mercury | plnt2 == PlanetEnu.Venus) {
            return true;
        }
        if (plnt1 == PlanetEnu.Sun && plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Rahu | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Moon && plnt2 == PlanetEnu.Rahu | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Venus && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Rahu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mars && plnt2 == PlanetEnu.Mercury | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mercury && plnt2 == PlanetEnu.Moon) {
            return true;
        }
        if (plnt1 == PlanetEnu.Saturn && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Mars) {
            return true;
        }
        if (plnt1 == PlanetEnu.Rahu && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Mars | plnt2 == PlanetEnu.Venus) {
            return true;
        }
        if (plnt1 == PlanetEnu.Ketu && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Mars) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Determines whether the 1st planet is neutral to the second one
    /// </summary>    
    public bool IsPlanetNeutral (PlanetEnu plnt1, PlanetEnu plnt2)
    {
        // A third directed table with the same precedence layout. A pair that appears in none of
        // the three tables, such as any call involving None, returns false from all of them.
        if (plnt1 == PlanetEnu.Jupiter && plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Rahu | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Sun && plnt2 == PlanetEnu.Mercury) {
            return true;
        }
        if (plnt1 == PlanetEnu.Moon && plnt2 == PlanetEnu.Sun | plnt2 == PlanetEnu.Mercury) {
            return true;
        }
        if (plnt1 == PlanetEnu.Venus && plnt2 == PlanetEnu.Mars | plnt2 == PlanetEnu.Jupiter) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mars && plnt2 == PlanetEnu.Venus | plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Rahu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Mercury && plnt2 == PlanetEnu.Mars | plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Saturn | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Saturn && plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Ketu) {
            return true;
        }
        if (plnt1 == PlanetEnu.Rahu && plnt2 == PlanetEnu.Moon | plnt2 == PlanetEnu.Jupiter) {
            return true;
        }
        if (plnt1 == PlanetEnu.Ketu && plnt2 == PlanetEnu.Mercury | plnt2 == PlanetEnu.Jupiter | plnt2 == PlanetEnu.Saturn) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gets the planet that rules a given age.
    /// </summary>
    public PlanetEnu GetPlanetImpactingForAge (int Age)
    {
        // Ages follow a 35-year cycle repeated three times (1-35, 36-70, 71-105): Saturn 6 years,
        // Rahu 6, Ketu 3, Jupiter 6, Sun 2, Moon 1, Venus 3, Mars 6 and Mercury 2. Example: age 40
        // falls in 36-41 and gives Saturn, and age 59 gives the Moon. Age 0, negative ages and
        // ages above 105 return None.
        if (Age >= 1 & Age <= 6)
            return PlanetEnu.Saturn;
        if (Age >= 36 & Age <= 41)
            return PlanetEnu.Saturn;
        if (Age >= 71 & Age <= 76)
            return PlanetEnu.Saturn;
        if (Age >= 7 & Age <= 12)
            return PlanetEnu.Rahu;
        if (Age >= 42 & Age <= 47)
            return PlanetEnu.Rahu;
        if (Age >= 77 & Age <= 82)
            return PlanetEnu.Rahu;
        if (Age >= 13 & Age <= 15)
            return PlanetEnu.Ketu;
        if (Age >= 48 & Age <= 50)
            return PlanetEnu.Ketu;
        if (Age >= 83 & Age <= 85)
            return PlanetEnu.Ketu;
        if (Age >= 16 & Age <= 21)
            return PlanetEnu.Jupiter;
        if (Age >= 51 & Age <= 56)
            return PlanetEnu.Jupiter;
        if (Age >= 86 & Age <= 91)
            return PlanetEnu.Jupiter;
        if (Age >= 22 & Age <= 23)
            return PlanetEnu.Sun;
        if (Age >= 57 & Age <= 58)
            return PlanetEnu.Sun;
        if (Age >= 92 & Age <= 93)
            return PlanetEnu.Sun;
        if (Age == 24)
            return PlanetEnu.Moon;
        if (Age == 59)
            return PlanetEnu.Moon;
        if (Age == 94)
            return PlanetEnu.Moon;

        if (Age >= 25 & Age <= 27)
            return PlanetEnu.Venus;
        if (Age >= 60 & Age <= 62)
            return PlanetEnu.Venus;
        if (Age >= 95 & Age <= 97)
            return PlanetEnu.Venus;
        if (Age >= 28 & Age <= 33)
            return PlanetEnu.Mars;
        if (Age >= 63 & Age <= 68)
            return PlanetEnu.Mars;
        if (Age >= 98 & Age <= 103)
            return PlanetEnu.Mars;
        if (Age >= 34 & Age <= 35)
            return PlanetEnu.Mercury;
        if (Age >= 69 & Age <= 70)
            return PlanetEnu.Mercury;
        if (Age >= 104 & Age <= 105)
            return PlanetEnu.Mercury;
        return PlanetEnu.None;
    }

    /// <summary>
    /// This function categories a planet as auspicious or inauspicious
    /// </summary>   
    public bool IsPlanetAuspicious (PlanetEnu plnt)
    {
        // A house list per planet; each test reads planet && (house list) because | binds tighter
        // than &&. It is separate from IsPlanetInAuspicious, which has its own lists and
        // exceptions, so both can be false: Mercury in H1 appears in neither list.
        var plShouse = Basics.GetPlanetHouse(plnt);
        if (plnt == PlanetEnu.Sun && plShouse == House.H1 | plShouse == House.H5 | plShouse == House.H3 | plShouse == House.H4 | plShouse == House.H9) {
            return true;
        }
        if (plnt == PlanetEnu.Moon && plShouse == House.H1 | plShouse == House.H2 | plShouse == House.H4 | plShouse == House.H5 | plShouse == House.H7 | plShouse == House.H9) {
            return true;
        }
        if (plnt == PlanetEnu.Mars && plShouse == House.H1 | plShouse == House.H2 | plShouse == House.H3 | plShouse == House.H5 | plShouse == House.H6 | plShouse == House.H7 | plShouse == House.H9 | plShouse == House.H10) {
            return true;
        }
        if (plnt == PlanetEnu.Mercury && plShouse == House.H3 | plShouse == House.H5 | plShouse == House.H6 | plShouse == House.H7 | plShouse == House.H10 | plShouse == House.H11) {
            return true;
        }
        if (plnt == PlanetEnu.Jupiter && plShouse == House.H1 | plShouse == House.H2 | plShouse == House.H4 | plShouse == House.H5 | plShouse == House.H9 | plShouse == House.H11 | plShouse == House.H12) {
            return true;
        }
        if (plnt == PlanetEnu.Venus && plShouse == House.H1 | plShouse == House.H2 | plShouse == House.H3 | plShouse == House.H7 | plShouse == House.H10 | plShouse == House.H11 | plShouse == House.H12) {
            return true;
        }
        if (plnt == PlanetEnu.Saturn && plShouse == House.H2 | plShouse == House.H7 | plShouse == House.H9 | plShouse == House.H10 | plShouse == House.H11 | plShouse == House.H12) {
            return true;
        }
        if (plnt == PlanetEnu.Rahu && plShouse == House.H3 | plShouse == House.H4 | plShouse == House.H6 | plShouse == House.H10 | plShouse == House.H11) {
            return true;
        }
        if (plnt == PlanetEnu.Ketu && plShouse == House.H2 | plShouse == House.H9 | plShouse == House.H9 | plShouse == House.H12) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true if the planet is in an inauspicious house
    /// </summary>
    public bool IsPlanetInAuspicious (PlanetEnu plnt)
    {
        // Each planet has a base list of bad houses, and some lists carry exceptions that return
        // false when a particular companion shares the house. The exceptions are checked only
        // inside the matching planet's branch, and the first return ends the method. Example: Sun
        // in H12 with Jupiter also in H12 gives false, while Sun alone in H12 gives true.
        var plShouse = Basics.GetPlanetHouse(plnt);
        if (plnt == PlanetEnu.Sun && plShouse == House.H2 | plShouse == House.H6 | plShouse == House.H7 | plShouse == House.H8 | plShouse == House.H10 | plShouse == House.H11 | plShouse == House.H12) {
            if (plShouse == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return false;
            }
            if (plShouse == House.H12 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12) {
                return false;
            }
            return true;
        }
        if (plnt == PlanetEnu.Moon && plShouse == House.H3 | plShouse == House.H6 | plShouse == House.H8 | plShouse == House.H10 | plShouse == House.H11 | plShouse == House.H12) {
            // A Moon in H3 is not inauspicious when Mars or Mercury is also in H3.
            if (plShouse == House.H3 && (Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H3 | Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H3)) {
                return false;
            }
            if (plShouse == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return false;
            }
            if (plShouse == House.H10 & Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H10) {
                return false;
            }
            return true;
        }
        if (plnt == PlanetEnu.Mars && plShouse == House.H4 | plShouse == House.H8 | plShouse == House.H11 | plShouse == House.H12) {
            // A Mars in H4 is excused by the Moon in H4, and a Mars in H12 by Jupiter in H12.
            if (plShouse == House.H4 & Basics.GetPlanetHouse(PlanetEnu.Moon) == House.H4) {
                return false;
            }
            if (plShouse == House.H12 & Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12) {
                return false;
            }
            return true;
        }
        if (plnt == PlanetEnu.Mercury && plShouse == House.H8 | plShouse == House.H9 | plShouse == House.H10) {
            return true;
        }
        if (plnt == PlanetEnu.Jupiter && plShouse == House.H3 | plShouse == House.H6 | plShouse == House.H7 | plShouse == House.H8 | plShouse == House.H10) {
            return true;
        }
        if (plnt == PlanetEnu.Venus && plShouse == House.H5 | plShouse == House.H6 | plShouse == House.H8 | plShouse == House.H9) {
            if (plShouse == House.H5 & Basics.GetPlanetHouse(PlanetEnu.Sun) == House.H5) {
                return false;
            }
            if (plShouse == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return false;
            }
            return true;
        }
        if (plnt == PlanetEnu.Saturn && plShouse == House.H1 | plShouse == House.H3 | plShouse == House.H5 | plShouse == House.H8) {
            return true;
        }
        if (plnt == PlanetEnu.Rahu && plShouse == House.H1 | plShouse == House.H5 | plShouse == House.H7 | plShouse == House.H8 | plShouse == House.H9 | plShouse == House.H12) {
            if (plShouse == House.H1 & Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H1) {
                return false;
            }
            // A Rahu in H12 is excused when Mars or Jupiter is also in H12.
            if (plShouse == House.H12 & (Basics.GetPlanetHouse(PlanetEnu.Mars) == House.H12 | Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H12)) {
                return false;
            }
            return true;
        }
        if (plnt == PlanetEnu.Ketu && plShouse == House.H3 | plShouse == House.H4 | plShouse == House.H5 | plShouse == House.H6 | plShouse == House.H7 | plShouse == House.H8) {
            if (plShouse == House.H6 & Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H6) {
                return false;
            }
            if (plShouse == House.H7 & (Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H7 | Basics.GetPlanetHouse(PlanetEnu.Venus) == House.H7)) {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gets the planet that is important for a particular varshaphala year
    /// </summary>
    public PlanetEnu GetPlanetDhokhaForYear (int Yr, Varshaphala vrsh, BasicAstroFactors plts)
    {
        // Yr is reduced by Expunger12 first, and the switch handles 1 to 12; any other result
        // gives None. Years 8, 9 and 12 read planet houses from plts, not from this instance's
        // Basics.
        Yr = Expunger12(Yr);
        switch (Yr) {
            case 1:
                return PlanetEnu.Sun;
            case 2:
                return PlanetEnu.Moon;
            case 3:
                return PlanetEnu.Ketu;
            case 4:
                return PlanetEnu.Mars;
            case 5:
                return PlanetEnu.Mercury;
            case 6:
                return PlanetEnu.Saturn;
            case 7:
                return PlanetEnu.Rahu;
            case 8:
                // Forwards the reduced Yr, vrsh and plts; the helper decides using only plts'
                // house positions.
                return GetPlanetDokha8(Yr, vrsh, plts);
            case 9:
                return GetPlanetDokha9(Yr, vrsh, plts);
            case 10:
                return PlanetEnu.Jupiter;
            case 11:
                return PlanetEnu.Venus;
            case 12:
                return GetPlanetDokha12(Yr, vrsh, plts);
            default:
                return PlanetEnu.None;
        }
    }
    /// <summary>
    /// Aathvi Varshphala ka nirdharan
    /// </summary>
    private PlanetEnu GetPlanetDokha8 (int Yr, Varshaphala vrsh, BasicAstroFactors plts)
    {
        PlanetEnu pl;
        PlanetEnu PlanetToRet = PlanetEnu.None;
        // Among planets in H8 of plts, the one with the highest fixed rank wins; every planet from
        // Sun to Ketu has a rank. Example: Sun (6) and Rahu (8) both in H8 give Rahu. An empty H8
        // leaves HighestScore at 0, and Mars is returned.
        int HighestScore = 0;
        int LocalScore = 0;
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            if (plts.GetPlanetHouse(pl) == House.H8) {
                switch (pl) {
                    case PlanetEnu.Mars:
                        LocalScore = 01;
                        break;
                    case PlanetEnu.Venus:
                        LocalScore = 02;
                        break;
                    case PlanetEnu.Mercury:
                        LocalScore = 03;
                        break;
                    case PlanetEnu.Jupiter:
                        LocalScore = 04;
                        break;
                    case PlanetEnu.Moon:
                        LocalScore = 05;
                        break;
                    case PlanetEnu.Sun:
                        LocalScore = 06;
                        break;
                    case PlanetEnu.Ketu:
                        LocalScore = 07;
                        break;
                    case PlanetEnu.Rahu:
                        LocalScore = 08;
                        break;
                    case PlanetEnu.Saturn:
                        LocalScore = 09;
                        break;
                }
                // Strict < together with distinct ranks makes the winner independent of loop
                // order.
                if (HighestScore < LocalScore) {
                    HighestScore = LocalScore;
                    PlanetToRet = pl;
                }
            }
        }
        if (HighestScore == 0) {
            return PlanetEnu.Mars;
        }
        return PlanetToRet;
    }
    
    /// <summary>
    /// Nauvi Varshphala ka nirdharan
    /// </summary>
    private PlanetEnu GetPlanetDokha9 (int Yr, Varshaphala vrsh, BasicAstroFactors plts)
    {
        PlanetEnu pl;
        PlanetEnu PlanetToRet = PlanetEnu.None;
        // Uses the same scheme for H9 with its own ranking. Ketu has no case, so LocalScore keeps
        // its previous value, which is never above HighestScore, and Ketu is never picked. If H9
        // holds no ranked planet, Jupiter is returned. Example: Sun (2) and Venus (7) in H9 give
        // Venus.
        int HighestScore = 0;
        int LocalScore = 0;
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            if (plts.GetPlanetHouse(pl) == House.H9) {
                switch (pl) {
                    case PlanetEnu.Jupiter:
                        LocalScore = 1;
                        break;
                    case PlanetEnu.Sun:
                        LocalScore = 2;
                        break;
                    case PlanetEnu.Mars:
                        LocalScore = 3;
                        break;
                    case PlanetEnu.Moon:
                        LocalScore = 4;
                        break;
                    case PlanetEnu.Saturn:
                        LocalScore = 5;
                        break;
                    case PlanetEnu.Mercury:
                        LocalScore = 6;
                        break;
                    case PlanetEnu.Venus:
                        LocalScore = 7;
                        break;
                    case PlanetEnu.Rahu:
                        LocalScore = 8;
                        break;
                }
                if (HighestScore < LocalScore) {
                    HighestScore = LocalScore;
                    PlanetToRet = pl;
                }
            }
        }
        if (HighestScore == 0) {
            return PlanetEnu.Jupiter;
        }
        return PlanetToRet;
    }
    
    /// <summary>
    /// Barah Varshphala ka nirdharan
    /// </summary>
    private PlanetEnu GetPlanetDokha12 (int Yr, Varshaphala vrsh, BasicAstroFactors plts)
    {
        PlanetEnu pl;
        PlanetEnu PlanetToRet = PlanetEnu.None;
        // Uses the same scheme for H12, and Ketu is again unranked. Example: Jupiter (1) and
        // Mercury (8) in H12 give Mercury, while an empty or Ketu-only H12 returns Jupiter.
        int HighestScore = 0;
        int LocalScore = 0;
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            if (plts.GetPlanetHouse(pl) == House.H12) {
                switch (pl) {
                    case PlanetEnu.Jupiter:
                        LocalScore = 1;
                        break;
                    case PlanetEnu.Venus:
                        LocalScore = 2;
                        break;
                    case PlanetEnu.Saturn:
                        LocalScore = 3;
                        break;
                    case PlanetEnu.Sun:
                        LocalScore = 4;
                        break;
                    case PlanetEnu.Moon:
                        LocalScore = 5;
                        break;
                    case PlanetEnu.Mars:
                        LocalScore = 6;
                        break;
                    case PlanetEnu.Rahu:
                        LocalScore = 7;
                        break;
                    case PlanetEnu.Mercury:
                        LocalScore = 8;
                        break;
                }
                if (HighestScore < LocalScore) {
                    HighestScore = LocalScore;
                    PlanetToRet = pl;
                }
            }
        }
        if (HighestScore == 0) {
            return PlanetEnu.Jupiter;
        }
        return PlanetToRet;
    }

    public bool IsLonelyPlanetInauspicious (PlanetEnu plnt)
    {
        // The house is cast to int and compared with plain numbers, so these numbers are the
        // integer values of House. Nothing applies unless Basics reports the planet alone in its
        // house; otherwise the method returns false whatever the house.
        int hse = (int)Basics.GetPlanetHouse(plnt);
        if (Basics.IsPlanetAloneInHouseTillKetu(plnt)) {
            switch (plnt) {
                case PlanetEnu.Sun:
                    if (hse == 6 | hse == 7 | hse == 10) {
                        return true;
                    }
                    break;
                case PlanetEnu.Moon:
                    if (hse == 6 | hse == 8 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Mars:
                    if (hse == 4 | hse == 8) {
                        return true;
                    }
                    break;
                case PlanetEnu.Mercury:
                    if (hse == 3 | hse == 8 | hse == 9 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Jupiter:
                    if (hse == 6 | hse == 7 | hse == 10) {
                        return true;
                    }
                    break;
                case PlanetEnu.Venus:
                    if (hse == 1 | hse == 6 | hse == 9) {
                        return true;
                    }
                    break;
                case PlanetEnu.Saturn:
                    if (hse == 1 | hse == 4 | hse == 5 | hse == 6) {
                        return true;
                    }
                    break;
                case PlanetEnu.Rahu:
                    if (hse == 1 | hse == 2 | hse == 5 | hse == 7 | hse == 8 | hse == 9 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Ketu:
                    if (hse == 3 | hse == 4 | hse == 5 | hse == 6 | hse == 8) {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    public bool IsLonelyPlanetAuspicious (PlanetEnu plnt)
    {
        int hse = (int)Basics.GetPlanetHouse(plnt);
        // Uses the same lonely-planet guard. For every planet from Sun to Ketu, the house lists
        // here and in IsLonelyPlanetInauspicious together cover H1..H12 without overlap, so for a
        // lone planet exactly one of the two methods returns true.
        if (Basics.IsPlanetAloneInHouseTillKetu(plnt)) {
            switch (plnt) {
                case PlanetEnu.Sun:
                    if (hse == 1 | hse == 2 | hse == 3 | hse == 4 | hse == 5 | hse == 8 | hse == 9 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Moon:
                    if (hse == 1 | hse == 2 | hse == 3 | hse == 4 | hse == 5 | hse == 7 | hse == 9) {
                        return true;
                    }
                    break;
                case PlanetEnu.Mars:
                    if (hse == 1 | hse == 2 | hse == 3 | hse == 5 | hse == 6 | hse == 6 | hse == 7 | hse == 9 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Mercury:
                    if (hse == 1 | hse == 2 | hse == 4 | hse == 5 | hse == 6 | hse == 7) {
                        return true;
                    }
                    break;
                case PlanetEnu.Jupiter:
                    if (hse == 1 | hse == 2 | hse == 3 | hse == 4 | hse == 5 | hse == 8 | hse == 9 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Venus:
                    if (hse == 2 | hse == 3 | hse == 4 | hse == 5 | hse == 7 | hse == 8 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Saturn:
                    if (hse == 2 | hse == 3 | hse == 7 | hse == 8 | hse == 9 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
                case PlanetEnu.Rahu:
                    if (hse == 3 | hse == 4 | hse == 6) {
                        return true;
                    }
                    break;
                case PlanetEnu.Ketu:
                    if (hse == 1 | hse == 2 | hse == 7 | hse == 9 | hse == 10 | hse == 11 | hse == 12) {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    /// <summary>
    /// One plannet gives 100% drishti to another
    /// </summary>
    public bool IsPlanetDrishti100 (PlanetEnu pl1, PlanetEnu pl2)
    {
        House hs1, hs2;
        hs1 = Basics.GetPlanetHouse(pl1);
        hs2 = Basics.GetPlanetHouse(pl2);
        // Directional: pl1's house must be the one casting the aspect. Only H1 to H7, H4 to H10
        // and H8 to H2 count, so pl1 in H7 with pl2 in H1 is false.
        if (hs1 == House.H1 & hs2 == House.H7) {
            return true;
        }
        if (hs1 == House.H4 & hs2 == House.H10) {
            return true;
        }
        if (hs1 == House.H8 & hs2 == House.H2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// One plannet gives 50% drishti to another
    /// </summary>
    public bool IsPlanetDrishti50 (PlanetEnu pl1, PlanetEnu pl2)
    {
        House hs1, hs2;
        hs1 = Basics.GetPlanetHouse(pl1);
        hs2 = Basics.GetPlanetHouse(pl2);
        if (hs1 == House.H3 & hs2 == House.H9) {
            return true;
        }
        if (hs1 == House.H3 & hs2 == House.H11) {
            return true;
        }
        if (hs1 == House.H5 & hs2 == House.H9) {
            return true;
        }
        // Mercury alone also aspects from H9 to H3; by precedence this reads Mercury && (H9 & H3).
        if (pl1 == PlanetEnu.Mercury && hs1 == House.H9 & hs2 == House.H3) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// One plannet gives 25% drishti to another
    /// </summary>
    public bool IsPlanetDrishti25 (PlanetEnu pl1, PlanetEnu pl2)
    {
        House hs1, hs2;
        hs1 = Basics.GetPlanetHouse(pl1);
        hs2 = Basics.GetPlanetHouse(pl2);
        if (hs1 == House.H2 & hs2 == House.H6) {
            return true;
        }
        if (hs1 == House.H6 & hs2 == House.H12) {
            return true;
        }
        if (hs1 == House.H8 & hs2 == House.H12) {
            return true;
        }
        // Mercury adds H12 to H6, and Saturn adds H6 to H2 on the next test, on top of the general
        // pairs.
        if (pl1 == PlanetEnu.Mercury && hs1 == House.H12 & hs2 == House.H6) {
            return true;
        }
        if (pl1 == PlanetEnu.Saturn && hs1 == House.H6 & hs2 == House.H2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Planets that keep the ghar wala planets happy - aapsi madad
    /// </summary>
    public bool IsPlanetDrishtiAapsiMadad (PlanetEnu pl1, PlanetEnu pl2)
    {
        int iHouse1 = (int)Basics.GetPlanetHouse(pl1);
        int iHouse2 = (int)Basics.GetPlanetHouse(pl2);
        // True when pl2's house equals pl1's house plus 4 after Expunger12. The test is
        // directional: pl1 in H2 with pl2 in H6 (sum 6) is true, while pl1 in H6 with pl2 in H2
        // (sum 10) is false.
        if (Expunger12(iHouse1 + 4) == iHouse2) {
            return true;
        }
        return false;
    }

    public string GetPlanetLalKitabBhavesh (PlanetEnu pl)
    {
        int iAscenSign;
        string RetVal = "";

        // The ascendant sign is read by asking Basics for PlanetEnu.None. The result is a
        // comma-separated list of the house numbers of the signs the planet rules, counted from
        // that sign: the Sun and Moon give one number, Mars, Mercury, Venus, Jupiter and Saturn
        // give two, and any other planet gives an empty string.
        iAscenSign = (int)Basics.GetPlanetSign(PlanetEnu.None);
        switch (pl) {
            case PlanetEnu.Sun:
                // Sign minus int stays a Sign, and adding 1 makes the ascendant's own sign house
                // 1. When the ascendant is Leo, the Sun's entry is Expunger12 of 1.
                RetVal = Expunger12(Sign.Leo - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Moon:
                RetVal = Expunger12(Sign.Cancer - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Mars:
                RetVal = Expunger12(Sign.Scorpio - iAscenSign + 1).ToString();
                RetVal = RetVal + "," + Expunger12(Sign.Aries - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Mercury:
                RetVal = Expunger12(Sign.Virgo - iAscenSign + 1).ToString();
                RetVal = RetVal + "," + Expunger12(Sign.Gemini - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Venus:
                RetVal = Expunger12(Sign.Libra - iAscenSign + 1).ToString();
                RetVal = RetVal + "," + Expunger12(Sign.Taurus - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Jupiter:
                RetVal = Expunger12(Sign.Sagittarius - iAscenSign + 1).ToString();
                RetVal = RetVal + "," + Expunger12(Sign.Pisces - iAscenSign + 1).ToString();
                break;
            case PlanetEnu.Saturn:
                RetVal = Expunger12(Sign.Aquarius - iAscenSign + 1).ToString();
                RetVal = RetVal + "," + Expunger12(Sign.Capricorn - iAscenSign + 1).ToString();
                break;
            default:
                break;
        }
        return RetVal;
    }

    /// <summary>
    /// Check to see if planet is in drishti ka achanak prahaar
    /// </summary>
    public bool IsPlanetDrishtiAchanakPrahar (PlanetEnu planet1, PlanetEnu pl2)
    {
        House hs1, hs2;

        hs1 = Basics.GetPlanetHouse(planet1);
        hs2 = Basics.GetPlanetHouse(pl2);
        // A target in H2 or H12 is ruled out before the offsets are tested, so it never counts
        // even when an offset would match.
        if (hs2 == House.H2 | hs2 == House.H12) {
            return false;
        }

        // True when pl2 lies 2 or 10 houses on from planet1. Example: planet1 in H1 gives the sums
        // 3 and 11, so a target in H3 or H11 counts.
        if ((int)hs2 == Expunger12(hs1 + 2) | (int)hs2 == Expunger12(hs1 + 10)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Planets that keep the ghar wala planets happy - buniyad
    /// </summary>
    public bool IsPlanetDrishtiBuniyad (PlanetEnu pl1, PlanetEnu pl2)
    {
        int iHouse1 = (int)Basics.GetPlanetHouse(pl1);
        int iHouse2 = (int)Basics.GetPlanetHouse(pl2);
        // Uses an offset of 8 and is directional: pl1 in H1 matches only pl2 in H9.
        if (Expunger12(iHouse1 + 8) == iHouse2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Planets that keep the ghar wala planets happy - anjan ki divaar
    /// </summary>
    public bool IsPlanetDrishtiSahchariDivar (PlanetEnu pl1, PlanetEnu pl2)
    {
        int iHouse1 = (int)Basics.GetPlanetHouse(pl1);
        int iHouse2 = (int)Basics.GetPlanetHouse(pl2);
        // Checks the neighbouring house on either side: pl1 in H5 matches pl2 in H4 or H6. For pl1
        // in H1 the minus side passes 0 to Expunger12.
        if (Expunger12(iHouse1 + 1) == iHouse2) {
            return true;
        }
        if (Expunger12(iHouse1 - 1) == iHouse2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Planets that keep the ghar wala planets happy - takkar
    /// </summary>
    public bool IsPlanetDrishtiTakraav (PlanetEnu pl1, PlanetEnu pl2)
    {
        int iHouse1 = (int)Basics.GetPlanetHouse(pl1);
        int iHouse2 = (int)Basics.GetPlanetHouse(pl2);
        // Uses an offset of 7: pl1 in H2 matches pl2 in H9, the same house GetPlanetsTakkarDrishti
        // returns for pl1.
        if (Expunger12(iHouse1 + 7) == iHouse2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Planets that keep the ghar wala planets happy - dhokha
    /// </summary>
    public bool IsPlanetDrishtiDhokha (PlanetEnu pl1, PlanetEnu pl2)
    {
        int iHouse1 = (int)Basics.GetPlanetHouse(pl1);
        int iHouse2 = (int)Basics.GetPlanetHouse(pl2);
        // Uses an offset of 9: pl1 in H1 matches pl2 in H10.
        if (Expunger12(iHouse1 + 9) == iHouse2) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kundali is aadhi andhi
    /// </summary>  
    public bool IsKundaliAadhiAndhi ()
    {
        // Requires the Sun in H4 and Saturn in H7 at the same time.
        if (Basics.GetPlanetHouse(PlanetEnu.Sun) == House.H4 & Basics.GetPlanetHouse(PlanetEnu.Saturn) == House.H7) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kundali is dharmi
    /// </summary>    
    public bool IsKundaliDharmi ()
    {
        // Any one of four chart conditions is enough; they are checked in order and the first hit
        // returns. Unlike IsPlanetDharmi, the Moon and Jupiter pairings here compare houses rather
        // than signs.
        if (Basics.GetPlanetHouse(PlanetEnu.Rahu) == House.H4 | Basics.GetPlanetHouse(PlanetEnu.Ketu) == House.H4) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Rahu) == Basics.GetPlanetHouse(PlanetEnu.Moon) | Basics.GetPlanetHouse(PlanetEnu.Ketu) == Basics.GetPlanetHouse(PlanetEnu.Moon)) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Saturn) == House.H11) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Jupiter) == Basics.GetPlanetHouse(PlanetEnu.Saturn)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kundali has a kayam graho wali
    /// </summary>   
    public bool IsKundaliKayamGrahoWali ()
    {
        int cnt = 0;
        PlanetEnu pl;

        // The loop runs through Lagna as well. IsPlanetKayam has no branch for Lagna, so it adds
        // nothing, and a single kayam planet is enough for true.
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Lagna; pl++) {
            if (IsPlanetKayam(pl, this.GetPlanetLalKitabHouse(pl))) {
                cnt++;
            }
        }

        if (cnt > 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kundali has a saathi graho wali
    /// </summary>   
    public bool IsKundaliSaathiGrahoWali ()
    {
        int cnt = 0;
        PlanetEnu pl1, pl2;

        // Checks every ordered pair except a planet with itself and the Moon-Mars pair in either
        // order. A pair counts either for a sign exchange (each in a sign whose lord, per
        // Basics.GetSignLord, is the other) or when each sits in the other's pakka house. Both
        // tests are symmetric, so every match adds two to cnt, which only matters as being
        // nonzero.
        for (pl1 = PlanetEnu.Sun; pl1 <= PlanetEnu.Ketu; pl1++) {
            for (pl2 = PlanetEnu.Sun; pl2 <= PlanetEnu.Ketu; pl2++) {
                if (pl1 != pl2 && !(pl1 == PlanetEnu.Moon & pl2 == PlanetEnu.Mars) && !(pl1 == PlanetEnu.Mars & pl2 == PlanetEnu.Moon)) {
                    if (Basics.GetSignLord(Basics.GetPlanetSign(pl1)) == pl2 && Basics.GetSignLord(Basics.GetPlanetSign(pl2)) == pl1) {
                        cnt++;
                    }
                    if (IsPlanetInPakkaHouseOfAnotherPlanet(pl1, pl2) && IsPlanetInPakkaHouseOfAnotherPlanet(pl2, pl1)) {
                        cnt++;
                    }
                }
            }
        }

        if (cnt > 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gets the planet that is saathi to a graha
    /// </summary>   
    public PlanetEnu GetSaathiGraha (PlanetEnu pl)
    {
        PlanetEnu pl2;

        for (pl2 = PlanetEnu.Sun; pl2 <= PlanetEnu.Ketu; pl2++) {
            if (pl2 != pl && !(pl2 == PlanetEnu.Moon & pl == PlanetEnu.Mars) && !(pl2 == PlanetEnu.Mars & pl == PlanetEnu.Moon)) {
                // Uses the same two tests as IsKundaliSaathiGrahoWali, applied to pl against each
                // other planet in turn.
                if (Basics.GetSignLord(Basics.GetPlanetSign(pl2)) == pl && Basics.GetSignLord(Basics.GetPlanetSign(pl)) == pl2) {
                    return pl2;
                }
                if (IsPlanetInPakkaHouseOfAnotherPlanet(pl2, pl) && IsPlanetInPakkaHouseOfAnotherPlanet(pl, pl2)) {
                    return pl2;
                }
            }
        }
        // Returns the first partner in Sun..Ketu order. When there is none, the cast value 100
        // comes back, so callers must test for that value rather than for None.
        return (PlanetEnu)100;
    }

    /// <summary>
    /// The kundali has a planet from the opposite house
    /// </summary>   
    public bool IsKundaliMukabaleKeGrahoWali ()
    {
        // These four placements are the neech houses that IsPlanetNeechastha gives for the Sun,
        // Mercury, Jupiter and Saturn.
        if (Basics.GetPlanetHouse(PlanetEnu.Sun) == House.H7) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Mercury) == House.H12) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Jupiter) == House.H10) {
            return true;
        }
        if (Basics.GetPlanetHouse(PlanetEnu.Saturn) == House.H1) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kundali is nabalig
    /// </summary>
    public bool IsKundaliNabalig ()
    {
        PlanetEnu pl;
        int cnt = 0;

        // First test: true when no planet from Sun to Ketu other than Saturn is in H1.
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
            if (pl != PlanetEnu.Saturn && Basics.GetPlanetHouse(pl) == House.H1) {
                cnt++;
            }
        }

        if (cnt == 0) {
            return true;
        }

        cnt = 0;
        // Second test, reached only when some non-Saturn planet is in H1. The loop ends at Rahu
        // rather than Ketu, and returns true when none of those planets is in H1, H4, H7 or H10.
        for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Rahu; pl++) {
            if (Basics.GetPlanetHouse(pl) == House.H1 || Basics.GetPlanetHouse(pl) == House.H4 || Basics.GetPlanetHouse(pl) == House.H7 || Basics.GetPlanetHouse(pl) == House.H10) {
                cnt++;
            }
        }

        if (cnt == 0) {
            return true;
        }

        House hse;
        // Next come single placements: Saturn in H1 or H4, Rahu in H1, H7 or H10, and Ketu in H7
        // or H10.
        hse = Basics.GetPlanetHouse(PlanetEnu.Saturn);
        if (hse == House.H1 || hse == House.H4) {
            return true;
        }

        hse = Basics.GetPlanetHouse(PlanetEnu.Rahu);
        if (hse == House.H1 || hse == House.H7 || hse == House.H10) {
            return true;
        }

        hse = Basics.GetPlanetHouse(PlanetEnu.Ketu);
        if (hse == House.H7 || hse == House.H10) {
            return true;
        }

        // Then conjunctions: Venus, Saturn, Rahu or Ketu sharing a house with any of the planets
        // listed for it.
        hse = Basics.GetPlanetHouse(PlanetEnu.Venus);
        if (hse == Basics.GetPlanetHouse(PlanetEnu.Sun) || hse == Basics.GetPlanetHouse(PlanetEnu.Moon) || hse == Basics.GetPlanetHouse(PlanetEnu.Jupiter) || hse == Basics.GetPlanetHouse(PlanetEnu.Rahu)) {
            return true;
        }

        hse = Basics.GetPlanetHouse(PlanetEnu.Saturn);
        if (hse == Basics.GetPlanetHouse(PlanetEnu.Sun) || hse == Basics.GetPlanetHouse(PlanetEnu.Moon) || hse == Basics.GetPlanetHouse(PlanetEnu.Mars)) {
            return true;
        }

        hse = Basics.GetPlanetHouse(PlanetEnu.Rahu);
        if (hse == Basics.GetPlanetHouse(PlanetEnu.Sun) || hse == Basics.GetPlanetHouse(PlanetEnu.Moon) || hse == Basics.GetPlanetHouse(PlanetEnu.Mars) || hse == Basics.GetPlanetHouse(PlanetEnu.Jupiter)) {
            return true;
        }

        hse = Basics.GetPlanetHouse(PlanetEnu.Ketu);
        if (hse == Basics.GetPlanetHouse(PlanetEnu.Sun) || hse == Basics.GetPlanetHouse(PlanetEnu.Moon) || hse == Basics.GetPlanetHouse(PlanetEnu.Mars)) {
            return true;
        }

        // Last test: Mercury in H4 or H10 with no other planet in that house. cnt includes Mercury
        // itself, so 1 means alone; when Mercury is elsewhere cnt stays 0 and the method returns
        // false.
        cnt = 0;
        hse = Basics.GetPlanetHouse(PlanetEnu.Mercury);
        if (hse == House.H4 || hse == House.H10) {
            for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
                if (Basics.GetPlanetHouse(pl) == hse) {
                    cnt++;
                }
            }
        }

        if (cnt == 1) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The kundali is andhi
    /// </summary>  
    public bool IsKundaliAndhi ()
    {
        // Each block needs one planet in H4 or H10 and one of its listed partners in H10. A planet
        // in H10 can satisfy both halves, so Sun and Venus together in H10 returns true from the
        // first block.
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H4) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Rahu) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H10) {
                return true;
            }
        }
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H4 || this.GetPlanetLalKitabHouse(PlanetEnu.Ketu) == House.H10) {
            if (this.GetPlanetLalKitabHouse(PlanetEnu.Sun) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H10 || this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H10) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Gets the planet that is giving bhagya to a kundali
    /// </summary>
    public PlanetEnu GetBhagyaKaGraha ()
    {
        // A priority list in which the first hit wins. Exalted planets are tried first in the
        // order Jupiter, Sun, Moon, Venus, Mars, Mercury, Saturn, Rahu, Ketu, and fixed house
        // placements follow. Example: with the Sun in H5 and Saturn in H7 both uccha, the Sun is
        // returned.
        if (IsPlanetUccha(PlanetEnu.Jupiter)) {
            return PlanetEnu.Jupiter;
        }
        
        if (IsPlanetUccha(PlanetEnu.Sun)) {
            return PlanetEnu.Sun;
        }
        
        if (IsPlanetUccha(PlanetEnu.Moon)) {
            return PlanetEnu.Moon;
        }
        
        if (IsPlanetUccha(PlanetEnu.Venus)) {
            return PlanetEnu.Venus;
        }
        
        if (IsPlanetUccha(PlanetEnu.Mars)) {
            return PlanetEnu.Mars;
        }
        
        if (IsPlanetUccha(PlanetEnu.Mercury)) {
            return PlanetEnu.Mercury;
        }
        
        if (IsPlanetUccha(PlanetEnu.Saturn)) {
            return PlanetEnu.Saturn;
        }

        if (IsPlanetUccha(PlanetEnu.Rahu)) {
            return PlanetEnu.Rahu;
        }
        if (IsPlanetUccha(PlanetEnu.Ketu)) {
            return PlanetEnu.Ketu;
        }
        
        // Reached only when no planet is uccha.
        if (GetPlanetLalKitabHouse(PlanetEnu.Moon) == House.H4) {
            return PlanetEnu.Moon;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Venus) == House.H7) {
            return PlanetEnu.Venus;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H4) {
            return PlanetEnu.Mars;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Mercury) == House.H7) {
            return PlanetEnu.Mercury;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H10) {
            return PlanetEnu.Saturn;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H9) {
            return PlanetEnu.Jupiter;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H9) {
            return PlanetEnu.Saturn;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Mars) == House.H3) {
            return PlanetEnu.Mars;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H11) {
            return PlanetEnu.Jupiter;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Saturn) == House.H11) {
            return PlanetEnu.Saturn;
        }
        
        if (this.GetPlanetLalKitabHouse(PlanetEnu.Jupiter) == House.H11) {
            return PlanetEnu.Jupiter;
        }

        // Uses the same 100 sentinel as GetSaathiGraha when nothing matches.
        return (PlanetEnu)100;
    }
    
    #region Other Auxillary functions
    /// <summary>
    /// Check to see if the house is sleeping
    /// </summary>
    public bool IsHouseSleeping (House HouseNum)
    {
        PlanetEnu pl;
        bool IsSupu = false;

        // A house sleeps only when it is empty and no planet sits in the house found by
        // subtracting 7 from its number and reducing with Expunger12. Example: for H9 the
        // difference is 2, so a planet in H2 wakes it. A house that is not empty is never
        // sleeping.
        if (IsHouseEmpty(HouseNum)) {
            IsSupu = true;
        }

        if (IsSupu) {
            for (pl = PlanetEnu.Sun; pl <= PlanetEnu.Ketu; pl++) {
                if ((int)this.GetPlanetLalKitabHouse(pl) == Expunger12(HouseNum - 7))
                    IsSupu = false;
            }
        }
        return IsSupu;
    }
    #endregion

    #region Chalit Dasha
    /// <summary>
    /// Holds no chart reference and works only from the times passed to MakeLalKitabDasha; Dashas
    /// stays null until that method is called.
    /// </summary>
    public class Dasha
    {
        /// <summary>
        /// Numbers the nine planets 1 to 9 in the same cycle that GetNextPlanet follows.
        /// </summary>
        public enum LalKitabDashaPlanetOrder
        {
            Jupiter = 1,
            Sun,
            Moon,
            Venus,
            Mars,
            Mercury,
            Saturn,
            Rahu,
            Ketu
        }

        /// <summary>
        /// One main period: its head planet and three consecutive sub-periods. Each sub-period
        /// stores only its end time; it starts where the previous one ended, and the very first
        /// starts at the birth time.
        /// </summary>
        public struct PeriodStructure
        {
            public PlanetEnu HeadPlanet;
            public SubPeriodStruct SubPeriod1;
            public SubPeriodStruct SubPeriod2;
            public SubPeriodStruct SubPeriod3;
        }

        public struct SubPeriodStruct
        {
            public PlanetEnu PlanetName;
            public DateTime EndTime;
        }

        /// <summary>
        /// Filled by MakeLalKitabDasha with 27 entries in time order, and replaced on each call.
        /// </summary>
        public System.Collections.Generic.List<PeriodStructure> Dashas;

        /// <summary>
        /// Gives the years per main period. The three sub-periods from GetSubPeriodPeriod add up to
        /// these values: Jupiter 3 × 24 months = 72 months = 6 years, and Moon 3 × 4 = 12 months =
        /// 1 year. The nine values sum to 35.
        /// </summary>
        private int GetPeriodLengthForPlanet (PlanetEnu PlanetName)
        {
            switch (PlanetName) {
                case PlanetEnu.Jupiter:
                    return 6;
                case PlanetEnu.Sun:
                    return 2;
                case PlanetEnu.Moon:
                    return 1;
                case PlanetEnu.Venus:
                    return 3;
                case PlanetEnu.Mars:
                    return 6;
                case PlanetEnu.Mercury:
                    return 2;
                case PlanetEnu.Saturn:
                    return 6;
                case PlanetEnu.Rahu:
                    return 6;
                case PlanetEnu.Ketu:
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Picks the ruler of the birth hour by comparing plTime with bands tied to sunrise and
        /// sunset and to fixed clock hours on plTime's date; the first matching branch wins. With
        /// the 05:30 and 17:00 that MakeLalKitabDasha passes: before 03:30 Saturn, 03:30-05:30
        /// Ketu, then Jupiter to 08:00, Sun to 10:00, Moon to 11:00, Mars to 13:00, Venus to 16:00,
        /// Mercury to 17:00, Rahu to 21:00, and Saturn after that.
        /// </summary>
        private PlanetEnu GetPlanetForTime (DateTime plTime, DateTime SunRiseTime, DateTime SunSetTime)
        {
            if (plTime < SunRiseTime.Subtract(new TimeSpan(2, 0, 0))) {
                return PlanetEnu.Saturn;
            } else if (plTime >= (SunRiseTime.Subtract(new TimeSpan(2, 0, 0))) & plTime < SunRiseTime) {
                return PlanetEnu.Ketu;
            } else if (plTime >= (SunRiseTime) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 8, 0, 0))) {
                return PlanetEnu.Jupiter;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 8, 0, 0)) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 10, 0, 0))) {
                return PlanetEnu.Sun;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 10, 0, 0)) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 11, 0, 0))) {
                return PlanetEnu.Moon;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 11, 0, 0)) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 13, 0, 0))) {
                return PlanetEnu.Mars;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 13, 0, 0)) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 16, 0, 0))) {
                return PlanetEnu.Venus;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 16, 0, 0)) & plTime < (SunSetTime)) {
                return PlanetEnu.Mercury;
            } else if (plTime >= (SunSetTime) & plTime < (new DateTime(plTime.Year, plTime.Month, plTime.Day, 21, 0, 0))) {
                return PlanetEnu.Rahu;
            } else if (plTime >= (new DateTime(plTime.Year, plTime.Month, plTime.Day, 21, 0, 0)) & plTime < (SunRiseTime.AddDays(1).Subtract(new TimeSpan(2, 0, 0)))) {
                return PlanetEnu.Saturn;
            } else if (plTime >= (SunRiseTime.AddDays(1).Subtract(new TimeSpan(2, 0, 0))) & plTime < (SunRiseTime)) {
                return PlanetEnu.Ketu;
            }
            return PlanetEnu.None;
        }

        /// <summary>
        /// Generates a LK Mahadasha
        /// </summary>
        public void MakeLalKitabDasha (DateTime BirthTime, DateTime SunriseTime, DateTime SunsetTime)
        {
            PlanetEnu CurrPen;
            // CurrTime is passed by reference to GetSubPeriod, which advances it; this chains each
            // sub-period's end onto the previous one across all periods.
            DateTime CurrTime = BirthTime;
            int PerCount;

            // The starting head planet comes from the birth time, using fixed bounds of 05:30 and
            // 17:00 on the birth date.
            CurrPen = GetPlanetForTime(BirthTime, new DateTime(BirthTime.Year, BirthTime.Month, BirthTime.Day, 5, 30, 0), new DateTime(BirthTime.Year, BirthTime.Month, BirthTime.Day, 17, 0, 0));

            // A new list replaces any earlier result.
            this.Dashas = new System.Collections.Generic.List<PeriodStructure>();

            // Fill in the planet periods
            for (PerCount = 1; PerCount <= 27; PerCount++) {
                // The 27 periods are three full rounds of the nine-planet cycle, 3 × 35 = 105
                // years from birth. Example: a 09:00 birth starts with the Sun, whose sub-periods
                // Sun, Moon and Mars end 8, 16 and 24 months after birth, and the Moon period
                // follows.
                PeriodStructure Per = new PeriodStructure ();
                Per.HeadPlanet = CurrPen;
                Per.SubPeriod1 = this.GetSubPeriod(CurrPen, ref CurrTime, 1);
                Per.SubPeriod2 = GetSubPeriod(CurrPen, ref CurrTime, 2);
                Per.SubPeriod3 = GetSubPeriod(CurrPen, ref CurrTime, 3);
                this.Dashas.Add(Per);
                // If the starting planet was None, GetNextPlanet keeps returning None. Every
                // sub-period then lasts 0 months, and all entries carry None with EndTime equal to
                // the birth time.
                CurrPen = GetNextPlanet(CurrPen);
            }
        }

        /// <summary>
        /// Advances the head planet one step around the same cycle as LalKitabDashaPlanetOrder,
        /// wrapping from Ketu back to Jupiter. Any other value maps to None.
        /// </summary>
        private PlanetEnu GetNextPlanet (PlanetEnu HeadPlanet)
        {
            switch (HeadPlanet) {
                case PlanetEnu.Jupiter:
                    return PlanetEnu.Sun;
                case PlanetEnu.Sun:
                    return PlanetEnu.Moon;
                case PlanetEnu.Moon:
                    return PlanetEnu.Venus;
                case PlanetEnu.Venus:
                    return PlanetEnu.Mars;
                case PlanetEnu.Mars:
                    return PlanetEnu.Mercury;
                case PlanetEnu.Mercury:
                    return PlanetEnu.Saturn;
                case PlanetEnu.Saturn:
                    return PlanetEnu.Rahu;
                case PlanetEnu.Rahu:
                    return PlanetEnu.Ketu;
                case PlanetEnu.Ketu:
                    return PlanetEnu.Jupiter;
                default:
                    return PlanetEnu.None;
            }
        }

        private SubPeriodStruct GetSubPeriod (PlanetEnu plnt, ref DateTime dt, int subPerSerial)
        {
            int period;
            PlanetEnu pen = this.GetSubPeriodPlanet(plnt, subPerSerial);
            period = this.GetSubPeriodPeriod(plnt, subPerSerial);
            SubPeriodStruct sp = new SubPeriodStruct ();
            sp.PlanetName = pen;
            // Advances dt in place before storing it, so EndTime marks the end of the sub-period,
            // not its start. AddMonths clamps to the last valid day, so 31 January plus one month
            // lands on 28 or 29 February.
            dt = dt.AddMonths(period);
            sp.EndTime = dt;
            return sp;
        }

        /// <summary>
        /// Only plnt decides the length, so all three sub-periods of a head planet are equal: 24
        /// months for the six-year planets, 12 for Venus and Ketu, 8 for Sun and Mercury, and 4 for
        /// the Moon. Any other value gives 0 months.
        /// </summary>
        private int GetSubPeriodPeriod (PlanetEnu plnt, int subPerSer)
        {
            if (plnt == PlanetEnu.Jupiter) {
                return 24;
            } else if (plnt == PlanetEnu.Sun) {
                return 8;
            } else if (plnt == PlanetEnu.Moon) {
                return 4;
            } else if (plnt == PlanetEnu.Venus) {
                return 12;
            } else if (plnt == PlanetEnu.Mars) {
                return 24;
            } else if (plnt == PlanetEnu.Mercury) {
                return 8;
            } else if (plnt == PlanetEnu.Saturn) {
                return 24;
            } else if (plnt == PlanetEnu.Rahu) {
                return 24;
            } else if (plnt == PlanetEnu.Ketu) {
                return 12;
            }
            return 0;
        }

        /// <summary>
        /// Each head planet has a fixed sequence of three sub-period planets; Ketu's period, for
        /// example, runs Saturn, Rahu, Ketu. A serial outside 1 to 3, or an unknown head, gives
        /// None.
        /// </summary>
        private PlanetEnu GetSubPeriodPlanet (PlanetEnu plnt, int subPerSer)
        {
            if (plnt == PlanetEnu.Jupiter) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Ketu);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Jupiter);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Sun);
                }
            } else if (plnt == PlanetEnu.Sun) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Sun);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Moon);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Mars);
                }
            }
            else if (plnt == PlanetEnu.Moon) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Jupiter);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Sun);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Moon);
                }
            } else if (plnt == PlanetEnu.Venus) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Mars);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Venus);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Mercury);
                }
            } else if (plnt == PlanetEnu.Mars) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Mars);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Saturn);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Venus);
                }
            } else if (plnt == PlanetEnu.Mercury) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Moon);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Mars);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Jupiter);
                }
            } else if (plnt == PlanetEnu.Saturn) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Rahu);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Mercury);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Saturn);
                }
            } else if (plnt == PlanetEnu.Rahu) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Mars);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Ketu);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Rahu);
                }
            } else if (plnt == PlanetEnu.Ketu) {
                if (subPerSer == 1) {
                    return (PlanetEnu.Saturn);
                } else if (subPerSer == 2) {
                    return (PlanetEnu.Rahu);
                } else if (subPerSer == 3) {
                    return (PlanetEnu.Ketu);
                }
            }
            return PlanetEnu.None;
        }

        /// <summary>
        /// Maps each weekday to its ruler, Sunday to the Sun through Saturday to Saturn; any other
        /// value gives None.
        /// </summary>
        private PlanetEnu GetPlanetForDay (DayOfWeek theDay)
        {
            switch (theDay) {
                case System.DayOfWeek.Sunday:
                    return (PlanetEnu.Sun);
                case System.DayOfWeek.Monday:
                    return (PlanetEnu.Moon);
                case System.DayOfWeek.Tuesday:
                    return (PlanetEnu.Mars);
                case System.DayOfWeek.Wednesday:
                    return (PlanetEnu.Mercury);
                case System.DayOfWeek.Thursday:
                    return (PlanetEnu.Jupiter);
                case System.DayOfWeek.Friday:
                    return (PlanetEnu.Venus);
                case System.DayOfWeek.Saturday:
                    return (PlanetEnu.Saturn);
                default:
                    return (PlanetEnu.None);
            }
        }
    }
    #endregion
    #region Varshaphala

    /// <summary>
    /// Builds the chart for one varshaphala year. Positions taken from the natal LalKitab are moved
    /// by the year's house map into a separate Calculation, and lalBook answers the usual LalKitab
    /// queries on that moved chart.
    /// </summary>
    public class Varshaphala
    {
        public LalKitab lalBook;
        public Calculation varPlanets;
        public int VarshaCount;
        /// <summary>
        /// Holds the year's house map as strings, where index i is the entry for natal house i + 1.
        /// The 13-slot starting array is replaced by the Split result, so its length is whatever
        /// the XML entry contains.
        /// </summary>
        private string[] HouseMap = new string[13];

        /// <summary>
        /// The steps run in a fixed order: read the map, copy the natal birth settings into a new
        /// Calculation, overwrite its positions, then wrap it. lalBook is created only after every
        /// planet has been placed.
        /// </summary>
        public Varshaphala (int VarshaCount, LalKitab bLalKitab)
        {
            using System.IO.Stream matrixStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("LalLib.VarshPhalaMatrix.xml");
            System.Xml.XPath.XPathDocument objXmlPathDoc = new System.Xml.XPath.XPathDocument (matrixStream);
            // Selects the first element named Yr followed by the year number, anywhere in the
            // document. If there is none, SelectSingleNode returns null and reading Value throws a
            // NullReferenceException. Value is the element's text, split on commas on the next
            // line.
            string vrMatrixElement = objXmlPathDoc.CreateNavigator().SelectSingleNode("//Yr" + VarshaCount.ToString()).Value;
            this.HouseMap = vrMatrixElement.Split(',');
            this.VarshaCount = VarshaCount;
            // Built from the BirthDetails, RahuKetuMode and AyanType taken from
            // bLalKitab.Basics.CalcBase; its planet positions are then overwritten by
            // GetVarshaphalaPositions.
            varPlanets = new Calculation (bLalKitab.Basics.CalcBase.BirthDetails, bLalKitab.Basics.CalcBase.RahuKetuMode,
                bLalKitab.Basics.CalcBase.AyanType);
            this.GetVarshaphalaPositions(bLalKitab);
            lalBook = new LalKitab (varPlanets);
        }

        private void GetVarshaphalaPositions (LalKitab bLalKitab)
        {
            // Sets the slot for the zero value of Calculator202x's PlanetEnu, which is what
            // default(...) gives for an enum, to 1 before the planet loop.
            varPlanets.SetPlanetPos(default(Calculator202x.Calculator.PlanetEnu), 1);
            for (PlanetEnu j = PlanetEnu.Sun; j <= PlanetEnu.Ketu; j++) {
                // The planet's natal house selects HouseMap[iHouse - 1], so HouseMap needs at
                // least as many entries as the highest natal house, or an IndexOutOfRangeException
                // is thrown.
                int iHouse = (int)(bLalKitab.GetPlanetLalKitabHouse(j));
                // Turns the mapped house number into a degree value in the middle of a 30-degree
                // slot: entry 5 gives 5 × 30 − 15 = 135.
                double j1 = (Convert.ToInt32(HouseMap[iHouse - 1]) * 30) - 15;
                // Slot j receives j1 − 1, so entry 5 is stored as 134.
                varPlanets.SetPlanetPos((int)j, j1 - 1);
                // Slot j + 13 receives j1 + 1 for a retrograde planet and j1 − 1 otherwise, which
                // gives 136 or 134 for entry 5.
                if (bLalKitab.Basics.GetPlanetDirection(j) == DirRetro.Retrograde) {
                    varPlanets.SetPlanetPos((int)j + 13, j1 + 1);
                } else {
                    varPlanets.SetPlanetPos((int)j + 13, j1 - 1);
                }
            }
        }
    }
    #endregion
}
