/*
 * Maps a JSON object whose "horoscope" key holds a nested "p1" object onto typed classes for
 * Newtonsoft.Json deserialization.
 */
using Newtonsoft.Json;
namespace TarotCard.Models
{
    public class InterfaceLangModel
    {
        [JsonProperty("horoscope")]
        public Horoscope Horoscope { get; set; }
        
    }

    public class Horoscope
    {
        [JsonProperty("p1")]
        public P1 P1 { get; set; }
    }
}
