/*
 * Shows the Optimize view as a WPF user control whose layout comes from XAML, and the
 * optimize_Click_1 handler reveals the mainop element.
 */
using zenteVo.Customtool;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Optimize.xaml
    /// </summary>
    public partial class Optimize : UserControl
    {
        public Optimize()
        {
            this.InitializeComponent();
        }

        public void test()
        {

        }

        private void optimize_Click_1(object sender, RoutedEventArgs e)
        {
            // Visible makes mainop render and take layout space, and until this runs it keeps
            // whatever visibility the markup gave it.
            mainop.Visibility = Visibility.Visible;
        }
    }
}
