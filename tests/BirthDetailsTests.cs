/*
 * Drives the birth-details form through the running app and checks both what the form shows and
 * what gets stored. Helpers find a field by the heading above it, type into it, set the date and
 * time through their pickers, and choose a country and city from their suggestion lists. Each test
 * starts from a fresh install on this page. After Submit the tests read back the stored users and
 * the current person used for calculations, so the form's text, the stored strings and the numeric
 * values are compared in one pass.
 */
using System;
using System.Linq;
using Android.Emulator;
using TarotCard.Classes;
using TarotCard.Models;
using Xunit;

public class BirthDetailsTests
{
    // The number of the field shown under a heading.
    static string Field(Phone phone, string heading)
    {
        // Waits until the heading stands alone on a line, so a heading that only appears inside
        // other text is not taken.
        phone.LookUntil(() => phone.Screen.Contains("\n" + heading + "\n"));
        var lines = phone.Screen.Split('\n').ToList();
        // Takes the first bracketed line after the heading and keeps only the digits between the
        // brackets: for 'Date' followed by '[7] <Pick>' it returns 7. If the heading is still
        // absent, IndexOf gives -1 and the search starts at the top of the screen.
        return lines.Skip(lines.IndexOf(heading) + 1).First(l => l.StartsWith("[")).Split(']')[0].TrimStart('[');
    }

    static void Fill(Phone phone, string heading, string text) => phone.Do($"type {Field(phone, heading)} {text}");

    static Phone DetailsPage()
    {
        var phone = PhoneSteps.Started();
        phone.Menu("Your Details");
        Assert.Contains("UserDetailsPage", phone.Screen.Split('\n')[0]);
        return phone;
    }

    static void FillPerson(Phone phone, string name)
    {
        Fill(phone, "Name", name);
        phone.Tap("Male");
        // Date and Time are not typed directly: tapping the field opens its picker, and the value
        // is typed into the picker.
        phone.Do("tap " + Field(phone, "Date"));
        phone.Type("date picker", "1990-05-14");
        phone.Do("tap " + Field(phone, "Time"));
        phone.Type("time picker", "05:30");
    }

    static void PickPlace(Phone phone, string country, string city)
    {
        // Typing only the first three letters brings up the suggestion list, and tapping the full
        // name then chooses it. Country goes first because the city list follows the chosen
        // country. A name shorter than three letters would make Substring throw.
        Fill(phone, "Country", country.Substring(0, 3));
        phone.Tap(country);
        Fill(phone, "Place", city.Substring(0, 3));
        phone.Tap(city);
    }

    [Fact]
    public void SavingANewPersonStoresThemAndMakesThemCurrent()
    {
        var phone = DetailsPage();
        FillPerson(phone, "Asha");
        PickPlace(phone, "India", "Mumbai");
        // Choosing the city fills the combined place text, each coordinate with a bracketed
        // direction line right after it, and the time zone.
        Assert.Contains("\"Mumbai,India\"", phone.Screen);
        Assert.Contains("\"72.88\"\n[", phone.Screen);
        Assert.Contains("\"19.08\"\n[", phone.Screen);
        Assert.Contains("\"+5.5\"", phone.Screen);
        phone.Tap("(Submit)");
        // Single also proves that exactly one record was added. Stored fields are strings: the
        // date uses the month name, the time is in 12-hour form, and each direction is a separate
        // letter.
        var saved = UserManager.GetUser().Single();
        Assert.Equal(("Asha", "14 May 1990", "5:30 AM", true, "Mumbai", "India", "72.88", "E", "19.08", "N", "+5.5"),
            (saved.Name, saved.Dob, saved.BirthTime, saved.Gender, saved.City, saved.Country, saved.Longitude, saved.LongDir, saved.Latitude, saved.LatDir, saved.Timezone));
        Assert.Equal("toast: Your data has been updated", phone.Said.Last());
        Assert.Contains("GetStarted", phone.Screen.Split('\n')[0]);
        // The current person holds the same birth as numbers: one combined date and time, the
        // coordinates and a numeric time zone.
        var person = Globals.CalcObjects.CurrPerson;
        Assert.Equal(("Asha", new DateTime(1990, 5, 14, 5, 30, 0), 19.08, 72.88, 5.5, true), (person.Name, person.BirthTime, person.Latitude, person.Longitude, person.TimeZone, person.Male));
        phone.Menu("Your Details");
        phone.Shows("\"Asha\"");
        phone.Shows("\"Mumbai,India\"");
        // Changing only the time of the reopened record must update it in place, so exactly one
        // user remains, with the new time.
        phone.Do("tap " + Field(phone, "Time"));
        phone.Type("time picker", "07:15");
        phone.Tap("(Submit)");
        Assert.Equal(("Asha", "7:15 AM"), UserManager.GetUser().Select(u => (u.Name, u.BirthTime)).Single());
    }

    [Fact]
    public void SavingTheSameNameAgainUpdatesItAndAWesternPlaceIsWest()
    {
        var phone = DetailsPage();
        FillPerson(phone, "Asha");
        PickPlace(phone, "India", "Mumbai");
        phone.Tap("(Submit)");
        phone.Menu("Your Details");
        // The second entry differs from the first only in letter case; Single shows it replaced
        // the earlier record and kept the new spelling.
        FillPerson(phone, "asha");
        PickPlace(phone, "United States", "New York");
        phone.Tap("(Submit)");
        var saved = UserManager.GetUser().Single();
        Assert.Equal(("asha", "New York", "W"), (saved.Name, saved.City, saved.LongDir));
        // A western city is stored with W and becomes a negative longitude for the current person.
        Assert.True(Globals.CalcObjects.CurrPerson.Longitude < 0);
    }

    [Fact]
    public void AnEmptyFormShowsEachErrorAndSavesNothing()
    {
        var phone = DetailsPage();
        phone.Tap("(Submit)");
        // Each message must stand on its own line, and the page must not move on.
        foreach (var error in new[] { "Please enter your name", "Please select your birth date", "Please select your birth time", "Please enter your birth country",
                                      "Please enter your birth city", "Please enter the longitude and latitude", "Please enter the time zone" })
            Assert.Contains("\n" + error + "\n", phone.Screen);
        Assert.Empty(UserManager.GetUser());
        Assert.Contains("UserDetailsPage", phone.Screen.Split('\n')[0]);
    }

    [Fact]
    public void ALongitudeThatIsMissingOrNotANumberIsShownAndNothingIsSaved()
    {
        var phone = DetailsPage();
        FillPerson(phone, "Asha");
        PickPlace(phone, "India", "Mumbai");
        // Both an emptied field and a non-numeric one must block saving. The loop reuses the same
        // filled form, so the second pass types over the first.
        foreach (var longitude in new[] { "", "east" })
        {
            phone.Do($"type {Field(phone, "Long.")} {longitude}");
            phone.Tap("(Submit)");
            Assert.Contains("\nPlease enter the longitude and latitude\n", phone.Screen);
            Assert.Empty(UserManager.GetUser());
        }
    }

    [Fact]
    public void ACityLeftListedFromAnotherCountryIsNotTaken()
    {
        var phone = DetailsPage();
        Fill(phone, "Country", "Ind");
        phone.Tap("India");
        Fill(phone, "Place", "Mum");
        // The country changes while the other country's city list is still showing. The old entry
        // can still be tapped, but it must not fill the place.
        Fill(phone, "Country", "Nep");
        phone.Tap("Mumbai");
        Assert.DoesNotContain("\"Mumbai,", phone.Screen);
        phone.Tap("Nepal");
        Fill(phone, "Place", "Kat");
        phone.Tap("Kathmandu");
        Assert.Contains("\"Kathmandu,Nepal\"", phone.Screen);
    }

    [Fact]
    public void TheCitySearchFillsThePlaceAndKeepsWhatWasTyped()
    {
        var phone = DetailsPage();
        Fill(phone, "Name", "Ravi");
        // Tapping the place field opens a separate search page, and choosing a result returns to
        // the form without losing the typed name.
        phone.Do("tap " + Field(phone, "Birth Place"));
        Assert.Contains("SelectCityPage", phone.Screen.Split('\n')[0]);
        phone.Type("<Select City...>", "kath");
        phone.Tap("Kathmandu · Nepal");
        Assert.Contains("UserDetailsPage", phone.Screen.Split('\n')[0]);
        foreach (var value in new[] { "\"Ravi\"", "\"Kathmandu,Nepal\"", "\"Nepal\"", "\"85.32\"", "\"27.72\"", "\"+5.75\"" })
            Assert.Contains(value, phone.Screen);
    }

    [Fact]
    public void TappingADirectionFlipsIt()
    {
        var phone = DetailsPage();
        // Finds the number of a line holding one bracketed number and exactly the given text. With
        // no such line the group is empty, which is why the checks after the taps use NotEmpty.
        string Line(string text) => System.Text.RegularExpressions.Regex.Match(phone.Screen, @"^\[(\d+)\] " + text + "$", System.Text.RegularExpressions.RegexOptions.Multiline).Groups[1].Value;
        // Tapping E and N must turn them into W and S.
        phone.Do("tap " + Line("E"));
        phone.Do("tap " + Line("N"));
        Assert.NotEmpty(Line("W"));
        Assert.NotEmpty(Line("S"));
    }
}
