// Stand-in for the maker's calculation library HoroCalc202x / Calculator202x: keeps the chart it is given, computes nothing astronomical.
using System;
using HoroCalc202x;
using static HoroCalc202x.CalcManager;

namespace Calculator202x.Calculator
{
    public enum PlanetEnu { Ascendant }

    public enum RahuKetuMode { Mean }

    public enum AyanType { Lahiri }

    public class Calculation
    {
        public Person BirthDetails;
        public RahuKetuMode RahuKetuMode;
        public AyanType AyanType;
        public double[] PlanetPos = new double[26];

        public Calculation (Person BirthDetails, RahuKetuMode RahuKetuMode, AyanType AyanType)
        {
            this.BirthDetails = BirthDetails;
            this.RahuKetuMode = RahuKetuMode;
            this.AyanType = AyanType;
        }

        public void SetPlanetPos (PlanetEnu Planet, double Longitude)
        {
            PlanetPos[(int)Planet] = Longitude;
        }

        public void SetPlanetPos (int Slot, double Longitude)
        {
            PlanetPos[Slot] = Longitude;
        }
    }
}

namespace HoroCalc202x
{
    public class Person
    {
        public string Name;
        public DateTime BirthTime;
        public double Latitude, Longitude, TimeZone;
        public bool Male;

        public Person (string Name, DateTime BirthTime, double Latitude, double Longitude, double TimeZone, bool Male)
        {
            this.Name = Name;
            this.BirthTime = BirthTime;
            this.Latitude = Latitude;
            this.Longitude = Longitude;
            this.TimeZone = TimeZone;
            this.Male = Male;
        }
    }

    public static class Functions
    {
        public static int Expunger12 (int Num)
        {
            int r = (Num % 12 + 12) % 12;
            return r == 0 ? 12 : r;
        }

        public static int Expunger12 (House Num)
        {
            return Expunger12((int)Num);
        }

        public static int Expunger12 (Sign Num)
        {
            return Expunger12((int)Num);
        }
    }

    public static class CalcManager
    {
        public enum CalculationMode { Western }

        public enum PlanetEnu { None, Sun, Mercury, Venus, Mars, Jupiter, Saturn, Moon, Rahu, Ketu, Lagna }

        public enum Sign { Aries = 1, Taurus, Gemini, Cancer, Leo, Virgo, Libra, Scorpio, Sagittarius, Capricorn, Aquarius, Pisces }

        public enum House { H1 = 1, H2, H3, H4, H5, H6, H7, H8, H9, H10, H11, H12 }

        public enum DirRetro { Direct, Retrograde }

        public class BasicAstroFactors
        {
            static readonly PlanetEnu[] Lords = { PlanetEnu.Mars, PlanetEnu.Venus, PlanetEnu.Mercury, PlanetEnu.Moon, PlanetEnu.Sun, PlanetEnu.Mercury,
                PlanetEnu.Venus, PlanetEnu.Mars, PlanetEnu.Jupiter, PlanetEnu.Saturn, PlanetEnu.Saturn, PlanetEnu.Jupiter };
            public Calculator202x.Calculator.Calculation CalcBase;

            public BasicAstroFactors (Calculator202x.Calculator.Calculation CalcBase)
            {
                this.CalcBase = CalcBase;
            }

            double Longitude (PlanetEnu Planet, int Offset)
            {
                return CalcBase.PlanetPos[(Planet == PlanetEnu.Lagna ? 0 : (int)Planet) + Offset];
            }

            public Sign GetPlanetSign (PlanetEnu Planet)
            {
                return (Sign)((int)((Longitude(Planet, 0) % 360 + 360) % 360 / 30) + 1);
            }

            public House GetPlanetHouse (PlanetEnu Planet)
            {
                return (House)Functions.Expunger12(GetPlanetSign(Planet) - GetPlanetSign(PlanetEnu.None) + 1);
            }

            public PlanetEnu GetSignLord (Sign tSign)
            {
                return Lords[(int)tSign - 1];
            }

            public DirRetro GetPlanetDirection (PlanetEnu Planet)
            {
                return Math.IEEERemainder(Longitude(Planet, 13) - Longitude(Planet, 0), 360) > 0 ? DirRetro.Retrograde : DirRetro.Direct;
            }

            public bool IsPlanetInSignOfAnotherPlanet (PlanetEnu Planet1, PlanetEnu Planet2)
            {
                return GetSignLord(GetPlanetSign(Planet1)) == Planet2;
            }

            public bool IsPlanetInOwnHouseOfAnotherPlanet (PlanetEnu Planet1, PlanetEnu Planet2)
            {
                return GetSignLord((Sign)GetPlanetHouse(Planet1)) == Planet2;
            }

            public bool IsPlanetAloneInHouseTillKetu (PlanetEnu Planet)
            {
                for (PlanetEnu p = PlanetEnu.Sun; p <= PlanetEnu.Ketu; p++) {
                    if (p != Planet && GetPlanetHouse(p) == GetPlanetHouse(Planet))
                        return false;
                }
                return true;
            }
        }
    }
}
