// Stand-in for Silverlight's XAML parser: loads a .xaml file into its component at InitializeComponent().
// Creates the elements, sets the attributes that match a property, keeps attached ones such as
// Storyboard.TargetName, joins events to the file's class, records {Binding Path} and fills the name scope.
// Attributes and property elements the stand-in has no property for (layout, colours, fonts) are passed over.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] Namespaces = { "System.Windows", "System.Windows.Controls", "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Imaging" };

        internal static void Load(FrameworkElement component, XElement xaml)
        {
            component.Names = new Dictionary<string, object>();
            Fill(component, xaml, component);
            component.UpdateBindings();
        }

        internal static object Create(XElement xaml, FrameworkElement scope)
        {
            var ns = xaml.Name.NamespaceName;
            // An unknown tag throws TypeLoadException or InvalidOperationException here, whereas
            // Silverlight throws XamlParseException.
            var type = ns.StartsWith("clr-namespace:")
                ? scope.GetType().Assembly.GetType(ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + xaml.Name.LocalName, true)
                : Namespaces.Select(n => typeof(XamlLoader).Assembly.GetType(n + "." + xaml.Name.LocalName)).First(t => t != null);
            if (type == typeof(DataTemplate)) return new DataTemplate(xaml.Elements().Single(), scope);
            var created = Activator.CreateInstance(type);
            Fill(created, xaml, scope);
            return created;
        }

        static void Fill(object target, XElement xaml, FrameworkElement scope)
        {
            var type = target.GetType();
            var element = (DependencyObject)target;
            if (element.Scope == null) element.Scope = scope;
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                var value = attribute.Value;
                var ev = type.GetEvent(name);
                if (attribute.Name.Namespace == X)
                {
                    // Only x:Name is used and x:Key is dropped, so resources here form a plain
                    // list rather than a dictionary looked up by key as in Silverlight.
                    if (name != "Name") continue;
                    scope.Names[value] = target;
                    if (target is FrameworkElement named) named.Name = value;
                }
                else if (name.Contains("."))
                    element.SetValue(name, value);
                else if (ev != null)
                    ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, scope,
                        scope.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)));
                else if (value.StartsWith("{Binding "))
                    ((FrameworkElement)target).AddBinding(name, value.Substring("{Binding ".Length).TrimEnd('}').Replace("Path=", "").Trim());
                else if (type.GetProperty(name) != null)
                    SetProperty(target, name, value);
            }
            foreach (var child in xaml.Elements())
            {
                var local = child.Name.LocalName;
                if (!local.Contains("."))
                {
                    element.AddChild(Create(child, scope));
                    continue;
                }
                var property = type.GetProperty(local.Substring(local.IndexOf('.') + 1));
                if (property == null) continue;
                foreach (var value in child.Elements().Select(e => Create(e, scope)).ToList())
                {
                    if (property.GetValue(target) is IList list) list.Add(value);
                    else property.SetValue(target, value);
                }
            }
        }

        // Sets a property from XAML text or a bound value, converted to the property's type.
        internal static void SetProperty(object target, string name, object value)
        {
            var property = target.GetType().GetProperty(name);
            property.SetValue(target, ConvertTo(value, property.PropertyType));
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            type = Nullable.GetUnderlyingType(type) ?? type;
            var text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(Thickness)) return new Thickness(double.Parse(text, CultureInfo.InvariantCulture));
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
