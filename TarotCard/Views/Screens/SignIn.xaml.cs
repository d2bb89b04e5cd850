/*
 * Code-behind for an email sign-in view. When built, it fills its labels from the current
 * interface language model. On a click, it checks the network and the entered email and password,
 * then signs in through SignInStep1 and SignInStep2 against AstroAPI while a loading popup is
 * shown. A successful sign-in stores the user in Globals.LoginModel and the saved login record,
 * closes the popup and opens the side bar as a modal page. Each failure closes the loading popup
 * before it shows an alert or an error label.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using TarotCard.Apis;
using TarotCard.Classes;
using TarotCard.Models.AstroAPIModel;
using static TarotCard.Models.UserLoginInfoModel;
using TarotCard.Views.PopUps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignIn : ContentView
    {
        public SignIn() {
            InitializeComponent();
            LoadInterface();
        }

        /// <summary>
        /// The task only posts the label updates to the main thread, so it can finish before the
        /// text is applied. The error labels get their required-field text here, but whether they
        /// are shown is left unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task LoadInterface()
        {
            await System.Threading.Tasks.Task.Run(async () => {
                Device.BeginInvokeOnMainThread(() => {
                    signInHeadingLbl.Text =
                        Globals.InterfaceLangModel.Horoscope.P1.SignInHeading;
                    EmailId.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    Pass.Text = Globals.InterfaceLangModel.Horoscope.P1.Password;
                    txtPassword.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Password;
                    Forget.Text =
                        Globals.InterfaceLangModel.Horoscope.P1.ForgotPassword;
                    EmailLogIn.Text =
                        Globals.InterfaceLangModel.Horoscope.P1.SignIn;
                    lblEmail.Text =
                        Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    lblPassword.Text =
                        Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                });
            });
        }

        async void ButtonEmail_Clicked(object sender, EventArgs e) {

            // Sign-in goes ahead when there is internet access or when a WiFi profile is present,
            // even if access is limited. Otherwise an alert popup is shown.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi)) {

                var user = new UserLoginInfo();
                var email_Id = txtEmail.Text;
                var password = txtPassword.Text;

                // IsValidEmail sets and shows the email error label itself, so this branch only
                // returns. The untrimmed text is checked, and trimming happens only when the value
                // is stored.
                if (!IsValidEmail(email_Id)) {
                    return;
                }

                else if (string.IsNullOrEmpty(password)) {
                    lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                    lblPassword.IsVisible = true;
                    return;
                }

                else {
                    user.EmailId = email_Id.Trim();
                    // The trimmed password is encrypted with a fixed key before it leaves the
                    // view, so AstroAPI.IsPasswordValid receives only the encrypted form.
                    user.Password = Encryption.Encrypt(password.Trim(),
                        "Sorry, can't share the password");
                    user.Platform = AuthPlatform.Email;

                    // SignInStep2 does not close the loading popup on success, so it is closed
                    // here before navigating.
                    if (await SignInStep1(user)) {
                        Globals.ClosePopup();
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(new Views.Forms.SideBar(), true);
                    }
                }
            }
            else {
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "There is no network connection."), true);
            }
        }

        async void ForgotPassword(object sender, EventArgs e) {
            await PopupNavigation.Instance.PushAsync(new ForgotPassword(), true);
        }

        /// <summary>
        /// Pushes a loading popup and returns true only when SignInStep2 succeeds. Every path that
        /// returns false closes that popup first, including an exception thrown by either API call.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> SignInStep1(UserLoginInfo userLoginInfo) {
            try {
                bool is_userExist = false;
                bool is_passwordValid = false;
                await PopupNavigation.Instance.PushAsync(new LoadScreen(), true);

                is_passwordValid = false;

                if (userLoginInfo.Platform == AuthPlatform.Email) {
                    var check_password = await AstroAPI.IsPasswordValid(userLoginInfo.EmailId, userLoginInfo.Password);
                    // When the response's error converts to true, the account is treated as absent
                    // rather than as having a wrong password.
                    if (Convert.ToBoolean(check_password.error)) {
                        is_userExist = false;
                        is_passwordValid = false;
                    }
                    else {
                        is_userExist = true;
                        is_passwordValid = Convert.ToBoolean(check_password.data);
                    }

                }
                else {
                    // Other platforms only check that the account exists. is_passwordValid stays
                    // false for them, which is why the Gmail and Facebook branch below does not
                    // test it.
                    is_userExist = await AstroAPI.IsUserExist(userLoginInfo.EmailId.Trim());
                }

                if (is_userExist) {

                    // If SignInStep2 fails, it has already closed the popup and shown its alert,
                    // and the method falls through to return false.
                    if (is_passwordValid && userLoginInfo.Platform == AuthPlatform.Email) {
                        
                        if (await SignInStep2(userLoginInfo)) {
                            return true;
                        }

                    }

                    else if ((userLoginInfo.Platform == AuthPlatform.Gmail) || (userLoginInfo.Platform == AuthPlatform.Facebook)) {

                        if (await SignInStep2(userLoginInfo)) {
                            return true;
                        }
                    }
                    else {
                        // Reached for an existing email account whose password did not match.
                        Globals.ClosePopup();
                        lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordValid;
                        lblPassword.IsVisible = true;
                    }
                }
                else {
                    Globals.ClosePopup();
                    // The platform enum's name goes into the text, so an email login reads "This
                    // Email id is not associated…" and a Gmail login reads "This Gmail account…".
                    string accountType = null; ;
                    if (userLoginInfo.Platform == AuthPlatform.Gmail || userLoginInfo.Platform == AuthPlatform.Facebook) {
                        accountType = "account";
                    }

                    else {
                        accountType = "id";
                    }

                    await PopupNavigation.Instance.PushAsync(
                        new AlertPopUp("Alert", $"This {userLoginInfo.Platform} {accountType} " +
                        $"is not associated with a Obralin account. " +
                        $"Please try using a different {userLoginInfo.Platform} {accountType}."), true);
                }
            }
            catch (Exception ex) {
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message), true);
            }

            return false;
        }

        /// <summary>
        /// Loads the user by trimmed email and accepts only a record with a non-null email and
        /// Verified equal to true.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> SignInStep2(UserLoginInfo userLoginInfo) {
            var data = await AstroAPI.GetUser(userLoginInfo.EmailId.Trim());
            var email = data.Data.Email;
            var verified = data.Data.Verified;

            if (((email != null) && (verified == true))) {
                // The global login model is filled before the save calls, because those calls take
                // no arguments. If a saved login record already exists it is updated; otherwise a
                // new one is inserted.
                Globals.LoginModel = new Models.LoginModel.Login();
                Globals.LoginModel.Name = data.Data.Name; ;
                Globals.LoginModel.EmailId = data.Data.Email;
                Globals.LoginModel.Active = true;

                if (Models.LoginModel.GetUserLoginInfo() != null) {
                    Models.LoginModel.UpdateUserLoginInfo();
                }

                else {
                    Models.LoginModel.InsertUserLoginInfo();
                }

                return true;
            }

            else {
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(
                    new AlertPopUp("Alert",
                    "Your account is not verified, please check the verification mail."), true);
            }

            return false;
        }

        /// <summary>
        /// Live validation shared by both entries, chosen by the entry's ClassId. Any ClassId other
        /// than "Email" or "Password" is ignored.
        /// </summary>
        private void Validate(object sender, TextChangedEventArgs e) {

            switch (((Entry)sender).ClassId) {

                case "Email":

                    if (!string.IsNullOrEmpty(e.NewTextValue)) {
                        // The label is hidden first, then shown again with the invalid-format text
                        // if the format check fails. For example, typing "a@" shows EmailValid,
                        // while clearing the field shows EmailRequired.
                        lblEmail.IsVisible = false;

                        if (!Globals.IsValidEmail(e.NewTextValue)) {
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                            lblEmail.IsVisible = true;
                        }

                        else {
                            lblEmail.IsVisible = false;
                        }
                    }
                    else {
                        lblEmail.IsVisible = true;
                        lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    }

                    break;

                case "Password":

                    if (!string.IsNullOrEmpty(e.NewTextValue)) {
                        lblPassword.IsVisible = false;
                    }

                    else {
                        lblPassword.IsVisible = true;
                        lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns false and shows the matching message: EmailRequired for null or empty input, and
        /// EmailValid when Globals.IsValidEmail rejects the text. It returns true without touching
        /// the label.
        /// </summary>
        private bool IsValidEmail(string emailId) {
            if (string.IsNullOrEmpty(emailId)) {
                lblEmail.IsVisible = true;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                return false;
            }

            else if (!Globals.IsValidEmail(emailId)) {
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                lblEmail.IsVisible = true;
                return false;
            }



            return true;
        }

    }
}
