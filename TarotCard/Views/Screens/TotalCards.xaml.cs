/*
 * Runs a tarot card-picking page: it shuffles the shared card list, lays every card out as a
 * tappable image, and lets the user pick one or three cards depending on the global card mode
 * before opening the reading page. The constructor copies calculation objects and the language
 * from globals, then starts building the card images and filling interface text from the global
 * language model. Picked card ids are kept in Card1–Card3 and NextPick, which shuffle and zoom
 * reset. Scrolling the card strip updates a progress label. A counter stops the half-second loop
 * when the page disappears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Plugin.SimpleAudioPlayer;
using TarotCard.Classes;
using TarotCard.Models;
using static TarotCard.Models.LalKitabKundaliManager;
using static TarotCard.Models.UserManager;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TotalCards : ContentPage
    {
        public TotalCards()
        {
            // Named controls used below exist only after this call, so it must stay first.
            InitializeComponent();
            #region Data From Global

            BaseAstro = Globals.CalcObjects.BaseAst;
            Person = Globals.CalcObjects.CurrPerson;
            CalcMode = HoroCalc202x.CalcManager.CalculationMode.Western;
            #endregion          

            Language = Globals.CurrentLanguage;
           

            // Neither task is awaited, so the constructor returns before the cards and texts are
            // in place. 100 by 60 is the default card size that the zoom button later toggles.
            CreateContent(100, 60);
            LoadInterface();
        }
        /// <summary>
        /// Static, so every instance of the page shares it; split replaces it on each scroll event
        /// with five equal slices of the scroll content height.
        /// </summary>
        static List<int> HeightChunkList = new List<int>();

        /// <summary>
        /// Card1–Card3 hold the numeric ids of the picked cards, and 0 means that slot is empty.
        /// The three-card check in the reading handlers relies on that.
        /// </summary>
        int Card1 = 0;
        int Card2 = 0;
        int Card3 = 0;
        int Count = 0;
        Language Language;
        HoroCalc202x.Person Person;
        HoroCalc202x.CalcManager.CalculationMode CalcMode;
        HoroCalc202x.CalcManager.BasicAstroFactors BaseAstro;
        /// <summary>
        /// Which slot the next three-card pick fills: 1, 2 and 3, then back to 1.
        /// </summary>
        int NextPick = 1;
        List<UserData> Enteries = new List<UserData>();

        public async Task LoadInterface()
        {
            // The work is posted to the UI thread with BeginInvokeOnMainThread, which queues it
            // and returns. Awaiting this Task.Run therefore waits only for the queuing, not for
            // the labels to be set.
            await Task.Run(async () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {

                    NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    // One-card mode shows the single-card heading and prompt; any other card type
                    // gets the three-card texts.
                    if (Globals.cardTypes == CardTypes.One)
                    {
                        SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.OneCard;
                        SelectCard.Text = Globals.InterfaceLangModel.Horoscope.P1.PickOne;
                    }
                    else
                    {
                        SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.ThreeCard;
                        SelectCard.Text = Globals.InterfaceLangModel.Horoscope.P1.PickThree;
                    }
                    BD2Head.Text = Globals.GetQuestion(Globals.tarotPages);
                    MakeSureLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.MakeSure;
                    SuffleBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.Suffle;
                    ShowReadBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.ShowRead;
                    ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed15;

                    // Hindi texts get a smaller 16-point font on the buttons and the notice label.
                    if(Globals.CurrentLangName == "Hindi"){
                        SuffleBtn.FontSize = 16;
                        ShowReadBtn.FontSize = 16;
                        ZoomBtn.FontSize = 16;                 

                        MakeSureLbl.FontSize = 16;
                    }

                    // ClassId "ZoomOut" means the cards are currently at full size, so the button
                    // offers zooming out; this must match the state ZoomBtn_Clicked leaves behind.
                    if(ZoomBtn.ClassId == "ZoomOut"){
                        ZoomBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.ZoomOut;
                    }
                    else{
                       ZoomBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.ZoomIn;
                    }
                });
            });
            Blink();
        }

        private int _blinkRun;

        private async void Blink()
        {
            // Each call takes a new run number. A later call to Blink, or OnDisappearing raising
            // _blinkRun, makes the older loop's check fail, so it exits after its current 500 ms
            // delay.
            int run = ++_blinkRun;
            while (run == _blinkRun)
            {
                await Task.Delay(500);
            }
        }

        protected override void OnDisappearing()
        {
            // Ends the delay loop started by Blink.
            _blinkRun++;
        }

        public async Task CreateContent(int height, int width)
        {
            await Task.Run(async () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Inserting each item at a random index from 0 to the current count builds a
                    // shuffled order. For example, with items A, B, C: A goes in at 0; B is drawn
                    // from 0–1; C is drawn from 0–2. The result replaces the global collection, so
                    // other readers of Globals.predDataModels see the new order.
                    Random random = new Random();
                    ObservableCollection<PredDataModel> tempdata = Globals.predDataModels;
                    Globals.predDataModels = new ObservableCollection<PredDataModel>();
                    foreach (var item in tempdata)
                    {
                        Globals.predDataModels.Insert(random.Next(0, Globals.predDataModels.Count + 1), item);
                    }
                });

            });
            // Queued after the shuffle, so the images are built from the reshuffled list.
            await Task.Run(async () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    stackCategory.Children.Clear();
                    Globals.predDataModels.ForEach(item =>
                    {
                        // ClassId carries the card Title. The tap handler later converts it with
                        // Convert.ToInt32, so titles must be numeric strings.
                        var img = new Image
                        {
                            HeightRequest = height,
                            WidthRequest = width,
                            Margin = new Thickness(2, 2, 2, 2),
                            Source = item.Background,

                            ClassId = item.Title,
                        };

                        var gesture = new TapGestureRecognizer();
                        gesture.NumberOfTapsRequired = 1;
                        gesture.Tapped += TapGestureRecognizer_Image;
                        img.GestureRecognizers.Add(gesture);

                        stackCategory.Children.Add(img);
                    });
                    // A rebuild clears every earlier pick and hides all three result slots.
                    Card1 = 0;
                    Card2 = 0;
                    Card3 = 0;
                    ShowCard1.IsVisible = false;
                    ShowCard2.IsVisible = false;
                    ShowCard3.IsVisible = false;
                });
            });
        }
        private async void TapGestureRecognizer_Image(object sender, EventArgs e)
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load("CardFlip.mp3");
            player.Volume = 0.1d;
            // One-card mode hides the instructions, shows the result grid and disables the strip
            // so only one card can be taken.
            if (Globals.cardTypes == CardTypes.One)
            {
                GridInstruction.IsVisible = false;
                GridCard.IsVisible = true;
                ShowCard2.IsVisible = false;
                stackCategory.IsEnabled = false;
                var card = (Image)sender;
                Task.Delay(1000);
                if (!Globals.Mute) player.Play();
                // The tapped card spins, then moves 2000 units up and off screen before the result
                // image appears.
                await card.RotateYTo(360, 1000, Easing.SpringIn);
                Task.Delay(1000);
                await card.TranslateTo(0, -2000, 500, null);

                ShowCard2.IsVisible = true;
                // The middle slot ShowCard2 holds the single pick. Its id also goes onto
                // ShowReadBtn and into Card2, which the reading handlers pass on.
                ShowCard2.ClassId = card.ClassId;
                ShowReadBtn.ClassId = card.ClassId;
                Card2 = Convert.ToInt32(card.ClassId);
                if (!Globals.Mute) player.Play();
                await ShowCard2.RotateYTo(360, 500, Easing.SpringIn);
            }
            else
            {
                 GridInstruction.IsVisible = false;
                GridCard.IsVisible = true;
                
                var card = (Image)sender;
				// The strip stays disabled during the animation. This stops a second tap from
				// starting another flight before NextPick has advanced.
				stackCategory.IsEnabled = false;
                Task.Delay(1000);
                if (!Globals.Mute) player.Play();
                await card.RotateYTo(360, 1000, Easing.SpringIn);
                Task.Delay(1000);
                await card.TranslateTo(0, -2000, 500, null);
                // Fills the slot given by NextPick and re-enables the strip after the first and
                // second picks. After the third, the strip stays disabled and NextPick wraps to 1
                // until shuffle or zoom rebuilds the cards.
                if (NextPick == 1)
                {
                    ShowCard1.IsVisible = true;
                    ShowCard1.ClassId = card.ClassId;
                    Card1 = Convert.ToInt32(card.ClassId);
                    if (!Globals.Mute) player.Play();
                    await ShowCard1.RotateYTo(360, 500, Easing.SpringIn);
                    NextPick++;
                    stackCategory.IsEnabled = true;
                }
                else if (NextPick == 2)
                {
                    ShowCard2.IsVisible = true;
                    ShowCard2.ClassId = card.ClassId;
                    Card2 = Convert.ToInt32(card.ClassId);
                    if (!Globals.Mute) player.Play();
                    await ShowCard2.RotateYTo(360, 500, Easing.SpringIn);
                    NextPick++;
                    stackCategory.IsEnabled = true;
                }
                else if (NextPick == 3)
                {
                    ShowCard3.IsVisible = true;
                    ShowCard3.ClassId = card.ClassId;
                    Card3 = Convert.ToInt32(card.ClassId);
                    if (!Globals.Mute) player.Play();
                    await ShowCard3.RotateYTo(360, 500, Easing.SpringIn);
                    NextPick = 1;
                }
            }
        }
        private async void TapGestureRecognizer_ShowCard(object sender, EventArgs e)
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load("CardFlip.mp3");
            player.Volume = 0.1d;
            // In one-card mode a visible ShowCard2 counts as a completed pick. SelectedCard
            // receives 0 for the unused outer slots.
            if (Globals.cardTypes == CardTypes.One)
            {
                var card = (Image)sender;
                Task.Delay(1000);
                if (!Globals.Mute) player.Play();
                await card.RotateYTo(-360, 500, Easing.SpringIn);
                await card.RotateYTo(0, 250);

                Task.Delay(1000);
                if (ShowCard2.IsVisible)
                {
                    await Navigation.PushAsync(new SelectedCard(0, Card2, 0), false);
                }
                else
                {
                    Globals.TostMessage("Please select any one card");
                }
            }
            else
            {
                var card = (Image)sender;
                Task.Delay(1000);
                if (!Globals.Mute) player.Play();
                await card.RotateYTo(-360, 500, Easing.SpringIn);
                await card.RotateYTo(0, 250);
                Task.Delay(1000);
                // All three slots must be non-zero before the reading opens; otherwise a toast
                // asks for three cards.
                if (Card1 != 0 && Card2 != 0 && Card3 != 0)
                {
                    await Navigation.PushAsync(new SelectedCard(Card1, Card2, Card3), false);
                }
                else
                {
                    Globals.TostMessage("Please select any three cards");
                }
            }
        }
        /// <summary>
        /// Same checks and navigation as the result-card tap, triggered from the button after a
        /// spin animation.
        /// </summary>
        private async void ShowReadBtn_Clicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            if (Globals.cardTypes == CardTypes.One)
            {
                Task.Delay(1000);
                await button.RotateYTo(-360, 500, Easing.SpringIn);
                await button.RotateYTo(0, 250);
                Task.Delay(1000);
                if (ShowCard2.IsVisible)
                {
                    await Navigation.PushAsync(new SelectedCard(0, Card2, 0), false);
                }
                else
                {
                    Globals.TostMessage("Please select any one card");
                }
            }
            else
            {
                Task.Delay(1000);
                await button.RotateYTo(-360, 500, Easing.SpringIn);
                await button.RotateYTo(0, 250);
                Task.Delay(1000);
                if (Card1 != 0 && Card2 != 0 && Card3 != 0)
                {
                    await Navigation.PushAsync(new SelectedCard(Card1, Card2, Card3), false);
                }
                else
                {
                    Globals.TostMessage("Please select any three cards");
                }
            }
        }
        private async void SuffleBtn_Clicked(object sender, EventArgs e)
        {
            // Rebuilding also reshuffles and clears the picks. After that, the instructions and
            // progress label come back at their first step.
            await CreateContent(100, 60);
            NextPick = 1;
            GridInstruction.IsVisible = true;
            GridCard.IsVisible = false;
            ViewedLabel.IsVisible = true;
            ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed15;

            var player = CrossSimpleAudioPlayer.Current;
            player.Load("Suffle.mp3");
            if (!Globals.Mute) player.Play();

            stackCategory.IsEnabled = true;
            // Shakes the strip left and right with shrinking offsets of 15, 10 and 5 units, each
            // move lasting 50 ms. TranslationX is then set back to 0 so the strip ends centred.
            var t = 50u;
            await stackCategory.TranslateTo(-15, 0, t);
            await stackCategory.TranslateTo(15, 0, t);
            await stackCategory.TranslateTo(-10, 0, t);
            await stackCategory.TranslateTo(10, 0, t);
            await stackCategory.TranslateTo(-5, 0, t);
            await stackCategory.TranslateTo(5, 0, t);

            stackCategory.TranslationX = 0;
        }
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Image image = (Image)sender;
            await image.ScaleTo(.9, 50);
            await image.ScaleTo(1, 50);
            // An image tagged "Right" removes this page from the navigation stack directly; any
            // other image pops the top page.
            if (image.ClassId == "Right")
            {
                Navigation.RemovePage(this);
            }
            else
            {
                Navigation.PopAsync();
            }
        }
        private void TapGestureRecognizer_Volume(object sender, EventArgs e)
        {
            var image = (Image)sender;
            // ClassId "0" marks the unmuted state, so a tap switches to muted, and "1" switches
            // back. The icon, the tag and Globals.Mute are changed together so they stay in step.
            if (Convert.ToInt32(image.ClassId) == 0)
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
        private async void ZoomBtn_Clicked(object sender, EventArgs e)
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load("CardFlip.mp3");
            player.Volume = 0.1d;

            stackCategory.IsEnabled = true;
            GridInstruction.IsVisible = true;
            GridCard.IsVisible = false;
            var button = (Button)sender;
            // "ZoomOut" rebuilds the cards at 50 by 25 and sets the progress label to its final
            // text. The other state rebuilds at 100 by 60 with the first-step text. Either way the
            // cards are reshuffled, picks are cleared and the tag flips so the next click does the
            // opposite.
            if (button.ClassId == "ZoomOut")
            {
                await CreateContent(50, 25);
                if (!Globals.Mute) player.Play();
                ZoomBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.ZoomIn;
                ZoomBtn.ClassId = "ZoomIn";
                ViewedLabel.IsVisible = true;
                ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed78;
                NextPick = 1;
            }
            else
            {
                await CreateContent(100, 60);
                if (!Globals.Mute) player.Play();
                ZoomBtn.ClassId = "ZoomOut";
                ZoomBtn.Text = Globals.InterfaceLangModel.Horoscope.P1.ZoomOut;
                ViewedLabel.IsVisible = true;
                ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed15;
                NextPick = 1;
            }
        }


        double previousOffset = 0;
        private void ScrollCat_Scrolled(object sender, ScrolledEventArgs e)
        {
            ScrollView scrollView = sender as ScrollView;

            // Splits the full content height into five integer slices. For example, a content
            // height of 1003 gives five slices of 200, and the remainder of 3 is dropped.
            split(Convert.ToInt32(scrollView.ContentSize.Height), 5);
            // The bottom of the visible area plus a 10-unit margin is compared against the running
            // slice totals. With slices of 200, a viewport of 300 and ScrollY 150, the value is
            // 460: it passes 200 and 400 but not 600, so the label ends at viewed30. If the value
            // is below the first slice, the label keeps its previous text.
            if (e.ScrollY + scrollView.Height + 10 > HeightChunkList[0])
            {
                ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed15;
                if (e.ScrollY + scrollView.Height + 10 > HeightChunkList[0] + HeightChunkList[1])
                {
                    ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed30;

                    if (e.ScrollY + scrollView.Height + 10 > HeightChunkList[0] + HeightChunkList[1] + HeightChunkList[2])
                    {
                        ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed45;
                        if (e.ScrollY + scrollView.Height + 10 > HeightChunkList[0] + HeightChunkList[1] + HeightChunkList[2] + HeightChunkList[3])
                        {
                            ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed60;
                            if (e.ScrollY + scrollView.Height + 10 > HeightChunkList[0] + HeightChunkList[1] + HeightChunkList[2] + HeightChunkList[3] + HeightChunkList[4])
                            {
                                ViewedLabel.Text = Globals.InterfaceLangModel.Horoscope.P1.viewed78;

                            }
                        }

                    }
                }
            }

            previousOffset = e.ScrollY;


        }


        public static void split(int x, int n)
        {
            HeightChunkList = new List<int>();

            // Integer division, so when x is smaller than n each slice is 0 and any scroll
            // position passes every threshold.
            int chunk = x / n;
            for (int i = 0; i < n; i++)
            {
                HeightChunkList.Add(chunk);
            }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Brings the volume icon and its ClassId tag in line with the global mute flag, which
            // another page may have changed. It then starts a fresh run of the delay loop.
            if(Globals.Mute == false){
                Volume.ClassId = Convert.ToString(0);
                Volume.Source = "UnMuteIcon";
                Globals.Mute = false;
            }
            else{
                Volume.ClassId = Convert.ToString(1);
                Volume.Source = "MuteIcon";
                Globals.Mute = true;
            }
            Blink();
        }
    }
}
