using System;
using Xamarin.Forms;

namespace TarotCard.Models
{
    public static class SettingManager
    {

        public static int GetVersion()
        {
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
           
            string query = null;

            query = "UPDATE settings SET selectedLanguageCode=@SelectedLanguageCode";

            object[] objects = { settings.SelectedLanguageCode };

            int id = Classes.Globals.SQLiteConnection.Execute(query, objects);

            return id;
        }

        public static SettingManager.SettingsModel GetLang   ()
        {
            string query = "SELECT * FROM settings";

            SettingsModel settings = Classes.Globals.SQLiteConnection.FindWithQuery<SettingsModel>(query);

            return settings;
        }

        public static int UpdateKundali(SettingsModel settings)
        {

            string query = null;

            query = "UPDATE settings SET kundaliStyle=@KundaliStyle";

            object[] objects = { settings.KundaliStyle };

            int id = Classes.Globals.SQLiteConnection.Execute(query, objects);

            return id;
        }

        public static int UpdateMute(bool MuteValue)
        {

            string query = null;

            query = "UPDATE settings SET Mute=@Mute";

            object[] objects = { MuteValue };

            int id = Classes.Globals.SQLiteConnection.Execute(query, objects);

            return id;
        }
        public class SettingsModel
        {
            public string  SelectedLanguageCode { get; set; }

            public string KundaliStyle { get; set; }

            public bool Mute { get; set; }
        }
   
   }
}
