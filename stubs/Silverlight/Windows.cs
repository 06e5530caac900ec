// Stand-in for Silverlight's System.Windows: the element tree, name scopes, data context and the application.
// Headless: nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public struct Thickness
    {
        /// <summary>
        /// Only Left is kept, whereas Silverlight's Thickness also stores Top, Right and Bottom,
        /// all set by this constructor.
        /// </summary>
        public Thickness(double uniformLength) : this() { Left = uniformLength; }
        public double Left { get; }
    }

    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class DependencyProperty
    {
        internal DependencyProperty(string name) { Name = name; }
        internal string Name { get; }
    }

    public class DependencyObject
    {
        // Attached values, by the owner's and the property's name, such as "Canvas.Left".
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        // The element whose XAML created this one: its names are this one's name scope.
        internal FrameworkElement Scope;

        public void SetValue(DependencyProperty dp, object value) { values[dp.Name] = value; }
        internal void SetValue(string name, object value) { values[name] = value; }
        internal object GetValue(string name) { return values.TryGetValue(name, out var v) ? v : null; }

        // Takes the content of this element's XAML tag.
        internal virtual void AddChild(object child) { throw new NotSupportedException(GetType().Name + " has no content"); }
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public double Opacity { get; set; } = 1;
        public bool IsHitTestVisible { get; set; } = true;
        public Projection Projection { get; set; }

        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonUp;
        public event System.Windows.Input.MouseEventHandler MouseEnter;
        public event System.Windows.Input.MouseEventHandler MouseLeave;

        internal void RaiseMouseLeftButtonUp()
        {
            MouseLeftButtonUp?.Invoke(this, new System.Windows.Input.MouseButtonEventArgs());
        }

        internal void RaiseMouse(bool enter)
        {
            var handler = enter ? MouseEnter : MouseLeave;
            handler?.Invoke(this, new System.Windows.Input.MouseEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        object dataContext;
        // Name scope filled by this element's own XAML.
        internal Dictionary<string, object> Names;
        List<KeyValuePair<string, string>> bindings;
        INotifyPropertyChanged boundSource;

        public string Name { get; internal set; }
        public FrameworkElement Parent { get; private set; }
        public List<object> Resources { get; } = new List<object>();
        public List<object> Triggers { get; } = new List<object>();

        public object DataContext
        {
            get { return dataContext ?? Parent?.DataContext; }
            set { dataContext = value; UpdateBindings(); }
        }

        public object FindName(string name)
        {
            var scope = Names ?? Scope?.Names;
            return scope != null && scope.TryGetValue(name, out var found) ? found : null;
        }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren { get { return Enumerable.Empty<FrameworkElement>(); } }

        internal IEnumerable<FrameworkElement> SelfAndDescendants()
        {
            yield return this;
            foreach (var child in LogicalChildren)
                foreach (var e in child.SelfAndDescendants())
                    yield return e;
        }

        internal void Adopt(FrameworkElement child)
        {
            if (child == null) return;
            child.Parent = this;
            child.UpdateBindings();
        }

        internal void AddBinding(string property, string path)
        {
            (bindings = bindings ?? new List<KeyValuePair<string, string>>()).Add(new KeyValuePair<string, string>(property, path));
        }

        // Applies {Binding Path} to this element and those below it, from the nearest DataContext.
        internal void UpdateBindings()
        {
            foreach (var e in SelfAndDescendants())
                e.ApplyBindings(null);
        }

        void ApplyBindings(string changed)
        {
            if (bindings == null) return;
            var source = DataContext;
            if (!ReferenceEquals(source, boundSource))
            {
                if (boundSource != null) boundSource.PropertyChanged -= SourceChanged;
                boundSource = source as INotifyPropertyChanged;
                if (boundSource != null) boundSource.PropertyChanged += SourceChanged;
            }
            // Each binding path is read as one property name and applied one way, from source to
            // element. Silverlight also follows dotted paths and, for a TwoWay binding, writes
            // changes back to the source.
            foreach (var b in bindings)
            {
                if (changed != null && changed != b.Value) continue;
                var p = source?.GetType().GetProperty(b.Value);
                if (p != null) XamlLoader.SetProperty(this, b.Key, p.GetValue(source));
            }
        }

        void SourceChanged(object sender, PropertyChangedEventArgs e) { ApplyBindings(e.PropertyName); }
    }

    public class StartupEventArgs : EventArgs { }
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class Application
    {
        /// <summary>
        /// RootVisual can be replaced any number of times here, whereas Silverlight lets it be set
        /// only once.
        /// </summary>
        public UIElement RootVisual { get; set; }
        public event StartupEventHandler Startup;

        internal void RaiseStartup() { Startup?.Invoke(this, new StartupEventArgs()); }

        // Loads "/Assembly;component/Path.xaml", embedded by Xaml.targets, into the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/", StringComparison.Ordinal) + ";component/".Length);
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(path))
                XamlLoader.Load((FrameworkElement)component, System.Xml.Linq.XElement.Load(stream));
        }
    }
}

namespace System.Windows.Ink
{
    // The game's files name this namespace and use nothing in it.
    internal class Stroke { }
}

namespace System.Windows.Documents
{
    // The game's files name this namespace and use nothing in it.
    internal class Run { }
}
