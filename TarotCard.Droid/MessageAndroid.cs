/*
 * Shows IMessage alerts on Android as short toasts on the application context; the dependency
 * attribute lets Globals.TostMessage find it.
 */
using Android.App;
using Android.Widget;
using TarotCard.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(TarotCard.Droid.MessageAndroid))]
namespace TarotCard.Droid
{
    public class MessageAndroid : IMessage
    {
        public void ShortAlert(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
        }
    }
}
