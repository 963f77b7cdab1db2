/*
 * Shows a four-second summary window at the bottom-right of the primary screen with eight cleanup
 * counts read from the app's Protection registry key, one row per category. A row whose stored
 * count is "0" is collapsed, and every other row shows its count. The button sets a flag value in
 * the same key. It then starts the program stored under Path with an elevation request, unless a
 * process with a hard-coded name is already running, and closes the window. Registry and process
 * errors are swallowed.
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
    /// Interaction logic for OptimizedScan.xaml
    /// </summary>
    public partial class OptimizedScan : Window
    {
        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, so its lambda can close the window
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer tmr;
        public OptimizedScan()
        {
            InitializeComponent();
            double width = 360;
            double height = 350;
            // The window is placed 360 by 350 units in from the right and bottom edges; on a
            // screen 1920 wide, Left is 1560.
            this.Left = SystemParameters.FullPrimaryScreenWidth - width;
            this.Top = SystemParameters.FullPrimaryScreenHeight - height;
            // Rows are filled before the timer starts, so the four seconds count from when the
            // data is shown.
            loaddata();
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += (m, n) => { this.Close(); };
            tmr.Interval = (int)TimeSpan.FromSeconds(4).TotalMilliseconds;
            tmr.Start();

        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// All eight values are read before any row changes. If any one value is missing, GetValue
        /// returns null and ToString throws, so the catch leaves every row as the XAML defines it.
        /// </summary>
        public void loaddata()
        {
            try
            {
                RegistryKey rs = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // Values are compared as strings, so only an exact "0" hides a row; "00" or an
                // empty string still shows.
                string value1 = rs.GetValue("tottemp").ToString();
                string value2 = rs.GetValue("totcache").ToString();
                string value3 = rs.GetValue("totSearch").ToString();
                string value4 = rs.GetValue("totLog").ToString();
                string value5 = rs.GetValue("totprefetch").ToString();
                string value6 = rs.GetValue("totrecent").ToString();
                string value7 = rs.GetValue("totwindowsError").ToString();
                string value8 = rs.GetValue("totThumbnail").ToString();
                // Example: if tottemp is stored as "12", the label shows 12 and stktemp is shown;
                // if it is stored as "0", stktemp collapses and the label keeps its old content.
                if (value1 == "0")
                {
                    this.stktemp.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tottemp.Content = value1;
                    this.stktemp.Visibility = System.Windows.Visibility.Visible;
                }
                if (value2 == "0")
                {
                    this.stkcache.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    // Label and row names are paired by hand and are spelled differently
                    // (tottcache with stkcache, tottsearch with stkserach), so keep each pair
                    // matched when editing.
                    this.tottcache.Content = value2;
                    this.stkcache.Visibility = System.Windows.Visibility.Visible;
                }
                if (value3 == "0")
                {
                    this.stkserach.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tottsearch.Content = value3;
                    this.stkserach.Visibility = System.Windows.Visibility.Visible;
                }

                if (value4 == "0")
                {
                    this.stklog.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tottlog.Content = value4;
                    this.stklog.Visibility = System.Windows.Visibility.Visible;
                }

                if (value5 == "0")
                {
                    this.stkprefetch.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.totprefetch.Content = value5;
                    this.stkprefetch.Visibility = System.Windows.Visibility.Visible;
                }

                if (value6 == "0")
                {
                    this.stkrecent.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tottrecent.Content = value6;
                    this.stkrecent.Visibility = System.Windows.Visibility.Visible;
                }

                if (value7 == "0")
                {
                    this.stkwindowsError.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tottwindowsError.Content = value7;
                    this.stkwindowsError.Visibility = System.Windows.Visibility.Visible;
                }
                if (value8 == "0")
                {
                    this.stkThumbnail.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.totThumbnail.Content = value8;
                    this.stkThumbnail.Visibility = System.Windows.Visibility.Visible;
                }


            }
            catch
            {

            }
        }
        private void btnRegScanStart_Click_1(object sender, RoutedEventArgs e)
        {
            // The flag is written first, and the window closes whether or not the launch succeeds.
            regpassingvalusechnage();
            ShowMainWindow();
            this.Close();
        }
        public void regpassingvalusechnage()
        {
            try
            {
                RegistryKey Rkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // false makes a missing value a no-op. A missing key makes OpenSubKey return null,
                // so this line throws and the catch skips the write below.
                Rkey.DeleteValue("Passingvalues", false);
                Rkey.Close();

                // CreateSubKey opens the key writable, or creates it if it does not exist.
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
                // apprun becomes 1 only on an exact, case-sensitive name match, and every process
                // is still checked after a match.
                foreach (Process process in processes)
                {
                    if (!string.IsNullOrEmpty(process.ProcessName))
                    {
                        string ab = process.ProcessName.ToString();
                        //App running 
                        if (ab == "soldavio BravoNo")
                        {
                            apprun = 1;
                        }
                        else//App not running
                        {

                        }
                    }
                }

                if (apprun == 0)//App not running
                {
                    RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    // A missing Path value makes ToString throw, so nothing is started.
                    string path = regKey.GetValue("Path").ToString();

                    Process p = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo(path, "Arguments");
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.UseShellExecute = true;
                    // The runas verb with shell execution requests elevation; if the user
                    // declines, Start throws and the catch swallows it.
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
            // Closes the window before the timer does.
            this.Close();
        }
    }
}
