using System.Windows.Controls;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Regclean.xaml
    /// The registry cleaner screen shown in mainload and in Home's gridsub. It holds the
    /// registry scan panel with the ten registry categories, and its scan-progress and help panels,
    /// which stay hidden: their Start handlers, empty here, would switch to them.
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
