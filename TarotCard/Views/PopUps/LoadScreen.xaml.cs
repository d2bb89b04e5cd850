/*
 * A XAML-only popup that SendFeedbackPopUp shows while its request runs.
 */
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadScreen : Rg.Plugins.Popup.Pages.PopupPage
    {
        public LoadScreen()
        {
            InitializeComponent();
        }
    }
}
