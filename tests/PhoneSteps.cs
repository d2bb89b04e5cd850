using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Emulator;
using TarotCard.Droid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the app as a user does: started through its Android head on the device stand-in, driven by taps and typing.
static class PhoneSteps
{
    public static Phone Install()
    {
        // Each install gets a new database file, so no test sees data from another.
        TarotCard.App.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");
        return Restart();
    }

    /// <summary>
    /// Restart keeps the database path, so saved data survives it.
    /// </summary>
    public static Phone Restart() => Phone.Launch(typeof(MainActivity));

    // A fresh install taken through its first start in English, on Get Started.
    public static Phone Started()
    {
        var phone = Install();
        phone.Tap("Submit");
        return phone;
    }

    public static void Tap(this Phone phone, string text, bool last = false) => phone.Do("tap " + Number(phone, text, last));

    public static void Type(this Phone phone, string field, string text) => phone.Do($"type {Number(phone, field, false)} {text}");

    public static void Menu(this Phone phone, string item)
    {
        phone.Do("menu");
        phone.Tap(item);
    }

    static string Number(Phone phone, string text, bool last)
    {
        // This matches a numbered line holding the text anywhere after the number, so "Submit"
        // also finds "[3] (Submit)".
        var pattern = @"^\[(\d+)\][^\n]*" + Regex.Escape(text);
        phone.LookUntil(() => Regex.IsMatch(phone.Screen, pattern, RegexOptions.Multiline));
        var found = Regex.Matches(phone.Screen, pattern, RegexOptions.Multiline);
        Assert.True(found.Count > 0, $"nothing to tap with '{text}' on:\n{phone.Screen}");
        // With last set, the final match is used when the text occurs more than once.
        return (last ? found.Last() : found.First()).Groups[1].Value;
    }

    // Background work may still be drawing the page: look again for a while.
    public static void LookUntil(this Phone phone, Func<bool> shown)
    {
        // At most 20 extra empty steps are taken. It returns quietly if the screen never shows the
        // text, so callers assert afterwards.
        for (var look = 0; !shown() && look < 20; look++) phone.Do("");
    }

    public static void Shows(this Phone phone, string text)
    {
        phone.LookUntil(() => phone.Screen.Contains(text));
        Assert.Contains(text, phone.Screen);
    }

    // The numbers of the cards of the deck, in the order they lie.
    public static string[] Deck(this Phone phone)
    {
        phone.LookUntil(() => phone.Screen.Contains("<Card> ["));
        // When several card lines are on screen, the longest is taken as the deck.
        return Regex.Matches(phone.Screen.Split('\n').Where(l => l.StartsWith("<Card> [")).OrderBy(l => l.Length).Last(), @"\[(\d+)\]").Select(m => m.Groups[1].Value).ToArray();
    }
}
