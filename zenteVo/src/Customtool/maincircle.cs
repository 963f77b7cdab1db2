using System.Windows;
using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Progress circle of the scan and clean panels: a ring filled to Value percent with the
    /// percentage written in its middle.
    /// </summary>
    public class maincircle : UserControl
    {
        private readonly CircularProgressBar.CircularProgressBar bar = new CircularProgressBar.CircularProgressBar { Width = 120, Height = 120 };
        private readonly TextBlock percent = new TextBlock
        {
            Text = "0%",
            FontSize = 22,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        public maincircle()
        {
            Grid grid = new Grid();
            grid.Children.Add(bar);
            grid.Children.Add(percent);
            Content = grid;
        }

        public double Value
        {
            get { return bar.Value; }
            set
            {
                bar.Value = value;
                percent.Text = value + "%";
            }
        }
    }
}
