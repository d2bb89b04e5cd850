using System;

namespace TarotCard.Models
{
    public class VersionInfoModel
    {
        public static int InsertVersionInfo(VersionInfo versionInfo)
        {
            string query = @"INSERT INTO version VALUES(@Version);";

            object[] objects = { versionInfo.Version };

            int id = Classes.Globals.SQLiteConnection.Execute(query, objects);

            return id;
        }

        public static int UpdateUserLoginInfo(VersionInfo versionInfo)
        {
            string query = null;

            query = "UPDATE version SET version=@Version";

            object[] objects = { versionInfo.Version };

            int id = Classes.Globals.SQLiteConnection.Execute(query, objects);

            return id;
        }

        public static VersionInfo GetVersionInfo()
        {
            string query = "SELECT * FROM version";

            VersionInfo versionInfo = Classes.Globals.SQLiteConnection.FindWithQuery<VersionInfo>(query, new object[] { });

            return versionInfo;
        }
        public class VersionInfo
        {


            public int Version { get; set; }

           

        }
    }
}
