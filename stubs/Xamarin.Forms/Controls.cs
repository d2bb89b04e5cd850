// Stands in for Xamarin.Forms' views and layouts: they hold their state; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class VisualElement : Element
    {
        Style style;
        public event EventHandler<FocusEventArgs> Focused, Unfocused;
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public bool IsFocused { get; private set; }
        public double Opacity { get; set; } = 1;
        public double Scale { get; set; } = 1;
        public double Rotation { get; set; }
        public double RotationY { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double HeightRequest { get; set; } = -1;
        public double WidthRequest { get; set; } = -1;
        /// <summary>
        /// Width and Height are publicly settable here; in Xamarin.Forms they are read-only and set
        /// by layout, which this stub never runs.
        /// </summary>
        public double Width { get; set; } = -1;
        public double Height { get; set; } = -1;
        public Color BackgroundColor { get; set; } = Color.Default;
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public INavigation Navigation => new NavigationProxy(this);

        public Style Style
        {
            get => style;
            set { style = value; value?.ApplyTo(this); }
        }

        // One element has the focus at a time; the events fire only when it moves.
        static VisualElement focused;

        /// <summary>
        /// This always returns true, whereas Xamarin.Forms returns whether the platform view took
        /// the focus; the static field makes one focus shared across all elements.
        /// </summary>
        public bool Focus()
        {
            if (focused == this) return true;
            focused?.Unfocus();
            focused = this;
            IsFocused = true;
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            return true;
        }

        public void Unfocus()
        {
            if (!IsFocused) return;
            if (focused == this) focused = null;
            IsFocused = false;
            Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        }
    }

    public class View : VisualElement
    {
        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;
        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;
        public Thickness Margin { get; set; }
        public IList<IGestureRecognizer> GestureRecognizers { get; }
        public View() { GestureRecognizers = new Gestures(this); }
        internal override IEnumerable<Element> ChildElements() => GestureRecognizers.OfType<Element>();

        sealed class Gestures : System.Collections.ObjectModel.Collection<IGestureRecognizer>
        {
            readonly View owner;
            public Gestures(View owner) { this.owner = owner; }
            protected override void InsertItem(int index, IGestureRecognizer item)
            {
                base.InsertItem(index, item);
                if (item is Element e) e.Parent = owner;
            }
        }
    }

    public abstract class Layout : View
    {
        public Thickness Padding { get; set; }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout<T> : Layout where T : View
    {
        public IList<T> Children { get; }
        protected Layout() { Children = new ElementCollection<T>(this); }
        internal override IEnumerable<Element> ChildElements() => base.ChildElements().Concat(Children);
    }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; } = 6;
    }

    public class FlexLayout : Layout<View> { }

    public class Grid : Layout<View>
    {
        public RowDefinitionCollection RowDefinitions { get; set; } = new RowDefinitionCollection();
        public ColumnDefinitionCollection ColumnDefinitions { get; set; } = new ColumnDefinitionCollection();
        public double RowSpacing { get; set; } = 6;
        public double ColumnSpacing { get; set; } = 6;
        public static void SetRow(BindableObject view, int value) => view.Attached["Grid.Row"] = value;
        public static void SetColumn(BindableObject view, int value) => view.Attached["Grid.Column"] = value;
        public static void SetRowSpan(BindableObject view, int value) => view.Attached["Grid.RowSpan"] = value;
        public static void SetColumnSpan(BindableObject view, int value) => view.Attached["Grid.ColumnSpan"] = value;
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : Layout
    {
        View content;
        public View Content
        {
            get => content;
            set { content = value; if (value != null) value.Parent = this; }
        }
        internal override IEnumerable<Element> ChildElements() => content == null ? base.ChildElements() : base.ChildElements().Append(content);
    }

    public class Frame : ContentView
    {
        public Color BorderColor { get; set; }
        public float CornerRadius { get; set; }
        public bool HasShadow { get; set; }
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : Layout
    {
        View content;
        public event EventHandler<ScrolledEventArgs> Scrolled;
        public ScrollOrientation Orientation { get; set; }
        public Size ContentSize { get; set; }
        public View Content
        {
            get => content;
            set { content = value; if (value != null) value.Parent = this; }
        }
        internal override IEnumerable<Element> ChildElements() => content == null ? base.ChildElements() : base.ChildElements().Append(content);
    }

    public class Label : View
    {
        /// <summary>
        /// Only Text has a BindableProperty here, so bindings can target Text but not TextColor or
        /// FontSize, which Xamarin.Forms lets you bind.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Named(nameof(Text));
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public Thickness Padding { get; set; }
    }

    public class Button : View
    {
        public event EventHandler Clicked;
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public int CornerRadius { get; set; }
        public Thickness Padding { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        internal void SendClicked()
        {
            if (Command?.CanExecute(CommandParameter) ?? false) Command.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ImageSource
    {
        public string File { get; set; }
        /// <summary>
        /// Any string becomes a file source here, whereas Xamarin.Forms turns an absolute, non-file
        /// URI into a URI source.
        /// </summary>
        public static implicit operator ImageSource(string file) => file == null ? null : new ImageSource { File = file };
        public override string ToString() => File;
    }

    public class Image : View
    {
        public ImageSource Source { get; set; }
        public Aspect Aspect { get; set; }
    }

    public class ActivityIndicator : View
    {
        public bool IsRunning { get; set; }
    }

    public class BoxView : View
    {
        public Color Color { get; set; }
    }

    public class InputView : View
    {
        string text;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public Keyboard Keyboard { get; set; }
        public string Placeholder { get; set; }
        public double FontSize { get; set; }
        public string Text
        {
            get => text;
            set
            {
                var old = text;
                text = value;
                if (old != value) TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }
    }

    public class Entry : InputView
    {
        public bool IsPassword { get; set; }
    }

    public class Editor : InputView { }

    public class SearchBar : InputView
    {
        public event EventHandler SearchButtonPressed;
    }

    public class DatePicker : View
    {
        DateTime date = DateTime.Today;
        public event EventHandler<DateChangedEventArgs> DateSelected;
        public string Format { get; set; }
        public DateTime Date
        {
            get => date;
            set
            {
                var old = date;
                date = value;
                if (old != value) DateSelected?.Invoke(this, new DateChangedEventArgs(old, value));
            }
        }
    }

    public class TimePicker : View
    {
        public string Format { get; set; }
        public TimeSpan Time { get; set; }
    }

    public class Cell : Element { }

    [ContentProperty(nameof(View))]
    public class ViewCell : Cell
    {
        View view;
        public View View
        {
            get => view;
            set { view = value; if (value != null) value.Parent = this; }
        }
        internal override IEnumerable<Element> ChildElements() => view == null ? base.ChildElements() : new[] { view };
    }

    public class DataTemplate
    {
        readonly Func<object> factory;
        public DataTemplate(Func<object> loadTemplate) { factory = loadTemplate; }
        public object CreateContent() => factory();
    }

    public enum SeparatorVisibility { Default, None }
    public enum ListViewSelectionMode { None, Single }

    public class ListView : View
    {
        IEnumerable itemsSource;
        DataTemplate itemTemplate;
        internal List<Cell> Cells = new();
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public object SelectedItem { get; set; }
        public bool HasUnevenRows { get; set; }
        public SeparatorVisibility SeparatorVisibility { get; set; }
        public ListViewSelectionMode SelectionMode { get; set; } = ListViewSelectionMode.Single;

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= Changed;
                itemsSource = value;
                if (value is INotifyCollectionChanged now) now.CollectionChanged += Changed;
                MakeCells();
            }
        }

        public DataTemplate ItemTemplate
        {
            get => itemTemplate;
            set { itemTemplate = value; MakeCells(); }
        }

        internal bool HasItemTapped => ItemTapped != null;
        void Changed(object sender, NotifyCollectionChangedEventArgs e) => MakeCells();

        // Each item gets its row, made from the template, with the item as its binding context.
        void MakeCells()
        {
            // With no ItemTemplate this stub makes no cells, whereas Xamarin.Forms falls back to a
            // text cell per item; every collection change rebuilds every cell.
            Cells = new List<Cell>();
            if (itemsSource == null || itemTemplate == null) return;
            foreach (var item in itemsSource)
            {
                var cell = (Cell)itemTemplate.CreateContent();
                cell.BindingContext = item;
                cell.Parent = this;
                Cells.Add(cell);
            }
        }

        internal void SendItemTapped(int index)
        {
            // SelectedItem is set whatever SelectionMode is, whereas Xamarin.Forms leaves it unset
            // under ListViewSelectionMode.None; the event's group is always null.
            var item = itemsSource.Cast<object>().ElementAt(index);
            SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
        }

        internal override IEnumerable<Element> ChildElements() => base.ChildElements().Concat(Cells);
    }
}
