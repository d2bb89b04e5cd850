// Stands in for Xamarin.Forms' value types, enums, event arguments, styles and resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public struct Color
    {
        public double R, G, B, A;
        public Color(double r, double g, double b, double a = 1) { R = r; G = g; B = b; A = a; }
        /// <summary>
        /// Input that this stub cannot parse, such as an empty string after the '#' or a non-hex
        /// digit, throws from uint.Parse, unlike Xamarin.Forms, whose FromHex gives Color.Default
        /// for input it does not recognize.
        /// </summary>
        public static Color FromHex(string hex)
        {
            hex = hex.TrimStart('#');
            if (hex.Length <= 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            var v = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color((v >> 16 & 255) / 255.0, (v >> 8 & 255) / 255.0, (v & 255) / 255.0, (v >> 24) / 255.0);
        }
        public static readonly Color Default = new Color(-1, -1, -1, -1);
        public static readonly Color Transparent = new Color(1, 1, 1, 0);
        public static readonly Color White = new Color(1, 1, 1);
        public static readonly Color Black = new Color(0, 0, 0);
        public static readonly Color Red = new Color(1, 0, 0);
        public static readonly Color LightGray = FromHex("#D3D3D3");
        public static readonly Color WhiteSmoke = FromHex("#F5F5F5");
        public static readonly Color Orange = FromHex("#FFA500");
        public static readonly Color OrangeRed = FromHex("#FF4500");
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;
        public Thickness(double all) : this(all, all, all, all) { }
        public Thickness(double horizontal, double vertical) : this(horizontal, vertical, horizontal, vertical) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public struct Size
    {
        public double Width, Height;
        public Size(double width, double height) { Width = width; Height = height; }
    }

    public struct LayoutOptions
    {
        /// <summary>
        /// Alignment holds the option's name as a string in this stub, unlike Xamarin.Forms, whose
        /// LayoutOptions has an enum Alignment and a separate Expands flag.
        /// </summary>
        public string Alignment;
        LayoutOptions(string alignment) { Alignment = alignment; }
        public static readonly LayoutOptions Start = new("Start"), Center = new("Center"), End = new("End"), Fill = new("Fill"),
            StartAndExpand = new("StartAndExpand"), CenterAndExpand = new("CenterAndExpand"),
            EndAndExpand = new("EndAndExpand"), FillAndExpand = new("FillAndExpand");
    }

    public struct GridLength
    {
        public double Value; public bool IsAuto, IsStar;
        public static readonly GridLength Auto = new GridLength { IsAuto = true }, Star = new GridLength { Value = 1, IsStar = true };
        public static GridLength Parse(string text)
        {
            text = text.Trim();
            if (text.Equals("auto", StringComparison.OrdinalIgnoreCase)) return Auto;
            if (text.EndsWith("*")) return new GridLength { IsStar = true, Value = text.Length == 1 ? 1 : double.Parse(text.TrimEnd('*'), CultureInfo.InvariantCulture) };
            return new GridLength { Value = double.Parse(text, CultureInfo.InvariantCulture) };
        }
    }

    public sealed class RowDefinition { public GridLength Height { get; set; } = GridLength.Star; }
    public sealed class ColumnDefinition { public GridLength Width { get; set; } = GridLength.Star; }

    public sealed class RowDefinitionCollection : List<RowDefinition>
    {
        public static RowDefinitionCollection Parse(string text)
        {
            var rows = new RowDefinitionCollection();
            rows.AddRange(text.Split(',').Select(t => new RowDefinition { Height = GridLength.Parse(t) }));
            return rows;
        }
    }

    public sealed class ColumnDefinitionCollection : List<ColumnDefinition>
    {
        public static ColumnDefinitionCollection Parse(string text)
        {
            var columns = new ColumnDefinitionCollection();
            columns.AddRange(text.Split(',').Select(t => new ColumnDefinition { Width = GridLength.Parse(t) }));
            return columns;
        }
    }

    public sealed class Easing
    {
        /// <summary>
        /// These Easing instances carry no curve and have no Ease method in this stub, unlike
        /// Xamarin.Forms, where each one wraps an easing function.
        /// </summary>
        public static readonly Easing Linear = new(), SinIn = new(), SinOut = new(), SinInOut = new(), CubicIn = new(), CubicOut = new(),
            BounceIn = new(), BounceOut = new(), SpringIn = new(), SpringOut = new();
    }

    public sealed class Keyboard
    {
        public static readonly Keyboard Default = new(), Email = new(), Numeric = new(), Text = new(), Telephone = new(), Chat = new(), Url = new();
    }

    public enum StackOrientation { Vertical, Horizontal }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum TextAlignment { Start, Center, End }

    public class FocusEventArgs : EventArgs
    {
        public bool IsFocused { get; }
        public VisualElement VisualElement { get; }
        public FocusEventArgs(VisualElement element, bool isFocused) { VisualElement = element; IsFocused = isFocused; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public string OldTextValue { get; }
        public string NewTextValue { get; }
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
    }

    public class DateChangedEventArgs : EventArgs
    {
        public DateTime OldDate { get; }
        public DateTime NewDate { get; }
        public DateChangedEventArgs(DateTime oldDate, DateTime newDate) { OldDate = oldDate; NewDate = newDate; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
        public ItemTappedEventArgs(object group, object item, int itemIndex) { Group = group; Item = item; ItemIndex = itemIndex; }
    }

    public class ScrolledEventArgs : EventArgs
    {
        public double ScrollX { get; }
        public double ScrollY { get; }
        public ScrolledEventArgs(double x, double y) { ScrollX = x; ScrollY = y; }
    }

    public sealed class Setter
    {
        /// <summary>
        /// Property holds a member name here, which Style.ApplyTo passes to XamlLoader.SetMember,
        /// unlike Xamarin.Forms, whose Setter.Property is a BindableProperty.
        /// </summary>
        public string Property { get; set; }
        public object Value { get; set; }
    }

    [ContentProperty(nameof(Setters))]
    public sealed class Style
    {
        public Type TargetType { get; set; }
        public Style BasedOn { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public Style(Type targetType) { TargetType = targetType; }
        internal Style() { }

        internal void ApplyTo(Element element)
        {
            BasedOn?.ApplyTo(element);
            foreach (var setter in Setters) Xaml.XamlLoader.SetMember(element, setter.Property, setter.Value);
        }
    }

    public sealed class ResourceDictionary : Dictionary<string, object> { }

    public static class ViewExtensions
    {
        // Animations end at once at their end values.
        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null) { view.Scale = scale; return Task.FromResult(true); }
        /// <summary>
        /// Each of these methods returns true, unlike Xamarin.Forms, where true means the animation
        /// was cancelled and a finished one gives false.
        /// </summary>
        public static Task<bool> RotateYTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null) { view.RotationY = rotation; return Task.FromResult(true); }
        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
        {
            view.TranslationX = x; view.TranslationY = y;
            return Task.FromResult(true);
        }
    }
}
