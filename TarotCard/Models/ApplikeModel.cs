/*
 * Reads and writes the like-prompt state kept in the appLike table. Get returns the first row, or
 * null when the table is empty. Update writes every row and binds its two values by position, so
 * their order must match the SET list.
 */
namespace TarotCard.Models
{
    public static class ApplikeModel
    {
        public static Applike Get()
        {
            return Classes.Globals.SQLiteConnection.FindWithQuery<Applike>("SELECT * FROM appLike");
        }

        public static int Update(Applike applike)
        {
            string query = "UPDATE appLike SET IsNeverShow=@IsNeverShow, LikeCount=@LikeCount";

            object[] objects = { applike.IsNeverShow, applike.LikeCount };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        public class Applike
        {
            public bool IsNeverShow { get; set; }

            public int LikeCount { get; set; }
        }
    }
}
