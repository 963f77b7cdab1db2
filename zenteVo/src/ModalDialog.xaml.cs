using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for ModalDialog.xaml
    /// A message with OK and Cancel laid over the element given to SetParent. ShowHandlerDialog
    /// disables that element and waits in a nested dispatcher loop until a button is pressed.
    /// </summary>
    public partial class ModalDialog : UserControl
    {
        private UIElement _parent;
        private DispatcherFrame _frame;
        private bool _result;

        public ModalDialog()
        {
            InitializeComponent();
        }

        public void SetParent(UIElement parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Shows the message and returns only once the user has answered: true for OK, false for
        /// Cancel.
        /// </summary>
        public bool ShowHandlerDialog(string message)
        {
            MessageTextBlock.Text = message;
            Visibility = Visibility.Visible;
            if (_parent != null)
            {
                _parent.IsEnabled = false;
            }

            _frame = new DispatcherFrame();
            Dispatcher.PushFrame(_frame);
            return _result;
        }

        private void HideHandlerDialog(bool result)
        {
            _result = result;
            Visibility = Visibility.Hidden;
            if (_parent != null)
            {
                _parent.IsEnabled = true;
            }
            if (_frame != null)
            {
                _frame.Continue = false;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog(true);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog(false);
        }
    }
}
