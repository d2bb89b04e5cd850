/*
 * Reads and writes settings through the shared Classes.Globals.SQLiteConnection. GetVersion reads
 * the Version table, GetLang reads the settings row, and each update method rewrites one column of
 * settings. The updates have no WHERE clause, so each changes its column in every row and returns
 * the affected row count.
 */
using System;
using Xamarin.Forms;

namespace TarotCard.Models
{
    public static class SettingManager
    {

        public static int GetVersion()
        {
            // Any failure becomes 0. For example, with an empty Version table FindWithQuery gives
            // null, reading VersionCode then throws, and the method reports 0.
            try
            {
                string query = "SELECT * FROM Version";

                VersionModel versionModel = Classes.Globals.SQLiteConnection.FindWithQuery<VersionModel>(query);

                return versionModel.VersionCode;
            }
            catch(Exception)
            {
                return 0;
            }
        }

        public class VersionModel
        {
            public int VersionCode { get; set; }
        }

        public static int UpdateLang(SettingsModel settings)
        {
           
            string query = "UPDATE settings SET selectedLanguageCode=@SelectedLanguageCode";

            object[] objects = { settings.SelectedLanguageCode };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        /// <summary>
        /// Returns the whole settings row, including KundaliStyle and Mute, or null when the table
        /// is empty.
        /// </summary>
        public static SettingManager.SettingsModel GetLang()
        {
            string query = "SELECT * FROM settings";

            return Classes.Globals.SQLiteConnection.FindWithQuery<SettingsModel>(query);
        }

        public static int UpdateKundali(SettingsModel settings)
        {

            string query = "UPDATE settings SET kundaliStyle=@KundaliStyle";

            object[] objects = { settings.KundaliStyle };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        /// <summary>
        /// sqlite-net stores the bool as an integer, 1 for true and 0 for false.
        /// </summary>
        public static int UpdateMute(bool MuteValue)
        {

            string query = "UPDATE settings SET Mute=@Mute";

            object[] objects = { MuteValue };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }
        public class SettingsModel
        {
            public string  SelectedLanguageCode { get; set; }

            public string KundaliStyle { get; set; }

            public bool Mute { get; set; }
        }
   
   }
}
