/*
 * Defines the string table that JSON text is deserialized into with Newtonsoft.Json. Each
 * JsonProperty attribute binds one public string property to one JSON key, so the key, not the C#
 * name, decides what is read and written. Every member is an independent auto-property with no
 * logic, so a key absent from the JSON leaves its property null, and callers must cope with null.
 * Under Newtonsoft's default settings, JSON keys with no matching attribute are ignored.
 */
using Newtonsoft.Json;

namespace TarotCard.Models
{
    /// <summary>
    /// Each JsonProperty name must be unique in this class. If two properties share a key,
    /// Newtonsoft throws while building the contract for P1, before any value is read.
    /// </summary>
    public class P1
    {

        /// <summary>
        /// Every member is typed string, so a JSON number under a key is read as its text. A JSON
        /// object or array under a key makes deserialization throw instead.
        /// </summary>
        [JsonProperty("home")]
        public string Home
        {
            get;
            set;
        }

        [JsonProperty("changeLanguage")]
        public string ChangeLanguage
        {
            get;
            set;
        }

        [JsonProperty("obralinWebsite")]
        public string ObralinWebsite
        {
            get;
            set;
        }

        [JsonProperty("youTubeChannel")]
        public string YouTubeChannel
        {
            get;
            set;
        }

        [JsonProperty("facebookPage")]
        public string FacebookPage
        {
            get;
            set;
        }

        [JsonProperty("otherApps")]
        public string OtherApps
        {
            get;
            set;
        }

        [JsonProperty("shareApplication")]
        public string ShareApplication
        {
            get;
            set;
        }

        [JsonProperty("settings")]
        public string Settings
        {
            get;
            set;
        }

        [JsonProperty("rateUs")]
        public string RateUs
        {
            get;
            set;
        }

        [JsonProperty("sendFeedback")]
        public string SendFeedback
        {
            get;
            set;
        }

        [JsonProperty("connectWithUs")]
        public string ConnectWithUs
        {
            get;
            set;
        }

        [JsonProperty("exit")]
        public string Exit
        {
            get;
            set;
        }

        [JsonProperty("logout")]
        public string Logout
        {
            get;
            set;
        }

        [JsonProperty("selectKundali")]
        public string SelectKundali
        {
            get;
            set;
        }

        /// <summary>
        /// nIStyle and sIStyle are separate keys with no shared logic, and each must be present in
        /// the JSON for its property to be set.
        /// </summary>
        [JsonProperty("nIStyle")]
        public string NIStyle
        {
            get;
            set;
        }

        /// <summary>
        /// The property name keeps the lowercase first letter of its key. Renaming it does not
        /// affect JSON, because the attribute carries the key, but any code that refers to sIStyle
        /// by name would need the same change.
        /// </summary>
        [JsonProperty("sIStyle")]
        public string sIStyle
        {
            get;
            set;
        }

        [JsonProperty("submit")]
        public string Submit
        {
            get;
            set;
        }

        [JsonProperty("chooseLang")]
        public string ChooseLang
        {
            get;
            set;
        }

        [JsonProperty("english")]
        public string English
        {
            get;
            set;
        }

        [JsonProperty("hindi")]
        public string Hindi
        {
            get;
            set;
        }

        /// <summary>
        /// Despite the Is prefix this is a string like every other member, not a flag, and it holds
        /// whatever text the JSON supplies.
        /// </summary>
        [JsonProperty("isNotList")]
        public string IsNotList
        {
            get;
            set;
        }

        [JsonProperty("checkOnline")]
        public string CheckOnline
        {
            get;
            set;
        }

        [JsonProperty("tellUs")]
        public string TellUs
        {
            get;
            set;
        }

        [JsonProperty("suggestion")]
        public string Suggestion
        {
            get;
            set;
        }

        [JsonProperty("close")]
        public string Close
        {
            get;
            set;
        }

        [JsonProperty("appName")]
        public string AppName
        {
            get;
            set;
        }

        [JsonProperty("horoscopeExplorer")]
        public string HoroscopeExplorer
        {
            get;
            set;
        }

        [JsonProperty("yourDetails")]
        public string YourDetails
        {
            get;
            set;
        }

        [JsonProperty("enterYourBirthDetails")]
        public string EnterYourBirthDetails
        {
            get;
            set;
        }

        [JsonProperty("personDetails")]
        public string PersonDetails
        {
            get;
            set;
        }

        [JsonProperty("name")]
        public string Name
        {
            get;
            set;
        }

        [JsonProperty("gender")]
        public string Gender
        {
            get;
            set;
        }

        [JsonProperty("male")]
        public string Male
        {
            get;
            set;
        }

        [JsonProperty("female")]
        public string Female
        {
            get;
            set;
        }

        [JsonProperty("birthDetails")]
        public string BirthDetails
        {
            get;
            set;
        }

        [JsonProperty("date")]
        public string Date
        {
            get;
            set;
        }

        [JsonProperty("time")]
        public string Time
        {
            get;
            set;
        }

        [JsonProperty("birthPlace")]
        public string BirthPlace
        {
            get;
            set;
        }

        [JsonProperty("country")]
        public string Country
        {
            get;
            set;
        }

        [JsonProperty("place")]
        public string Place
        {
            get;
            set;
        }

        /// <summary>
        /// The JSON key is the C# keyword long, which cannot be a plain identifier. The property is
        /// therefore named Long, and the attribute supplies the lowercase key.
        /// </summary>
        [JsonProperty("long")]
        public string Long
        {
            get;
            set;
        }

        [JsonProperty("lat")]
        public string Lat
        {
            get;
            set;
        }

        [JsonProperty("timeZone")]
        public string TimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// The spelling in these placeholder attributes must match the JSON source character for
        /// character. Editing only the attribute text would leave the property silently null rather
        /// than cause an error.
        /// </summary>
        [JsonProperty("namePlaceholer")]
        public string NamePlaceholer
        {
            get;
            set;
        }

        [JsonProperty("datePlaceholer")]
        public string DatePlaceholer
        {
            get;
            set;
        }

        [JsonProperty("timePlaceholer")]
        public string TimePlaceholer
        {
            get;
            set;
        }

        [JsonProperty("longPlaceholer")]
        public string LongPlaceholer
        {
            get;
            set;
        }

        [JsonProperty("latPlaceholer")]
        public string LatPlaceholer
        {
            get;
            set;
        }

        [JsonProperty("timeZonePlaceholer")]
        public string TimeZonePlaceholer
        {
            get;
            set;
        }

        [JsonProperty("selectBirthPlace")]
        public string SelectBirthPlace
        {
            get;
            set;
        }

        [JsonProperty("nameValidateMsg")]
        public string NameValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("birthDateValidateMsg")]
        public string BirthDateValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("timeValidateMsg")]
        public string TimeValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("birthPlaceValidateMsg")]
        public string BirthPlaceValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("birthCountryValidateMsg")]
        public string BirthCountryValidateMsg
        {
            get;
            set;
        }

        /// <summary>
        /// The key is spelled birthcityValidateMsg with a lowercase c, while the property is
        /// BirthCityValidateMsg. Serialization writes the attribute's spelling, so the JSON source
        /// must use that spelling to round-trip.
        /// </summary>
        [JsonProperty("birthcityValidateMsg")]
        public string BirthCityValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("longValidateMsg")]
        public string LongValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("latValidateMsg")]
        public string LatValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("timeZoneValidateMsg")]
        public string TimeZoneValidateMsg
        {
            get;
            set;
        }

        [JsonProperty("selectCity")]
        public string SelectCity
        {
            get;
            set;
        }

        [JsonProperty("selectCityNav")]
        public string SelectCityNav
        {
            get;
            set;
        }

        [JsonProperty("searchUser")]
        public string SearchUser
        {
            get;
            set;
        }

        [JsonProperty("yourCityDetails")]
        public string YourCityDetails
        {
            get;
            set;
        }

        [JsonProperty("enterCity")]
        public string EnterCity
        {
            get;
            set;
        }

        [JsonProperty("choosePerson")]
        public string ChoosePerson
        {
            get;
            set;
        }

        [JsonProperty("action")]
        public string Action
        {
            get;
            set;
        }

        [JsonProperty("yourHoroscope")]
        public string YourHoroscope
        {
            get;
            set;
        }

        [JsonProperty("chartsAndCalculations")]
        public string ChartsAndCalculations
        {
            get;
            set;
        }

        /// <summary>
        /// birthTime is bound separately from the time key above, so the JSON must supply both keys
        /// for both properties to be filled.
        /// </summary>
        [JsonProperty("birthTime")]
        public string BirthTime
        {
            get;
            set;
        }

        /// <summary>
        /// longitude and latitude are distinct keys from long and lat. Each property is filled only
        /// from its own key, and no values are copied between the pairs.
        /// </summary>
        [JsonProperty("longitude")]
        public string Longitude
        {
            get;
            set;
        }

        [JsonProperty("latitude")]
        public string Latitude
        {
            get;
            set;
        }

        /// <summary>
        /// Spellings such as sidrealTime, ayanmash, successfull and suffle are the exact JSON
        /// names. Matching depends on the attribute text, so changing one requires the same change
        /// in every JSON source.
        /// </summary>
        [JsonProperty("sidrealTime")]
        public string SidrealTime
        {
            get;
            set;
        }

        [JsonProperty("localMeanTime")]
        public string LocalMeanTime
        {
            get;
            set;
        }

        [JsonProperty("ayanmash")]
        public string Ayanmash
        {
            get;
            set;
        }


        /// <summary>
        /// nameRequired and nameValidateMsg are distinct keys. Each is read on its own, and neither
        /// falls back to the other.
        /// </summary>
        [JsonProperty("nameRequired")]
        public string NameRequired
        {
            get;
            set;
        }

        [JsonProperty("emailRequired")]
        public string EmailRequired
        {
            get;
            set;
        }

        [JsonProperty("passwordRequired")]
        public string PasswordRequired
        {
            get;
            set;
        }

        [JsonProperty("emailValid")]
        public string EmailValid
        {
            get;
            set;
        }

        [JsonProperty("passwordValid")]
        public string PasswordValid
        {
            get;
            set;
        }

        [JsonProperty("email")]
        public string Email
        {
            get;
            set;
        }

        [JsonProperty("password")]
        public string Password
        {
            get;
            set;
        }

        [JsonProperty("forgotPassword")]
        public string ForgotPassword
        {
            get;
            set;
        }

        /// <summary>
        /// The key is login. This string property is unrelated to the nested Login class in
        /// LoginModel.
        /// </summary>
        [JsonProperty("login")]
        public string Login
        {
            get;
            set;
        }

        [JsonProperty("googleLogin")]
        public string GoogleLogin
        {
            get;
            set;
        }

        [JsonProperty("fbLogin")]
        public string FbLogin
        {
            get;
            set;
        }

        [JsonProperty("or")]
        public string Or
        {
            get;
            set;
        }

        [JsonProperty("signIn")]
        public string SignIn
        {
            get;
            set;
        }

        [JsonProperty("signUp")]
        public string SignUp
        {
            get;
            set;
        }

        [JsonProperty("signInPage")]
        public string SignInPage
        {
            get;
            set;
        }

        [JsonProperty("signUpPage")]
        public string SignUpPage
        {
            get;
            set;
        }

        [JsonProperty("recoverPasswordHeading")]
        public string RecoverPasswordHeading
        {
            get;
            set;
        }

        [JsonProperty("recoverPasswordSubheading")]
        public string RecoverPasswordSubheading
        {
            get;
            set;
        }

        [JsonProperty("recoverPassword")]
        public string RecoverPassword
        {
            get;
            set;
        }

        [JsonProperty("forgotPasswordPage")]
        public string ForgotPasswordPage
        {
            get;
            set;
        }

        [JsonProperty("pleaseLogin")]
        public string PleaseLogin
        {
            get;
            set;
        }

        [JsonProperty("sync")]
        public string Sync
        {
            get;
            set;
        }

        [JsonProperty("syncDetails")]
        public string SyncDetails
        {
            get;
            set;
        }

        [JsonProperty("signInHeading")]
        public string SignInHeading
        {
            get;
            set;
        }

        [JsonProperty("signUpHeading")]
        public string SignUpHeading
        {
            get;
            set;
        }

        [JsonProperty("likeSubheading")]
        public string LikeSubheading
        {
            get;
            set;
        }

        [JsonProperty("rateSubheading")]
        public string RateSubheading
        {
            get;
            set;
        }

        /// <summary>
        /// Yes and No hold text, not bool values, so each carries whatever string the JSON supplies
        /// for its key.
        /// </summary>
        [JsonProperty("yes")]
        public string Yes
        {
            get;
            set;
        }

        [JsonProperty("no")]
        public string No
        {
            get;
            set;
        }

        [JsonProperty("cantDecide")]
        public string CantDecide
        {
            get;
            set;
        }

        [JsonProperty("updateHeading")]
        public string UpdateHeading
        {
            get;
            set;
        }

        [JsonProperty("updateSubheading")]
        public string UpdateSubheading
        {
            get;
            set;
        }

        [JsonProperty("updateNow")]
        public string UpdateNow
        {
            get;
            set;
        }

        [JsonProperty("later")]
        public string Later
        {
            get;
            set;
        }

        [JsonProperty("deleteHeading")]
        public string DeleteHeading
        {
            get;
            set;
        }

        [JsonProperty("deleteSubheading")]
        public string DeleteSubheading
        {
            get;
            set;
        }

        [JsonProperty("note")]
        public string Note
        {
            get;
            set;
        }

        /// <summary>
        /// The thirteen keys from ascendantAbb to plutoAbb follow one naming pattern, but each is
        /// bound individually. There is no collection or prefix lookup, so adding another key needs
        /// its own property and attribute.
        /// </summary>
        [JsonProperty("ascendantAbb")]
        public string AscendantAbb
        {
            get;
            set;
        }

        [JsonProperty("sunAbb")]
        public string SunAbb
        {
            get;
            set;
        }
        [JsonProperty("mercuryAbb")]
        public string MercuryAbb
        {
            get;
            set;
        }
        [JsonProperty("venusAbb")]
        public string VenusAbb
        {
            get;
            set;
        }
        [JsonProperty("marsAbb")]
        public string MarsAbb
        {
            get;
            set;
        }
        [JsonProperty("jupiterAbb")]
        public string JupiterAbb
        {
            get;
            set;
        }
        [JsonProperty("saturnAbb")]
        public string SaturnAbb
        {
            get;
            set;
        }
        [JsonProperty("moonAbb")]
        public string MoonAbb
        {
            get;
            set;
        }
        [JsonProperty("rahuAbb")]
        public string RahuAbb
        {
            get;
            set;
        }
        [JsonProperty("ketuAbb")]
        public string KetuAbb
        {
            get;
            set;
        }
        [JsonProperty("uranusAbb")]
        public string UranusAbb
        {
            get;
            set;
        }
        [JsonProperty("neptuneAbb")]
        public string NeptuneAbb
        {
            get;
            set;
        }
        [JsonProperty("plutoAbb")]
        public string PlutoAbb
        {
            get;
            set;
        }
        [JsonProperty("answerYesOrNo")]
        public string AnswerYesOrNo
        {
            get;
            set;
        }

        [JsonProperty("wishFulfilled")]
        public string WishFulfilled
        {
            get;
            set;
        }

        [JsonProperty("findLove")]
        public string FindLove
        {
            get;
            set;
        }

        [JsonProperty("financial")]
        public string Financial
        {
            get;
            set;
        }

        [JsonProperty("relationshipsBe")]
        public string RelationshipsBe
        {
            get;
            set;
        }

        [JsonProperty("dreams")]
        public string Dreams
        {
            get;
            set;
        }

        [JsonProperty("work")]
        public string Work
        {
            get;
            set;
        }

        [JsonProperty("successfull")]
        public string Successfull
        {
            get;
            set;
        }

        [JsonProperty("cardType")]
        public string CardType
        {
            get;
            set;
        }

        [JsonProperty("getStarted")]
        public string GetStarted
        {
            get;
            set;
        }

        /// <summary>
        /// The five keys viewed15 to viewed78 carry their numbers only as part of the key text. No
        /// code here computes or checks those numbers. The property names start lowercase to mirror
        /// the keys.
        /// </summary>
        [JsonProperty("viewed15")]
        public string viewed15
        {
            get;
            set;
        }
        [JsonProperty("viewed30")]
        public string viewed30
        {
            get;
            set;
        }
        [JsonProperty("viewed45")]
        public string viewed45
        {
            get;
            set;
        }
        [JsonProperty("viewed60")]
        public string viewed60
        {
            get;
            set;
        }
        [JsonProperty("viewed78")]
        public string viewed78
        {
            get;
            set;
        }
        [JsonProperty("getAnswer")]
        public string GetAnswer
        {
            get;
            set;
        }

        [JsonProperty("oneCard")]
        public string OneCard
        {
            get;
            set;
        }

        [JsonProperty("pickOne")]
        public string PickOne
        {
            get;
            set;
        }

        [JsonProperty("threeCard")]
        public string ThreeCard
        {
            get;
            set;
        }

        [JsonProperty("pickThree")]
        public string PickThree
        {
            get;
            set;
        }

        [JsonProperty("makeSure")]
        public string MakeSure
        {
            get;
            set;
        }
        [JsonProperty("suffle")]
        public string Suffle
        {
            get;
            set;
        }

        [JsonProperty("showRead")]
        public string ShowRead
        {
            get;
            set;
        }
        [JsonProperty("zoomIn")]
        public string ZoomIn
        {
            get;
            set;
        }

        [JsonProperty("zoomOut")]
        public string ZoomOut
        {
            get;
            set;
        }

        /// <summary>
        /// Reading does not depend on the order of keys in the JSON text or on the order of
        /// properties here. A new key only needs another property with its own attribute.
        /// </summary>
        [JsonProperty("longDisc")]
        public string LongDisc
        {
            get;
            set;
        }




    }
}
