// Stands in for Xamarin.Forms' core: bindable objects, bindings, elements and their name scopes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public sealed class BindableProperty
    {
        public string PropertyName { get; }
        BindableProperty(string name) { PropertyName = name; }
        internal static BindableProperty Named(string name) => new BindableProperty(name);
    }

    /// <summary>
    /// A binding holds only a path and a source, with no mode, converter or fallback value, so
    /// Apply only ever copies from source to target.
    /// </summary>
    public sealed class Binding
    {
        public string Path { get; set; } = ".";
        public object Source { get; set; }
        public Binding() { }
        public Binding(string path) { Path = path; }
    }

    public class BindableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        object bindingContext;
        bool ownContext;
        readonly Dictionary<string, (Binding binding, List<(INotifyPropertyChanged, PropertyChangedEventHandler)> hooks)> bindings = new();
        internal readonly Dictionary<string, object> Attached = new();

        public object BindingContext
        {
            get => bindingContext;
            set { ownContext = true; ChangeContext(value); }
        }

        internal void InheritContext(object context)
        {
            if (!ownContext) ChangeContext(context);
        }

        void ChangeContext(object context)
        {
            bindingContext = context;
            foreach (var name in bindings.Keys.ToList()) Apply(name);
            foreach (var child in ContextChildren) child.InheritContext(context);
            OnPropertyChanged(nameof(BindingContext));
        }

        internal virtual IEnumerable<BindableObject> ContextChildren => Enumerable.Empty<BindableObject>();

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void SetBinding(BindableProperty property, string path) => SetBinding(property.PropertyName, new Binding(path));
        public void SetBinding(BindableProperty property, Binding binding) => SetBinding(property.PropertyName, binding);

        internal void SetBinding(string property, Binding binding)
        {
            Unhook(property);
            bindings[property] = (binding, new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>());
            Apply(property);
        }

        void Unhook(string property)
        {
            if (!bindings.TryGetValue(property, out var b)) return;
            foreach (var (source, handler) in b.hooks) source.PropertyChanged -= handler;
            b.hooks.Clear();
        }

        // Walks the path from the source, listening on each step, and sets the target property.
        void Apply(string property)
        {
            Unhook(property);
            var (binding, hooks) = bindings[property];
            object value = binding.Source ?? bindingContext;
            var path = binding.Path.Trim();
            if (path != ".")
                foreach (var step in path.Split('.'))
                {
                    if (value == null) break;
                    if (value is INotifyPropertyChanged notify)
                    {
                        PropertyChangedEventHandler handler = (s, e) => { if (e.PropertyName == step || string.IsNullOrEmpty(e.PropertyName)) Apply(property); };
                        notify.PropertyChanged += handler;
                        hooks.Add((notify, handler));
                    }
                    // Each step is read as a plain public property, so an indexer path such as
                    // Items[0] resolves to null here, unlike in Xamarin.Forms.
                    value = value.GetType().GetProperty(step)?.GetValue(value);
                }
            var target = GetType().GetProperty(property);
            if (target != null) target.SetValue(this, XamlConvert.To(value, target.PropertyType));
        }
    }

    public class Element : BindableObject
    {
        public static readonly BindableProperty ClassIdProperty = BindableProperty.Named(nameof(ClassId));
        public static readonly BindableProperty AutomationIdProperty = BindableProperty.Named(nameof(AutomationId));
        Element parent;
        internal NameScope Scope;

        public string ClassId { get; set; }
        public string AutomationId { get; set; }

        public Element Parent
        {
            get => parent;
            set { parent = value; if (value != null) InheritContext(value.BindingContext); }
        }

        internal virtual IEnumerable<Element> ChildElements() => Enumerable.Empty<Element>();
        internal override IEnumerable<BindableObject> ContextChildren => ChildElements();

        internal IEnumerable<Element> Descendants() => ChildElements().SelectMany(c => new[] { c }.Concat(c.Descendants()));

        internal object FindByName(string name)
        {
            for (var e = this; e != null; e = e.Parent)
                if (e.Scope != null) return e.Scope.Find(name);
            return null;
        }
    }

    internal sealed class NameScope
    {
        readonly Dictionary<string, object> names = new();
        readonly NameScope outer;
        public NameScope(NameScope outer = null) { this.outer = outer; }
        public void Add(string name, object value) => names[name] = value;
        public object Find(string name) => names.TryGetValue(name, out var v) ? v : outer?.Find(name);
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name) => (T)element.FindByName(name);
    }

    // A collection that makes its items children of its owner.
    public class ElementCollection<T> : Collection<T> where T : Element
    {
        readonly Element owner;
        internal ElementCollection(Element owner) { this.owner = owner; }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); item.Parent = owner; }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); item.Parent = owner; }
    }

    public interface IGestureRecognizer { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public event EventHandler Tapped;
        public int NumberOfTapsRequired { get; set; } = 1;
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        internal void SendTapped(View sender)
        {
            if (Command?.CanExecute(CommandParameter) ?? false) Command.Execute(CommandParameter);
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    public sealed class Command : ICommand
    {
        readonly Action<object> execute;
        public event EventHandler CanExecuteChanged;
        public Command(Action execute) : this(_ => execute()) { }
        public Command(Action<object> execute) { this.execute = execute; }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute(parameter);
    }

    public sealed class Command<T> : ICommand
    {
        readonly Action<T> execute;
        public event EventHandler CanExecuteChanged;
        public Command(Action<T> execute) { this.execute = execute; }
        public bool CanExecute(object parameter) => true;
        /// <summary>
        /// The parameter is cast directly, so one of the wrong type throws here, whereas
        /// Xamarin.Forms' Command&lt;T&gt; reports CanExecute false and ignores the call.
        /// </summary>
        public void Execute(object parameter) => execute((T)parameter);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public string Name { get; }
        public ContentPropertyAttribute(string name) { Name = name; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public Type Implementor { get; }
        public DependencyAttribute(Type implementor) { Implementor = implementor; }
    }

    public static class DependencyService
    {
        static readonly Dictionary<Type, object> services = new();

        public static T Get<T>() where T : class
        {
            lock (services)
            {
                if (services.TryGetValue(typeof(T), out var found)) return (T)found;
                // Only assembly-level [Dependency] attributes are searched here, whereas
                // Xamarin.Forms also finds types added with DependencyService.Register.
                var type = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => a.GetCustomAttributes<DependencyAttribute>())
                    .Select(d => d.Implementor).FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
                var service = type == null ? null : (T)Activator.CreateInstance(type);
                if (service != null) services[typeof(T)] = service;
                return service;
            }
        }
    }

    public static class Device
    {
        // The device stand-in hands in its main loop; with none, actions run where they are posted.
        internal static Action<Action> MainThread;
        // What the phone does outside the app (browser, store, share, sound, toast) is told to the device.
        internal static Action<string> Outside = Console.WriteLine;
        internal static void TellOutside(string line) => Outside(line);

        public static void BeginInvokeOnMainThread(Action action)
        {
            // Without a main loop the action runs before this call returns, unlike Xamarin.Forms,
            // which queues it on the UI thread.
            if (MainThread != null) MainThread(action); else action();
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }
    }
}
