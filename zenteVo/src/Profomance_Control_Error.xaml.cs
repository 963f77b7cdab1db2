/*
 * Code-behind for an error view that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace zenteVo

{
    public partial class ProfomanceError : UserControl
    {
        public ProfomanceError()
        {
            InitializeComponent();
        }

    }
}
