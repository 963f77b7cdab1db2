using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Card of the optimize panel; it shows the line the scan writes into DescriptionText
    /// (for example "12 files found").
    /// </summary>
    public class MediumCard : UserControl
    {
        private readonly TextBlock description = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(8) };

        public MediumCard()
        {
            Content = new Border
            {
                Background = Brushes.White,
                BorderBrush = Brushes.LightGray,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4),
                Margin = new Thickness(4),
                Child = description
            };
        }

        public string DescriptionText
        {
            get { return description.Text; }
            set { description.Text = value; }
        }
    }
}
