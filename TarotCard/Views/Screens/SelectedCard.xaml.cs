/*
 * Shows the result of a tarot draw as one card or three, depending on Globals.cardTypes. The
 * constructor stores the drawn card numbers and starts three steps without awaiting the async
 * ones: LoadInterface sets the headings, GetData fills each card's text and image, and Blink
 * starts pulsing the scroll-hint arrow. Tapping a card plays a flip sound unless muted, spins the
 * card and swaps its front and back views. A shared counter, _blinkRun, stops the arrow loop when
 * the page disappears and lets Appearing start a fresh one.
 */
using FFImageLoading.Forms;
using HoroCalc202x;
using TarotCard.Classes;
using static TarotCard.Models.LalKitabKundaliManager;
using Plugin.SimpleAudioPlayer;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static TarotCard.Interfaces.IGradientButton;
using static TarotCard.Classes.Language;
using Plugin.Share;
using Plugin.Share.Abstractions;
using TarotCard.Interfaces;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectedCard : ContentPage
    {
        /// <summary>
        /// Card numbers are cast to TarotCardEnum. In one-card mode only Card2 is read, and it is
        /// shown in the middle grid.
        /// </summary>
        private int Card1;
        private int Card2;
        private int Card3;

        public SelectedCard(int card1, int card2, int card3)
        {
            InitializeComponent();

            this.Card1 = card1;
            this.Card2 = card2;
            this.Card3 = card3;

            // LoadInterface and Blink are not awaited, so the constructor returns while they are
            // still pending. GetData runs to completion first.
            LoadInterface();
            GetData();
            Blink();
        }

        public async Task LoadInterface()
        {
            // Task.Run only moves off the calling thread. Every view change is queued back through
            // BeginInvokeOnMainThread, so the labels are set only when that queued action runs,
            // not by the time LoadInterface returns.
            await Task.Run(async () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;

                    // A single card leaves nothing to scroll to, so the outer grids and the arrow
                    // are hidden.
                    if (Globals.cardTypes == CardTypes.One)
                    {
                        GridCard1.IsVisible = false;
                        GridCard3.IsVisible = false;
                        DownImg.IsVisible = false;

                        SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.OneCard;

                        BD2Head.Text = Globals.GetQuestion(Globals.tarotPages);
                    }
                    else
                    {
                        SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.ThreeCard;

                        BD2Head.Text = Globals.GetQuestion(Globals.tarotPages);
                    }
                });
            });
        }

        public void GetData()
        {
            if (Globals.cardTypes == CardTypes.One)
            {
                // If the lookup throws, the exception is swallowed and the card's labels and image
                // stay as they were.
                try
                {
                    // The enum name of the card serves as both the lookup key and the image source
                    // name. The model's Comment becomes the title and Val becomes the subtitle.
                    TarotModel tarot2 = Language.GetTarotValue(AstroTopic.Tarot, Globals.tarotPages.ToString(), Convert.ToString((TarotCardEnum)Card2));

                    Title2.Text = tarot2.Comment;
                    Subtitle2.Text = tarot2.Val;
                    SelctedCard2.Source = Convert.ToString((TarotCardEnum)Card2);
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // All three cards share one try block, so an exception on card 1 also leaves cards
                // 2 and 3 unfilled.
                try
                {
                    TarotModel tarot1 = Language.GetTarotValue(AstroTopic.Tarot, Globals.tarotPages.ToString(), Convert.ToString((TarotCardEnum)Card1));

                    Title1.Text = tarot1.Comment;
                    Subtitle1.Text = tarot1.Val;
                    SelctedCard1.Source = Convert.ToString((TarotCardEnum)Card1);

                    TarotModel tarot2 = Language.GetTarotValue(AstroTopic.Tarot, Globals.tarotPages.ToString(), Convert.ToString((TarotCardEnum)Card2));

                    Title2.Text = tarot2.Comment;
                    Subtitle2.Text = tarot2.Val;
                    SelctedCard2.Source = Convert.ToString((TarotCardEnum)Card2);

                    TarotModel tarot3 = Language.GetTarotValue(AstroTopic.Tarot, Globals.tarotPages.ToString(), Convert.ToString((TarotCardEnum)Card3));

                    Title3.Text = tarot3.Comment;
                    Subtitle3.Text = tarot3.Val;
                    SelctedCard3.Source = Convert.ToString((TarotCardEnum)Card3);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Generation counter. Only the Blink loop whose captured value still equals this field
        /// keeps running.
        /// </summary>
        private int _blinkRun;

        private async void Blink()
        {
            // Trace: the first call captures 1, OnDisappearing raises the field to 2, and that
            // loop exits after its current delay. A later Appearing call then captures 3.
            int run = ++_blinkRun;
            while (run == _blinkRun)
            {
                await Task.Delay(500);

                // The target alternates between 1.3 and 1 based on the current scale. The
                // animation is not awaited, so each cycle takes about the 500 ms delay.
                DownImg.ScaleTo(DownImg.Scale == 1 ? 1.3 : 1, 500);
            }
        }

        protected override void OnDisappearing()
        {
            // Raising the counter ends any running Blink loop.
            _blinkRun++;
        }

        private void ScrollCat_Scrolled(object sender, ScrolledEventArgs e)
        {
            var scrollView = sender as ScrollView;

            // Despite the name, this is the horizontal scroll range. With a content width of 900
            // and a view width of 300 it is 600, and the arrow hides once ScrollX reaches 590.
            double maxScrollHeight = scrollView.ContentSize.Width - scrollView.Width;

            DownImg.IsVisible = true;

            if (((maxScrollHeight - 10) <= e.ScrollX))
            {
                DownImg.IsVisible = false;
            }
        }

        async void TapGestureRecognizer_Front(object sender, EventArgs e)
        {
            // The shared player is reloaded on every tap and played at volume 0.1.
            var audio = CrossSimpleAudioPlayer.Current;
            audio.Load("CardFlip.mp3");
            audio.Volume = 0.1;

            var card = (Grid)sender;

            if (!Globals.Mute) audio.Play();

            // The card spins out and back before the views swap. The tapped grid's ClassId, "1" to
            // "3", picks which front/back pair changes.
            await card.RotateYTo(180, 500, Xamarin.Forms.Easing.SpringIn);
            await card.RotateYTo(0, 250, null);

            if (card.ClassId == "1")
            {
                Front1.IsVisible = false;
                Back1.IsVisible = true;
            }
            if (card.ClassId == "2")
            {
                Front2.IsVisible = false;
                Back2.IsVisible = true;
            }
            if (card.ClassId == "3")
            {
                Front3.IsVisible = false;
                Back3.IsVisible = true;
            }
        }

        async void TapGestureRecognizer_Back(object sender, EventArgs e)
        {
            var audio = CrossSimpleAudioPlayer.Current;
            audio.Load("CardFlip.mp3");
            audio.Volume = 0.1;

            var card = (Grid)sender;

            if (!Globals.Mute) audio.Play();

            // Mirrors the front handler with the opposite spin, restoring the front view.
            await card.RotateYTo(-180, 500, Xamarin.Forms.Easing.SpringIn);
            await card.RotateYTo(0, 250, null);

            if (card.ClassId == "1")
            {
                Front1.IsVisible = true;
                Back1.IsVisible = false;
            }
            if (card.ClassId == "2")
            {
                Front2.IsVisible = true;
                Back2.IsVisible = false;
            }
            if (card.ClassId == "3")
            {
                Front3.IsVisible = true;
                Back3.IsVisible = false;
            }
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        void TapGestureRecognizer_Volume(object sender, EventArgs e)
        {
            // The icon's ClassId stores the mute state: "0" means sound on and "1" means muted.
            // Each tap flips both the icon and Globals.Mute.
            int ClassId = Convert.ToInt32((sender as Image).ClassId);

            if (ClassId == 0)
            {
                Volume.ClassId = Convert.ToString(1);
                Volume.Source = "MuteIcon";

                Globals.Mute = true;
            }
            else
            {
                Volume.ClassId = Convert.ToString(0);
                Volume.Source = "UnMuteIcon";

                Globals.Mute = false;
            }
        }

        void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Syncs the icon with Globals.Mute, which other pages can change. Blink is then
            // restarted, and the new call supersedes any earlier loop.
            if (!Globals.Mute)
            {
                Volume.ClassId = Convert.ToString(0);
                Volume.Source = "UnMuteIcon";

                Globals.Mute = false;
            }
            else
            {
                Volume.ClassId = Convert.ToString(1);
                Volume.Source = "MuteIcon";

                Globals.Mute = true;
            }
            Blink();
        }
    }
}
