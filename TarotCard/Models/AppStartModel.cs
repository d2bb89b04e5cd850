/*
 * Reads and raises the launch count kept in the appStart table; Raise adds one in every row and
 * returns how many rows changed.
 */
namespace TarotCard.Models
{
    public class AppStartModel
    {
        public int AppStartCount { get; set; }

        public static AppStartModel Get()
        {
            return Classes.Globals.SQLiteConnection.FindWithQuery<AppStartModel>("SELECT * FROM appStart");
        }

        public static int Raise()
        {
            return Classes.Globals.SQLiteConnection.Execute("UPDATE appStart SET AppStartCount=AppStartCount+1");
        }
    }
}
