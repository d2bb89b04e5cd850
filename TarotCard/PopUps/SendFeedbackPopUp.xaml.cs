/*
 * A popup where the user types feedback and sends it to the sign-in service. Its texts come from
 * the loaded interface language. Submitting closes this popup, shows LoadScreen while the request
 * runs and then closes it. On any failure it closes the loading popup and shows the error message
 * in an AlertPopUp. The email goes only when the login is active.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using TarotCard.Apis;
using TarotCard.Classes;
using TarotCard.Views.PopUps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendFeedbackPopUp : PopupPage
    {
        public SendFeedbackPopUp()
        {
            InitializeComponent();
            // Not awaited: the texts appear once the posted main-thread work runs.
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // Control texts are set on the main thread, as Forms views require.
                Device.BeginInvokeOnMainThread(() =>
                {
                    lblHeading.Text = Globals.InterfaceLangModel.Horoscope.P1.TellUs;
                    txtFeedback.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Suggestion;
                    btnSubmit.Text = Globals.InterfaceLangModel.Horoscope.P1.Submit;
                    btnClose.Text = Globals.InterfaceLangModel.Horoscope.P1.Close;
                });
            });
        }

        async void btnSubmit_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtFeedback.Text))
            {
                return;
            }

            try
            {
                // This popup is removed first, so the later ClosePopup removes LoadScreen and not
                // this page.
                await PopupNavigation.Instance.PopAsync();
                await PopupNavigation.Instance.PushAsync(new LoadScreen());
                await AstroAPI.SendFeedback(txtFeedback.Text.Trim(), Globals.LoginModel.Active ? Globals.LoginModel.EmailId : null);
                Globals.ClosePopup();
            }
            catch (Exception ex)
            {
                // Removes the loading popup before the alert is pushed.
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message));
            }
        }

        async void btnClose_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
