/*
 * Builds the localized side drawer menu of a master-detail page and routes taps on its entries to
 * screens, popups, external links, sharing, login or logout. Load fetches the interface language,
 * rebuilds the item list on every call, and only on its first run picks the initial detail page
 * from the stored app start count. Taps are routed by each item's id, not by its position in the
 * list, so the ids set in Load must match the cases in Handle_ItemTapped. Logout clears the login
 * flag and calls Load again so the last entry switches from logout to login.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TarotCard.Classes;
using TarotCard.Models;
using TarotCard.PopUps;
using Xamarin.Essentials;
using TarotCard.Views.Screens;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using TarotCard.Views.PopUps;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SideBar : MasterDetailPage
    {
        /// <summary>
        /// Guards the one-time choice of detail page at the end of Load; the menu itself is rebuilt
        /// on every call.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Holds the items bound to navigationDrawerList; each Load replaces it with a new list
        /// rather than clearing it.
        /// </summary>
        public List<MasterPageItem> _menuList { get; set; }
        public SideBar()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// Being async void, callers cannot await it; they continue as soon as it reaches its first
        /// incomplete await.
        /// </summary>
        public async void Load()
        {
            // The language must be loaded first because every title below reads from
            // Globals.InterfaceLangModel.
            await Globals.GetInterfaceLanguage();
            _menuList = new List<MasterPageItem>();
            // The ids do not follow display order: Settings has id 2 and Change language id 3, and
            // Handle_ItemTapped switches on these ids.
            MasterPageItem item1 = new MasterPageItem
            {
                id = 1,
                Title = Globals.InterfaceLangModel.Horoscope.P1.Home,
                Icon = "SideBarHome.png",
            };

            MasterPageItem item2 = new MasterPageItem
            {
                id = 3,
                Title = Globals.InterfaceLangModel.Horoscope.P1.ChangeLanguage,
                Icon = "SideBarLang.png",
            };


            MasterPageItem item3 = new MasterPageItem
            {
                id = 4,
                Title = Globals.InterfaceLangModel.Horoscope.P1.ObralinWebsite,
                Icon = "SideBarWebsite.png",
            };

            MasterPageItem item4 = new MasterPageItem
            {
                id = 5,
                Title = Globals.InterfaceLangModel.Horoscope.P1.YouTubeChannel,
                Icon = "SideBarYoutube.png",
            };

            MasterPageItem item5 = new MasterPageItem
            {
                id = 6,
                Title = Globals.InterfaceLangModel.Horoscope.P1.FacebookPage,
                Icon = "SideBarFacebook.png",
            };



            MasterPageItem item6 = new MasterPageItem
            {
                id = 7,
                Title = Globals.InterfaceLangModel.Horoscope.P1.OtherApps,
                Icon = "SideBarOthers.png",
            };

            MasterPageItem item7 = new MasterPageItem
            {
                id = 8,
                Title = Globals.InterfaceLangModel.Horoscope.P1.ShareApplication,
                Icon = "SideBarShare.png",
            };

            MasterPageItem item8 = new MasterPageItem
            {
                id = 9,
                Title = Globals.InterfaceLangModel.Horoscope.P1.RateUs,
                Icon = "SideBarRate.png",
            };

            MasterPageItem item9 = new MasterPageItem
            {
                id = 10,
                Title = Globals.InterfaceLangModel.Horoscope.P1.SendFeedback,
                Icon = "SideBarSendFeed.png",
            };

            MasterPageItem item10 = new MasterPageItem
            {
                id = 11,
                Title = Globals.InterfaceLangModel.Horoscope.P1.Logout,
                Icon = "SideBarLogOut.png",
            };

            MasterPageItem item11 = new MasterPageItem
            {
                id = 2,
                Title = Globals.InterfaceLangModel.Horoscope.P1.Settings,
                Icon = "SideBarSetting.png",
            };

            MasterPageItem item12 = new MasterPageItem
            {
                id = 12,
                Title = Globals.InterfaceLangModel.Horoscope.P1.YourDetails,
                Icon = "SideBarUser.png",
            };

            MasterPageItem item13 = new MasterPageItem
            {
                id = 13,
                Title = Globals.InterfaceLangModel.Horoscope.P1.Login,
                Icon = "SideBarLogOut.png",
            };

            // Display order is Home, Your details, Settings, Change language, then the link,
            // share, rate and feedback entries, with one account entry last.
            this._menuList.Add(item1);
            this._menuList.Add(item12);
            this._menuList.Add(item11);
            this._menuList.Add(item2);
            this._menuList.Add(item3);
            this._menuList.Add(item4);
            this._menuList.Add(item5);
            this._menuList.Add(item6);
            this._menuList.Add(item7);
            this._menuList.Add(item8);
            this._menuList.Add(item9);
            // Exactly one of logout (id 11) or login (id 13) is shown, chosen from
            // Globals.LoginModel.Active at the moment Load runs.
            this._menuList.Add(Globals.LoginModel.Active ? item10 : item13);
            navigationDrawerList.ItemsSource = this._menuList;

            // Later calls, such as each Appearing or a logout, refresh only the menu and leave the
            // current detail page in place.
            if (_loaded)
                return;
            _loaded = true;

            if (IsFirstStart())
            {
                // Pushes onto the existing Detail stack, so Detail must already be a
                // NavigationPage; otherwise the cast gives null and the call throws.
                await (Detail as NavigationPage).PushAsync(new ChooseLanguage(true));
            }
            else
            {
                // On later starts the detail is replaced with a fresh navigation stack rooted at
                // GetStarted.
                Detail = new NavigationPage(new GetStarted());
            }
        }

        /// <summary>
        /// Returns true only while the stored AppStartCount is below 1, for example 0; any count of
        /// 1 or more is treated as a repeat start.
        /// </summary>
        private bool IsFirstStart()
        {
            AppStartModel appStartModel = AppStartModel.Get();

            if (appStartModel.AppStartCount < 1)
            {
                return true;
            }

            return false;
        }

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // If the tapped item is not a MasterPageItem, this is null and reading it.id throws.
            MasterPageItem it = e.Item as MasterPageItem;

            (sender as ListView).SelectedItem = Color.LightGray;

            switch (it.id)
            {
                // Home repeats the first-start check, so while the count is still below 1 it opens
                // language choice again instead of GetStarted.
                case 1:
                    if (IsFirstStart())
                    {
                        ChooseLanguage chooseLanguage = new ChooseLanguage(true);
                        await (Detail as NavigationPage).PushAsync(chooseLanguage);
                    }
                    else
                    {
                        Detail = new NavigationPage(new GetStarted());
                    }
                    break;
                case 2:
                    await (Detail as NavigationPage).PushAsync(new AppSetting());
                    break;
                case 12:
                    // Passes the last stored user, or an empty UserData when none is stored.
                    await (Detail as NavigationPage).PushAsync(new UserDetailsPage(UserManager.GetUser().LastOrDefault() ?? new UserManager.UserData()));
                    break;
                case 13:
                    // Login opens modally on the application's main page, not on the Detail stack.
                    Login_Clicked(sender, e);
                    break;
                case 3:
                    // Passes false here, unlike the true passed on the first-start path.
                    ChooseLanguage newchooseLanguage = new ChooseLanguage(false);
                    await (Detail as NavigationPage).PushAsync(newchooseLanguage);
                    break;
                case 4:
                    await Browser.OpenAsync("https://www.tarot-publisher.example/", BrowserLaunchMode.External);
                    break;
                case 5:
                    await Browser.OpenAsync("https://www.youtube.com/channel/CHANNEL_ID", BrowserLaunchMode.External);
                    break;
                case 6:
                    await Browser.OpenAsync("https://www.facebook.com/tarotpublisherexample", BrowserLaunchMode.External);
                    break;
                case 7:
                    await Browser.OpenAsync("https://play.google.com/store/apps/developer?id=Tarot+Publisher+Example", BrowserLaunchMode.External);
                    break;
                case 8:
                    // The shared link is built from the package name of the running app.
                    await CrossShare.Current.Share(new ShareMessage
                    {
                        Text = "I liked this app 'Tarot by Obralin' for Android phones! Click on the link below to try it out" + Environment.NewLine + "URL:",
                        Title = "Tarot Card",
                        Url = "https://play.google.com/store/apps/details?id=" + AppInfo.PackageName,
                    });
                    break;
                case 9:
                    await Launcher.OpenAsync(new Uri("http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
                    break;
                case 10:
                    await PopupNavigation.Instance.PushAsync(new SendFeedbackPopUp(), true);
                    break;
                case 11:
                    // Logout is not awaited, so the drawer closes while it may still be running.
                    Logout();
                    break;


            }

            (sender as ListView).SelectedItem = null; //De-select the previously selected sidebar item
            // Runs after every case, and only after any awaited navigation in that case has
            // finished.
            IsPresented = false; //Close the side bar that has slide from left to right

        }

        /// <summary>
        /// Called each time the page appears, so the menu and its login or logout entry are rebuilt
        /// then.
        /// </summary>
        private async void MasterDetailPage_Appearing(object sender, EventArgs e)
        {
            Load();

        }

        private async void Login_Clicked(object sender, EventArgs e)
        {
            await Application.Current.MainPage.Navigation.PushModalAsync(new Login(), true);
        }

        /// <summary>
        /// Shows a load screen, marks the user inactive, saves that state, then rebuilds the menu
        /// so the login entry replaces logout; Load is not awaited, so the popup may close before
        /// the rebuild ends.
        /// </summary>
        private async void Logout()
        {
            await PopupNavigation.Instance.PushAsync(new LoadScreen(), true); //Show the load screen
            Globals.LoginModel.Active = false; //Set login status to false
            LoginModel.UpdateUserLoginInfo(); //Update User login info
            Load(); // Load the Sideab drawer menu
            Globals.ClosePopup(); //Close the load screen
        }
    }


}
