/*
 * Defines a popup window whose constructor only loads the content declared in its paired XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Uninstallpopup.xaml
    /// </summary>
    public partial class Uninstallpopup : Window
    {
        public Uninstallpopup()
        {
            // Builds the window's elements from XAML; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
