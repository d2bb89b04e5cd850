/*
 * Sets up the language-choice page: hides the navigation bar when opened at app start, fills both
 * headings from the current interface language, then binds a new view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.InputKit.Shared.Controls;
using TarotCard.ViewModel.PagesViewModel;
using TarotCard.Classes;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseLanguage : ContentPage
    {
        public ChooseLanguage(bool isAppStart)
        {
            InitializeComponent();

            if (isAppStart == true)
                NavigationPage.SetHasNavigationBar(this, false);

            // Runs after InitializeComponent, because NavHead and SubHead exist only once it has
            // run.
            NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
            SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.ChooseLang;

            BindingContext = new ChooseLanguageViewModel();
        }


    }
}
