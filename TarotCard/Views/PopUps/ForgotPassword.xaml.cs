/*
 * Popup page that takes an email address and asks the server to send a password recovery link. The
 * constructor fills the labels with localized text from Globals.InterfaceLangModel. As the user
 * types, Validate shows or hides lblEmail. Pressing the recover button checks connectivity and
 * validates the address, then replaces this popup with LoadScreen. It then calls
 * AstroAPI.IsUserExist and AstroAPI.ForgotPassword in turn and ends with an AlertPopUp for the
 * outcome. Any exception thrown on that path is caught, and its message is shown in an alert.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using TarotCard.Apis;
using TarotCard.Classes;
using TarotCard.Views.PopUps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ForgotPassword : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ForgotPassword()
        {
            InitializeComponent();
            // The returned task is not awaited, so the constructor returns before the localized
            // texts are assigned; they appear once the queued main-thread action runs.
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // The body of Task.Run runs on a pool thread, and controls may only be changed on
                // the UI thread, so the assignments are queued back to it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Heading.Text = Globals.InterfaceLangModel.Horoscope.P1.ForgotPassword;
                    SubHeading.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPasswordHeading;
                    Steps.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPasswordSubheading;
                    Email.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    ButtonRecoverPassoword.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPassword;
                    ButtonClose.Text = Globals.InterfaceLangModel.Horoscope.P1.Close;
                    // The error label starts with the "required" text; IsValidEmail and Validate
                    // later swap it for the format message when needed.
                    lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                });
            });
        }


        private async void ButtonClose_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private async void ButtonRecoverPassoword_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The request goes ahead if full internet access is reported or if any active
                // profile is WiFi, even when WiFi has not confirmed internet access.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))

                {

                    string emailId = txtEmail.Text;

                    // IsValidEmail has already shown the matching error text, so returning here
                    // leaves this popup open for a correction.
                    if (IsValidEmail(emailId) == false)
                    {
                        return;
                    }

                    // This popup is removed before LoadScreen is pushed, so the loading page stays
                    // up while both API calls run.
                    await PopupNavigation.Instance.PopAsync();
                    await PopupNavigation.Instance.PushAsync(new LoadScreen());

                    // The trimmed address is sent to both API calls, while validation ran on the
                    // untrimmed text.
                    if (await AstroAPI.IsUserExist(emailId.Trim()))
                    {
                        if (await AstroAPI.ForgotPassword(emailId.Trim()))
                        {
                            // Globals.ClosePopup is called on every outcome here before the result
                            // alert is pushed.
                            Globals.ClosePopup();

                            await PopupNavigation.Instance.PushAsync(new AlertPopUp("Success",
                                                "We processed your password recovery request!" + System.Environment.NewLine + System.Environment.NewLine +
                                                "A password recovery link has been sent to your email id. Please check your email in a few minutes" + System.Environment.NewLine + System.Environment.NewLine +
                                                "If you don't find the email in your inbox, please look in the Updates, Promotions & the Spam folders too."
                                            ));
                        }
                        else
                        {
                            Globals.ClosePopup();

                            await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error",
                                                "Sorry! We couldn't send you a password retrieval link" + System.Environment.NewLine +
                                                "Please try again in a few minutes."
                                            ));
                        }
                    }
                    else
                    {
                        Globals.ClosePopup();

                        await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error",
                                        "Sorry! We couldn't send you a password retrieval link" + System.Environment.NewLine +
                                        "We ran into an error trying to send you the link. The error we encountered is below" + System.Environment.NewLine + System.Environment.NewLine +
                                        "* This email id does not exist. Please sign up."
                                    ));

                    }
                }
                else
                {
                    // No popup was changed on this path, so the alert is pushed on top of this
                    // page without calling Globals.ClosePopup.
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "There is no network connection."));
                }
            }
            catch (Exception ex)
            {
                // The exception may come before or after this popup was swapped for LoadScreen;
                // ClosePopup is called either way, and the exception message is then shown.
                Globals.ClosePopup();

                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message));
            }

        }



        /// <summary>
        /// Returns false and shows lblEmail with the "required" text for null or empty input, or
        /// with the "valid" text when Globals.IsValidEmail rejects it. It never hides the label;
        /// Validate does that as the user types.
        /// </summary>
        private bool IsValidEmail(string emailId)
        {

            if (String.IsNullOrEmpty(emailId))
            {
                lblEmail.IsVisible = true;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                return false;

            }
            else
            {
                if (Globals.IsValidEmail(emailId) == false)
                {
                    lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                    lblEmail.IsVisible = true;
                    return false;
                }
            }

            return true;

        }


        private void Validate(object sender, TextChangedEventArgs e)
        {

            // Entries are told apart by ClassId; only "Email" is handled, and text changes from
            // any other entry do nothing.
            switch (((Entry)sender).ClassId)
            {
                case "Email":

                    // Example: typing "a" gives non-empty text that fails the format check, so the
                    // "valid" message is shown; deleting it back to empty shows the "required"
                    // message.
                    if (String.IsNullOrEmpty(e.NewTextValue) == false)
                    {

                        // The label is hidden first and shown again only if the format check
                        // fails.
                        lblEmail.IsVisible = false;

                        if (Globals.IsValidEmail(e.NewTextValue) == false)
                        {
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                            lblEmail.IsVisible = true;
                            return;
                        }
                        else
                        {
                            lblEmail.IsVisible = false;
                            break;
                        }

                    }
                    else
                    {
                        lblEmail.IsVisible = true;
                        lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    }

                    break;

            }


        }





    }
}
