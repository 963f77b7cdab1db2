using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace zenteVo.Customtool
{
    /// <summary>
    /// One row of the scan summary: SizeText names the category with its count and size, Text
    /// tells what was found.
    /// </summary>
    public class CustomResult : UserControl
    {
        private readonly TextBlock sizeText = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock text = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public CustomResult()
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(8, 4, 8, 4) };
            panel.Children.Add(sizeText);
            panel.Children.Add(text);
            Content = new Border { BorderBrush = Brushes.LightGray, BorderThickness = new Thickness(0, 0, 0, 1), Child = panel };
        }

        public string SizeText
        {
            get { return sizeText.Text; }
            set { sizeText.Text = value; }
        }

        public string Text
        {
            get { return text.Text; }
            set { text.Text = value; }
        }
    }
}
