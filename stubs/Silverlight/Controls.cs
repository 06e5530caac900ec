// Stand-in for Silverlight's System.Windows.Controls: the controls the game's XAML and code use, without layout.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        object content;
        public object Content
        {
            get { return content; }
            set { content = value; Adopt(value as FrameworkElement); }
        }
        internal override void AddChild(object child) { Content = child; }
        internal override IEnumerable<FrameworkElement> LogicalChildren { get { return new[] { content as FrameworkElement }.Where(c => c != null); } }
    }

    public class UserControl : ContentControl { }
    public class ScrollViewer : ContentControl { }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, new RoutedEventArgs()); }
    }

    public class RadioButton : ContentControl
    {
        bool? isChecked = false;
        public string GroupName { get; set; }
        public event RoutedEventHandler Checked;

        // Checking one unchecks the others of its group in the same name scope.
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value != true) return;
                // Radio buttons with no GroupName form one group per name scope here, whereas
                // Silverlight groups them by their parent panel. No Unchecked event is raised for
                // the buttons turned off, unlike Silverlight.
                foreach (var other in Scope.SelfAndDescendants().OfType<RadioButton>())
                    if (other != this && other.GroupName == GroupName && other.Scope == Scope)
                        other.IsChecked = false;
                Checked?.Invoke(this, new RoutedEventArgs());
            }
        }
    }

    public class UIElementCollection : List<UIElement>
    {
        readonly FrameworkElement owner;
        internal UIElementCollection(FrameworkElement owner) { this.owner = owner; }
        /// <summary>
        /// Only this Add sets Parent. Insert, the indexer and Remove leave Parent as it was. An
        /// element that already has a parent is silently moved here, whereas Silverlight throws
        /// InvalidOperationException.
        /// </summary>
        public new void Add(UIElement item) { base.Add(item); owner.Adopt(item as FrameworkElement); }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; }
        internal override void AddChild(object child) { Children.Add((UIElement)child); }
        internal override IEnumerable<FrameworkElement> LogicalChildren { get { return Children.OfType<FrameworkElement>(); } }
    }

    public class Grid : Panel { }
    public class StackPanel : Panel { }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty("Canvas.Left");
        public static readonly DependencyProperty TopProperty = new DependencyProperty("Canvas.Top");
    }

    public class Border : FrameworkElement
    {
        FrameworkElement child;
        public Thickness BorderThickness { get; set; }
        public FrameworkElement Child
        {
            get { return child; }
            set { child = value; Adopt(value); }
        }
        internal override void AddChild(object value) { Child = (FrameworkElement)value; }
        internal override IEnumerable<FrameworkElement> LogicalChildren { get { return new[] { child }.Where(c => c != null); } }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public int MaxLength { get; set; }
    }

    public class ItemsControl : FrameworkElement
    {
        IEnumerable itemsSource;
        readonly List<FrameworkElement> items = new List<FrameworkElement>();
        public DataTemplate ItemTemplate { get; set; }
        internal override IEnumerable<FrameworkElement> LogicalChildren { get { return items; } }

        // One element per item, made from ItemTemplate, with the item as its DataContext.
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                items.Clear();
                // Items are built once from the collection as it stands, so later changes to an
                // ObservableCollection are not followed as Silverlight would follow them. A
                // missing ItemTemplate throws here, whereas Silverlight shows each item's text.
                foreach (var item in value ?? new object[0])
                {
                    var element = ItemTemplate.LoadContent();
                    element.DataContext = item;
                    items.Add(element);
                    Adopt(element);
                }
            }
        }
    }

    public class DataTemplate
    {
        readonly XElement content;
        readonly FrameworkElement scope;
        internal DataTemplate(XElement content, FrameworkElement scope) { this.content = content; this.scope = scope; }
        public FrameworkElement LoadContent() { return (FrameworkElement)XamlLoader.Create(content, scope); }
    }
}
