/*
 * Hosts the RegScanActivePanel2 view as a WPF user control built from its paired XAML markup.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace zenteVo.Panels
{
    /// <summary>
    /// Interaction logic for RegScanActivePanel2.xaml
    /// </summary>
    public partial class RegScanActivePanel2 : UserControl
    {
        public RegScanActivePanel2()
        {
            // Creates the markup-defined elements, which must exist before any code touches them.
            InitializeComponent();
        }
        private void Start_Clicked(object sender, RoutedEventArgs e)
        {
        }
    }
}
