using System.Windows.Controls;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            // Loads the XAML layout, which holds only an empty Grid.
            InitializeComponent();
        }
    }
}
