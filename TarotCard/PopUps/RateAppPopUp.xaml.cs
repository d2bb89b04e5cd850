/*
 * Fills a two-button popup with texts from the loaded interface language; the No button saves a
 * never-show flag in the stored Applike record, and the Yes button closes the popup and opens the
 * Play Store page for the running app's package.
 */
using System;
using System.Threading.Tasks;
using TarotCard.Models;
using static TarotCard.Models.ApplikeModel;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateAppPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        public RateAppPopUp()
        {
            InitializeComponent();

            // Not awaited, so the constructor returns before the texts are set; they appear once
            // the queued main-thread callback runs.
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // Control text must be set on the UI thread, so the assignments are posted back
                // from the background task.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Label
                    lblHeading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    lblSubheading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.RateSubheading;


                    // Button
                    btnYes.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Yes;
                    btnNo.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.No;

                });
            });
        }

        async void btnNo_Clicked(object sender, EventArgs e)
        {
            Applike app = ApplikeModel.Get();

            // Writes only when the flag is still unset, so repeat clicks cause no further update.
            if (!app.IsNeverShow)
            {
                app.IsNeverShow = true;
                ApplikeModel.Update(app);
            }

            // Close Popup Page
            await PopupNavigation.Instance.PopAsync(true);
        }

        async void btnYes_Clicked(object sender, EventArgs e)
        {
            // Close Popup Page
            await PopupNavigation.Instance.PopAsync(true);

            // Runs after the popup is closed.
            await Launcher.OpenAsync(new Uri("http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));

        }
    }
}
