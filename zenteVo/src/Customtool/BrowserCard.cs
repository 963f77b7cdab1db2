using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Card of one browser on the browser panel; the panel greys it out (IsEnabled, Opacity)
    /// when that browser is not installed.
    /// </summary>
    public class BrowserCard : UserControl
    {
        public BrowserCard()
        {
            Content = new Border
            {
                Width = 120,
                Height = 90,
                Margin = new Thickness(4),
                Background = Brushes.White,
                BorderBrush = Brushes.LightGray,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4)
            };
        }
    }
}
