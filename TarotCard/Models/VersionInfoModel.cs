/*
 * Inserts, updates and reads an integer in the version table through the shared
 * Classes.Globals.SQLiteConnection. Each write returns the affected row count.
 */
using System;

namespace TarotCard.Models
{
    public class VersionInfoModel
    {
        public static int InsertVersionInfo(VersionInfo versionInfo)
        {
            // Without a column list, SQLite needs one value per table column, so this insert
            // succeeds only if version has exactly one column.
            string query = @"INSERT INTO version VALUES(@Version);";

            object[] objects = { versionInfo.Version };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        public static int UpdateVersionInfo(VersionInfo versionInfo)
        {
            // There is no WHERE clause, so the version column is set in every row.
            string query = "UPDATE version SET version=@Version";

            object[] objects = { versionInfo.Version };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        public static VersionInfo GetVersionInfo()
        {
            string query = "SELECT * FROM version";

            // Returns the first row, or null when the table is empty.
            return Classes.Globals.SQLiteConnection.FindWithQuery<VersionInfo>(query, new object[] { });
        }
        public class VersionInfo
        {


            public int Version { get; set; }

           

        }
    }
}
