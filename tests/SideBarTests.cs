/*
 * Tests the side menu and the prompts around it by driving the app from a fresh install. The
 * fixture gives every test in the class one shared sign-in service process, so its printed lines
 * collect across tests. Some tests write the stored like counter directly so the like prompt
 * appears without six restarts. The update test changes a process-wide flag and must reset it
 * afterwards.
 */
using System.Linq;
using Android.Emulator;
using TarotCard.Models;
using Xamarin.Google.Android.Play.Core.AppUpdate;
using Xunit;

public class SideBarTests : IClassFixture<SignInService>
{
    readonly SignInService service;
    public SideBarTests(SignInService service) { this.service = service; }

    [Fact]
    public void SettingsShowTheSavedKundaliStyleAndSaveTheChosenOne()
    {
        var phone = PhoneSteps.Started();
        phone.Menu("Settings");
        // On a fresh install the first option is selected, so tapping the first empty option picks
        // the second style.
        phone.Shows("[1] (x)\nNorth Indian Style\n[2] ( )");
        phone.Tap("( )");
        phone.Tap("(Submit)");
        Assert.Equal("SouthIndian", SettingManager.GetLang().KundaliStyle);
        Assert.Contains("GetStarted", phone.Screen.Split('\n')[0]);
        phone.Menu("Settings");
        phone.Shows("[1] ( )\nNorth Indian Style\n[2] (x)");
    }

    [Fact]
    public void FeedbackIsSentOnlyWithText()
    {
        var phone = PhoneSteps.Started();
        phone.Menu("Send Feedback");
        // Submitting with no text keeps the popup open. The Single check below shows that this
        // attempt sent nothing, since the service's lines are shared by the whole class.
        phone.Tap("(Submit)");
        Assert.StartsWith("=== popup SendFeedbackPopUp", phone.Screen);
        phone.Type("<Your suggestion>", "More decks, please");
        phone.Tap("(Submit)");
        // The service receives the text in its own process, so the test looks again until the line
        // appears.
        phone.LookUntil(() => service.Printed.Contains("feedback from anonymous: More decks, please"));
        Assert.Contains("feedback from anonymous: More decks, please", service.Printed);
        Assert.Single(service.Printed, l => l.StartsWith("feedback"));
        Assert.StartsWith("=== SideBar", phone.Screen);
    }

    [Fact]
    public void ALinkItemOpensItsAddress()
    {
        var phone = PhoneSteps.Started();
        phone.Menu("Obralin Website");
        // A link item shows up as the last thing the phone said, not as a page change.
        Assert.Equal("browser opens https://www.tarot-publisher.example/", phone.Said.Last());
        phone.Menu("Rate Us");
        Assert.Equal("opens http://play.google.com/store/apps/details?id=tarotcard", phone.Said.Last());
    }

    [Fact]
    public void ClosingTheLoginPageLeavesTheUserWhereTheyWere()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Menu("Login");
        // Back from the login page returns to the card-type page reached before the menu was
        // opened.
        phone.Do("back");
        Assert.Equal("=== SideBar > NavigationPage > SelectCardType ===", phone.Screen.Split('\n')[0]);
    }

    static Phone BackOnSelectCardType()
    {
        var phone = PhoneSteps.Started();
        phone.Tap("Get Started");
        phone.Do("back");
        return phone;
    }

    [Fact]
    public void TheLikePromptComesFromTheSixthStart()
    {
        var phone = PhoneSteps.Started();
        // Started counts as the first start; these four restarts are starts two to five, and their
        // phones are not kept.
        for (var start = 2; start <= 5; start++) PhoneSteps.Restart();
        phone = PhoneSteps.Restart();
        Assert.Equal(6, ApplikeModel.Get().LikeCount);
        phone.Tap("Get Started");
        phone.Do("back");
        // At six starts, leaving the card-type page with back shows the like prompt instead of the
        // exit toast.
        Assert.StartsWith("=== popup LikeAppPopUp", phone.Screen);
    }

    [Theory]
    [InlineData("(Yes)", "=== popup RateAppPopUp")]
    [InlineData("(No)", "=== popup SendFeedbackPopUp")]
    [InlineData("(Can't Decide)", "=== SideBar")]
    public void EachLikeAnswerResetsTheCountAndLeadsOn(string answer, string next)
    {
        var phone = PhoneSteps.Started();
        // Writing six into the stored counter brings up the prompt on the next back, without any
        // restarts.
        ApplikeModel.Update(new ApplikeModel.Applike { LikeCount = 6 });
        phone.Tap("Get Started");
        phone.Do("back");
        phone.Tap(answer);
        Assert.StartsWith(next, phone.Screen);
        // Whatever the answer, the counter goes back to zero.
        Assert.Equal(0, ApplikeModel.Get().LikeCount);
    }

    [Fact]
    public void RatingOpensTheStoreAndDecliningNeverAsksAgain()
    {
        var phone = PhoneSteps.Started();
        ApplikeModel.Update(new ApplikeModel.Applike { LikeCount = 6 });
        phone.Tap("Get Started");
        phone.Do("back");
        phone.Tap("(Yes)");
        phone.Tap("(Yes)");
        Assert.Equal("opens http://play.google.com/store/apps/details?id=tarotcard", phone.Said.Last());
        // The earlier answer reset the counter, so it is raised to six again to bring the prompt
        // back.
        ApplikeModel.Update(new ApplikeModel.Applike { LikeCount = 6 });
        phone.Do("back");
        phone.Tap("(Yes)");
        phone.Tap("(No)");
        Assert.True(ApplikeModel.Get().IsNeverShow);
        phone.Do("back");
        // After declining, back on the card-type page gives the exit toast instead of the prompt.
        Assert.Equal("toast: Press back again to exit", phone.Said.Last());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheUpdatePromptShowsWhenTheStoreHasANewerVersion(bool newer)
    {
        // The flag is static and lasts for the whole process, so finally resets it even when an
        // assertion fails. Tests in this assembly do not run in parallel, so no other test sees it
        // set.
        AppUpdateManagerFactory.NewerVersionPublished = newer;
        try
        {
            var phone = PhoneSteps.Install();
            // A fresh install opens with the update popup only when a newer version is reported.
            // After Update Now, the first-start language page is still reached.
            Assert.Equal(newer, phone.Screen.StartsWith("=== popup UpdateAppPopUp"));
            if (!newer) return;
            phone.Tap("(Update Now)");
            Assert.Equal("opens http://play.google.com/store/apps/details?id=tarotcard", phone.Said.Last());
            Assert.StartsWith("=== SideBar > NavigationPage > ChooseLanguage", phone.Screen);
        }
        finally { AppUpdateManagerFactory.NewerVersionPublished = false; }
    }
}
