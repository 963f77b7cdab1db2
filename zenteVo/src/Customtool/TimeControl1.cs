using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Time picker of the scheduler: an hour box (0-23) and a minute box (0-59). Hours and
    /// Minutes read and set the chosen time.
    /// </summary>
    public class TimeControl1 : UserControl
    {
        private readonly ComboBox hours = new ComboBox { ItemsSource = Enumerable.Range(0, 24).ToList(), SelectedIndex = 0, Width = 50 };
        private readonly ComboBox minutes = new ComboBox { ItemsSource = Enumerable.Range(0, 60).ToList(), SelectedIndex = 0, Width = 50 };

        public TimeControl1()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(hours);
            panel.Children.Add(new TextBlock { Text = ":", Margin = new Thickness(3, 0, 3, 0), VerticalAlignment = VerticalAlignment.Center });
            panel.Children.Add(minutes);
            Content = panel;
        }

        public int Hours
        {
            get { return hours.SelectedIndex; }
            set { hours.SelectedIndex = value; }
        }

        public int Minutes
        {
            get { return minutes.SelectedIndex; }
            set { minutes.SelectedIndex = value; }
        }
    }
}
