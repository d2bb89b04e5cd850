// Stands in for Xamarin.Essentials, Plugin.Share and Plugin.SimpleAudioPlayer: what leaves the app is told to the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode { SystemPreferred, External }
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }
    public enum ConnectionProfile { Unknown, Bluetooth, Cellular, Ethernet, WiFi }

    public static class Browser
    {
        /// <summary>
        /// The address goes to Device.TellOutside instead of opening a browser, and the launch mode
        /// is ignored.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode mode) { Device.TellOutside("browser opens " + uri); return Task.CompletedTask; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri) { Device.TellOutside("opens " + uri); return Task.CompletedTask; }
    }

    // The running app's own name.
    public static class AppInfo
    {
        public static string PackageName => Application.Current.GetType().Assembly.GetName().Name.ToLowerInvariant();
    }

    // Read from this machine's network interfaces.
    public static class Connectivity
    {
        static IEnumerable<NetworkInterface> Up => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        /// <summary>
        /// Any non-loopback interface that is up counts as Internet, whereas Xamarin.Essentials
        /// also reports local and constrained access.
        /// </summary>
        public static NetworkAccess NetworkAccess => Up.Any() ? NetworkAccess.Internet : NetworkAccess.None;
        public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
            Up.Select(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionProfile.WiFi : ConnectionProfile.Ethernet).Distinct();
    }
}

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
    }

    public interface IShare
    {
        Task<bool> Share(ShareMessage message);
    }
}

namespace Plugin.Share
{
    using Plugin.Share.Abstractions;

    public static class CrossShare
    {
        public static IShare Current { get; } = new Sheet();

        sealed class Sheet : IShare
        {
            public Task<bool> Share(ShareMessage message)
            {
                Device.TellOutside("share sheet: " + message.Title + " | " + message.Text.Replace(Environment.NewLine, " ") + " " + message.Url);
                return Task.FromResult(true);
            }
        }
    }
}

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        double Volume { get; set; }
        bool Load(string fileName);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new Player();

        sealed class Player : ISimpleAudioPlayer
        {
            string file;
            public double Volume { get; set; } = 1;
            public bool Load(string fileName) { file = fileName; return true; }
            public void Play() { if (file != null) Device.TellOutside("plays " + file); }
        }
    }
}
