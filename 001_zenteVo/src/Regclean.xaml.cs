using System.Windows.Controls;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Regclean.xaml
    /// The registry cleaner screen shown in mainload and in Home's gridsub. It holds the
    /// registry scan panel with the ten registry categories.
    /// </summary>
    public partial class Regclean : UserControl
    {
        /// <summary>
        /// Set to 1 by MainWindow.regclick, the registry cleaner opened from outside its menu item.
        /// </summary>
        public int Regpassvaluse;

        public Regclean()
        {
            InitializeComponent();
        }
    }
}
