// Stand-in for the Silverlight browser plug-in's part: starts an Application on its UI thread, shows the visible
// element tree as text and delivers clicks, hovers and typing, for the host and the tests alike.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace SilverlightHost
{
    public sealed class Screen
    {
        FrameworkElement hovered;

        public Screen(Func<Application> createApplication)
        {
            Dispatcher = new Dispatcher();
            Application = Dispatcher.Invoke(() =>
            {
                var application = createApplication();
                application.RaiseStartup();
                return application;
            });
        }

        public Dispatcher Dispatcher { get; }
        public Application Application { get; }
        FrameworkElement Root { get { return (FrameworkElement)Application.RootVisual; } }

        // Runs one command: show, click PATH, type PATH TEXT, hover PATH or wait SECONDS; returns what it prints.
        public string Do(string command)
        {
            var words = command.Trim().Split(new[] { ' ' }, 3);
            if (words[0] == "wait")
            {
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1], CultureInfo.InvariantCulture)));
                return "";
            }
            return Dispatcher.Invoke(() =>
            {
                if (words[0] == "show") return Show();
                if (words.Length < 2 || !new[] { "click", "hover", "type" }.Contains(words[0]))
                    return "commands: show, click PATH, type PATH TEXT, hover PATH, wait SECONDS, quit\n";
                var target = Find(words[1]);
                if (target == null) return "no " + words[1] + " on the screen\n";
                if (words[0] == "click") Click(target);
                else if (words[0] == "hover") Hover(target);
                else if (target is TextBox box)
                {
                    var text = words.Length > 2 ? words[2] : "";
                    box.Text = box.MaxLength > 0 && text.Length > box.MaxLength ? text.Substring(0, box.MaxLength) : text;
                }
                else return words[1] + " is no text box\n";
                return "";
            });
        }

        // What hides an element and all below it: collapsed, Opacity 0, or a projection turned away.
        static bool Shown(FrameworkElement e)
        {
            var turn = e.Projection is PlaneProjection p ? ((p.RotationY % 360) + 360) % 360 : 0;
            return e.Visibility == Visibility.Visible && e.Opacity != 0 && (turn <= 90 || turn >= 270);
        }

        // PATH is an x:Name on the screen, then "/N" for the N-th child of a panel or an ItemsControl.
        public FrameworkElement Find(string path)
        {
            var steps = path.Split('/');
            var found = Root.SelfAndDescendants().FirstOrDefault(e => e.Name == steps[0] && Visible(e));
            foreach (var step in steps.Skip(1))
                found = found?.LogicalChildren.ElementAtOrDefault(int.Parse(step));
            return found;
        }

        static bool Visible(FrameworkElement e)
        {
            for (; e != null; e = e.Parent)
                if (!Shown(e)) return false;
            return true;
        }

        // A left click: nothing where the element or a parent is collapsed or not hit-test visible.
        void Click(FrameworkElement target)
        {
            for (var e = target; e != null; e = e.Parent)
                if (!e.IsHitTestVisible || e.Visibility != Visibility.Visible) return;
            if (target is Button button)
            {
                if (button.IsEnabled) button.RaiseClick();
            }
            else if (target is RadioButton radio)
                radio.IsChecked = true;
            else
                for (var e = target; e != null; e = e.Parent)
                    e.RaiseMouseLeftButtonUp();
        }

        // The pointer leaves the last element hovered and all within it, and enters the target and all within it.
        void Hover(FrameworkElement target)
        {
            foreach (var e in hovered?.SelfAndDescendants() ?? Enumerable.Empty<FrameworkElement>())
                e.RaiseMouse(false);
            hovered = target;
            foreach (var e in target.SelfAndDescendants())
                e.RaiseMouse(true);
        }

        string Show()
        {
            var text = new StringBuilder();
            Show(Root, null, 0, text);
            return text.ToString();
        }

        // A line for each element that has a name and something to show, or is a canvas child or an item.
        static void Show(FrameworkElement e, string index, int depth, StringBuilder text)
        {
            if (!Shown(e)) return;
            var detail = Detail(e);
            var label = index ?? (detail != null ? e.Name : null);
            if (label != null || detail != null)
            {
                text.Append(' ', depth * 2).AppendLine(label != null && detail != null ? label + ": " + detail : label ?? detail);
                depth++;
            }
            int i = 0;
            foreach (var child in e.LogicalChildren)
                Show(child, e is Canvas || e is ItemsControl ? e.Name + "/" + i++ : null, depth, text);
        }

        static string Detail(FrameworkElement e)
        {
            switch (e)
            {
                case Button button: return "[" + button.Content + "]" + (button.IsEnabled ? "" : " (off)");
                case RadioButton r: return (r.IsChecked == true ? "(x) " : "( ) ") + r.Content;
                case TextBlock t: return "\"" + t.Text + "\"";
                case TextBox t: return "[" + t.Text + "_]";
                case Image i: return i.Source is BitmapImage bitmap ? Path.GetFileName(bitmap.UriSource.OriginalString) : "image";
                case Border b: return b.BorderThickness.Left > 0 ? "outline" : null;
            }
            return null;
        }
    }
}
