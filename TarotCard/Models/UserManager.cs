/*
 * Static access to the UserEnteries table through Classes.Globals.SQLiteConnection. GetUser maps
 * every row into UserData, InsertUser and UpdateUser write all twelve data columns, and DeleteUser
 * removes rows by id. SQLite treats table names that differ only in case as the same table. Values
 * are bound by position, so each object array must follow the order of its placeholders.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

namespace TarotCard.Models
{
    public static class UserManager
    {
        /// <summary>
        /// DeleteUser and GetUser both overwrite this field before running, so it only holds the
        /// most recent query text.
        /// </summary>
        static string Query;

        public static int DeleteUser(int id)
        {
            Query = " DELETE FROM userenteries WHERE id=@Id";
            // Returns the number of rows removed, which is 0 when no row has that id.
            return Classes.Globals.SQLiteConnection.Execute(Query, new object[] { id });

        }

        public static List<UserData> GetUser()
        {
            Query = "SELECT * FROM UserEnteries;";

            // An empty table gives an empty list, not null.
            return Classes.Globals.SQLiteConnection.Query<UserData>(Query);
        }

        public class UserData
        {
            /// <summary>
            /// Neither InsertUser nor UpdateUser writes Num. It is filled only when a query result
            /// has a matching column.
            /// </summary>
            public int Num { get; set; }
            public int Id { get; set; }

            public string Name { get; set; }

            public string Dob { get; set; }

            public string BirthTime { get; set; }

            public bool Gender { get; set; }

            public string City { get; set; }

            public string Country { get; set; }

            public string Longitude { get; set; }

            public string LongDir { get; set; }

            public string Latitude { get; set; }

            public string LatDir { get; set; }

            public string Timezone { get; set; }

            public bool Active { get; set; }


        }

        public static bool InsertUser(UserData userData)
        {
            string query = @"INSERT INTO UserEnteries(Name,Dob,BirthTime,Gender,City,Country,Longitude,LongDir,Latitude,LatDir,Timezone,Active)VALUES(@Name,@Dob,@BirthTime,@Gender,@City,@Country,@Longitude,@LongDir,@Latitude,@LatDir,@Timezone,@Active);";

            object[] objects = { userData.Name, userData.Dob, userData.BirthTime, userData.Gender,
                userData.City,userData.Country, userData.Longitude,userData.LongDir,userData.Latitude,userData.LatDir,userData.Timezone,
                userData.Active };

            // The row count is discarded, so the method returns true whenever Execute returns. A
            // database error surfaces as an exception rather than false.
            Classes.Globals.SQLiteConnection.Execute(query, objects);

            return true;
        }

        public static bool UpdateUser(UserData userData)
        {
            string query = "UPDATE UserEnteries SET Name=@Name,Dob=@Dob,BirthTime=@BirthTime,Gender=@Gender,City=@City,Country=@Country,Longitude=@Longitude,LongDir=@LongDir,Latitude=@Latitude,LatDir=@LatDir,Timezone=@Timezone,Active=@Active WHERE Id=@Id";

            // Id comes last to match the thirteenth placeholder, WHERE Id=@Id. For example, Id 5
            // rewrites only the row with Id 5; if no row has that Id, nothing changes, yet the
            // method still returns true.
            object[] objects = { userData.Name, userData.Dob, userData.BirthTime, userData.Gender,
                userData.City,userData.Country, userData.Longitude,userData.LongDir,userData.Latitude,userData.LatDir,userData.Timezone,
                userData.Active, userData.Id };

            Classes.Globals.SQLiteConnection.Execute(query, objects);

            return true;
        }

       
    }
}
