// Stand-in for Silverlight's System.Windows.Media (images, projections, storyboards) and System.Windows.Input.
// Nothing is decoded or drawn: an animation sets its From at once and its To when its Duration is over.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Threading;

namespace System.Windows.Media
{
    public class ImageSource : DependencyObject { }

    public class Projection : DependencyObject { }

    public class PlaneProjection : Projection
    {
        public double RotationY { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; }
    }
}

namespace System.Windows.Media.Animation
{
    public class Timeline : DependencyObject
    {
        /// <summary>
        /// This is a TimeSpan that defaults to zero, whereas Silverlight uses a Duration that
        /// defaults to Automatic, which is one second for a DoubleAnimation.
        /// </summary>
        public TimeSpan Duration { get; set; }
        public event EventHandler Completed;
        internal void RaiseCompleted() { Completed?.Invoke(this, EventArgs.Empty); }
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
    }

    public class Storyboard : Timeline
    {
        readonly List<object> running = new List<object>();
        public List<Timeline> Children { get; } = new List<Timeline>();

        internal override void AddChild(object child) { Children.Add((Timeline)child); }

        // Begin again restarts: what the last run had still to do is dropped.
        public void Begin()
        {
            var dispatcher = Dispatcher.Current;
            running.ForEach(dispatcher.Cancel);
            running.Clear();
            var end = TimeSpan.Zero;
            // Only DoubleAnimation children run, and TargetName and TargetProperty are read from
            // each animation alone. Silverlight also inherits them from the Storyboard and honours
            // BeginTime, the Storyboard's own Duration and RepeatBehavior, all of which are
            // ignored here.
            foreach (var animation in Children.OfType<DoubleAnimation>())
            {
                var target = Scope.FindName((string)animation.GetValue("Storyboard.TargetName"));
                var path = (string)animation.GetValue("Storyboard.TargetProperty");
                if (animation.From.HasValue) SetPath(target, path, animation.From.Value);
                var to = animation.To;
                running.Add(dispatcher.Schedule(animation.Duration, () => { if (to.HasValue) SetPath(target, path, to.Value); }));
                if (animation.Duration > end) end = animation.Duration;
            }
            running.Add(dispatcher.Schedule(end, RaiseCompleted));
        }

        // Paths as XAML writes them: "Opacity" or "(UIElement.Projection).(PlaneProjection.RotationY)".
        static void SetPath(object target, string path, double value)
        {
            var steps = Regex.Matches(path, @"\(\w+\.(\w+)\)|(\w+)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            for (int i = 0; i < steps.Count - 1; i++)
                target = target.GetType().GetProperty(steps[i]).GetValue(target);
            target.GetType().GetProperty(steps.Last()).SetValue(target, value);
        }
    }

    public class BeginStoryboard : DependencyObject
    {
        public Storyboard Storyboard { get; set; }
        internal override void AddChild(object child) { Storyboard = (Storyboard)child; }
    }

    // Held so that its storyboards join the name scope; no routed event starts them here.
    public class EventTrigger : DependencyObject
    {
        public List<object> Actions { get; } = new List<object>();
        internal override void AddChild(object child) { Actions.Add(child); }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs { }
    public class MouseButtonEventArgs : MouseEventArgs { }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
