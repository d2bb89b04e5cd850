// Stands in for Xamarin.Forms' pages, navigation and Application.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        IReadOnlyList<Page> ModalStack { get; }
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        Task<Page> PopModalAsync();
        void RemovePage(Page page);
    }

    // Stack operations go to the nearest NavigationPage, modal ones to the Application.
    sealed class NavigationProxy : INavigation
    {
        readonly Element owner;
        public NavigationProxy(Element owner) { this.owner = owner; }

        NavigationPage Host()
        {
            for (var e = owner; e != null; e = e.Parent)
                if (e is NavigationPage n) return n;
            return null;
        }

        NavigationPage Required() => Host() ?? throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
        public IReadOnlyList<Page> NavigationStack => (IReadOnlyList<Page>)Host()?.Stack.ToList() ?? Array.Empty<Page>();
        public IReadOnlyList<Page> ModalStack => Application.Current.Modals.ToList();
        public Task PushAsync(Page page) => PushAsync(page, true);
        public Task PushAsync(Page page, bool animated) { Required().Push(page); return Task.CompletedTask; }
        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated) => Task.FromResult(Required().Pop());
        public Task PushModalAsync(Page page) => PushModalAsync(page, true);
        public Task PushModalAsync(Page page, bool animated)
        {
            var app = Application.Current;
            page.Parent = app;
            app.Modals.Add(page);
            app.UpdateShown();
            return Task.CompletedTask;
        }
        public Task<Page> PopModalAsync()
        {
            var app = Application.Current;
            var page = app.Modals.LastOrDefault();
            if (page != null) app.Modals.Remove(page);
            app.UpdateShown();
            return Task.FromResult(page);
        }
        public void RemovePage(Page page) { Required().Stack.Remove(page); Application.Current?.UpdateShown(); }
    }

    public class Page : VisualElement
    {
        public event EventHandler Appearing;
        public string Title { get; set; }
        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;
        public bool SendBackButtonPressed() => OnBackButtonPressed();

        internal void SendAppearing()
        {
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
        }

        internal void SendDisappearing() => OnDisappearing();

        // The page shown inside this one, if any.
        internal virtual Page Shown => null;
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        View content;
        public View Content
        {
            get => content;
            set { content = value; if (value != null) value.Parent = this; }
        }
        internal override IEnumerable<Element> ChildElements()
        {
            var all = base.ChildElements();
            if (Attached.TryGetValue("NavigationPage.TitleView", out var title)) all = all.Append((Element)title);
            return content == null ? all : all.Append(content);
        }
    }

    public class NavigationPage : Page
    {
        internal readonly List<Page> Stack = new();
        public NavigationPage() { }
        public NavigationPage(Page root) { Push(root); }
        public Page CurrentPage => Stack.LastOrDefault();
        public Task PushAsync(Page page) => Navigation.PushAsync(page);
        /// <summary>
        /// The animated flag is not passed on, unlike Xamarin.Forms, where false pushes the page
        /// without the transition; nothing in this stub animates in either case.
        /// </summary>
        public Task PushAsync(Page page, bool animated) => Navigation.PushAsync(page);
        public Task<Page> PopAsync() => Navigation.PopAsync();
        internal override Page Shown => CurrentPage;
        internal override IEnumerable<Element> ChildElements() => Stack;

        internal void Push(Page page)
        {
            page.Parent = this;
            Stack.Add(page);
            Application.Current?.UpdateShown();
        }

        internal Page Pop()
        {
            if (Stack.Count < 2) return null;
            var page = Stack[^1];
            Stack.RemoveAt(Stack.Count - 1);
            Application.Current?.UpdateShown();
            return page;
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage?.SendBackButtonPressed() == true) return true;
            return Pop() != null;
        }

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.Attached["NavigationPage.HasNavigationBar"] = value;
        public static bool GetHasNavigationBar(BindableObject page) => !page.Attached.TryGetValue("NavigationPage.HasNavigationBar", out var v) || (bool)v;
        public static void SetHasBackButton(BindableObject page, bool value) => page.Attached["NavigationPage.HasBackButton"] = value;
        public static void SetTitleView(BindableObject page, View value)
        {
            page.Attached["NavigationPage.TitleView"] = value;
            value.Parent = page as Element;
        }
        public static View GetTitleView(BindableObject page) => page.Attached.TryGetValue("NavigationPage.TitleView", out var v) ? (View)v : null;
    }

    public class MasterDetailPage : Page
    {
        Page master, detail;
        bool isPresented;
        public Page Master { get => master; set { master = value; value.Parent = this; } }
        public Page Detail { get => detail; set { detail = value; value.Parent = this; Application.Current?.UpdateShown(); } }
        public bool IsPresented { get => isPresented; set { isPresented = value; Application.Current?.UpdateShown(); } }
        internal override Page Shown => isPresented ? master : detail;
        internal override IEnumerable<Element> ChildElements() => new[] { master, detail }.Where(p => p != null);

        protected override bool OnBackButtonPressed()
        {
            if (isPresented) { IsPresented = false; return true; }
            return detail?.SendBackButtonPressed() ?? false;
        }
    }

    public class Application : Element
    {
        Page mainPage;
        List<Page> shown = new();
        internal readonly List<Page> Modals = new();
        internal bool Started;
        public static Application Current { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public Application() { Current = this; }

        public Page MainPage
        {
            get => mainPage;
            set { mainPage = value; value.Parent = this; UpdateShown(); }
        }

        protected virtual void OnStart() { }
        internal void SendStart() { Started = true; OnStart(); UpdateShown(); }

        // The page the user sees, from the top modal or MainPage down to the innermost one.
        internal Page Top => Modals.LastOrDefault() ?? mainPage;

        internal IEnumerable<Page> ShownChain()
        {
            for (var page = Top; page != null; page = page.Shown) yield return page;
        }

        // Pages that come into view get Appearing, and those that leave it Disappearing, as on the phone.
        internal void UpdateShown()
        {
            if (!Started) return;
            var now = ShownChain().ToList();
            var added = now.Except(shown).ToList();
            var removed = shown.Except(now).ToList();
            shown = now;
            foreach (var page in removed) page.SendDisappearing();
            foreach (var page in added) page.SendAppearing();
        }

        internal override IEnumerable<Element> ChildElements() => new[] { mainPage }.Where(p => p != null).Concat(Modals);
    }
}
