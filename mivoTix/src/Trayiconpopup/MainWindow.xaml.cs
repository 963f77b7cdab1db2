/*
 * Runs a notification-tray popup that fades in near the bottom-right corner while the pointer is
 * over the tray icon, and fades out when the pointer leaves unless the pin toggle is checked. Its
 * settings are read from a Protection key under HKEY_CURRENT_USER: UI language, scan schedule,
 * activation state, a companion executable's path and file counters. Menu clicks store an action
 * code in that key and start the companion executable elevated, or show a notice if a process with
 * its name is already running. Two dispatcher timers raise reminder notifications: one on the
 * scheduled interval and one every hour.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using ExtendedWindowsControls;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Res = System.Windows.Resources;
using System.Security.Principal;

namespace Trayiconpopup
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fires every Schedualtime hours, read once in the constructor; each tick re-reads the
        /// schedule and may show the junk-file reminder.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Fires every 60 minutes to repeat the "never scanned" reminder while the LastScan value
        /// is absent.
        /// </summary>
        private DispatcherTimer timer1 = new DispatcherTimer();
        private ExtendedNotifyIcon extendedNotifyIcon;

        /// <summary>
        /// Both storyboards come from the window's XAML resources and animate uiGridMain; their
        /// Completed handlers then set the window's own opacity to match.
        /// </summary>
        private Storyboard gridFadeInStoryBoard;
        private Storyboard gridFadeOutStoryBoard;
        /// <summary>
        /// Action chosen by the last menu click (1 optimize, 2 browser, 3 registry, 0 none);
        /// ShowMainWindow reads it and resets it to 0 after a launch.
        /// </summary>
        int clicktype = 0;
        public MainWindow()
        {
            // Merged before InitializeComponent, so localized strings such as txtnever are
            // available once the XAML loads.
            SetLanguageDictionary();

            extendedNotifyIcon = new ExtendedNotifyIcon();
            extendedNotifyIcon.MouseLeave += extendedNotifyIcon_OnHideWindow;
            extendedNotifyIcon.MouseMove += extendedNotifyIcon_OnShowWindow;
            extendedNotifyIcon.targetNotifyIcon.Text = "soldavio";
            SetNotifyIcon("Red");

            // Must run before positioning and storyboard lookup, since Width, Height, uiGridMain
            // and the storyboard resources come from the XAML.
            InitializeComponent();

            SetWindowToBottomRightOfScreen();
            // The window starts fully transparent; it only becomes visible when the icon's
            // mouse-move handler fades it in.
            this.Opacity = 0;
            uiGridMain.Opacity = 0;

            gridFadeOutStoryBoard = (Storyboard)TryFindResource("gridFadeOutStoryBoard");
            gridFadeOutStoryBoard.Completed += new EventHandler(gridFadeOutStoryBoard_Completed);

            gridFadeInStoryBoard = (Storyboard)TryFindResource("gridFadeInStoryBoard");
            gridFadeInStoryBoard.Completed += new EventHandler(gridFadeInStoryBoard_Completed);

            string name = "LastScan";
            var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            // If the LastScan value is missing, a localized reminder is shown at once. A missing
            // Protection key throws here, and that exception is not caught inside the constructor.
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(name) != null)
            { }
            else
            { string ss = this.Resources["txtnever"] as string; mivoTix.NotificationFix fixnot = new mivoTix.NotificationFix(ss);
            fixnot.Show();
            }
            var keya = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            string Schedual = keya.GetValue("Schedual").ToString();
            string Schedualtime = keya.GetValue("Schedualtime").ToString();
            // The value is used as hours, not seconds: a stored "6" makes the timer fire every six
            // hours. A non-numeric value makes int.Parse throw.
            int Schedualsec = int.Parse(Schedualtime);
            timer.Interval = TimeSpan.FromHours(Schedualsec);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
            timer1.Interval = TimeSpan.FromMinutes(60);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
        }

        /// <summary>
        /// Picks a localized string dictionary from the registry's two-letter Language code and
        /// merges it into the window's resources. "US" and any unknown code both fall back to
        /// en-GB. If the key or value is missing, the exception is swallowed and nothing is merged.
        /// </summary>
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                switch (key.GetValue("Language").ToString())
                {
                    case "US":
                        dict.Source = new Uri("..\\Resources\\StringResources.en-GB.xaml", UriKind.Relative);
                        break;
                    case "ZH":
                        dict.Source = new Uri("..\\Resources\\StringResources.zh-CN.xaml", UriKind.Relative);
                        break;
                    case "RU":
                        dict.Source = new Uri("..\\Resources\\StringResources.ru-RU.xaml", UriKind.Relative);

                        break;
                    case "ES":
                        dict.Source = new Uri("..\\Resources\\StringResources.es-ES.xaml", UriKind.Relative);
                        break;
                    case "FR":
                        dict.Source = new Uri("..\\Resources\\StringResources.fr-FR.xaml", UriKind.Relative);
                        break;
                    case "JP":
                        dict.Source = new Uri("..\\Resources\\StringResources.ja-JP.xaml", UriKind.Relative);
                        break;
                    case "AE":
                        dict.Source = new Uri("..\\Resources\\StringResources.ar-AE.xaml", UriKind.Relative);
                        break;
                    case "DE":
                        dict.Source = new Uri("..\\Resources\\StringResources.de-DE.xaml", UriKind.Relative);
                        break;
                    default:
                        dict.Source = new Uri("..\\Resources\\StringResources.en-GB.xaml", UriKind.Relative);
                        break;
                }
                // Each call adds another dictionary, and in WPF a later merged dictionary wins for
                // duplicate keys. Because this also runs on every hover, a language change in the
                // registry shows up the next time the popup opens.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch { }
        }

        /// <summary>
        /// The iconPrefix argument is not used: every call, including the colour radio buttons,
        /// loads the same packed logo.ico into the tray icon.
        /// </summary>
        private void SetNotifyIcon(string iconPrefix)
        {
            Stream iconStream = Application.GetResourceStream(new Uri(string.Format(@"pack://application:,,,/Images/logo.ico"))).Stream;
            extendedNotifyIcon.targetNotifyIcon.Icon = new Icon(iconStream);

        }

        /// <summary>
        /// WorkArea leaves out the taskbar. With a 1920x1040 work area and a 300x400 window, Left =
        /// 1920 - 300 - 10 = 1610 and Top = 1040 - 400 = 640, so the window sits flush with the
        /// bottom, 10 pixels from the right edge.
        /// </summary>
        private void SetWindowToBottomRightOfScreen()
        {
            this.Left = SystemParameters.WorkArea.Width - this.Width - 10;
            this.Top = SystemParameters.WorkArea.Height - this.Height;
        }

        /// <summary>
        /// Runs on each mouse move over the tray icon. It cancels any fade-out, shows the window on
        /// top, and snaps a half-faded grid straight to full opacity. A new fade-in starts only
        /// from fully transparent, so repeated moves don't restart the animation.
        /// </summary>
        private void extendedNotifyIcon_OnShowWindow()
        {
            SetLanguageDictionary();
            gridFadeOutStoryBoard.Stop();
            this.Opacity = 1;

            this.Topmost = true;
            if (uiGridMain.Opacity > 0 && uiGridMain.Opacity < 1)
                uiGridMain.Opacity = 1;
            else if (uiGridMain.Opacity == 0)
                gridFadeInStoryBoard.Begin();
        }

        /// <summary>
        /// Runs when the pointer leaves the icon or the window. A checked pin keeps the popup open.
        /// A fully shown popup fades out smoothly; any in-between state is hidden at once by
        /// zeroing both opacities.
        /// </summary>
        private void extendedNotifyIcon_OnHideWindow()
        {
            if (PinButton.IsChecked == true)
                return;
            gridFadeInStoryBoard.Stop();

            if ((uiGridMain.Opacity == 1) && (this.Opacity == 1))
                gridFadeOutStoryBoard.Begin();
            else
            {
                uiGridMain.Opacity = 0;
                this.Opacity = 0;
            }
        }

        private void uiWindowMainNotification_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Stops the icon's pending mouse-leave hide, so moving the pointer from the tray icon
            // onto the popup keeps it open.
            extendedNotifyIcon.StopMouseLeaveEventFromFiring();
            gridFadeOutStoryBoard.Stop();
            uiGridMain.Opacity = 1;
        }

        private void uiWindowMainNotification_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            extendedNotifyIcon_OnHideWindow();
        }

        /// <summary>
        /// Once the grid has faded out, the window itself is made transparent too, completing the
        /// hide.
        /// </summary>
        private void gridFadeOutStoryBoard_Completed(object sender, EventArgs e)
        {
            this.Opacity = 0;
        }

        private void gridFadeInStoryBoard_Completed(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        /// <summary>
        /// Only changes the pin image; the pinned state itself is read from PinButton.IsChecked in
        /// the hide handler.
        /// </summary>
        private void PinButton_Click(object sender, RoutedEventArgs e)
        {
            if (PinButton.IsChecked == true)
            {
                PinButtonBG.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Pinned.png"));
            }
            else
            {
                PinButtonBG.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Un-Pinned.png"));
            }
        }

        private void colourRadioButton_Click(object sender, RoutedEventArgs e)
        {
            SetNotifyIcon(((RadioButton)sender).Tag.ToString());
        }

        /// <summary>
        /// Ends any running companion process, then disposes the notify icon so it leaves the tray
        /// before the window closes. Any exception is swallowed, and it skips the remaining steps.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                closetrayapp1();
                closetrayapp();
                extendedNotifyIcon.Dispose();
                Close();
            }
            catch { }
        }
        
/// <summary>
/// Walks every process and, when one has the companion's name, fetches all processes with that name
/// and kills each. Access errors during a kill are swallowed, and that group's remaining processes
/// are skipped.
/// </summary>
public void closetrayapp1()
        {

            try
            {
                Process[] runningProcesses = System.Diagnostics.Process.GetProcesses();
                foreach (Process proc in runningProcesses)
                {
                    if (!string.IsNullOrEmpty(proc.ProcessName))
                    {
                        string values = proc.ProcessName.ToString();
                        if (values == "soldavio BravoNo")
                        {
                            
                            try
                            {
                                Process[] processes = Process.GetProcessesByName(values);
                                foreach (Process bastardProc in processes)
                                {
                                    bastardProc.Kill();
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Same scan-and-kill as closetrayapp1; the close button calls both in turn.
        /// </summary>
        public void closetrayapp()
        {

            try
            {
                Process[] runningProcesses = System.Diagnostics.Process.GetProcesses();
                foreach (Process proc in runningProcesses)
                {
                    if (!string.IsNullOrEmpty(proc.ProcessName))
                    {
                        string values = proc.ProcessName.ToString();
                        if (values == "soldavio BravoNo")
                        {

                            try
                            {
                                Process[] processes = Process.GetProcessesByName(values);
                                foreach (Process bastardProc in processes)
                                {
                                    bastardProc.Kill();
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Hides the popup via the same path as a mouse leave, so a pinned popup stays open.
        /// </summary>
        public void appManiWindowclose()
        {
            extendedNotifyIcon_OnHideWindow();
        }
        /// <summary>
        /// Each menu handler hides the popup, records its action code, then calls ShowMainWindow,
        /// which reads that code.
        /// </summary>
        private void optimize_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
         {
            appManiWindowclose();
            clicktype = 1;
            ShowMainWindow();    
         }

        private void browserclen_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            appManiWindowclose();
            clicktype = 2;
            ShowMainWindow();

                    }

        private void Regstryclen_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            appManiWindowclose();
             clicktype = 3;
            ShowMainWindow();
           
        }

        /// <summary>
        /// Opens the activation dialog for trial installs or expired licences, and otherwise shows
        /// an "already activated" notice. A missing registry value, or an expiry date not in
        /// dd/MM/yyyy form, throws; the error is swallowed and nothing is shown.
        /// </summary>
        private void Activationclen_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            
           try
            {
                appManiWindowclose();
                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string condition = key.GetValue("Condition").ToString();
                if (condition == "Trial")
                {
                    zenteVo.Activation mainprgrm = new zenteVo.Activation();
                    mainprgrm.ShowDialog();
                }
                else if (condition == "ACTIVATED")
                {
                    string expiredate = key.GetValue("Expire").ToString();
                    // Formatting today as dd/MM/yyyy and parsing it back drops the time of day, so
                    // the difference is whole days and TotalDays prints as an integer. An expiry
                    // three days before today gives -3, which opens the activation dialog.
                    string currentdate = DateTime.Now.ToString("dd/MM/yyyy");
                    DateTime befDate = DateTime.ParseExact(expiredate, "dd/MM/yyyy", null);
                    DateTime DateNow = DateTime.ParseExact(currentdate, "dd/MM/yyyy", null);
                    TimeSpan t = befDate - DateNow;
                    String passnewDay = t.TotalDays.ToString();
                    var passingday = int.Parse(passnewDay);
                    if (passingday < 0)
                    {
                        zenteVo.Activation mainprgrm = new zenteVo.Activation();
                        mainprgrm.ShowDialog();
                    }
                    else
                    {
                        string v = "Your version already activated";
                        mivoTix.Notificationpopup popup = new mivoTix.Notificationpopup(v);
                        popup.Show();
                    }

                }
            }
            catch { }
            
        }
        /// <summary>
        /// Passes the web address to the shell so the default browser opens it; any failure is
        /// swallowed silently.
        /// </summary>
        private void About_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.vendor.example/about-us");
            }
            catch { }
        }
        private void Purchesh_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.vendor.example/secure-payment/buy-computer-optimizer-from-exe.php?utm_source=Buy_After_DL&utm_medium=Buy_From_EXE&utm_campaign=CO_EXE_Purchase");
            }
            catch { }
        }
        
        private void help_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.vendor.example/contact-us?utm_source=computer_optimizer&utm_campaign=computer_optimizer_users");
            }
            catch { }
        }
        /// <summary>
        /// Sets Passingvalues to "1" for the companion executable to read. Deleting first with
        /// throwOnMissingValue false tolerates an absent value. CreateSubKey opens the key, or
        /// creates it if it does not exist, for the write.
        /// </summary>
        public void regpassingvalusechnage()
        {
            try
            {
                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("Passingvalues", false);
                key.Close();
                var key1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key1.SetValue("Passingvalues", "1");
                key1.Close();
            }
            catch { }
        }
        /// <summary>
        /// Same delete-then-write as regpassingvalusechnage, storing "2" for the browser-clean
        /// action.
        /// </summary>
        public void regpassingBrowservalusechnage()
        {
            try
            {
                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("Passingvalues", false);
                key.Close();
                var key1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key1.SetValue("Passingvalues", "2");
                key1.Close();
            }
            catch { }
        }
        /// <summary>
        /// Same delete-then-write, storing "3" for the registry-clean action.
        /// </summary>
        public void regpassingREGvalusechnage()
        {
            try
            {
                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("Passingvalues", false);
                key.Close();
                var key1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key1.SetValue("Passingvalues", "3");
                key1.Close();
            }
            catch { }
        }

        /// <summary>
        /// Starts the companion executable unless a process with its name is already running. In
        /// that case the localized txtopen notice appears, once per matching process, and nothing
        /// is launched. When no such process is found, the action code from clicktype is written to
        /// the registry first, so the new process can read it at startup.
        /// </summary>
        private void ShowMainWindow()
        {
            try
            {
              int  found=0;
               Process[] runningProcessesa = System.Diagnostics.Process.GetProcesses();
                foreach (Process proc in runningProcessesa)
                {
                    if (!string.IsNullOrEmpty(proc.ProcessName))
                    {

                        string valuesa = proc.ProcessName.ToString();
                        if (valuesa == "soldavio BravoNo")
                        {
                            found = 1;

                            string v = this.Resources["txtopen"] as string;
                            mivoTix.Notificationpopup popup = new mivoTix.Notificationpopup(v);
                            popup.Show();
                        }
                    }
                }
                if(found==0)
                {
                    var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    var path = key.GetValue("Path").ToString();
                    if(clicktype==1)
                    {
                        regpassingvalusechnage();
                    }
                    else if (clicktype == 2)
                    {
                        regpassingBrowservalusechnage();

                    }
                    else if (clicktype == 3)
                    {
                    regpassingREGvalusechnage();
                    }
                    clicktype = 0;

                    Process process = new Process();
                    // The literal text "Arguments" is passed as the command line. The runas verb
                    // asks for elevation, and Verb takes effect only with UseShellExecute set to
                    // true. If the user declines the elevation prompt, Start throws, and the outer
                    // catch swallows it.
                    ProcessStartInfo startInfo = new ProcessStartInfo(path, "Arguments");
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";
                    process.StartInfo = startInfo;
                    process.Start();
                }
            }
            catch { }
         
        }
        /// <summary>
        /// Shows the junk reminder only when the stored schedule is "Daily"; any other schedule
        /// value makes each tick do nothing. Registry errors are swallowed.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
           
            try
            {
                DateTime localDate = DateTime.Now;
                string day = localDate.DayOfWeek.ToString();

                var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string Schedual = key.GetValue("Schedual").ToString();
                string Schedualtime = key.GetValue("Schedualtime").ToString();
                if (Schedual == "Daily")
                {
                        show();
                }
            }
            catch { }
            
        }
        /// <summary>
        /// Shows the junk-file reminder only when optimizewarning is "1" and the stored totalfile
        /// count is above 50: "51" shows the txtjunk text followed by " [ 51 ] ", while "50" shows
        /// nothing. It has no catch of its own; a missing value throws to the caller.
        /// </summary>
        public void show()
        {
            var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            string warning = key.GetValue("optimizewarning").ToString();
            if (warning == "1")
            {
                string count = key.GetValue("totalfile").ToString();
                var totalfile = int.Parse(count);
                if (totalfile > 50)
                {
                    string s = this.Resources["txtjunk"] as string;
                    var newstring = s + " [ " + count + " ] ";
                    mivoTix.NotificationFix fixnot = new mivoTix.NotificationFix(newstring);
                    fixnot.Show();
                }
            }
           
        }
        /// <summary>
        /// Repeats the constructor's LastScan check every hour, so the "never scanned" reminder
        /// keeps reappearing until a scan records that value.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string name = "LastScan";
            var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(name) != null)
            { }
            else
            {
                string ss = this.Resources["txtnever"] as string; 
                mivoTix.NotificationFix fixnot = new mivoTix.NotificationFix(ss);
                fixnot.Show();
            }
        }
    }
}
