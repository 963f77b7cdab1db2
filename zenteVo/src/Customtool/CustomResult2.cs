using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace zenteVo.Customtool
{
    /// <summary>
    /// One row of the clean summary: FixText tells what was cleaned, UsedText what was left
    /// because it is in use.
    /// </summary>
    public class CustomResult2 : UserControl
    {
        private readonly TextBlock fixText = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock usedText = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public CustomResult2()
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(8, 4, 8, 4) };
            panel.Children.Add(fixText);
            panel.Children.Add(usedText);
            Content = new Border { BorderBrush = Brushes.LightGray, BorderThickness = new Thickness(0, 0, 0, 1), Child = panel };
        }

        public string FixText
        {
            get { return fixText.Text; }
            set { fixText.Text = value; }
        }

        public string UsedText
        {
            get { return usedText.Text; }
            set { usedText.Text = value; }
        }
    }
}
