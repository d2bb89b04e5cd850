/*
 * Android's launcher entry: the activity sets the tab and toolbar layouts, lets the base activity
 * set up, initializes Xamarin.Forms, and then hands the screen to the shared App.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace TarotCard.Droid
{
    /// <summary>
    /// The listed configuration changes, such as rotation, do not restart the activity, so the
    /// Forms app is not rebuilt for them.
    /// </summary>
    [Activity(Label = "TarotCard", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            // Forms must be initialized before App is constructed, because App's constructor
            // already builds pages.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
