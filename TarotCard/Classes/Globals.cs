/*
 * Holds the app-wide state that pages share: the database connections, the loaded language and its
 * interface text, the login, the mute flag, the tarot selection and the person the charts are cast
 * for. GetInterfaceLanguage must run before anything reads InterfaceLangModel or queries
 * InterfaceConnection. AddBirthRecord replaces the chart person. Shipped data is read from
 * embedded resources named "Data." followed by the file name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Calculator202x.Calculator;
using HoroCalc202x;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using SQLite;
using TarotCard.Interfaces;
using TarotCard.Models;
using Xamarin.Forms;
using static HoroCalc202x.CalcManager;
using static TarotCard.Models.LalKitabKundaliManager;

namespace TarotCard.Classes
{
    public static class Globals
    {
        public static SQLiteConnection SQLiteConnection;
        /// <summary>
        /// In-memory database holding the current language's tarot readings; GetInterfaceLanguage
        /// rebuilds it and swaps it in.
        /// </summary>
        public static SQLiteConnection InterfaceConnection;
        public static InterfaceLangModel InterfaceLangModel;
        public static Language CurrentLanguage;
        /// <summary>
        /// Needs GetInterfaceLanguage to have run first, because CurrentLanguage is null until
        /// then.
        /// </summary>
        public static string CurrentLangName => CurrentLanguage.Name;
        public static LoginModel.Login LoginModel;
        public static bool Mute;
        public static TarotPages tarotPages;
        public static CardTypes cardTypes;
        /// <summary>
        /// Starts as cards titled "1" through "78", each with the background "Card".
        /// </summary>
        public static ObservableCollection<PredDataModel> predDataModels = new ObservableCollection<PredDataModel>(
            Enumerable.Range(1, 78).Select(i => new PredDataModel { Title = i.ToString(), Background = "Card" }));

        public static class CalcObjects
        {
            /// <summary>
            /// Placeholder person with an empty name, the current time and zero latitude, longitude
            /// and time zone, used until AddBirthRecord sets one.
            /// </summary>
            public static Person CurrPerson = new Person("", DateTime.Now, 0, 0, 0, true);
            /// <summary>
            /// Built from CurrPerson as it is at this moment, so any new person needs a rebuilt
            /// BaseAst, as AddBirthRecord does.
            /// </summary>
            public static BasicAstroFactors BaseAst = new BasicAstroFactors(new Calculation(CurrPerson, RahuKetuMode.Mean, AyanType.Lahiri));
        }

        public static string ReadData(string name)
        {
            // The name must match an embedded resource exactly; otherwise the stream is null and
            // the StreamReader constructor throws.
            using var reader = new StreamReader(typeof(Globals).Assembly.GetManifestResourceStream("Data." + name));
            return reader.ReadToEnd();
        }

        // The rows of a shipped tab-separated file, each split into its fields.
        public static IEnumerable<string[]> ReadRows(string name)
        {
            // Empty lines are dropped and a trailing '\r' is removed, so both line endings read
            // alike: "3\tPeru\r\n" gives ["3", "Peru"].
            return ReadData(name).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(row => row.TrimEnd('\r').Split('\t'));
        }

        // Loads the saved language's interface text and its tarot readings.
        public static Task GetInterfaceLanguage()
        {
            var code = SettingManager.GetLang().SelectedLanguageCode;
            // On the first call CurrentLanguage is null and the comparison fails, so the language
            // loads; later calls with an unchanged saved code return at once.
            if (CurrentLanguage?.Code == code) return Task.CompletedTask;
            InterfaceLangModel = JsonConvert.DeserializeObject<InterfaceLangModel>(ReadData(code + ".json"));
            var connection = new SQLiteConnection(":memory:");
            connection.Execute("CREATE TABLE Tarot(Category TEXT, Head TEXT, Comment TEXT, Val TEXT)");
            // All rows go in one transaction, and each row's fields bind to the four placeholders
            // in order.
            connection.RunInTransaction(() =>
            {
                foreach (var fields in ReadRows("Tarot." + code + ".tsv"))
                    connection.Execute("INSERT INTO Tarot VALUES(?, ?, ?, ?)", fields);
            });
            // The old in-memory database is closed only after the new one is filled, and closing
            // it discards its data.
            InterfaceConnection?.Close();
            InterfaceConnection = connection;
            // First throws if the saved code is not in Language.All.
            CurrentLanguage = Language.All.First(l => l.Code == code);
            return Task.CompletedTask;
        }

        public static string GetQuestion(TarotPages page)
        {
            var p1 = InterfaceLangModel.Horoscope.P1;
            switch (page)
            {
                case TarotPages.YesOrNo: return p1.AnswerYesOrNo;
                case TarotPages.WishFulfilled: return p1.WishFulfilled;
                case TarotPages.FindLove: return p1.FindLove;
                case TarotPages.Financial: return p1.Financial;
                case TarotPages.Relationship: return p1.RelationshipsBe;
                case TarotPages.Dreams: return p1.Dreams;
                case TarotPages.Work: return p1.Work;
                // Any page not listed above, including future ones, gets the Successfull text.
                default: return p1.Successfull;
            }
        }

        public static void TostMessage(string message)
        {
            DependencyService.Get<IMessage>().ShortAlert(message);
        }

        public static void ClosePopup()
        {
            // Pops only when a popup is open, and the pop is not awaited.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
        }

        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        // Makes the saved person the one the charts are cast for.
        public static Task AddBirthRecord(UserManager.UserData user)
        {
            // Dob and BirthTime are joined with a space, so together they must form a date and
            // time that the invariant culture parses.
            var birth = DateTime.Parse(user.Dob + " " + user.BirthTime, CultureInfo.InvariantCulture);
            // South latitudes and west longitudes become negative, so "28.6" with "S" gives -28.6;
            // any other direction keeps the sign.
            double latitude = double.Parse(user.Latitude, CultureInfo.InvariantCulture) * (user.LatDir == "S" ? -1 : 1);
            double longitude = double.Parse(user.Longitude, CultureInfo.InvariantCulture) * (user.LongDir == "W" ? -1 : 1);
            CalcObjects.CurrPerson = new Person(user.Name, birth, latitude, longitude, double.Parse(user.Timezone, CultureInfo.InvariantCulture), user.Gender);
            CalcObjects.BaseAst = new BasicAstroFactors(new Calculation(CalcObjects.CurrPerson, RahuKetuMode.Mean, AyanType.Lahiri));
            return Task.CompletedTask;
        }
    }
}
