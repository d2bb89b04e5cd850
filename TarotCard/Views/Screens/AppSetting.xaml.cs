/*
 * A settings page where the user picks either the north or the south Indian kundali chart style.
 * The constructor fills the labels from the loaded interface language, then checks the radio
 * button that matches the stored style. Radio taps keep the two buttons exclusive, and submitting
 * saves the choice and removes the page.
 */
using System;
using System.Threading.Tasks;
using TarotCard.Classes;
using static TarotCard.Classes.Globals;
using SettingManager = TarotCard.Models.SettingManager;
using LalKitabKundaliManager = TarotCard.Models.LalKitabKundaliManager;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppSetting : ContentPage
    {
        public AppSetting()
        {
            InitializeComponent();
            // The returned task isn't awaited, so the constructor runs BindUi while the label text
            // is still queued.
            LoadInterface();
            BindUi();
           
        }

        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // Controls must be changed on the main thread, and the background task only queues
                // this work; it finishes without waiting for it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ///for new language
                    NavHead.Text = InterfaceLangModel.Horoscope.P1.AppName;
                    SubHead.Text = InterfaceLangModel.Horoscope.P1.Settings;

                    Heading.Text = InterfaceLangModel.Horoscope.P1.Settings;
                    SelectKundali.Text = InterfaceLangModel.Horoscope.P1.SelectKundali;
                    NorthIndianStyle.Text = InterfaceLangModel.Horoscope.P1.NIStyle;
                    SouthIndianStyle.Text = InterfaceLangModel.Horoscope.P1.sIStyle;
                    SubmitHead.Text = InterfaceLangModel.Horoscope.P1.Submit;
                });
            });
        }

        public void BindUi()
        {
            // Any stored value other than the NorthIndian enum name selects South, including an
            // empty one.
            if (SettingManager.GetLang().KundaliStyle == LalKitabKundaliManager.KundaliRegionStyle.NorthIndian.ToString())
            {
                NorthRadio.IsChecked = true;
                SouthRadio.IsChecked = false;
            }
            else
            {
                NorthRadio.IsChecked = false;
                SouthRadio.IsChecked = true;
            }
        }

        void RadioClick(object sender, EventArgs e)
        { 
            // The match is on ClassId, so a button's ClassId must hold the enum name exactly; any
            // other value checks South.
            if (((Plugin.InputKit.Shared.Controls.RadioButton)sender).ClassId == LalKitabKundaliManager.KundaliRegionStyle.NorthIndian.ToString())
            {
                NorthRadio.IsChecked = true;
                SouthRadio.IsChecked = false;
            }
            else
            {
                NorthRadio.IsChecked = false;
                SouthRadio.IsChecked = true;
            } 
        } 


        private void SubmitClicked(object sender, EventArgs e)
        {
           // Only NorthRadio is read, so if neither button is checked, South is saved.
           if(NorthRadio.IsChecked)
            {
                SettingManager.UpdateKundali(new SettingManager.SettingsModel
                {
                    KundaliStyle = LalKitabKundaliManager.KundaliRegionStyle.NorthIndian.ToString()
                });
            }
           else
            {
                SettingManager.UpdateKundali(new SettingManager.SettingsModel
                {
                    KundaliStyle = LalKitabKundaliManager.KundaliRegionStyle.SouthIndian.ToString()
                });
            }

            Navigation.RemovePage(this);

        }
        protected override bool OnBackButtonPressed()
        {
            OnBack();
            // Returning true stops the platform's default back handling, so OnBack alone decides
            // what happens.
            return true;
        }
        public void OnBack()
        {
            // With more than one page on the stack, this one is popped; otherwise it is removed
            // directly.
            if (Navigation.NavigationStack.Count > 1)
                Navigation.PopAsync();
            else
                Navigation.RemovePage(this);
        }
    }
}
