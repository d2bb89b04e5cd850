/*
 * Static lookups against Globals.InterfaceConnection: a version code, and text values or tarot
 * rows matched by category and head in a table the caller names. Each helper builds a query and
 * reads the single row FindWithQuery returns. The table name is trimmed and spliced into the SQL
 * text, while category and head are trimmed and passed as bound parameters.
 */
using TarotCard.Classes;

namespace TarotCard.Models
{
    public static class LanguageModel
    {
        /// <summary>
        /// Returns VersionCode from the first Version row. Any exception makes it return 0,
        /// including the one thrown when the lookup gives back no row and data is null.
        /// </summary>
        public static int GetVersion()
        {
            try
            {
                string query = "SELECT * FROM Version";
                var data = Globals.InterfaceConnection.FindWithQuery<SettingManager.VersionModel>(query);
                return data.VersionCode;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// A row whose Val is null or empty counts the same as no row and yields null, so callers
        /// cannot tell the two apart. A null tableName, cat or head throws on Trim before any query
        /// runs.
        /// </summary>
        public static string GetValueCat(string tableName, string cat, string head)
        {
            var query = "SELECT Val FROM " + tableName.Trim() + " WHERE Category Like(?) AND Head Like(?)";
            var data = Globals.InterfaceConnection.FindWithQuery<LalKitabKundaliManager.GetValueModel>(query, cat.Trim(), head.Trim());
            if (data != null && !string.IsNullOrEmpty(data.Val))
            {
                return data.Val;
            }

            return null;
        }
        /// <summary>
        /// Uses the same match as GetValueCat but returns the whole TarotModel row, or whatever
        /// FindWithQuery gives for no match, so the caller must check for null itself.
        /// </summary>
        public static LalKitabKundaliManager.TarotModel GetTarotCat(string tableName, string cat, string head)
        {
            var query = "SELECT * FROM " + tableName.Trim() + " WHERE Category Like(?) AND Head Like(?)";
            return Globals.InterfaceConnection.FindWithQuery<LalKitabKundaliManager.TarotModel>(query, cat.Trim(), head.Trim());
        }
        /// <summary>
        /// Matches on Head alone in any category; when several rows share a head, the result is
        /// whichever row the query yields first.
        /// </summary>
        public static string GetValueHead(string tableName, string head)
        {
            var query = "SELECT Val FROM " + tableName.Trim() + " WHERE Head Like(?)";
            var data = Globals.InterfaceConnection.FindWithQuery<LalKitabKundaliManager.GetValueModel>(query, head.Trim());
            if (data != null && !string.IsNullOrEmpty(data.Val))
            {
                return data.Val;
            }

            return null;
        }

        /// <summary>
        /// One selectable language entry. IsChecked is a plain auto-property with no change
        /// notification.
        /// </summary>
        public class Language
        {
            public string LanguageName { get; set; }
            public string LanguageCode { get; set; }
            public string LanguageTranslate { get; set; }
            public bool IsChecked { get; set; }
        }
    }
}
