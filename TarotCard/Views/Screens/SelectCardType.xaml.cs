/*
 * Drives the card-count selection screen: it fills its labels from the interface-language model,
 * plays a start sound unless muted, stores one-card or three-card mode in a shared global, then
 * pushes the Home page. Mute state is kept in two places, Globals.Mute and the Volume image's
 * ClassId. The volume tap toggles both, and Appearing rebuilds the icon from the global. Back
 * presses either show a like-app popup or need a second press within two seconds to exit.
 */
using Plugin.SimpleAudioPlayer;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using TarotCard.Classes;
using TarotCard.Models;
using TarotCard.PopUps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCardType : ContentPage
    {
        /// <summary>
        /// Unix milliseconds of the last back press that showed the exit toast; zero until the
        /// first such press.
        /// </summary>
        private long _backPressedTime;

        public SelectCardType()
        {
           InitializeComponent(); 
           LoadInterface();
        }
        public async Task LoadInterface()
        {
            // The work is queued on a background thread, but the label writes are sent back to the
            // main thread, because UI elements may only be changed there.
            await Task.Run(async () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.CardType;

                    BD2Head.Text = Globals.InterfaceLangModel.Horoscope.P1.CardType;
                    OneCardName.Text = Globals.InterfaceLangModel.Horoscope.P1.OneCard;
                    ThreeCardName.Text = Globals.InterfaceLangModel.Horoscope.P1.ThreeCard;

                });
            });
        }
        private async void TapGestureRecognizer_One(object sender, EventArgs e)
        {
            if (!Globals.Mute)
            {
                // Uses the shared player instance at a low volume.
                var player = CrossSimpleAudioPlayer.Current;
                player.Volume = 0.1;
                player.Load("Start.mp3");
                player.Play();
            }
            // The mode is set before the push, so it is already in place when Home is built.
            Globals.cardTypes = LalKitabKundaliManager.CardTypes.One;
            await Navigation.PushAsync(new Home(), false);
        }

        private async void TapGestureRecognizer_Three(object sender, EventArgs e)
        {
            if (!Globals.Mute)
            {
                var player = CrossSimpleAudioPlayer.Current;
                player.Volume = 0.1;
                player.Load("Start.mp3");
                player.Play();
            }
            Globals.cardTypes = LalKitabKundaliManager.CardTypes.Three;
            await Navigation.PushAsync(new Home(), false);
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }
        private void TapGestureRecognizer_Volume(object sender, EventArgs e)
        {
            // ClassId holds the text bool.ToString gives, "True" or "False", for the current mute
            // state. A tap flips it and updates the icon, the global flag and the saved setting
            // together.
            if (((Image)sender).ClassId == false.ToString())
            {
                Volume.ClassId = true.ToString();
                Volume.Source = "MuteIcon";
                Globals.Mute = true;
                SettingManager.UpdateMute(true);
            }
            else
            {
                Volume.ClassId = false.ToString();
                Volume.Source = "UnMuteIcon";
                Globals.Mute = false;
                SettingManager.UpdateMute(false);
            }
        }
        protected override bool OnBackButtonPressed()
        {
            var AppLike = ApplikeModel.Get();
            // After the popup is pushed the method returns true, so the page stays open, and the
            // exit timestamp is left unchanged.
            if (!AppLike.IsNeverShow && AppLike.LikeCount>=6)
            {
                PopupNavigation.Instance.PushAsync(new LikeAppPopUp(), true);
            }
            else
            {
                // Example: a first press at 10000 ms stores 10000. A press at 11500 gives 12000 >
                // 11500 and returns false, handing back to the platform. A press at 12500 instead
                // shows the toast again.
                if (_backPressedTime + (2000) > DateTimeOffset.Now.ToUnixTimeMilliseconds())
                {
                    return false;
                }
                Globals.TostMessage("Press back again to exit");
                _backPressedTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            }
            return true;
        }
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Sets the icon and ClassId from Globals.Mute, so each time the page shows, the toggle
            // starts from the current global state.
            if (!Globals.Mute)
            {
                Volume.ClassId = false.ToString();
                Volume.Source = "UnMuteIcon";
                Globals.Mute = false;
            }
            else
            {
                Volume.ClassId = true.ToString();
                Volume.Source = "MuteIcon";
                Globals.Mute = true;
            }
        }
    }
}
