/*
 * Hosts the help panel as a WPF user control whose visual content comes from its paired XAML
 * markup.
 */
using System.Data.SQLite;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using zenteVo.Customtool;

namespace zenteVo.Panels
{
    /// <summary>
    /// Interaction logic for HelpPanel.xaml
    /// </summary>
    public partial class HelpPanel : UserControl
    {
        public HelpPanel()
        {
            // Builds the markup's element tree, so named elements cannot be used until this call
            // returns.
            InitializeComponent();
        }

        private void Start_Clicked(object sender, RoutedEventArgs e)
        {
        }
    }
}
