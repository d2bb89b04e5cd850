// Stands in for Mono.Android and Xamarin.Forms.Platform.Android: only what the Android head uses.
using System;
using Android.Content;
using Android.OS;

namespace Android.Content
{
    public class Context { }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048 }
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The ids of this app's resources are its own; there are no library ids to rebase.
        public static void UpdateIdValues() { }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>
        /// This does nothing, whereas Android's base OnCreate does the activity's set-up and must
        /// be called from overrides.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        internal void Create() => OnCreate(null);
    }

    public static class Application
    {
        public static Context Context { get; internal set; }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short, Long }

    public sealed class Toast
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        /// <summary>
        /// The text goes to Device.TellOutside instead of appearing on screen as an Android toast,
        /// and context and duration are ignored.
        /// </summary>
        public void Show() => Xamarin.Forms.Device.TellOutside("toast: " + text);
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// This only records the activity as Application.Context, whereas Xamarin.Forms' Init sets
        /// up the platform for rendering.
        /// </summary>
        public static void Init(Context activity, Bundle bundle) => Android.App.Application.Context = activity;
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }
        protected void LoadApplication(Xamarin.Forms.Application application) => application.SendStart();
    }
}

// Stands in for Google Play Core's in-app update check: the store knows of no newer version unless a test's own call publishes one.
namespace Xamarin.Google.Android.Play.Core.AppUpdate
{
    public static class UpdateAvailability
    {
        public const int UpdateNotAvailable = 1, UpdateAvailable = 2;
    }

    public sealed class AppUpdateInfo
    {
        public int UpdateAvailability() => AppUpdateManagerFactory.NewerVersionPublished ? AppUpdate.UpdateAvailability.UpdateAvailable : AppUpdate.UpdateAvailability.UpdateNotAvailable;
    }

    public sealed class AppUpdateManager
    {
        public AppUpdateInfo AppUpdateInfo { get; } = new AppUpdateInfo();
    }

    public static class AppUpdateManagerFactory
    {
        public static bool NewerVersionPublished { get; set; }
        public static AppUpdateManager Create(global::Android.Content.Context context) => new AppUpdateManager();
    }
}
