// Stands in for the Android device: runs the app's main loop, shows the current page as text and takes taps and typing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using FFImageLoading.Forms;
using Plugin.InputKit.Shared.Controls;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;

namespace Android.Emulator
{
    public sealed class Phone
    {
        readonly Looper looper = new Looper();
        readonly List<string> said = new();
        readonly List<Action<string>> actions = new();
        StringBuilder screen;

        public string Screen { get; private set; }
        public IReadOnlyList<string> Said => said;
        public bool Closed { get; private set; }
        Xamarin.Forms.Application App => Xamarin.Forms.Application.Current;

        // Starts the activity as Android does, on a fresh device: no popups, the main loop on this thread.
        public static Phone Launch(Type activityType)
        {
            var phone = new Phone();
            while (PopupNavigation.Instance.PopupStack.Count > 0) PopupNavigation.Instance.PopAsync();
            SynchronizationContext.SetSynchronizationContext(phone.looper);
            Device.MainThread = action => phone.looper.Post(_ => action(), null);
            Device.Outside = phone.Tell;
            ((Activity)Activator.CreateInstance(activityType)).Create();
            phone.Settle();
            return phone;
        }

        public static void Run(Assembly app)
        {
            var activity = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var phone = Launch(activity);
            Console.WriteLine(phone.Screen);
            Console.WriteLine("commands: tap N | type N text | back | menu | quit (an empty line looks again)");
            string line;
            while (!phone.Closed && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try { phone.Do(line); }
                catch (Exception e) { Console.WriteLine(e.Message); }
                Console.WriteLine(phone.Screen);
            }
        }

        void Tell(string line)
        {
            lock (said) said.Add(line);
            Console.WriteLine(">> " + line);
        }

        public void Do(string command)
        {
            var words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case "tap": actions[int.Parse(words[1]) - 1](null); break;
                case "type": actions[int.Parse(words[1]) - 1](words.Length > 2 ? words[2] : ""); break;
                case "back": Back(); break;
                case null: break;
                case "menu":
                    var menu = App.ShownChain().OfType<MasterDetailPage>().LastOrDefault();
                    if (menu != null) menu.IsPresented = !menu.IsPresented;
                    break;
                default: throw new ArgumentException("unknown command: " + command);
            }
            Settle();
        }

        // Android's back key: the top popup closes, else the modal page or main page handles it, else the app ends.
        void Back()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0) { if (!popups[^1].SendBackButtonPressed()) PopupNavigation.Instance.PopAsync(); return; }
            if (App.Top.SendBackButtonPressed()) return;
            if (App.Modals.Count > 0) { App.Top.Navigation.PopModalAsync(); return; }
            Closed = true;
            Tell("app closed");
        }

        // Runs the main loop until the app has done what it was doing, then draws the screen.
        void Settle()
        {
            // Unlike a device, whose main looper keeps running, this loop runs only here, between
            // commands, for at most 250 rounds of about 20 ms. Work posted to the main thread
            // waits for the next command, and a page still busy after about five seconds is drawn
            // while busy.
            for (int quiet = 0, rounds = 0; quiet < 5 && rounds < 250; rounds++)
            {
                if (looper.RunAll() || Spinning()) quiet = 0; else quiet++;
                Thread.Sleep(20);
            }
            Draw();
        }

        // While the shown page spins a busy indicator, the user waits.
        bool Spinning() => TopPage.Descendants().OfType<ActivityIndicator>().Any(a => a.IsRunning && Shown(a));

        // What the user sees: the top popup, else the innermost shown page.
        Page TopPage => PopupNavigation.Instance.PopupStack.LastOrDefault() ?? App.ShownChain().Last();

        void Draw()
        {
            screen = new StringBuilder();
            actions.Clear();
            var page = TopPage;
            var chain = App.ShownChain().ToList();
            screen.AppendLine("=== " + (page is PopupPage ? "popup " + page.GetType().Name + " over " : "") + string.Join(" > ", chain.Select(p => p.GetType().Name)) + " ===");
            foreach (var picker in page.Descendants().OfType<View>().Where(v => v.IsFocused && (v is DatePicker || v is TimePicker)))
                Picker(picker);
            if (page is ContentPage content)
            {
                if (page.Parent is NavigationPage && NavigationPage.GetHasNavigationBar(page) && NavigationPage.GetTitleView(page) is View title)
                    Walk(title, true, false);
                if (content.Content != null) Walk(content.Content, true, false);
            }
            Screen = screen.ToString().TrimEnd();
        }

        void Line(string text) => screen.AppendLine(text);

        int Number(Action<string> action)
        {
            actions.Add(action);
            return actions.Count;
        }

        void Picker(View picker)
        {
            if (picker is DatePicker date)
                Line($"[{Number(t => { date.Date = DateTime.Parse(t ?? date.Date.ToString("yyyy-MM-dd")); date.Unfocus(); })}] date picker {date.Date:yyyy-MM-dd} (type a date)");
            else if (picker is TimePicker time)
                Line($"[{Number(t => { time.Time = TimeSpan.Parse(t ?? time.Time.ToString()); time.Unfocus(); })}] time picker {time.Time:hh\\:mm} (type a time)");
        }

        static bool Tappable(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static void Tap(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(view);
        }

        static string Texts(Element element) => string.Join(" · ", new[] { element }.Concat(element.Descendants())
            .Where(e => Shown(e)).Select(e => e is Label l ? l.Text : e is Button b ? b.Text : e is View v && Source(v) != null ? "<" + Source(v) + ">" : null)
            .Where(t => !string.IsNullOrWhiteSpace(t)));

        static bool Shown(Element element)
        {
            for (var e = element; e != null && !(e is Page); e = e.Parent)
                if (e is VisualElement v && !v.IsVisible) return false;
            return true;
        }

        static string Source(View view) => view is Image i ? i.Source?.ToString() : view is CachedImage c ? c.Source?.ToString() : null;

        // Shows what can be read, and numbers what can be tapped or typed into.
        void Walk(Element element, bool enabled, bool quiet)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            enabled &= !(element is VisualElement v2) || v2.IsEnabled;
            var view = element as View;
            if (view != null && Tappable(view) && !(view is Button))
            {
                Line(enabled ? $"[{Number(_ => Tap(view))}] {Texts(element)}" : Texts(element));
                quiet = true;
            }
            else switch (element)
            {
                case Label label:
                    if (!quiet && !string.IsNullOrWhiteSpace(label.Text)) Line(label.Text);
                    return;
                case Button button:
                    Line(enabled ? $"[{Number(_ => button.SendClicked())}] ({button.Text})" : $"({button.Text})");
                    return;
                case RadioButton radio:
                    Line($"[{Number(_ => radio.SendClicked())}] ({(radio.IsChecked ? "x" : " ")}) {radio.Text}".TrimEnd());
                    return;
                case InputView input:
                    var shown = input is Entry { IsPassword: true } ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    Line($"[{Number(t => { if (t == null) input.Focus(); else input.Text = t; })}] " +
                        (string.IsNullOrEmpty(shown) ? $"<{input.Placeholder ?? "text"}>" : $"\"{shown}\""));
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning) Line("(busy)");
                    return;
                case DatePicker _:
                case TimePicker _:
                    return;
                case ListView list:
                    for (var i = 0; i < list.Cells.Count; i++)
                    {
                        var index = i;
                        if (list.HasItemTapped) Line($"[{Number(_ => list.SendItemTapped(index))}] {Texts(list.Cells[i])}");
                        else Walk(list.Cells[i], enabled, quiet);
                    }
                    return;
            }
            var children = element.ChildElements().OfType<View>().ToList();
            for (var i = 0; i < children.Count; i++)
            {
                // A run of like tappable images (a deck of cards) goes on one line.
                var run = children.Skip(i).TakeWhile(c => c.IsVisible && Tappable(c) && Source(c) != null && Source(c) == Source(children[i])).ToList();
                if (run.Count > 2)
                {
                    Line("<" + Source(run[0]) + "> " + string.Join(" ", run.Select(c => enabled ? $"[{Number(_ => Tap(c))}]" : "[-]")));
                    i += run.Count - 1;
                }
                else Walk(children[i], enabled, quiet);
            }
        }

        // The app's main thread: what is posted to it runs when the device runs its loop.
        sealed class Looper : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new();
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
            public override void Send(SendOrPostCallback d, object state) => d(state);

            public bool RunAll()
            {
                var ran = false;
                while (queue.TryDequeue(out var item)) { item.Item1(item.Item2); ran = true; }
                return ran;
            }
        }
    }
}
