/*
 * Asks the user to update the app, filling its heading, subheading and two buttons with text from
 * the shared interface language model; the later button only closes the popup, while the update
 * button closes it and then opens this app's store listing by its package name.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using static TarotCard.Classes.Globals;

namespace TarotCard.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateAppPopUp : PopupPage
    {
        public UpdateAppPopUp()
        {
            InitializeComponent();
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // The surrounding code runs on a background task, so the control text is set
                // through the main thread, where UI elements must be changed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.lblHeading.Text = InterfaceLangModel.Horoscope.P1.UpdateHeading;
                    this.lblSubheading.Text = InterfaceLangModel.Horoscope.P1.UpdateSubheading;
                    this.btnUpdate.Text = InterfaceLangModel.Horoscope.P1.UpdateNow;
                    this.btnLater.Text = InterfaceLangModel.Horoscope.P1.Later;
                });
            });
        }

        private async void btnLater_Clicked(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        private async void btnUpdate_Clicked(object sender, EventArgs e)
        {
            // The popup is closed, with animation, before the store page is launched.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
            await Launcher.OpenAsync(new Uri("http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
        }
    }
}
