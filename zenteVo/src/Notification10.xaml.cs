/*
 * Code-behind for a notification window. Clicking the close element closes it, dragging its stack
 * panel with the left button held moves the window, and the load handler does nothing.
 */
using System.Windows;
using System.Windows.Input;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Notification10.xaml
    /// </summary>
    public partial class Notification10 : Window
    {
        
        public Notification10()
        {
            InitializeComponent();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            
        }
      
        private void Close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }
        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            // DragMove throws unless the left button is down, so this check guards the call.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

      

     


    }


}
