/*
 * Collects a person's birth details (name, gender, date, time, country, city, coordinates and time
 * zone), checks them and saves them as a user record. Page labels are filled from the interface
 * language model, and the form is filled from the shared UserData when the page appears. Typing a
 * country shows matching countries; tapping one loads that country's cities into CityList, which
 * the city box then filters and which supplies coordinates and time zone once a city is tapped.
 * Submit copies the form back into UserData, updates or inserts the user by case-insensitive name,
 * adds a birth record and returns to the previous page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TarotCard.Classes;
using TarotCard.Interfaces;
using TarotCard.Models;
using static TarotCard.Models.CountryManager;
using static TarotCard.Models.UserManager;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TarotCard.Views.Screens
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserDetailsPage : ContentPage
    {
        /// <summary>
        /// Record shared by every handler: filled into the form on appearing, written back before
        /// opening the city page and on submit, and passed on to storage.
        /// </summary>
        UserData UserData = new UserData();
        /// <summary>
        /// Cities of the last tapped country. Filled by OnTapped, filtered by the city box and
        /// searched by id in OnTappedCity; emptied whenever the country text changes.
        /// </summary>
        List<CityModel> CityList = new List<CityModel>();
        List<CountryModel> CountryList = new List<CountryModel>();
        public UserDetailsPage()
        {
            InitializeComponent();
            SetListTemplates();
            LoadInterface();
        }

        /// <summary>
        /// The page's labels are set up here, but the form itself is filled from userData only
        /// later, in the Appearing handler, so assigning it after LoadInterface still takes effect.
        /// </summary>
        public UserDetailsPage(UserData userData)
        {
            InitializeComponent();
            SetListTemplates();
            LoadInterface();
            UserData = userData;
        }

        /// <summary>
        /// The returned task finishes once the label update is queued to the main thread, not when
        /// the labels are set, so callers that skip awaiting it are not held up.
        /// </summary>
        public async Task LoadInterface()
        {
            await Task.Run(async () =>
            {
                // Label texts must be set on the UI thread, so the work queued from the background
                // task is sent back to it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                    SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.YourDetails;
                    EYBD.Text = Globals.InterfaceLangModel.Horoscope.P1.EnterYourBirthDetails;
                    PDetails.Text = Globals.InterfaceLangModel.Horoscope.P1.PersonDetails;
                    NameHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Name;
                    GenderHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Gender;
                    BirthDetailsHead.Text = Globals.InterfaceLangModel.Horoscope.P1.BirthDetails;
                    DateHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Date;
                    TimeHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Time;
                    BirthPlaceHead.Text = Globals.InterfaceLangModel.Horoscope.P1.BirthPlace;
                    CountryHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Country;
                    PlaceHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Place;
                    LongHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Long;
                    LatHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Lat;
                    TimezoneHead.Text = Globals.InterfaceLangModel.Horoscope.P1.TimeZone;
                    SubmitHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Submit;
                });
            });
        }
        private void ContentPage_Appearing(object sender, EventArgs e)
        {

            LoadPageData();
        }

        /// <summary>
        /// The suggestion panels start hidden; direction tags and the combined "City,Country" line
        /// are only overwritten when the stored values are not blank.
        /// </summary>
        public void LoadPageData()
        {
            firstname.Text = UserData.Name;
            DateOB.Text = UserData.Dob;
            BirthTime.Text = UserData.BirthTime;
            Longitudelbl.Text = UserData.Longitude;
            Timezonelbl.Text = UserData.Timezone;

            if (!string.IsNullOrWhiteSpace(UserData.LongDir))
            {
                LongDir.Text = UserData.LongDir;
                FrameLongDir.ClassId = UserData.LongDir;
            }

            Latitudelbl.Text = UserData.Latitude;

            if (!string.IsNullOrWhiteSpace(UserData.LatDir))
            {
                LatDir.Text = UserData.LatDir;
                FrameLatDir.ClassId = UserData.LatDir;
            }

            if (!string.IsNullOrWhiteSpace(UserData.City) && !string.IsNullOrWhiteSpace(UserData.Country))
            {
                CityLblFull.Text = UserData.City + "," + UserData.Country;
            }

            CountryLbl.Text = UserData.Country;
            CityLbl.Text = UserData.City;
            StackList.IsVisible = false;
            StackCityList.IsVisible = false;
            // Gender is a bool: true checks the male button, false the female one, so a fresh
            // record with the default false shows as female.
            if (UserData.Gender)
            {
                Malerbtn.IsChecked = true;
            }
            else
            {
                FeMalerbtn.IsChecked = true;
            }
        }
        /// <summary>
        /// Saves every field into UserData before leaving, so nothing typed so far is lost when the
        /// city page opens. The new page is pushed first and this one removed after, so the
        /// navigation stack never becomes empty.
        /// </summary>
        private async void CityLbl_Focused(object sender, FocusEventArgs e)
        {

            UserData.Name = firstname.Text;
            if (Malerbtn.IsChecked)
            {
                UserData.Gender = true;
            }
            if (FeMalerbtn.IsChecked)
            {
                UserData.Gender = false;
            }
            UserData.Dob = DateOB.Text;
            UserData.BirthTime = BirthTime.Text;
            UserData.Longitude = Longitudelbl.Text;
            UserData.LongDir = LongDir.Text;
            UserData.Latitude = Latitudelbl.Text;
            UserData.LatDir = LatDir.Text;
            UserData.City = CityLbl.Text;
            UserData.Country = CountryLbl.Text;
            UserData.Timezone = Timezonelbl.Text;
            UserData.Active = false;
            await Navigation.PushAsync(new SelectCityPage(UserData));
            Navigation.RemovePage(this);
        }
        /// <summary>
        /// The first block of checks only marks each invalid field with a red border and error
        /// label, so all problems show at once. The nested checks after it repeat them, add the
        /// gender requirement, and save only when every check passes.
        /// </summary>
        private async void Submit_Clicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(firstname.Text))
            {

                NameError.IsVisible = false;
                FrameName.BorderColor = Color.LightGray;
            }
            else
            {

                NameError.IsVisible = true;
                FrameName.BorderColor = Color.Red;
                // Only a missing name moves focus; other missing fields are only marked.
                firstname.Focus();
            }

            if (!string.IsNullOrEmpty(DateOB.Text))
            {

                DateError.IsVisible = false;
                FrameDate.BorderColor = Color.LightGray;
            }
            else
            {

                DateError.IsVisible = true;
                FrameDate.BorderColor = Color.Red;

            }
            if (!string.IsNullOrEmpty(BirthTime.Text))
            {

                TimeError.IsVisible = false;
                FrameTime.BorderColor = Color.LightGray;
            }
            else
            {

                TimeError.IsVisible = true;
                FrameTime.BorderColor = Color.Red;
            }
            if (!string.IsNullOrEmpty(CountryLbl.Text))
            {

                CountryError.IsVisible = false;
                FrameCountry.BorderColor = Color.LightGray;
            }
            else
            {

                CountryError.IsVisible = true;
                FrameCountry.BorderColor = Color.Red;
            }
            if (!string.IsNullOrEmpty(CityLbl.Text))
            {

                CityError.IsVisible = false;
                FrameCity.BorderColor = Color.LightGray;
            }
            else
            {

                CityError.IsVisible = true;
                FrameCity.BorderColor = Color.Red;

            }
            if (decimal.TryParse(Longitudelbl.Text, out _))
            {

                LatError.IsVisible = false;
                FrameLong.BorderColor = Color.LightGray;
            }
            else
            {

                LatError.IsVisible = true;
                FrameLong.BorderColor = Color.Red;
            }
            if (decimal.TryParse(Latitudelbl.Text, out _))
            {

                // One error label covers both coordinates, so a valid latitude hides it only when
                // the longitude also parsed.
                LatError.IsVisible = !decimal.TryParse(Longitudelbl.Text, out _);
                FrameLat.BorderColor = Color.LightGray;
            }
            else
            {
                FrameLat.BorderColor = Color.Red;
                LatError.IsVisible = true;
            }
            if (!string.IsNullOrEmpty(Timezonelbl.Text))
            {

                ZoneError.IsVisible = false;
                FrameZone.BorderColor = Color.LightGray;
            }
            else
            {

                ZoneError.IsVisible = true;
                FrameZone.BorderColor = Color.Red;

            }
            // Each level must pass before the next is tested; any failure simply ends the handler
            // with nothing saved.
            if (!string.IsNullOrEmpty(firstname.Text))
            {
                if (Malerbtn.IsChecked || FeMalerbtn.IsChecked)
                {
                    if (!string.IsNullOrEmpty(DateOB.Text))
                    {
                        if (!string.IsNullOrEmpty(BirthTime.Text))
                        {
                            if (!string.IsNullOrEmpty(CountryLbl.Text))
                            {
                                if (!string.IsNullOrEmpty(CityLbl.Text))
                                {
                                    if (decimal.TryParse(Longitudelbl.Text, out _))
                                    {
                                        if (decimal.TryParse(Latitudelbl.Text, out _))
                                        {
                                            if (!string.IsNullOrEmpty(Timezonelbl.Text))
                                            {
                                                UserData.Name = firstname.Text;
                                                UserData.Dob = DateOB.Text;
                                                UserData.BirthTime = BirthTime.Text;
                                                // Adding 0.00m gives the decimal at least two
                                                // places, so "12.5" is stored as "12.50" and "77" as
                                                // "77.00"; longer input such as "12.3456" keeps its
                                                // places.
                                                UserData.Longitude = Convert.ToString(Convert.ToDecimal(Longitudelbl.Text) + 0.00m);
                                                UserData.LongDir = LongDir.Text;
                                                UserData.Latitude = Convert.ToString(Convert.ToDecimal(Latitudelbl.Text) + 0.00m);
                                                UserData.LatDir = LatDir.Text;
                                                UserData.City = CityLbl.Text;
                                                UserData.Country = CountryLbl.Text;
                                                UserData.Timezone = Timezonelbl.Text;
                                                // Submitting always saves the record with Active set
                                                // to false.
                                                UserData.Active = false;
                                                if (Malerbtn.IsChecked)
                                                {
                                                    UserData.Gender = true;
                                                }
                                                if (FeMalerbtn.IsChecked)
                                                {
                                                    UserData.Gender = false;
                                                }
                                                // Names are matched without regard to case, so
                                                // "Anna" and "anna" are the same user: the stored Id
                                                // is copied over and that record updated; otherwise
                                                // a new one is inserted.
                                                var FindUser = UserManager.GetUser().FirstOrDefault(u => u.Name.ToLower() == UserData.Name.ToLower());
                                                if (FindUser != null)
                                                {
                                                    UserData.Id = FindUser.Id;
                                                    UserManager.UpdateUser(UserData);

                                                }
                                                else
                                                {
                                                    UserManager.InsertUser(UserData);
                                                }
                                                await Globals.AddBirthRecord(UserData);
                                                Globals.TostMessage("Your data has been updated");

                                                // The pop is not awaited, so the handler ends while
                                                // the page is still closing.
                                                Navigation.PopAsync();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The date box only shows text; focusing it opens the hidden date picker instead of the
        /// keyboard.
        /// </summary>
        private void DateOB_Focused(object sender, FocusEventArgs e)
        {
            DatePicker.Focus();
        }

        /// <summary>
        /// Both selecting and closing the picker write the date, e.g. 5 March 1990 becomes "5 Mar
        /// 1990", so closing without a change still fills in the picker's current date.
        /// </summary>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            DatePicker.Unfocus();
            DateOB.Text = DatePicker.Date.ToString("d MMM yyyy");

        }

        private void DatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            DatePicker.Unfocus();
            DateOB.Text = DatePicker.Date.ToString("d MMM yyyy");
        }

        private void BirthTime_Focused(object sender, FocusEventArgs e)
        {
            BirthPicker.Focus();
        }

        private void BirthPicker_Unfocused(object sender, FocusEventArgs e)
        {
            // The picker's TimeSpan text, such as "14:30:00", is parsed as a time today and
            // reformatted to "2:30 PM"; ToUpper keeps AM/PM in capitals where the culture gives
            // lowercase.
            BirthTime.Text = Convert.ToDateTime(BirthPicker.Time.ToString()).ToString("h:mm tt").ToUpper();
        }

        /// <summary>
        /// The frame's ClassId holds the current direction and each tap flips it: "E" becomes "W",
        /// and "W" or any other value, including none, becomes "E".
        /// </summary>
        private void LongDir_Focused(object sender, EventArgs e)
        {
            if (((Frame)sender).ClassId == "E")
            {
                FrameLongDir.ClassId = "W";
                LongDir.Text = "W";
            }
            else
            {
                FrameLongDir.ClassId = "E";
                LongDir.Text = "E";
            }
        }
        /// <summary>
        /// Same toggle for latitude: "N" becomes "S", and anything else becomes "N".
        /// </summary>
        private void LatDir_Focused(object sender, EventArgs e)
        {
            if (((Frame)sender).ClassId == "N")
            {
                FrameLatDir.ClassId = "S";
                LatDir.Text = "S";
            }
            else
            {
                FrameLatDir.ClassId = "N";
                LatDir.Text = "N";

            }

        }

        /// <summary>
        /// Clearing CityList first stops cities of a previously chosen country from being offered
        /// after the country text changes. The panel is shown and then hidden again when the text
        /// is blank or no country matches.
        /// </summary>
        public void CountryLbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            CityList.Clear();
            StackList.IsVisible = true;
            var countries = CountryManager.GetCountryList(e.NewTextValue);
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                StackList.IsVisible = false;
                return;
            }
            if (countries.Count == 0)
            {
                StackList.IsVisible = false;
                return;
            }

            CountryListView.ItemsSource = CountryManager.GetCountryList(e.NewTextValue);


        }

        /// <summary>
        /// The tapped row carries the country id in AutomationId and the country name in ClassId.
        /// Setting the country text can raise a text-changed event that clears CityList, so the
        /// cities are loaded only after it and the suggestion panel is hidden last.
        /// </summary>
        public void OnTapped(object sender, EventArgs e)
        {

            var sl = (StackLayout)sender;
            int id = Convert.ToInt32(sl.AutomationId);
            CountryLbl.Text = sl.ClassId;
            CityList = CountryManager.GetCityList(id);
            StackList.IsVisible = false;
            CountryListView.ItemsSource = null;
        }

        /// <summary>
        /// Suggestions are cities whose name starts with the typed text, ignoring case: "lon"
        /// matches "London" but not "Barcelona". The panel closes when the text is blank or nothing
        /// matches.
        /// </summary>
        public void CityLbl_TextChanged(object sender, TextChangedEventArgs e)
        {
            StackCityList.IsVisible = true;

            var cities = CityList.Where(s => s.name.ToLower().StartsWith(e.NewTextValue.ToLower())).ToList();
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                StackCityList.IsVisible = false;
            }
            else if (cities.Count == 0)
            {
                StackCityList.IsVisible = false;
            }
            else
            {
                CityListView.ItemsSource = CityList.Where(s => s.name.ToLower().StartsWith(e.NewTextValue.ToLower())).ToList();
            }


            // The combined "City,Country" line is refreshed while typing, even for a city name
            // that matches no suggestion.
            if (!string.IsNullOrWhiteSpace(CountryLbl.Text) && !string.IsNullOrWhiteSpace(CityLbl.Text))
            {
                CityLblFull.Text = CityLbl.Text + "," + CountryLbl.Text;
            }



        }

        /// <summary>
        /// The tapped row's ClassId holds the city id. A city found in CityList fills the
        /// coordinates, direction tags and time zone from its gmtdiff value; an unknown id or a
        /// city with a blank name changes nothing.
        /// </summary>
        public void OnTappedCity(object sender, EventArgs e)
        {
            var Item = (StackLayout)sender;
            var City = CityList.FirstOrDefault(u => u.id == Convert.ToInt32(Item.ClassId));

            if (!string.IsNullOrWhiteSpace(City?.name))
            {
                Longitudelbl.Text = City.longitude;
                LongDir.Text = City.longDir;
                FrameLongDir.ClassId = City.longDir;
                Latitudelbl.Text = City.latitude;
                LatDir.Text = City.latDir;
                FrameLatDir.ClassId = City.latDir;
                Timezonelbl.Text = City.gmtdiff;
                // Setting the city text can run the city text-changed handler and show suggestions
                // again, so the panel is hidden only after this.
                CityLbl.Text = City.name;
                if (!string.IsNullOrWhiteSpace(CountryLbl.Text) && !string.IsNullOrWhiteSpace(CityLbl.Text))
                {
                    CityLblFull.Text = CityLbl.Text + "," + CountryLbl.Text;
                }
                StackCityList.IsVisible = false;
            }

        }

        /// <summary>
        /// A tap outside the lists closes both suggestion panels without changing any field.
        /// </summary>
        public void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            StackList.IsVisible = false;
            StackCityList.IsVisible = false;
        }
    }
}
