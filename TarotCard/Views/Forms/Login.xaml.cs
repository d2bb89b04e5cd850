/*
 * A page with sign-in and sign-up tabs whose titles come from the loaded interface text, so that
 * text must be loaded first. Tapping a tab shows its view and hides the other, so only one is
 * visible at a time.
 */
using System;
using TarotCard.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : ContentPage
    {
        public Login()
        {
            InitializeComponent();
            SignInTab.Text = Globals.InterfaceLangModel.Horoscope.P1.SignInPage;
            SignUpTab.Text = Globals.InterfaceLangModel.Horoscope.P1.SignUpPage;
        }

        void SignInTab_Clicked(object sender, EventArgs e)
        {
            SignInView.IsVisible = true;
            SignUpView.IsVisible = false;
        }

        void SignUpTab_Clicked(object sender, EventArgs e)
        {
            SignInView.IsVisible = false;
            SignUpView.IsVisible = true;
        }
    }
}
