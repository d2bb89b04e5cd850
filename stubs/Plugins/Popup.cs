// Stands in for Rg.Plugins.Popup: popup pages on a stack above the app's pages.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public object Animation { get; set; }
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public class ScaleAnimation { }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Pages;

    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new Stack();

        sealed class Stack : IPopupNavigation
        {
            readonly List<PopupPage> pages = new();
            public IReadOnlyList<PopupPage> PopupStack { get { lock (pages) return pages.ToArray(); } }

            /// <summary>
            /// This only adds the page to the stack and parents it to the application: nothing is
            /// shown, and animate is ignored.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                lock (pages) pages.Add(page);
                page.Parent = Application.Current;
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                lock (pages)
                {
                    if (pages.Count == 0) throw new IndexOutOfRangeException("No Page in PopupStack");
                    pages.RemoveAt(pages.Count - 1);
                }
                return Task.CompletedTask;
            }
        }
    }
}
