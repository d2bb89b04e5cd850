/*
 * Plain data holder for one row of Planets, Rashi and Nakshatra values with their Lord and Source
 * fields, Degrees and Dir. Every field except Id is a string.
 */
namespace TarotCard.Models
{
    public class PlanetaryModel
    {
        public int Id { get; set; }

        public string Planets { get; set; }

        public string PlanetSource { get; set; }
        public string Dir { get; set; }

        public string Rashi { get; set; }

        public string RashiSource { get; set; }

        public string LordRashi { get; set; }

        public string Degrees { get; set; }

        public string Nakshatra { get; set; }

        public string LordNakshatra { get; set; }

    }
}
