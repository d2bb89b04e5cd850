/*
 * A city picker that fills its labels from the global interface language model and searches cities
 * as text is typed or submitted. Each match is shown with its country name in place of its country
 * ID. Tapping a match copies that city's name, country, coordinates and GMT offset into the user
 * data passed in, then replaces this page with a details page. The back button returns to the same
 * details page without changes.
 */
using System;
using System.Collections.Generic;
using TarotCard.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TarotCard.Models;
using System.Threading.Tasks;
using System.Net.Http;


namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCityPage : ContentPage
    {

        /// <summary>
        /// Raw results of the latest search; the list bound to CityList is a separate set of copies
        /// built from it.
        /// </summary>
        List<Models.CountryManager.CityModel> Enteries = new List<Models.CountryManager.CityModel>();
        /// <summary>
        /// Replaced by the constructor argument; GetData writes the chosen city into it and hands
        /// it to UserDetailsPage.
        /// </summary>
        Models.UserManager.UserData _UserData = new Models.UserManager.UserData();
     

        public SelectCityPage(Models.UserManager.UserData userData)
        {
            InitializeComponent();
            _UserData = userData;
            // Not awaited, because a constructor cannot await, so the labels are filled shortly
            // after the page is built.
            LoadInterface();
          
        }
        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // The work runs on a background task, so the label updates are sent back to the
                // main thread, where controls must be changed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    MYEHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    SelctCityHead.Text = Globals.InterfaceLangModel.Horoscope.P1.SelectCity;
                    EnterCityHead.Text = Globals.InterfaceLangModel.Horoscope.P1.EnterCity;
                    Searchboxtxtbox.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.SelectCity + "...";
                    CityHead.Text = Globals.InterfaceLangModel.Horoscope.P1.YourCityDetails;
                    IsNotListHead.Text = Globals.InterfaceLangModel.Horoscope.P1.IsNotList;
                    CheckOnlineHead.Text = Globals.InterfaceLangModel.Horoscope.P1.CheckOnline;
                });
            });
        }
        protected override bool OnBackButtonPressed()
        {
            // Pushes a fresh details page and then removes this one, so the city page does not
            // stay in the stack. Returning true cancels the default back action.
            Navigation.PushAsync(new UserDetailsPage(_UserData));
            Navigation.RemovePage(this);
            return true;
        }

        private void Searchboxtxtbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The grid is shown even for blank text, but blank text keeps the earlier results
            // instead of clearing them.
            CityGrid.IsVisible = true;
            if (!string.IsNullOrWhiteSpace(Searchboxtxtbox.Text))
            {
                Enteries = Models.CountryManager.FindCities(Searchboxtxtbox.Text);
                List<Models.CountryManager.CityModel> cities = new List<Models.CountryManager.CityModel>();
                foreach (Models.CountryManager.CityModel cityModel in Enteries)
                {
                    // A copy is made so that countryID can hold the display name. The stored ID is
                    // converted with Convert.ToInt32 and replaced by the result of GetCountryName.
                    cities.Add(new Models.CountryManager.CityModel()
                    {
                        id = cityModel.id,
                        name = cityModel.name,
                        countryID = Models.CountryManager.GetCountryName(Convert.ToInt32(cityModel.countryID)),

                    });
                }
                CityList.ItemsSource = cities;
            }
        }

        /// <summary>
        /// Runs the same search as typing, but does not change the grid's visibility.
        /// </summary>
        private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Searchboxtxtbox.Text))
            {
                Enteries = Models.CountryManager.FindCities(Searchboxtxtbox.Text);
                List<Models.CountryManager.CityModel> cities = new List<Models.CountryManager.CityModel>();
                foreach (Models.CountryManager.CityModel cityModel in Enteries)
                {
                    cities.Add(new Models.CountryManager.CityModel()
                    {
                        name = cityModel.name,
                        id = cityModel.id,
                        countryID = Models.CountryManager.GetCountryName(Convert.ToInt32(cityModel.countryID)),
                    });
                }
                CityList.ItemsSource = cities;
            }
        }
      




        private async void OnTapped(object sender, EventArgs e)
        {

            var stackLayout = (StackLayout)sender;
            // The tapped row's ClassId holds the city id as text, which GetData uses to look the
            // city up.
            int id = Convert.ToInt32(stackLayout.ClassId);
            GetData(id);
        }

        public async Task GetData(int index)
        {
            var city = Models.CountryManager.GetCityById(index);

            Searchboxtxtbox.Text = city.name;
            _UserData.Country = Models.CountryManager.GetCountryName(Convert.ToInt32(city.countryID));
            _UserData.City = city.name;
            _UserData.Latitude = city.latitude;
            _UserData.LatDir = city.latDir;
            _UserData.Longitude = city.longitude;
            _UserData.LongDir = city.longDir;
            _UserData.Timezone = city.gmtdiff;
            // Pushes without animation, and only after that push completes is this page removed.
            await Navigation.PushAsync(new UserDetailsPage(_UserData), false);
            Navigation.RemovePage(this);
        }


        private async void GetLocation_Click(object sender, EventArgs e)
        {
        }
    }
}
