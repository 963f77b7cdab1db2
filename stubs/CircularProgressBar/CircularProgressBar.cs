// Stand-in for the outside CircularProgressBar control (no registry serves it):
// a ring filled clockwise from the top to Value percent, drawn in BarColor.
using System;
using System.Windows;
using System.Windows.Media;

namespace CircularProgressBar
{
    public class CircularProgressBar : FrameworkElement
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double), typeof(CircularProgressBar),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty BarColorProperty = DependencyProperty.Register(
            "BarColor", typeof(Brush), typeof(CircularProgressBar),
            new FrameworkPropertyMetadata(Brushes.DodgerBlue, FrameworkPropertyMetadataOptions.AffectsRender));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Brush BarColor
        {
            get { return (Brush)GetValue(BarColorProperty); }
            set { SetValue(BarColorProperty, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            double thickness = 8;
            double radius = (Math.Min(ActualWidth, ActualHeight) - thickness) / 2;
            if (radius <= 0) return;
            Point center = new Point(ActualWidth / 2, ActualHeight / 2);
            dc.DrawEllipse(null, new Pen(Brushes.LightGray, thickness), center, radius, radius);
            double fraction = Math.Max(0, Math.Min(100, Value)) / 100;
            if (fraction <= 0) return;
            Pen bar = new Pen(BarColor, thickness);
            if (fraction >= 1)
            {
                dc.DrawEllipse(null, bar, center, radius, radius);
                return;
            }
            double angle = fraction * 2 * Math.PI;
            Point start = new Point(center.X, center.Y - radius);
            Point end = new Point(center.X + radius * Math.Sin(angle), center.Y - radius * Math.Cos(angle));
            StreamGeometry ring = new StreamGeometry();
            using (StreamGeometryContext ctx = ring.Open())
            {
                ctx.BeginFigure(start, false, false);
                ctx.ArcTo(end, new Size(radius, radius), 0, fraction > 0.5, SweepDirection.Clockwise, true, false);
            }
            dc.DrawGeometry(null, bar, ring);
        }
    }
}
