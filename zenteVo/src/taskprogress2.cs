/*
 * Progress user control that Taskmanager.prop shows in load1 when TaskmanageProgress cannot be
 * created.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for taskprogress2.xaml
    /// </summary>
    public partial class taskprogress2 : UserControl
    {
        public taskprogress2()
        {
            this.InitializeComponent();
        }
    }
}
