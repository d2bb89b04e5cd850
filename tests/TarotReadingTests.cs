/*
 * Checks the tarot reading flow end to end: choosing a language on first start, picking cards from
 * the shuffled deck, and the reading shown for each card. Expected readings come from the
 * tab-separated data the app ships, matched by question and card name. The card behind a deck
 * position is read from the app's global list. The last test skips the screens and checks through
 * the language model that, in both languages, every question has a reading for every card and
 * every interface text is filled.
 */
using System;
using System.Linq;
using TarotCard.Classes;
using TarotCard.Models;
using Xunit;
using static TarotCard.Models.LalKitabKundaliManager;

public class TarotReadingTests
{
    [Fact]
    public void FirstStartShowsChooseLanguageOverTheMenu()
    {
        var phone = PhoneSteps.Install();
        Assert.StartsWith("=== SideBar > NavigationPage > ChooseLanguage ===", phone.Screen);
        // On a fresh install, the fourth screen line already shows a selected option.
        Assert.Contains("(x)", phone.Screen.Split('\n')[3]);
        phone.Do("menu");
        Assert.StartsWith("=== SideBar > ContentPage ===", phone.Screen);
        foreach (var item in new[] { "Home", "Your Details", "Settings", "Change Language", "Send Feedback", "Login" })
            Assert.Contains(" · " + item, phone.Screen);
    }

    [Fact]
    public void FirstStartInHindiEndsOnGetStartedAndTheNextStartSkipsChooseLanguage()
    {
        var phone = PhoneSteps.Install();
        phone.Tap("Hindi");
        // Tapping Hindi moves the selection to the sixth line.
        Assert.Contains("(x)", phone.Screen.Split('\n')[5]);
        phone.Tap("Submit");
        Assert.Equal("=== SideBar > NavigationPage > GetStarted ===", phone.Screen.Split('\n')[0]);
        Assert.Contains("(शुरू करें)", phone.Screen);

        // The choice is stored, so the next start goes straight to the start page, with the menu
        // in Hindi.
        phone = PhoneSteps.Restart();
        Assert.Contains("GetStarted", phone.Screen.Split('\n')[0]);
        phone.Do("menu");
        Assert.Contains("भाषा बदलें", phone.Screen);
    }

    // The reading shown for a card is the stored one for that card under the question asked.
    static void AssertReading(Android.Emulator.Phone phone, string language, TarotPages question, int card)
    {
        var name = ((TarotCardEnum)card).ToString();
        // Single requires exactly one row for the question and card; columns three and four hold
        // the texts the card must show.
        var row = Globals.ReadData("Tarot." + language + ".tsv").Split('\n').Select(r => r.Split('\t')).Single(f => f[0] == question.ToString() && f[1] == name);
        Assert.Contains($"<{name}> · {row[2]} · {row[3]}", phone.Screen);
    }

    [Fact]
    public void OneCardReadingShowsThePickedCardsReadingForTheQuestion()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Tap("One Card");
        phone.Tap("Will I find love?");
        phone.Shows("Will I find love?");
        // Taps the sixth card in deck order; the global list at the same index gives its card
        // number as text.
        phone.Do("tap " + phone.Deck()[5]);
        var card = int.Parse(Globals.predDataModels[5].Title);
        phone.Tap("Show Reading");
        phone.Shows("Will I find love?");
        phone.Tap("<Card>");
        AssertReading(phone, "en", TarotPages.FindLove, card);
    }

    [Fact]
    public void ThreeCardReadingInHindiShowsEachPickedCard()
    {
        var phone = PhoneSteps.Install();
        phone.Tap("Hindi");
        phone.Tap("Submit");
        phone.Tap("शुरू करें");
        phone.Tap("तीन कार्ड");
        phone.Tap("क्या मुझे सफलता मिलेगी?");
        // Picks the cards at positions 0, 40 and 77, and reads their numbers from the same indexes
        // of the global list.
        foreach (var position in new[] { 0, 40, 77 }) phone.Do("tap " + phone.Deck()[position]);
        var cards = new[] { 0, 40, 77 }.Select(p => int.Parse(Globals.predDataModels[p].Title)).ToArray();
        phone.Tap("रीडिंग देखें");
        phone.Shows("क्या मुझे सफलता मिलेगी?");
        for (var i = 0; i < 3; i++) phone.Tap("<Card>");
        foreach (var card in cards) AssertReading(phone, "hi", TarotPages.Successfull, card);
    }

    [Fact]
    public void ShowReadingWithTooFewCardsSaysSo()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Tap("Three Cards");
        phone.Tap("Yes or No?");
        // Only one card is picked although the spread needs three, so Show Reading must stay on
        // the card page.
        phone.Do("tap " + phone.Deck()[3]);
        phone.Tap("Show Reading");
        Assert.Equal("toast: Please select any three cards", phone.Said.Last());
        Assert.Contains("TotalCards", phone.Screen.Split('\n')[0]);
    }

    [Fact]
    public void MuteSurvivesARestartAndSilencesTheCards()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Tap("<UnMuteIcon>");
        // The mute choice must survive a restart, and a whole reading and a shuffle afterwards
        // must play no sound.
        phone = PhoneSteps.Restart();
        phone.Tap("Get Started");
        Assert.Contains("<MuteIcon>", phone.Screen);
        phone.Tap("One Card");
        phone.Tap("Yes or No?");
        phone.Do("tap " + phone.Deck()[0]);
        phone.Tap("Show Reading");
        phone.Tap("<Card>");
        phone.Menu("Home");
        phone.Tap("Get Started");
        phone.Tap("One Card");
        phone.Tap("Yes or No?");
        phone.Tap("(Shuffle)");
        Assert.DoesNotContain(phone.Said, l => l.StartsWith("plays"));
    }

    [Fact]
    public void BackTwiceOnSelectCardTypeEndsTheApp()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Do("back");
        Assert.Equal("toast: Press back again to exit", phone.Said.Last());
        Assert.False(phone.Closed);
        phone.Do("back");
        Assert.True(phone.Closed);
    }

    [Theory]
    [InlineData("en")]
    [InlineData("hi")]
    public void EveryQuestionHasAReadingOfEveryCardAndEveryTextIsThere(string language)
    {
        // Install gives a fresh database; the language is then written directly and reloaded,
        // without going through the screens.
        PhoneSteps.Install();
        SettingManager.UpdateLang(new SettingManager.SettingsModel { SelectedLanguageCode = language });
        Globals.GetInterfaceLanguage();
        foreach (TarotPages question in Enum.GetValues(typeof(TarotPages)))
            foreach (TarotCardEnum card in Enum.GetValues(typeof(TarotCardEnum)))
            {
                var reading = Language.GetTarotValue(Language.AstroTopic.Tarot, question.ToString(), card.ToString());
                // The null check on the reading comes first, so a missing entry fails the
                // assertion instead of throwing.
                Assert.False(string.IsNullOrWhiteSpace(reading?.Comment) || string.IsNullOrWhiteSpace(reading.Val), $"{question} {card}");
            }
        // Every property of the interface text group must hold a non-blank string in the chosen
        // language; the failure message names the property.
        foreach (var text in typeof(P1).GetProperties())
            Assert.False(string.IsNullOrWhiteSpace((string)text.GetValue(Globals.InterfaceLangModel.Horoscope.P1)), text.Name);
    }
}
