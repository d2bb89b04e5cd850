/*
 * Both lists load once, on first use of the class, and every lookup runs in memory. Cities point
 * to countries through a text countryID, so lookups by a numeric id compare it as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TarotCard.Classes;

namespace TarotCard.Models
{
    // Countries and their cities, with each city's coordinates and time zone, from the shipped cities list.
    public static class CountryManager
    {
        /// <summary>
        /// Columns are read by position as id, then name; a non-numeric id throws during loading,
        /// which makes the first use of the class fail.
        /// </summary>
        static readonly List<CountryModel> Countries = Globals.ReadRows("Countries.tsv")
            .Select(f => new CountryModel { id = Convert.ToInt32(f[0]), name = f[1] }).ToList();

        /// <summary>
        /// Columns in order are id, name, country id, latitude, its direction, longitude, its
        /// direction and GMT difference; every column except id stays text.
        /// </summary>
        static readonly List<CityModel> Cities = Globals.ReadRows("Cities.tsv")
            .Select(f => new CityModel { id = Convert.ToInt32(f[0]), name = f[1], countryID = f[2], latitude = f[3], latDir = f[4], longitude = f[5], longDir = f[6], gmtdiff = f[7] }).ToList();

        static bool Starts(string name, string text)
        {
            // Prefix match that ignores case, with the typed text trimmed: "  new" matches
            // "Newport", and empty text matches every name.
            return name.StartsWith(text.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public static List<CountryModel> GetCountryList(string text)
        {
            // Null text lists every country. FindCities has no such guard and needs non-null text.
            return Countries.Where(c => Starts(c.name, text ?? "")).ToList();
        }

        public static List<CityModel> GetCityList(int countryId)
        {
            // Compares against the id's plain decimal text, so a country id stored as "07" would
            // not match 7.
            return Cities.Where(c => c.countryID == countryId.ToString()).ToList();
        }

        public static List<CityModel> FindCities(string text)
        {
            return Cities.Where(c => Starts(c.name, text)).ToList();
        }

        public static CityModel GetCityById(int id)
        {
            // First throws InvalidOperationException for an unknown id, and GetCountryName does
            // the same.
            return Cities.First(c => c.id == id);
        }

        public static string GetCountryName(int id)
        {
            return Countries.First(c => c.id == id).name;
        }

        public class CountryModel
        {
            public int id { get; set; }
            public string name { get; set; }
        }

        public class CityModel
        {
            public int id { get; set; }
            public string name { get; set; }
            public string countryID { get; set; }
            public string latitude { get; set; }
            public string latDir { get; set; }
            public string longitude { get; set; }
            public string longDir { get; set; }
            public string gmtdiff { get; set; }
        }
    }
}
