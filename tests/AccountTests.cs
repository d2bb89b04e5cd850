using System;
using System.Linq;
using System.Net.Http;
using Android.Emulator;
using TarotCard.Models;
using Xunit;

public class AccountTests : IClassFixture<SignInService>
{
    readonly SignInService service;
    public AccountTests(SignInService service) { this.service = service; }

    static Phone LoginPage()
    {
        var phone = PhoneSteps.Started();
        phone.Menu("Login");
        Assert.Equal("=== Login ===", phone.Screen.Split('\n')[0]);
        return phone;
    }

    static void SignUp(Phone phone, string email)
    {
        phone.Tap("Sign Up");
        phone.Type("<Name>", "Asha");
        phone.Type("<Email>", email);
        phone.Type("<Password>", "moon-42");
        phone.Tap("Sign Up", last: true);
        phone.LookUntil(() => phone.Screen.StartsWith("=== popup AlertPopUp"));
    }

    static void SignIn(Phone phone, string email, string password)
    {
        phone.Type("<Email>", email);
        phone.Type("<Password>", password);
        phone.Tap("(Sign In)", last: true);
        phone.LookUntil(() => !phone.Screen.StartsWith("=== popup LoadScreen"));
    }

    Phone SignedIn(string email)
    {
        var phone = LoginPage();
        SignUp(phone, email);
        phone.Tap("Ok");
        new HttpClient().GetAsync(service.Link(email)).Wait();
        phone.Tap("Sign In");
        SignIn(phone, email, "moon-42");
        return phone;
    }

    [Fact]
    public void SignUpEndsOnTheVerificationMailAlert()
    {
        var phone = LoginPage();
        SignUp(phone, "asha@example.org");
        Assert.StartsWith("=== popup AlertPopUp", phone.Screen);
        Assert.Contains("We have sent you an email", phone.Screen);
        Assert.Contains(service.Printed, l => l.StartsWith("mail to asha@example.org: verify at " + service.Url));
    }

    [Fact]
    public void SignInAfterVerificationLogsInAndTheMenuOffersLogout()
    {
        var phone = SignedIn("ravi@example.org");
        Assert.True(LoginModel.GetUserLoginInfo().Active);
        Assert.Equal("ravi@example.org", LoginModel.GetUserLoginInfo().EmailId);
        phone.Do("menu");
        Assert.Contains(" · Logout", phone.Screen);
        Assert.DoesNotContain(" · Login", phone.Screen);
        phone.Tap("Send Feedback");
        phone.Type("<Your suggestion>", "Lovely cards");
        phone.Tap("(Submit)");
        phone.LookUntil(() => service.Printed.Contains("feedback from ravi@example.org: Lovely cards"));
        Assert.Contains("feedback from ravi@example.org: Lovely cards", service.Printed);
    }

    [Fact]
    public void SignInBeforeVerificationIsRefused()
    {
        var phone = LoginPage();
        SignUp(phone, "mira@example.org");
        phone.Tap("Ok");
        phone.Tap("Sign In");
        SignIn(phone, "mira@example.org", "moon-42");
        Assert.Contains("Your account is not verified", phone.Screen);
        Assert.Null(LoginModel.GetUserLoginInfo());
    }

    [Fact]
    public void AWrongPasswordIsShownAsSuch()
    {
        var phone = SignedIn("dev@example.org");
        phone.Menu("Logout");
        phone.Menu("Login");
        SignIn(phone, "dev@example.org", "sun-7");
        Assert.Contains("\nIncorrect password", phone.Screen);
        Assert.False(LoginModel.GetUserLoginInfo().Active);
    }

    [Theory]
    [InlineData(null, "Please enter your email address")]
    [InlineData("asha@example", "Please enter a valid email address")]
    public void AnEmptyOrMalformedEmailIsRefusedWithoutAskingTheService(string email, string message)
    {
        var phone = LoginPage();
        Environment.SetEnvironmentVariable("ASTRO_API_URL", "http://127.0.0.1:9/");
        try
        {
            if (email != null) phone.Type("<Email>", email);
            phone.Type("<Password>", "moon-42");
            phone.Tap("(Sign In)", last: true);
            Assert.Contains("\n" + message, phone.Screen);
            Assert.Equal("=== Login ===", phone.Screen.Split('\n')[0]);
        }
        finally { Environment.SetEnvironmentVariable("ASTRO_API_URL", service.Url); }
    }

    [Fact]
    public void ForgotPasswordForAnUnknownEmailSaysItDoesNotExist()
    {
        var phone = LoginPage();
        phone.Tap("Forgot Password?");
        phone.Type("<Email>", "nobody@example.org");
        phone.Tap("Recover Password");
        phone.LookUntil(() => phone.Screen.StartsWith("=== popup AlertPopUp"));
        Assert.StartsWith("=== popup AlertPopUp", phone.Screen);
        Assert.Contains("This email id does not exist", phone.Screen);
    }

    [Fact]
    public void ForgotPasswordForAKnownEmailSendsTheLink()
    {
        var phone = SignedIn("lee@example.org");
        phone.Menu("Logout");
        phone.Menu("Login");
        phone.Tap("Forgot Password?");
        phone.Type("<Email>", "lee@example.org");
        phone.Tap("Recover Password");
        phone.LookUntil(() => phone.Screen.StartsWith("=== popup AlertPopUp"));
        Assert.Contains("password recovery link has been sent", phone.Screen);
        Assert.Contains(service.Printed, l => l.StartsWith("mail to lee@example.org: reset password at"));
    }

    [Fact]
    public void LogoutBringsTheLoginItemBack()
    {
        var phone = SignedIn("kai@example.org");
        phone.Menu("Logout");
        Assert.False(LoginModel.GetUserLoginInfo().Active);
        phone.Do("menu");
        Assert.Contains(" · Login", phone.Screen);
    }
}
