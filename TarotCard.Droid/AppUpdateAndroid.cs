/*
 * Answers the shared IAppUpdate question on Android from Play's app update manager and returns an
 * already finished task; the assembly attribute lets App.OnStart find it.
 */
using System.Threading.Tasks;
using TarotCard.Interfaces;
using Xamarin.Google.Android.Play.Core.AppUpdate;

[assembly: Xamarin.Forms.Dependency(typeof(TarotCard.Droid.AppUpdateAndroid))]
namespace TarotCard.Droid
{
    public class AppUpdateAndroid : IAppUpdate
    {
        public Task<bool> IsNewerVersionAvailable()
        {
            return Task.FromResult(AppUpdateManagerFactory.Create(Android.App.Application.Context).AppUpdateInfo.UpdateAvailability() == UpdateAvailability.UpdateAvailable);
        }
    }
}
