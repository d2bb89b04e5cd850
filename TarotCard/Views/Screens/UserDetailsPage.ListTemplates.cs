/*
 * Builds the row templates for the country and city lists on the user details page. Each row is a
 * tappable vertical stack holding one label bound to the item's name and styled with the
 * "Subtitle" style. The stack's ClassId, and for countries also its AutomationId, carries the
 * bound item's values on the tapped view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TarotCard.Models;
using TarotCard.Views.Screens;
using Xamarin.Essentials;
using TarotCard.Interfaces;
using System.Net.Http;

namespace TarotCard.Views.Screens
{
    public partial class UserDetailsPage : ContentPage
    {
        private void SetListTemplates()
        {
            // DataTemplate calls the factory once per cell it creates, so every row gets its own
            // stack, tap recognizer and label.
            CountryListView.ItemTemplate = new DataTemplate(CreateCountryCell);
            CityListView.ItemTemplate = new DataTemplate(CreateCityCell);
        }

        private object CreateCountryCell()
        {
            var stack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10, 3)
            };
            // Country rows put name in ClassId and id in AutomationId, while city rows put id in
            // ClassId, so each tap handler finds different values there.
            stack.SetBinding(Element.ClassIdProperty, "name");
            stack.SetBinding(Element.AutomationIdProperty, "id");

            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.Tapped += OnTapped;
            stack.GestureRecognizers.Add(tap);

            var label = new Label { FontSize = 16 };
            label.SetBinding(Label.TextProperty, "name");
            label.Style = GetStyle("Subtitle");
            stack.Children.Add(label);

            return new ViewCell { View = stack };
        }

        private object CreateCityCell()
        {
            var stack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10, 3)
            };
            stack.SetBinding(Element.ClassIdProperty, "id");

            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.Tapped += OnTappedCity;
            stack.GestureRecognizers.Add(tap);

            var label = new Label { FontSize = 16 };
            label.SetBinding(Label.TextProperty, "name");
            label.Style = GetStyle("Subtitle");
            stack.Children.Add(label);

            return new ViewCell { View = stack };
        }

        /// <summary>
        /// Page resources win over application resources for the same key. A missing key or a
        /// non-Style value yields null, which leaves the label unstyled.
        /// </summary>
        private Style GetStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
