/*
 * Entry page that labels its button in the interface language and, on a tap, plays a short press
 * animation before moving on to card-type selection or opening a store page.
 */
using System;
using TarotCard.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetStarted : ContentPage
    {
        public GetStarted()
        {
            InitializeComponent();
            // Reads the loaded interface language model, so it must be populated before this page
            // is built.
            GetStartedBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.GetStarted;
        }
        async void GetStart_Clicked(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Each scale step lasts 50 ms and is awaited, so navigation starts only after the
            // shrink and restore finish.
            await button.ScaleTo(0.9, 50);
            await button.ScaleTo(1, 50);
            await this.Navigation.PushAsync(new SelectCardType());
            // Removing this page after pushing the next leaves it off the stack, so going back
            // skips it.
            this.Navigation.RemovePage(this);
        }
        async void TapGestureRecognizer_GetStarted(object sender, EventArgs e)
        {
            FFImageLoading.Forms.CachedImage image = (FFImageLoading.Forms.CachedImage)sender;
            await image.ScaleTo(0.9, 50);
            await image.ScaleTo(1, 50);
            // The system-preferred mode lets the platform choose its in-app or external browser.
            await Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/developer?id=Example+App+Studio", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
        }
    }
}
