/*
 * Groups an enum of sign-in platforms with a plain class that carries a user's profile fields and
 * the platform used.
 */
using Xamarin.Forms;

namespace TarotCard.Models
{
    public class UserLoginInfoModel
    {

        public enum AuthPlatform
        {
            /// <summary>
            /// Numbering starts at 1, so a new UserLoginInfo's Platform is 0 and matches no member
            /// until it is set.
            /// </summary>
            Gmail = 1,
            Facebook = 2,
            Email = 3

        }

        public class UserLoginInfo
        {
            public string Name { get; set; }

            public string EmailId { get; set; }

            public string Password { get; set; }

            public string Picture { get; set; }

            public string GoogleId { get; set; }

            public string FbId { get; set; }

            public bool Active { get; set; }


            public AuthPlatform Platform { get; set; }

        }
    }
}
