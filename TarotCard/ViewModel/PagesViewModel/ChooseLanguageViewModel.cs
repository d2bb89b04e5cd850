/*
 * Backs the language choice page. It lists Language.All as checkable items with the saved language
 * checked, lets a tap check one, and on submit saves the choice, loads that language's text and
 * restarts at SideBar. The heading and button texts are read from the loaded interface text each
 * time they are bound.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using TarotCard.Classes;
using TarotCard.Models;
using TarotCard.Views.Forms;
using Xamarin.Forms;

namespace TarotCard.ViewModel.PagesViewModel
{
    public class ChooseLanguageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Heading => Globals.InterfaceLangModel.Horoscope.P1.ChooseLang;
        public string SubmitBtnText => Globals.InterfaceLangModel.Horoscope.P1.Submit;
        public List<LanguageModel.Language> Languages { get; private set; }
        public ICommand SelectLanguageCommand { get; }
        public ICommand SubmitCommand { get; }

        public ChooseLanguageViewModel()
        {
            var saved = SettingManager.GetLang().SelectedLanguageCode;
            Languages = Language.All.Select(l => new LanguageModel.Language { LanguageName = l.Name, LanguageCode = l.Code, IsChecked = l.Code == saved }).ToList();
            SelectLanguageCommand = new Command<LanguageModel.Language>(SelectLanguage);
            SubmitCommand = new Command(Submit);
        }

        // The tapped language is checked alone.
        void SelectLanguage(LanguageModel.Language language)
        {
            // The list is rebuilt with new items instead of being edited, and the Languages change
            // is raised so the bound list redraws; items match by code.
            Languages = Languages.Select(l => new LanguageModel.Language { LanguageName = l.LanguageName, LanguageCode = l.LanguageCode, IsChecked = l.LanguageCode == language.LanguageCode }).ToList();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Languages)));
        }

        // Saves the choice and starts over in that language; the first choice ends the first start.
        async void Submit()
        {
            // First throws when nothing is checked, which can happen if the saved code matches no
            // entry and nothing was tapped.
            SettingManager.UpdateLang(new SettingManager.SettingsModel { SelectedLanguageCode = Languages.First(l => l.IsChecked).LanguageCode });
            await Globals.GetInterfaceLanguage();
            // The start count is raised only from below 1, so later submits do not add to it.
            if (AppStartModel.Get().AppStartCount < 1)
                AppStartModel.Raise();
            // A new SideBar is built so that every page reads the newly loaded text.
            Application.Current.MainPage = new SideBar();
        }
    }
}
