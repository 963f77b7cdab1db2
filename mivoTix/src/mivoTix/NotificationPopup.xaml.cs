/*
 * Shows the caller's message in a window placed 430 by 200 units in from the right and bottom
 * edges of the primary screen. The window closes after four seconds, or earlier when the close
 * element is clicked.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Shapes;
using System.Windows.Threading;
using Path = System.IO.Path;

using System.Timers;

namespace mivoTix
{
    /// <summary>
    /// Interaction logic for NotificationPopup.xaml
    /// </summary>
    public partial class Notificationpopup : Window
    {
        private System.Windows.Forms.Timer tmr;
        public Notificationpopup(string message)
        {
            InitializeComponent();
            double width = 430;
            double height = 200;
            this.Left = SystemParameters.FullPrimaryScreenWidth - width;
            this.Top = SystemParameters.FullPrimaryScreenHeight - height;
            // message must not be null; calling ToString on null throws in the constructor before
            // the timer starts.
            mesage1.Text = message.ToString();
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += (m, n) => { this.Close(); };
            tmr.Interval = (int)TimeSpan.FromSeconds(4).TotalMilliseconds;
            tmr.Start();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        private void leftmenuclose_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

    }
}
