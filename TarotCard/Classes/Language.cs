/*
 * Lists the interface languages the app offers, each with a display name and code, and looks up
 * tarot text by topic, category and head through LanguageModel, passing the topic's enum name
 * ("Tarot").
 */
using static TarotCard.Models.LalKitabKundaliManager;

namespace TarotCard.Classes
{
    public class Language
    {
        public enum AstroTopic { Tarot }

        public static readonly Language[] All = { new Language("English", "en"), new Language("Hindi", "hi") };

        public string Name { get; }
        public string Code { get; }

        public Language(string name, string code)
        {
            Name = name;
            Code = code;
        }

        public static TarotModel GetTarotValue(AstroTopic topic, string category, string head)
        {
            return Models.LanguageModel.GetTarotCat(topic.ToString(), category, head);
        }
    }
}
