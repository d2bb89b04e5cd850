/*
 * Holds the data shapes used across the app inside one static class. There are three kinds: row
 * classes whose properties are filled by name from query results, view containers holding
 * collections for list pages, and enums that number tarot cards, pages and display modes.
 * TarotModel and GetValueModel are the targets of LanguageModel's lookups, so their property names
 * must stay in step with the selected columns. The types hold no logic beyond collection
 * initializers and one self-returning property. Every collection property is created along with
 * its owner, so callers can add items without a null check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using HoroCalc202x;
using SQLite;
using TarotCard.Classes;
using Xamarin.Forms;

namespace TarotCard.Models
{
    /// <summary>
    /// Other files reach every nested type as LalKitabKundaliManager.X, so renaming the outer class
    /// or moving a type out of it changes all of those references.
    /// </summary>
    public static class LalKitabKundaliManager
    {
        /// <summary>
        /// One row per planet with twelve ordinal string slots, first through twelth, plus total.
        /// Every value is text, so any sum or comparison needs parsing by the caller.
        /// </summary>
        public class AsthakModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string first { get; set; }
            public string second { get; set; }
            public string third { get; set; }
            public string fourth { get; set; }
            public string fifth { get; set; }
            public string sixth { get; set; }
            public string seventh { get; set; }
            public string eight { get; set; }
            public string ninth { get; set; }
            public string tenth { get; set; }
            public string eleventh { get; set; }
            public string twelth { get; set; }
            public string total { get; set; }

        }
        /// <summary>
        /// Has the same twelve ordinal slots as AsthakModel but no total column.
        /// </summary>
        public class TrikonModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string first { get; set; }
            public string second { get; set; }
            public string third { get; set; } 
            public string fourth { get; set; }
            public string fifth { get; set; } 
            public string sixth { get; set; }
            public string seventh { get; set; }
            public string eight { get; set; }
            public string ninth { get; set; } 
            public string tenth { get; set; } 
            public string eleventh { get; set; }
            public string twelth { get; set; }
 
        }
        /// <summary>
        /// Has exactly the same layout as TrikonModel but is a separate type, so a change to one
        /// does not carry to the other.
        /// </summary>
        public class EkhadModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string first { get; set; }
            public string second { get; set; }
            public string third { get; set; } 
            public string fourth { get; set; } 
            public string fifth { get; set; } 
            public string sixth { get; set; }
            public string seventh { get; set; }
            public string eight { get; set; }
            public string ninth { get; set; } 
            public string tenth { get; set; } 
            public string eleventh { get; set; } 
            public string twelth { get; set; }
   
        }
        /// <summary>
        /// Keyed by Pinda, with a column for each of seven planets. Rahu and Ketu are absent here,
        /// unlike in the nine-planet grids below.
        /// </summary>
        public class ShodModel
        {
            public int Id { get; set; }
            public string Pinda { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; } 
            public string Saturn { get; set; }
            public string Moon { get; set; }
        }
        /// <summary>
        /// One row of a square planet grid: Planet names the row, and each of the nine planet
        /// properties holds the cell for that column as text.
        /// </summary>
        public class PlanetAspectsModel
        {
            public string Planet { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; }
            public string Saturn { get; set; }
            public string Moon { get; set; }
            public string Rahu { get; set; }
            public string Ketu { get; set; }
        }
        /// <summary>
        /// Repeats the nine-column grid shape of PlanetAspectsModel. DhokhaModel, SuddenModel and
        /// PlanetRelationModel repeat it again as independent types.
        /// </summary>
        public class TakkarModel
        {
            public string Planet { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; }
            public string Saturn { get; set; }
            public string Moon { get; set; }
            public string Rahu { get; set; }
            public string Ketu { get; set; }
   
        }
        public class DhokhaModel
        {
            public string Planet { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; }
            public string Saturn { get; set; }
            public string Moon { get; set; }
            public string Rahu { get; set; }
            public string Ketu { get; set; }
   
        }
        public class SuddenModel
        {
            public string Planet { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; }
            public string Saturn { get; set; }
            public string Moon { get; set; }
            public string Rahu { get; set; }
            public string Ketu { get; set; }
 
        }
        /// <summary>
        /// One row per planet. Every field, House included, is a string, so the code that fills it
        /// decides the formatting and any numeric use needs parsing.
        /// </summary>
        public class LalKitabModel
        {
            public string Planet { get; set; }
            public string House { get; set; }
            public string Lord { get; set; }
            public string Pakka { get; set; }
            public string OfHouse { get; set; }
            public string Comp { get; set; }
            public string Estab { get; set; }
            public string Virtue { get; set; }
            public string Asleep { get; set; }
            public string Aus { get; set; }
            public string Aus2 { get; set; }
        }
        /// <summary>
        /// Degrees and Qtr are stored as text, so ordering by them compares characters rather than
        /// numbers.
        /// </summary>
        public class VedicModel
        {
            public string Planet { get; set; }
            public string Dir { get; set; }
            public string Rashi { get; set; }
            public string Lord { get; set; }
            public string Degrees { get; set; }
            public string Qtr { get; set; }
            public string Lord2 { get; set; }
            public string Karak { get; set; }
            public string Aus { get; set; }
        }
        /// <summary>
        /// A heading for one period, with its entries collected in planetModels.
        /// </summary>
        public class DashaModel
        {
            public string Title { get; set; }
            public string PlanetName { get; set; }
            public string DateName { get; set; }
            /// <summary>
            /// Created with the object. Because it is an ObservableCollection, items added after
            /// binding raise change events a bound list can follow.
            /// </summary>
            public ObservableCollection<PlanetModel> planetModels { get; set; } = new ObservableCollection<PlanetModel>();
        }
        /// <summary>
        /// A single entry inside DashaModel.planetModels, holding a planet name and a preformatted
        /// date string.
        /// </summary>
        public class PlanetModel
        {
            public string Planet { get; set; }
            public string Date { get; set; }
        }
        /// <summary>
        /// Keyed by Bhav as text rather than an int, unlike BhavModel.Bhav.
        /// </summary>
        public class HouseLalKitabModel
        {
            public string Bhav { get; set; }
            public string Planet { get; set; }
            public string Owner { get; set; }
            public string PakkaHouse { get; set; }
            public string Asleep { get; set; }
            public string Exalted { get; set; }
            public string Debilitated { get; set; }
            public string Fortune { get; set; }
        }
        public class PlanetRelationModel
        {
            public string Planet { get; set; }
            public string Sun { get; set; }
            public string Mercury { get; set; }
            public string Venus { get; set; }
            public string Mars { get; set; }
            public string Jupiter { get; set; }
            public string Saturn { get; set; }
            public string Moon { get; set; }
            public string Rahu { get; set; }
            public string Ketu { get; set; }
        }
        public class PalmModel
        {
            public string Name { get; set; }
            public string Image { get; set; }
        }
        public class InfoTextModel
        {
            public string value { get; set; }
            public string Image { get; set; }
        }

        /// <summary>
        /// Only six slots exist, Ava3 to Ava12, with gaps in the numbering; a missing number has no
        /// property to fill.
        /// </summary>
        public class AvasthasModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string Ava3 { get; set; }
            public string Ava5 { get; set; }
            public string Ava6 { get; set; }
            public string Ava9 { get; set; }
            public string Ava10 { get; set; }
            public string Ava12 { get; set; }
        }
        public class KarakasModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string Sthira { get; set; }
            public string Sapta { get; set; }
            public string Ashta { get; set; }
        }
        /// <summary>
        /// One row with nine named columns and no planet key, unlike the planet-keyed tables around
        /// it.
        /// </summary>
        public class NavModel
        {
            public int Id { get; set; }
            public string Janm { get; set; }
            public string Sampat { get; set; }
            public string Vipat { get; set; }
            public string Kshem { get; set; }
            public string Pratyari { get; set; }
            public string Sadhak { get; set; }
            public string Vadha { get; set; }
            public string Mitra { get; set; }
            public string Parammitra { get; set; }
        }
        /// <summary>
        /// A planet-keyed grid using abbreviated column names such as Mer, Rah and Ket.
        /// TemporalModel and PanchadhaModel share exactly this layout.
        /// </summary>
        public class PermanentModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string Sun { get; set; }
            public string Mer { get; set; }
            public string Ven { get; set; }
            public string Mar { get; set; }
            public string Jup { get; set; }
            public string Sat { get; set; }
            public string Moon { get; set; }
            public string Rah { get; set; }
            public string Ket { get; set; }
        }
        public class TemporalModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string Sun { get; set; }
            public string Mer { get; set; }
            public string Ven { get; set; }
            public string Mar { get; set; }
            public string Jup { get; set; }
            public string Sat { get; set; }
            public string Moon { get; set; }
            public string Rah { get; set; }
            public string Ket { get; set; }
        }
        public class PanchadhaModel
        {
            public int Id { get; set; }
            public string Planets { get; set; }
            public string Sun { get; set; }
            public string Mer { get; set; }
            public string Ven { get; set; }
            public string Mar { get; set; }
            public string Jup { get; set; }
            public string Sat { get; set; }
            public string Moon { get; set; }
            public string Rah { get; set; }
            public string Ket { get; set; }
        }
        /// <summary>
        /// Pairs a heading with a plain List of rows. A List raises no change events, so rows added
        /// after binding are not shown, unlike PratyanterGroup's ObservableCollection.
        /// </summary>
        public class InfoTable
        {
            public string TableHeading { get; set; }

            public List<Itemdata> itemList { get; set; } = new List<Itemdata>();
        }
        public class Itemdata
        {
            public string Name { get; set; }
            public string Date { get; set; }

        }

        /// <summary>
        /// Has the same shape as InfoTable, but itemList is an ObservableCollection, so additions
        /// made after binding reach the view.
        /// </summary>
        public class PratyanterGroup
        {
            public string TableHeading { get; set; }

            public ObservableCollection<Pratyanter> itemList { get; set; } = new ObservableCollection<Pratyanter>();

        }
        public class Pratyanter
        {
            public string Name { get; set; }
            public string Date { get; set; }

        }
        /// <summary>
        /// The outermost level of a two-level list: each PredDataModel here owns its own
        /// InnerLists.
        /// </summary>
        public class PredDataModelGroup
        {
            /// <summary>
            /// List of my outer class
            /// </summary>
            public ObservableCollection<PredDataModel> itemList { get; set; } = new ObservableCollection<PredDataModel>();

        }
        /// <summary>
        /// IsActive1 and IsActive2 are plain auto-properties without change notification, so
        /// changing them after binding does not refresh a bound view by itself.
        /// </summary>
        public class PredDataModel
        {
            public string Title { get; set; }
            public string Subtitle { get; set; }
            public string Background { get; set; }

            public bool IsActive1 { get; set; }
            public bool IsActive2 { get; set; }

            /// <summary>
            /// Created per instance, so no two PredDataModel objects ever share an inner list.
            /// </summary>
            public ObservableCollection<InnerList> InnerLists { get; set; } = new ObservableCollection<InnerList>();

        }

        /// <summary>
        /// This is my inner class
        /// </summary>
        public class InnerList
        {
            /// <summary>
            /// The text of one child row shown under its parent PredDataModel.
            /// </summary>
            public string Title2 { get; set; }
            public string Subtitle2 { get; set; }
        }

        /// <summary>
        /// Bhav is the only int key among these row types. The begin and mid positions each come as
        /// a label string paired with a value string.
        /// </summary>
        public class BhavModel
        {
            public int Bhav { get; set; }
            public string BhavBegins { get; set; }
            public string BhavBeginsValues { get; set; }
            public string MidBhav { get; set; }
            public string MidBhavValues { get; set; }
        }

        public class AstroDataModel
        {
            public string Header { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// The single-column target for LanguageModel.GetValueCat and GetValueHead. The property
        /// name Val must match the selected column, or the result stays empty and those helpers
        /// return null.
        /// </summary>
        public class GetValueModel
        {
            public string Val { get; set; }
        }
        /// <summary>
        /// Filled by LanguageModel.GetTarotCat from a SELECT *, with each property taking the
        /// column of the same name. A table without a matching column leaves that property null.
        /// </summary>
        public class TarotModel
        {
            public string Category { get; set; }
            public string Head { get; set; }
            public string Val { get; set; }
            public string Comment { get; set; }
            
        }
        
        /// <summary>
        /// Starts at 1, so default(PageShoda) is 0 and names no member.
        /// </summary>
        public enum PageShoda
        {
            Shodashottari = 1,
            Shodashottari2 = 2
        }
        /// <summary>
        /// The group is itself the list of thumbs, and Heading labels it.
        /// </summary>
        public class ThumbModelGroup : List<ThumbModel>
        {
            public string Heading { get; set; }
            /// <summary>
            /// Returns this same instance rather than a copy, so adding through thumbModels or
            /// through the group changes one and the same list.
            /// </summary>
            public List<ThumbModel> thumbModels => this;
        }
        /// <summary>
        /// A single thumb. PlanetEnu links it to a CalcManager.PlanetEnu value, while Strength and
        /// Date stay preformatted text.
        /// </summary>
        public class ThumbModel
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public bool Active { get; set; }
            public CalcManager.PlanetEnu PlanetEnu { get; set; }

            public string Strength { get; set; }
            public string Date { get; set; }
            public string Background { get; set; }
            public string Head { get; set; }
            public string SubHead { get; set; }
        }

        #region Enum

        /// <summary>
        /// Numbers all 78 cards from 1. The 22 major arcana come first as 1 to 22 in traditional
        /// order, followed by Cups, Swords, Wands and Pentacles at 14 values each, with every suit
        /// running from King down to Ace. For example, AceOfCups is 22 + 14 = 36 and KingOfWands is
        /// 22 + 2·14 + 1 = 51. Inserting or reordering members shifts these numbers, and 0 names no
        /// card.
        /// </summary>
        public enum TarotCardEnum
        {
            TheFool = 1,
            TheMagician = 2,
            TheHighPriestess = 3,
            TheEmpress = 4,
            TheEmperor = 5,
            TheHierophant = 6,
            TheLovers = 7,
            TheChariot = 8,
            Strength = 9,
            TheHermit = 10,
            WheelOfFortune = 11,
            Justice = 12,
            TheHangedMan = 13,
            Death = 14,
            Temperance = 15,
            TheDevil = 16,
            TheTower = 17,
            TheStar = 18,
            TheMoon = 19,
            TheSun = 20,
            Judgement = 21,
            TheWorld = 22,
            KingOfCups = 23,
            QueenOfCups = 24,
            KnightOfCups = 25,
            PageOfCups = 26,
            TenOfCups = 27,
            NineOfCups = 28,
            EightOfCups = 29,
            SevenOfCups = 30,
            SixOfCups = 31,
            FiveOfCups = 32,
            FourOfCups = 33,
            ThreeOfCups = 34,
            TwoOfCups = 35,
            AceOfCups = 36,
            KingOfSwords = 37,
            QueenOfSwords = 38,
            KnightOfSwords = 39,
            PageOfSwords = 40,
            TenOfSwords = 41,
            NineOfSwords = 42,
            EightOfSwords = 43,
            SevenOfSwords = 44,
            SixOfSwords = 45,
            FiveOfSwords = 46,
            FourOfSwords = 47,
            ThreeOfSwords = 48,
            TwoOfSwords = 49,
            AceOfSwords = 50,
            KingOfWands = 51,
            QueenOfWands = 52,
            KnightOfWands = 53,
            PageOfWands = 54,
            TenOfWands = 55,
            NineOfWands = 56,
            EightOfWands = 57,
            SevenOfWands = 58,
            SixOfWands = 59,
            FiveOfWands = 60,
            FourOfWands = 61,
            ThreeOfWands = 62,
            TwoOfWands = 63,
            AceOfWands = 64,
            KingOfPentacles = 65,
            QueenOfPentacles = 66,
            KnightOfPentacles = 67,
            PageOfPentacles = 68,
            TenOfPentacles = 69,
            NineOfPentacles = 70,
            EightOfPentacles = 71,
            SevenOfPentacles = 72,
            SixOfPentacles = 73,
            FiveOfPentacles = 74,
            FourOfPentacles = 75,
            ThreeOfPentacles = 76,
            TwoOfPentacles = 77,
            AceOfPentacles = 78
        }


        /// <summary>
        /// Starts at 1, so an uninitialized HoroMode field holds 0, which matches neither mode.
        /// </summary>
        public enum HoroMode
        {
            Horoscope = 1,
            Varshaphala = 2
        }
        /// <summary>
        /// Eight page kinds numbered 1 to 8 on one line; the trailing comma is legal C# and adds no
        /// member.
        /// </summary>
        public enum TarotPages
        {
            YesOrNo = 1, WishFulfilled = 2, FindLove = 3, Financial = 4, Relationship = 5, Dreams = 6, Work = 7, Successfull = 8,
        }
        /// <summary>
        /// Each value equals the number of cards its name says, One = 1 and Three = 3, so casting
        /// to int gives the count directly. 2 has no member.
        /// </summary>
        public enum CardTypes
        {
            One = 1, Three = 3,
        }

        /// <summary>
        /// Twenty-six pages numbered 1 to 26 with no gaps, so any int in that range casts to a
        /// named member, while 0 or 27 gives an unnamed value.
        /// </summary>
        public enum PageNameEnum
        {
            BirthDetails = 1,
            AstrologyBasic = 2,
            BirthKundali = 3,
            PlanetaryPositions = 4,
            YogasYourLife = 5,
            AdhiYoga = 6,
            BhavTable = 7,
            BhavChalit = 8,
            ChandraKundali = 9,
            Sun = 10,
            Lagna = 11,
            Hora = 12,
            Drekkana = 13,
            Chaturthamsha = 14,
            Saptamamsha = 15,
            Navamsha = 16,
            Dashamamsha = 17,
            Dwadashamamsha = 18,
            Shodashamsha = 19,
            Vimshamsha = 20,
            Chaturvimshamsha = 21,
            Saptvimshamsha = 22,
            Trimshamsha = 23,
            Khavedamsha = 24,
            Akshavedamsha = 25,
            Shashtiamsha = 26,

        }

        /// <summary>
        /// Three chart layout styles numbered 1 to 3; the default value 0 selects none of them.
        /// </summary>
        public enum KundaliRegionStyle
        {
            NorthIndian = 1,
            SouthIndian = 2,
            EastIndian = 3
        }
        /// <summary>
        /// Three sign-in options numbered 1 to 3; the default value 0 names no platform.
        /// </summary>
        public enum AuthPlatform
        {
            Gmail = 1,
            Facebook = 2,
            Email = 3
        }
        /// <summary>
        /// A struct with public string fields rather than properties, so it is copied on assignment
        /// and when passed by value, and setting a field on a copy leaves the original unchanged.
        /// Every field starts as null. Xamarin.Forms bindings read properties, not fields, so these
        /// values must be copied into a property-based model before a view can bind them.
        /// </summary>
        public struct AstroData
        {
            public string Lagna;
            public string LagnaLord;
            public string Rashi;
            public string RashiLord;
            public string Nakshatra;
            public string NakshatraLord;
            public string Tithi;
            public string Karan;
            public string Paya;
            public string Nadi;
            public string NadiPada;
            public string Firstletter;
            public string Vashya;
            public string ForDontaion;
            public string PitraRin;
            public string MatraRin;
            public string BandhuRIn;
            public string StreeRin;
            public string Jeeva;
            public string Kanya;
            public string SunSign;
            public string Decanate;
            public string GRashi;
            public string GMonths;
            public string GTithi;
            public string GDay;
            public string GNak;
            public string GPrahar;
            public string GLagna;
            public string GYoga;
            public string GKaran;
            public string FLuckyNum;
            public string FGoodNum;
            public string FEvilNum;
            public string FGoodYears;
            public string FLuckyDays;
            public string FGoodPlanets;
            public string FEvilPlanets;
            public string FFriendlySigns;
            public string FLuckyStone;
            public string FLuckyMetal;
            public string FLuckyTime;
            public string FLuckyDir;
        }

        #endregion
    }
}
