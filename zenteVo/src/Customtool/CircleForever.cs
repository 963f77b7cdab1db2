using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Busy spinner shown beside a scan row while that row is still working: an open ring that
    /// turns without end.
    /// </summary>
    public class CircleForever : UserControl
    {
        public CircleForever()
        {
            RotateTransform rotate = new RotateTransform();
            Content = new Ellipse
            {
                Width = 20,
                Height = 20,
                Stroke = Brushes.DodgerBlue,
                StrokeThickness = 3,
                StrokeDashArray = new DoubleCollection { 10, 4 },
                RenderTransformOrigin = new Point(0.5, 0.5),
                RenderTransform = rotate
            };
            rotate.BeginAnimation(RotateTransform.AngleProperty,
                new DoubleAnimation(0, 360, new Duration(TimeSpan.FromSeconds(1))) { RepeatBehavior = RepeatBehavior.Forever });
        }
    }
}
