/*
 * Starts the shared app. It opens the local SQLite file, runs the shipped schema script, restores
 * the mute setting and the saved login (or an empty one) and shows SideBar. On start it counts the
 * launch toward the like prompt unless that prompt is turned off, then shows an update popup when
 * the platform reports a newer version.
 */
using System;
using System.IO;
using System.Linq;
using Rg.Plugins.Popup.Services;
using SQLite;
using TarotCard.Classes;
using TarotCard.Interfaces;
using TarotCard.Models;
using TarotCard.PopUps;
using TarotCard.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace TarotCard
{
    public partial class App : Application
    {
        public static string DatabasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TarotCard.db3");

        public App()
        {
            InitializeComponent();

            Globals.SQLiteConnection = new SQLiteConnection(DatabasePath);
            // The script runs on every launch, so its statements must be safe to repeat. It is cut
            // at each ';' and blank pieces are skipped.
            foreach (var statement in Globals.ReadData("Schema.sql").Split(';').Where(s => !string.IsNullOrWhiteSpace(s)))
                Globals.SQLiteConnection.Execute(statement);

            var settings = SettingManager.GetLang();
            Globals.Mute = settings.Mute;
            Globals.LoginModel = LoginModel.GetUserLoginInfo() ?? new LoginModel.Login();

            MainPage = new SideBar();
        }

        protected override async void OnStart()
        {
            var appLike = ApplikeModel.Get();
            // The count grows only while the prompt may still be shown.
            if (!appLike.IsNeverShow)
            {
                appLike.LikeCount++;
                ApplikeModel.Update(appLike);
            }

            if (await DependencyService.Get<IAppUpdate>().IsNewerVersionAvailable())
            {
                await PopupNavigation.Instance.PushAsync(new UpdateAppPopUp());
            }
        }
    }
}
