/*
 * Shows a popup whose two labels are filled once, at construction, with the given heading and
 * subheading, and pops it with animation when closed.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {

        public string Heading { get; set; }
        public string SubHeading { get; set;}

        public AlertPopUp(string heading, string subHeading)
        {
            Heading = heading;
            SubHeading = subHeading;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels; later changes to Heading
            // or SubHeading never reach them.
            Bind();
        }

        private void Bind()
        {
            HeadingLbl.Text = Heading;
            SubHeadingLbl.Text = SubHeading;
        }

        private void Close_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PopAsync(true);
        }
    }
}
