/*
 * Static helpers that write the fields of Classes.Globals.LoginModel to the userLoginDetails table
 * and read one row back as a nested Login, all through the shared
 * Classes.Globals.SQLiteConnection. Execute binds values by position, so each object array must
 * follow the placeholder order. Each write returns the affected row count.
 */
namespace TarotCard.Models
{
    public class LoginModel
    {
        public static int InsertUserLoginInfo()
        {
            string query = @"INSERT INTO userLoginDetails(name,emailId,active)VALUES(@Name,@EmailId,@Active);";

            object[] objects = { Classes.Globals.LoginModel.Name, Classes.Globals.LoginModel.EmailId, Classes.Globals.LoginModel.Active };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        public static int UpdateUserLoginInfo()
        {
            // There is no WHERE clause, so every row gets these values. SQLite table names ignore
            // case, so this is the same table the insert writes.
            string query = "UPDATE UserLoginDetails SET name=@Name, emailId=@EmailId, active=@Active";

            object[] objects = { Classes.Globals.LoginModel.Name, Classes.Globals.LoginModel.EmailId, Classes.Globals.LoginModel.Active };

            return Classes.Globals.SQLiteConnection.Execute(query, objects);
        }

        public static Login GetUserLoginInfo()
        {
            string query = "SELECT * FROM userLoginDetails";

            // FindWithQuery yields the first row, or null when the table is empty.
            return Classes.Globals.SQLiteConnection.FindWithQuery<Login>(query, new object[] { });
        }
        public class Login
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public string EmailId { get; set; }

            public bool Active { get; set; }

        }
    }
}
