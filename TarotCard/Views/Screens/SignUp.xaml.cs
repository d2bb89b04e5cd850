/*
 * Sign-up form view that takes its label text from Globals.InterfaceLangModel, checks name, email
 * and password as they are typed and again on submit, then registers the user through AstroAPI. On
 * submit, ButtonContinue_Clicked checks connectivity and input, builds a UserLoginInfo with an
 * encrypted password and passes it to SignUpStep1. SignUpStep1 shows a loading popup, rejects an
 * email already in use, creates the account and then calls SignUpStep2. SignUpStep2 fetches the
 * user and, only if the server marks it verified, fills Globals.LoginModel and saves it locally.
 * Each failure path closes the popup through Globals.ClosePopup and shows an AlertPopUp.
 */
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using TarotCard.Apis;
using TarotCard.Classes;
using TarotCard.Models;
using TarotCard.Models.AstroAPIModel;
using static TarotCard.Models.LoginModel;
using static TarotCard.Models.UserLoginInfoModel;
using TarotCard.Views.Forms;
using TarotCard.Views.PopUps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUp : ContentView
    {
        public SignUp() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the named labels and entries it writes to
            // are created there.
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // The property sets run inside a Task.Run worker, so they are sent back to the
                // main thread before touching the controls.
                Device.BeginInvokeOnMainThread(() =>
                {
                    signUpHeadingLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.SignUpHeading;
                    Name.Text = Globals.InterfaceLangModel.Horoscope.P1.Name;
                    EmailId.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    Pass.Text = Globals.InterfaceLangModel.Horoscope.P1.Password;
                    txtName.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Name;
                    txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                    txtPassword.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Password;
                    ButtonContinue.Text = Globals.InterfaceLangModel.Horoscope.P1.SignUp;
                    // Only the error labels' text is set here; their visibility is toggled later
                    // by Validate and the click handler.
                    lblName.Text = Globals.InterfaceLangModel.Horoscope.P1.NameRequired;
                    lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                });
            });
        }

        async void ButtonContinue_Clicked(object sender, EventArgs e)
        {
            // Proceeds when Essentials reports internet access or when any WiFi profile is
            // present, so a WiFi link without confirmed internet still reaches the API calls.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
            {
                UserLoginInfo userLoginInfo = new UserLoginInfo();
                string name = txtName.Text;
                string email = txtEmail.Text;
                string pass = txtPassword.Text;

                // Checks run in the order name, email, password and stop at the first failure, so
                // one click reveals at most one new error label.
                if (string.IsNullOrEmpty(name))
                {
                    lblName.IsVisible = true;
                    return;
                }
                if (!IsValidEmail(email))
                {
                    return;
                }
                if (string.IsNullOrEmpty(pass))
                {
                    lblPassword.IsVisible = true;
                    return;
                }

                // Trimming happens after the checks, so a name of "  " passes IsNullOrEmpty and is
                // stored as "".
                userLoginInfo.Name = name.Trim();
                userLoginInfo.EmailId = email.Trim();
                // Only the encrypted form of the trimmed password is placed in the model sent to
                // AstroAPI.
                userLoginInfo.Password = Encryption.Encrypt(pass.Trim(), "Sorry, can't share the password");
                userLoginInfo.Platform = AuthPlatform.Email;

                // True only when the account was created and the server already reports it
                // verified.
                if (await SignUpStep1(userLoginInfo))
                {
                    // On the success path the loading popup pushed in SignUpStep1 has not yet been
                    // closed, so it is closed here before the SideBar modal is pushed.
                    Globals.ClosePopup();
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SideBar());
                }

            }
            else
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "There is no network connection."));
            }
        }

        /// <summary>
        /// Returns true only when the email is free, CreateUser succeeds and SignUpStep2 returns
        /// true. Exceptions from any awaited call, including those raised inside SignUpStep2, land
        /// in the catch, which closes the loader and shows the exception message.
        /// </summary>
        private async Task<bool> SignUpStep1(UserLoginInfo userLoginInfo)
        {
            try
            {
                await PopupNavigation.Instance.PushAsync(new LoadScreen());

                // The duplicate-email check runs before creation, so an existing address never
                // reaches CreateUser.
                if (await AstroAPI.IsUserExist(userLoginInfo.EmailId.Trim()))
                {
                    Globals.ClosePopup();
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Someone's already using that email."));
                    return false;
                }

                if (await AstroAPI.CreateUser(userLoginInfo))
                {
                    if (await SignUpStep2(userLoginInfo))
                    {
                        return true;
                    }
                }
                else
                {
                    Globals.ClosePopup();
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Sorry! We couldn't create your account. Please try again."));
                }
            }
            catch (Exception ex)
            {
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message));
            }

            // Reached after a create failure, after the catch, or when SignUpStep2 returns false,
            // which has already closed the popup and shown its own alert.
            return false;
        }

        /// <summary>
        /// Returns true only when the fetched record has a non-null Email and Verified is true. An
        /// unverified account gets the verification message and false, so the click handler neither
        /// closes the popup nor navigates.
        /// </summary>
        private async Task<bool> SignUpStep2(UserLoginInfo userLoginInfo)
        {
            UserLoginModel userLoginModel = await AstroAPI.GetUser(userLoginInfo.EmailId.Trim());

            string EmailId = userLoginModel.Data.Email;
            bool verified = userLoginModel.Data.Verified;

            if (EmailId != null && verified == true)
            {

                Globals.LoginModel = new LoginModel.Login();
                Globals.LoginModel.Name = userLoginModel.Data.Name;
                Globals.LoginModel.EmailId = userLoginModel.Data.Email;
                Globals.LoginModel.Active = true;

                // Updates the stored login info when one is already present, otherwise inserts it.
                if (LoginModel.GetUserLoginInfo() != null)
                {
                    LoginModel.UpdateUserLoginInfo();
                }
                else
                {
                    LoginModel.InsertUserLoginInfo();
                }
                return true;
            }
            else
            {
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Thank you for signing up with Obralin.com. We have sent you an email to validate your Email ID. The Email has the verification link which will activate your memberships." + Environment.NewLine + Environment.NewLine + "The email should reach you within 5 minutes. Just check your inbox and if it is not there also check your SPAM/JUNK mail folder as sometimes the mail gets deposited there instead of the inbox." + Environment.NewLine + Environment.NewLine + "Once you activate your account you can enjoy the benefits of membership."));
            }
            return false;
        }

        /// <summary>
        /// Sets the error label text to match the failed rule: EmailRequired for null or empty
        /// input, EmailValid for a string Globals.IsValidEmail rejects. On success it returns true
        /// without hiding the label.
        /// </summary>
        private bool IsValidEmail(string emailId)
        {
            if (string.IsNullOrEmpty(emailId))
            {
                lblEmail.IsVisible = true;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                return false;
            }
            if (!Globals.IsValidEmail(emailId))
            {
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                lblEmail.IsVisible = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// TextChanged handler shared by the entries and dispatched on ClassId. Values other than
        /// "Name", "Email" and "Password" are ignored. An empty value shows the field's error label
        /// and a non-empty one hides it.
        /// </summary>
        void Validate(object sender, TextChangedEventArgs e)
        {
            string classId = ((Entry)sender).ClassId;
            switch (classId)
            {
                case "Name":
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                        lblName.IsVisible = false;
                    else
                        lblName.IsVisible = true;
                    break;

                case "Email":
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                    {
                        lblEmail.IsVisible = false;
                        // A non-empty but malformed email switches the label to EmailValid text,
                        // and an empty one restores EmailRequired, so the label always names the
                        // rule that failed.
                        if (!Globals.IsValidEmail(e.NewTextValue))
                        {
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                            lblEmail.IsVisible = true;
                        }
                        else
                            lblEmail.IsVisible = false;
                    }
                    else
                    {
                        lblEmail.IsVisible = true;
                        lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    }
                    break;

                case "Password":
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                        lblPassword.IsVisible = false;
                    else
                        lblPassword.IsVisible = true;
                    break;
            }
        }
    }
}
