/*
 * Shows a small message window near the bottom-right of the primary screen that closes itself
 * after four seconds. Its button writes a flag value of "1" into the app's Protection registry key
 * under the current user. It then starts the program stored under that key's Path value, with an
 * elevation request, unless a process with a hard-coded name is already running, and closes the
 * window. Registry and process errors are swallowed.
 */
using System;
using System.Diagnostics;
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
    /// Interaction logic for NotificationFix.xaml
    /// </summary>
    public partial class NotificationFix : Window
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that created it, so the lambda calls
        /// Close on the window's own thread.
        /// </summary>
        private System.Windows.Forms.Timer tmr;
        public NotificationFix(string message)
        {
            InitializeComponent();
            double width = 410;
            double height = 200;
            // The window is placed by subtracting its size from the primary screen size; on a
            // screen 1920 wide, Left becomes 1920 - 410 = 1510.
            this.Left = SystemParameters.FullPrimaryScreenWidth - width;
            this.Top = SystemParameters.FullPrimaryScreenHeight - height;
            mesage1.Text = message.ToString();
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += (m, n) => { this.Close(); };
            // Four seconds converts to an interval of 4000 ms, and the first Tick closes the
            // window.
            tmr.Interval = (int)TimeSpan.FromSeconds(4).TotalMilliseconds;
            tmr.Start();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void btnRegScanStart_Click_1(object sender, RoutedEventArgs e)
        {
            // The flag is written before the launch attempt, and the window closes even if either
            // step fails.
            regpassingvalusechnage();
            ShowMainWindow();
            this.Close();
        }
        public void regpassingvalusechnage()
        {
            try
            {
                RegistryKey Rkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // Passing false makes a missing value a no-op instead of an exception. If the key
                // itself is missing, OpenSubKey returns null, this line throws, and the empty
                // catch skips the write below.
                Rkey.DeleteValue("Passingvalues", false);
                Rkey.Close();

                // CreateSubKey opens the key writable and creates it if it is absent.
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey.SetValue("Passingvalues", "1");
                regkey.Close();
            }
            catch
            {
            }
        }
        private void ShowMainWindow()
        {
            try
            {
                int apprun = 0;
                Process[] processes = Process.GetProcesses();
                // apprun stays 0 unless some process name exactly matches the hard-coded name, and
                // that comparison is case-sensitive.
                foreach (Process process in processes)
                {
                    if (!string.IsNullOrEmpty(process.ProcessName))
                    {
                        string ab = process.ProcessName.ToString();
                        if (ab == "soldavio BravoNo")
                        {
                            apprun = 1;
                        }
                        else
                        {

                        }
                    }
                }

                if (apprun == 0)
                {
                    RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    string path = regKey.GetValue("Path").ToString();

                    Process p = new Process();
                    // UseShellExecute with the runas verb asks for elevation, so the user may see
                    // a consent prompt. Declining makes Start throw, and the catch ends the
                    // method.
                    ProcessStartInfo startInfo = new ProcessStartInfo(path, "Arguments");
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";
                    p.StartInfo = startInfo;
                    p.Start();
                }
            }
            catch
            {
            }
        }
        private void leftmenuclose_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

    }
}
