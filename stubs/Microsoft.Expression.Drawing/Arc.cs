// Stand-in for the Arc shape of Microsoft.Expression.Drawing (Blend SDK; no registry serves it):
// a band ArcThickness wide along the ellipse that fits the shape, from StartAngle to EndAngle
// (degrees, clockwise, 0 at the top).
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Shapes")]

namespace Microsoft.Expression.Media
{
    public enum UnitType { Pixel, Percent }
}

namespace Microsoft.Expression.Shapes
{
    using Microsoft.Expression.Media;

    public class Arc : Shape
    {
        public static readonly DependencyProperty StartAngleProperty = Register("StartAngle", 0.0);
        public static readonly DependencyProperty EndAngleProperty = Register("EndAngle", 90.0);
        public static readonly DependencyProperty ArcThicknessProperty = Register("ArcThickness", 0.0);
        public static readonly DependencyProperty ArcThicknessUnitProperty = DependencyProperty.Register(
            "ArcThicknessUnit", typeof(UnitType), typeof(Arc),
            new FrameworkPropertyMetadata(UnitType.Pixel, FrameworkPropertyMetadataOptions.AffectsRender));

        static DependencyProperty Register(string name, double value)
        {
            return DependencyProperty.Register(name, typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(value, FrameworkPropertyMetadataOptions.AffectsRender));
        }

        public double StartAngle { get { return (double)GetValue(StartAngleProperty); } set { SetValue(StartAngleProperty, value); } }
        public double EndAngle { get { return (double)GetValue(EndAngleProperty); } set { SetValue(EndAngleProperty, value); } }
        public double ArcThickness { get { return (double)GetValue(ArcThicknessProperty); } set { SetValue(ArcThicknessProperty, value); } }
        public UnitType ArcThicknessUnit { get { return (UnitType)GetValue(ArcThicknessUnitProperty); } set { SetValue(ArcThicknessUnitProperty, value); } }

        protected override Geometry DefiningGeometry
        {
            get
            {
                double w = ActualWidth > 0 ? ActualWidth : Width, h = ActualHeight > 0 ? ActualHeight : Height;
                if (double.IsNaN(w) || double.IsNaN(h) || w <= 0 || h <= 0) return Geometry.Empty;
                double rx = w / 2, ry = h / 2;
                double t = ArcThicknessUnit == UnitType.Percent ? ArcThickness / 100 * Math.Min(rx, ry) : ArcThickness;
                t = Math.Max(0, Math.Min(t, Math.Min(rx, ry)));
                double sweep = EndAngle - StartAngle;
                if (Math.Abs(sweep) >= 360) sweep = 359.99 * Math.Sign(sweep);
                if (sweep == 0) return Geometry.Empty;
                SweepDirection dir = sweep > 0 ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
                bool large = Math.Abs(sweep) > 180;
                StreamGeometry g = new StreamGeometry();
                using (StreamGeometryContext ctx = g.Open())
                {
                    ctx.BeginFigure(At(StartAngle, rx, ry, 0), true, true);
                    ctx.ArcTo(At(EndAngle, rx, ry, 0), new Size(rx, ry), 0, large, dir, true, false);
                    if (t > 0 && t < Math.Min(rx, ry))
                    {
                        ctx.LineTo(At(EndAngle, rx, ry, t), true, false);
                        ctx.ArcTo(At(StartAngle, rx, ry, t), new Size(rx - t, ry - t), 0, large,
                            dir == SweepDirection.Clockwise ? SweepDirection.Counterclockwise : SweepDirection.Clockwise, true, false);
                    }
                    else
                    {
                        ctx.LineTo(new Point(rx, ry), true, false);
                    }
                }
                g.Freeze();
                return g;
            }
        }

        static Point At(double degrees, double rx, double ry, double inset)
        {
            double a = degrees * Math.PI / 180;
            return new Point(rx + (rx - inset) * Math.Sin(a), ry - (ry - inset) * Math.Cos(a));
        }
    }
}
