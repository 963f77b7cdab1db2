using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Done mark shown in place of the spinner once a scan row has finished: a tick in a green
    /// circle.
    /// </summary>
    public class OKbutton : UserControl
    {
        public OKbutton()
        {
            Grid grid = new Grid { Width = 20, Height = 20 };
            grid.Children.Add(new Ellipse { Fill = Brushes.LimeGreen });
            grid.Children.Add(new Path
            {
                Data = Geometry.Parse("M 5,10 L 9,14 L 15,6"),
                Stroke = Brushes.White,
                StrokeThickness = 2
            });
            Content = grid;
        }
    }
}
