using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Bell of the window header with a badge holding the count of unread notifications (Text).
    /// UserImgRockVisibility shows or hides the badge. Inside namespace zenteVo the bare name
    /// Notification still means the data class zenteVo.Notification.
    /// </summary>
    public class Notification : UserControl
    {
        private readonly TextBlock text = new TextBlock
        {
            Foreground = Brushes.White,
            FontSize = 10,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        private readonly Border badge = new Border
        {
            Background = Brushes.Red,
            CornerRadius = new CornerRadius(7),
            MinWidth = 14,
            Height = 14,
            Padding = new Thickness(3, 0, 3, 0),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top
        };

        public Notification()
        {
            badge.Child = text;
            Grid grid = new Grid { Width = 28, Height = 26 };
            grid.Children.Add(new Path
            {
                Data = Geometry.Parse("M 4,19 L 20,19 L 18,15 L 18,10 A 6,6 0 0 0 6,10 L 6,15 Z M 10,20 A 2,2 0 0 0 14,20 Z"),
                Fill = Brushes.White
            });
            grid.Children.Add(badge);
            Content = grid;
        }

        public string Text
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        public Visibility UserImgRockVisibility
        {
            get { return badge.Visibility; }
            set { badge.Visibility = value; }
        }
    }
}
