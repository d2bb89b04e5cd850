/*
 * Builds the home menu: it fills its labels with localized text from Globals.InterfaceLangModel,
 * lets the user pick one of eight reading topics, and toggles sound. Tapping a topic frame plays a
 * short bounce, plays a start sound unless Globals.Mute is set, then stores the chosen topic in
 * Globals.tarotPages before pushing a new TotalCards page. The volume icon keeps its current mute
 * state as the string "True" or "False" in its ClassId. The Appearing handler rebuilds that string
 * and the icon from Globals.Mute, and the tap handler flips it and hands the new state to
 * SettingManager.
 */
using Plugin.SimpleAudioPlayer;
using System;
using System.Threading.Tasks;
using TarotCard.Classes;
using TarotCard.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        public String Text, Title;
        public LalKitabKundaliManager.ThumbModel SelectedThumb;

        private HoroCalc202x.Person Person;
        private HoroCalc202x.CalcManager.CalculationMode CalcMode;
        private HoroCalc202x.CalcManager.BasicAstroFactors BaseAstro;

        public Home()
        {
            InitializeComponent();
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // View properties are changed on the UI thread, so the label updates are queued
                // there from inside the background task.
                Device.BeginInvokeOnMainThread(() =>
                {
                    NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.GetAnswer;
                    CCHead.Text = Globals.InterfaceLangModel.Horoscope.P1.GetAnswer;
                    YesOrNoLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.AnswerYesOrNo;
                    WishFulfilledLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.WishFulfilled;
                    FindLoveLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.FindLove;
                    FinancialLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Financial;
                    RelationshipLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.RelationshipsBe;
                    DreamsLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Dreams;
                    WorkLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Work;
                    SuccessfullLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Successfull;
                });
            });
        }
        /// <summary>
        /// The frame's ClassId picks the topic: "1" to "8" each set one TarotPages value. Any other
        /// ClassId still gets the animation and sound, but nothing is stored and no page is pushed.
        /// </summary>
        private async void FrameClick(object sender, EventArgs e)
        {
            Frame frame = (Frame)sender;
            // Two 50 ms steps shrink the frame to 90% and restore it, and both finish before the
            // sound and the navigation.
            await frame.ScaleTo(0.9, 50, null);
            await frame.ScaleTo(1, 50, null);
            if (!Globals.Mute)
            {
                ISimpleAudioPlayer audio = CrossSimpleAudioPlayer.Current;
                audio.Load("Start.mp3");
                // Playback runs at a tenth of full volume. It is skipped entirely while
                // Globals.Mute is true.
                audio.Volume = 0.1;
                audio.Play();
            }

            // The topic is written to the shared global before the new page is constructed and
            // pushed without animation. For example, ClassId "3" sets FindLove, then pushes
            // TotalCards.
            switch (frame.ClassId)
            {
                case "1":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.YesOrNo;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "2":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.WishFulfilled;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "3":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.FindLove;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "4":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.Financial;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "5":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.Relationship;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "6":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.Dreams;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "7":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.Work;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
                case "8":
                    Globals.tarotPages = Models.LalKitabKundaliManager.TarotPages.Successfull;
                    await Navigation.PushAsync(new TotalCards(), false);
                    break;
            }
        }
        private void Button_Clicked(object sender, EventArgs e)
        {
        }
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Image image = (Image)sender;
            await image.ScaleTo(0.9, 50, null);
            await image.ScaleTo(1, 50, null);
            // An image whose ClassId is "Right" only animates. Any other tapped image pops the
            // current page without animation.
            if (image.ClassId != "Right")
            {
                Navigation.PopAsync(false);
            }
        }
        private void TapGestureRecognizer_Volume(object sender, EventArgs e)
        {
            Image image = (Image)sender;
            // false.ToString() is "False", so a ClassId of "False" means sound is on and this tap
            // mutes. Any other ClassId, including null, takes the else branch and unmutes.
            if (image.ClassId == false.ToString())
            {
                Volume.ClassId = true.ToString();
                Volume.Source = "MuteIcon";
                Globals.Mute = true;
                // Globals.Mute is updated first, and SettingManager.UpdateMute then receives the
                // same value.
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
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Each time the page appears, the icon and its ClassId are set from Globals.Mute. This
            // keeps the string that the volume tap handler compares against in step with the
            // global flag.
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
