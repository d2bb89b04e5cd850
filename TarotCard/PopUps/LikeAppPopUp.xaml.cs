/*
 * Shows a popup asking whether the user likes the app, with its texts taken from the shared
 * interface language model. Each button resets the stored like count and closes the popup. Yes
 * then opens the rating popup, no opens the feedback popup, and the undecided button only closes.
 */
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LikeAppPopUp : PopupPage
    {
        public LikeAppPopUp()
        {
            InitializeComponent();
            // Not awaited, so the constructor returns before the texts are set; they appear once
            // the main thread runs the queued update.
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            await Task.Run(async () => {
                // Label and button texts must be set on the main thread, so the background task
                // only queues this work.
                Device.BeginInvokeOnMainThread(() => {

                    lblHeading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    lblSubheading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.LikeSubheading;
                    btnYes.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Yes;
                    btnNo.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.No;
                    btnCantDecide.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.CantDecide;
                });
            });
        }
        async void btnNo_Clicked(System.Object sender, System.EventArgs e)
        {
            UpdateLikeCount();
            // This popup is closed before the next is pushed, so it does not stay beneath it.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new PopUps.SendFeedbackPopUp());
        }
        async void btnYes_Clicked(System.Object sender, System.EventArgs e)
        {
            UpdateLikeCount();
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new PopUps.RateAppPopUp());
        }
        async void btnCantDecide_Clicked(System.Object sender, System.EventArgs e)
        {
            UpdateLikeCount();
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
        void UpdateLikeCount()
        {
            var applike = Models.ApplikeModel.Get();

            // When IsNeverShow is set, the stored model is left unchanged.
            if (!applike.IsNeverShow)
            {
                applike.LikeCount = 0;
                Models.ApplikeModel.Update(applike);
            }
        }
    }
}
