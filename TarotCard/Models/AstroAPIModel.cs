namespace TarotCard.Models.AstroAPIModel
{
    // The sign-in service's answer for a user (GET users?email=).
    public class UserLoginModel
    {
        public Data Data { get; set; }
    }

    public class Data
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public bool Verified { get; set; }
    }

    // The sign-in service's answer to a password check: error = no such user, data = the password matches.
    public class PasswordValidModel
    {
        /// <summary>
        /// Check error before data. A false data alone does not tell a wrong password from a
        /// missing user.
        /// </summary>
        public bool error { get; set; }

        public bool data { get; set; }
    }
}
