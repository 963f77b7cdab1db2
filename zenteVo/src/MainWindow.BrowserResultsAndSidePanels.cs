/*
 * Handles clicks for the browser-cleaning result views, the exit or minimize confirmation,
 * stopping a running scan, and opening the side menu, notification panel and details dialog. Each
 * browser result handler shows that browser's list under a shared back panel, and the back button
 * hides it again. The side menu, notification and details handlers read four on/off string values
 * from the per-user Protection registry key. If a scan or browser scan is running, they raise a
 * confirmation panel and record in typestop or typeBrowserstop where the user was going.
 * scanonAllStop_Click_1 later reads typestop, cancels the worker chosen by scantype, writes
 * ScanCheck as "off" and continues to that destination. Most handlers swallow every exception, so
 * a missing registry value or resource ends the click at that step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Worker cancelled by scanonAllStop_Click_1 when scantype is 1.
        /// </summary>
        private BackgroundWorker tempWorkerClean = null;
        /// <summary>
        /// Returns from a browser's file list to the results view. It hides the back panel, the
        /// item header and all four browser lists, so it works whichever browser was opened.
        /// </summary>
        private void backbrowserbtn_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                backbrowserpanel.Visibility = System.Windows.Visibility.Hidden;
                browseritem.Visibility = System.Windows.Visibility.Hidden;
                listBoxChorm.Visibility = System.Windows.Visibility.Hidden;
                listBoxEdge.Visibility = System.Windows.Visibility.Hidden;
                listBoxfirefox.Visibility = System.Windows.Visibility.Hidden;
                listBoxopera.Visibility = System.Windows.Visibility.Hidden;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens Chrome's file list. The header text comes from the "txtChromeFile" string
        /// resource, then the back panel, the header and this browser's list are shown.
        /// backbrowserbtn_Click_1 hides them again. This handler has no try/catch, unlike most in
        /// this class.
        /// </summary>
        private void Chromeresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // The as cast yields null instead of throwing when the resource entry is not a string.
            string text = Resources["txtChromeFile"] as string;
            filebrowertype.Text = text;
            backbrowserpanel.Visibility = System.Windows.Visibility.Visible;
            browseritem.Visibility = System.Windows.Visibility.Visible;
            listBoxChorm.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Same steps as the Chrome handler, using the "txtinterFile" resource and listBoxEdge.
        /// </summary>
        private void Explorerresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string text = Resources["txtinterFile"] as string;
            filebrowertype.Text = text;
            backbrowserpanel.Visibility = System.Windows.Visibility.Visible;
            browseritem.Visibility = System.Windows.Visibility.Visible;
            listBoxEdge.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Same steps as the Chrome handler, using the "txtMozilaFile" resource and listBoxfirefox.
        /// </summary>
        private void Firefoxresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string text = Resources["txtMozilaFile"] as string;
            filebrowertype.Text = text;
            backbrowserpanel.Visibility = System.Windows.Visibility.Visible;
            browseritem.Visibility = System.Windows.Visibility.Visible;
            listBoxfirefox.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Same steps as the Chrome handler, using the "txtoperaFile" resource and listBoxopera.
        /// </summary>
        private void Operaresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string text = Resources["txtoperaFile"] as string;
            filebrowertype.Text = text;
            backbrowserpanel.Visibility = System.Windows.Visibility.Visible;
            browseritem.Visibility = System.Windows.Visibility.Visible;
            listBoxopera.Visibility = System.Windows.Visibility.Visible;

        }

      

        /// <summary>
        /// Dismisses the exit or minimize confirmation. Resetting close_minimize to 0 means a later
        /// click on execloseback does nothing until a new choice is set.
        /// </summary>
        private void execloceCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                close_minimize = 0;
                Execlosepanel.Visibility = System.Windows.Visibility.Hidden;
                rectanglenoti.Visibility = System.Windows.Visibility.Hidden;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Carries out the choice held in close_minimize. A value of 1 stops the named Windows
        /// service and kills every process with the named process name. A value of 2 hides the
        /// confirmation and minimizes the window. Any other value only resets close_minimize. In
        /// case 1 this method neither hides the panel nor closes the window.
        /// </summary>
        private void execloseback_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (close_minimize == 1)
                {
                    string serviceName = "ixviRo";
                    ServiceController controller;
                    try
                    {
                         // Constructing a ServiceController does not check that the service
                         // exists, but reading Status does. That read throws if the service is
                         // absent, and the inner catch absorbs it so the process step still runs.
                         controller = new
                   ServiceController(serviceName);

                        // Status is compared through the enum names as strings, which matches
                        // comparing the enum values. Stop is requested only when the service is
                        // neither stopped nor stopping, and Stop returns without waiting for the
                        // service to reach Stopped.
                        if (controller.Status.ToString().Equals((ServiceControllerStatus.Stopped).ToString()) || controller.Status.ToString().Equals((ServiceControllerStatus.StopPending).ToString()))
                        {

                        }
                        else
                        {
                            controller.Stop();
                        }
                    }
                    catch(Exception)
                    {
                    }
                    // Walks every running process. ProcessName has no ".exe" extension, so the
                    // match is against the bare name, spaces included.
                    Process[] collection = Process.GetProcesses();
                    foreach (Process proc in collection)
                    {

                        if (!string.IsNullOrEmpty(proc.ProcessName))
                        {
                            var name = proc.ProcessName.ToString();

                            // On a match, every process of that name is fetched and killed. Each
                            // further match in the outer loop repeats the fetch and kill. A Kill
                            // that throws, for instance on a process that has already exited, ends
                            // that batch through the catch.
                            if (name == "soldavio BravoNo")
                            {
                                try
                                {
                                    Process[] workers = Process.GetProcessesByName(name);
                                    foreach (Process worker in workers)
                                    {
                                        worker.Kill();
                                    }

                                }
                                catch
                                {

                                }

                            }
                        }
                    }

                }
                else if (close_minimize == 2)
                {
                    // The panel and overlay are hidden before minimizing, so they are not shown
                    // when the window is restored.
                    Execlosepanel.Visibility = System.Windows.Visibility.Hidden;
                    rectanglenoti.Visibility = System.Windows.Visibility.Hidden;

                    this.WindowState = WindowState.Minimized;
                }
                // Reset on every path that reaches here, so a stored choice is acted on once.
                close_minimize = 0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Confirms stopping a running scan. scantype picks one of eight workers to cancel, from 1
        /// (tempWorkerClean) to 8 (Thumbnailwork). typestop.Text, set by the handler that raised
        /// the panel, then picks where the UI goes next. Each of the four branches sets scanstop to
        /// 1 and scan to 0, writes ScanCheck as "off" and hides optimizepanel.
        /// </summary>
        private void scanonAllStop_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // CancelAsync only sets CancellationPending; the worker's own loop must check it.
                // It throws InvalidOperationException if the worker does not support cancellation.
                // With scantype 0 or above 8, nothing is cancelled but the UI below is still
                // reset.
                if (scantype == 1)
                {
                    tempWorkerClean.CancelAsync();
                }
                if (scantype == 2)
                {
                    Cachework.CancelAsync();
                }

                if (scantype == 3)
                {
                    SearchHistorywork.CancelAsync();
                }
                if (scantype == 4)
                {
                    Log.CancelAsync();
                }
                if (scantype == 5)
                {
                    prefetchwork.CancelAsync();
                }
                if (scantype == 6)
                {
                    RecentFilework.CancelAsync();
                }
                if (scantype == 7)
                {
                    windowsErrorReportingwork.CancelAsync();
                }
                if (scantype == 8)
                {
                    Thumbnailwork.CancelAsync();
                }
                // Shared reset before branching: the overlay and the stop panel are hidden
                // whichever destination follows. An unrecognised typestop value stops here.
                hide();
                rectanglenoti.Visibility = System.Windows.Visibility.Hidden;
                scanonAllpanel.Visibility = System.Windows.Visibility.Hidden;
                // "home" returns to the dashboard: section buttons, icon scales and flags are
                // reset, other views are hidden, and mainload is emptied.
                if (typestop.Text == "home")
                {
                    // Scanhide plays here only when scan is 1. The other three branches always
                    // start it.
                    if (scan == 1)
                    {
                        Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                        Scanhide.Begin();
                    }

                    rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;

                    // The four section buttons get the dark background #2A374B. optimize1 alone is
                    // animated from its current colour to #088DB3 over 1.5 seconds, through a
                    // storyboard built in code.
                    Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
                    RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
                    BrowserCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
                    OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

                    var animcolor = new ColorAnimation();
                    animcolor.To = (Color)ColorConverter.ConvertFromString("#088DB3");
                    animcolor.Duration = TimeSpan.FromSeconds(1.5);
                    // The path goes through Panel.Background to SolidColorBrush.Color, so
                    // optimize1's background must be a SolidColorBrush that is not frozen for the
                    // animation to run.
                    var path = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                    var story = new Storyboard();
                    Storyboard.SetTarget(animcolor, optimize1);
                    Storyboard.SetTargetProperty(animcolor, path);
                    story.Children.Add(animcolor);
                    story.Begin();
                    // dashbord becomes 1 and the four other section flags become 0.
                    dashbord = 1;
                    Optimize = 0;
                   Brows = 0;
                   reg = 0;
                   prote = 0;

                    // Each ScaleTransform is centred at (25,25). image11 is scaled to 1.1, i.e.
                    // 10% larger, while image1, image12, image13 and image14 are set back to 1.0.
                    ScaleTransform scal = new ScaleTransform(1.0, 1.0, 25, 25);
                    image1.RenderTransform = scal;
                    ScaleTransform scal3 = new ScaleTransform(1.0, 1.0, 25, 25);
                    image14.RenderTransform = scal3;
                    ScaleTransform scal4 = new ScaleTransform(1.0, 1.0, 25, 25);
                    image13.RenderTransform = scal4;
                    ScaleTransform scal5 = new ScaleTransform(1.0, 1.0, 25, 25);
                    image12.RenderTransform = scal5;
                    ScaleTransform scal6 = new ScaleTransform(1.1, 1.1, 25, 25);
                    image11.RenderTransform = scal6;


                    Storyboard BrowserScanhide = Resources["BrowserScanhide"] as Storyboard;
                    BrowserScanhide.Begin();

                    Storyboard Optimizehide = Resources["Optimizehide"] as Storyboard;
                    Optimizehide.Begin();

                    // mainload's children are removed before teopen plays, so whatever content was
                    // shown there is discarded.
                    mainload.Children.Clear();

                    Storyboard teopen = Resources["teopen"] as Storyboard;
                    teopen.Begin();

                    scanstop = 1;

                    scan = 0;

                    // Registry step shared by all four branches. OpenSubKey without write access
                    // returns null when the key is absent. GetValue on that null throws, so the
                    // outer catch skips the write and everything after it. When the key exists,
                    // ScanCheck is deleted and then rewritten as the string "off", which leaves
                    // the same end state as a single SetValue.
                    string keyName2 = "ScanCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                    {
                        RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        key6.DeleteValue("ScanCheck", false);
                    }
                    // CreateSubKey opens the key with write access, creating it if needed.
                    RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    key9.SetValue("ScanCheck", "off");
                    optimizepanel.Visibility = System.Windows.Visibility.Hidden;
                }
                else if (typestop.Text == "linkopti")
                {
                    // "linkopti" is recorded by btnLinkShow_Click_1. After the scan is reset, the
                    // details dialog opens modally, as that handler would have opened it.
                    Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                    Scanhide.Begin();
                    onclick();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;
                    scanstop = 1;

                    scan = 0;

                    string keyName2 = "ScanCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                    {
                        RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        key6.DeleteValue("ScanCheck", false);
                    }
                    RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    key9.SetValue("ScanCheck", "off");
                    optimizepanel.Visibility = System.Windows.Visibility.Hidden;
                    // The fade-in from transparent to opaque over 0.2 seconds is started before
                    // ShowDialog. ShowDialog blocks until the dialog closes, so the shadow overlay
                    // covers the main window only while the dialog is open.
                    ShowDetails win2 = new ShowDetails();
                    DoubleAnimation da2 = new DoubleAnimation();
                    da2.From = 0.0;
                    da2.To = 1.0;
                    da2.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                    win2.BeginAnimation(Window.OpacityProperty, da2);
                    shadow.Visibility = System.Windows.Visibility.Visible;
                    win2.ShowDialog();
                    shadow.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (typestop.Text == "sidemenu")
                {
                    // "sidemenu" is recorded by btnLeftMenuShow_Click_1; the side menu opens after
                    // the scan is reset.
                    Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                    Scanhide.Begin();
                    onclick();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;

                    Storyboard opensidemenu = Resources["opensidemenu"] as Storyboard;
                    opensidemenu.Begin();
                    scanstop = 1;

                    scan = 0;

                    string keyName2 = "ScanCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                    {
                        RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        key6.DeleteValue("ScanCheck", false);
                    }
                    RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    key9.SetValue("ScanCheck", "off");
                    optimizepanel.Visibility = System.Windows.Visibility.Hidden;
                }
                else if (typestop.Text == "noti")
                {
                    // "noti" is recorded by noti32_MouseLeftButtonDown_1; the notification panel
                    // opens after the scan is reset.
                    Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                    Scanhide.Begin();
                    onclick();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;

                    Storyboard opensideNoti = Resources["opensideNoti"] as Storyboard;
                    opensideNoti.Begin();
                    scanstop = 1;

                    scan = 0;

                    string keyName2 = "ScanCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                    {
                        RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        key6.DeleteValue("ScanCheck", false);
                    }
                    RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    key9.SetValue("ScanCheck", "off");
                    optimizepanel.Visibility = System.Windows.Visibility.Hidden;
                }
            }

            catch
            {

            }
        }

        /// <summary>
        /// Declines to stop the scan. Only the two overlays and the confirmation panel are hidden,
        /// so the scan, typestop and the ScanCheck value stay as they were.
        /// </summary>
        private void scanonAllCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;
                rectanglenoti.Visibility = System.Windows.Visibility.Hidden;
                scanonAllpanel.Visibility = System.Windows.Visibility.Hidden;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the side menu unless work is in progress. ScanCheck is checked before
        /// browserCheck, and either one set to "on" only raises its confirmation panel, recording
        /// "sidemenu" or "sidemenu1" for the stop handler. With neither on, a pending fix is
        /// cancelled and marked "off" before the menu opens, ScanCheckFix taking priority over
        /// browserCheckFix.
        /// </summary>
        private void btnLeftMenuShow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the key or any one of the four values is missing, OpenSubKey or GetValue
                // returns null and the next call throws. The catch then leaves the click without
                // effect, so all four values must exist for the menu to open.
                RegistryKey key5 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string check = key5.GetValue("ScanCheck").ToString();
                string check2 = key5.GetValue("browserCheck").ToString();

                string fixscan = key5.GetValue("ScanCheckFix").ToString();
                string fixbrowser = key5.GetValue("browserCheckFix").ToString();

                if (check == "on")
                {
                    typestop.Text = "sidemenu";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    scanonAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else if (check2 == "on")
                {
                    typeBrowserstop.Text = "sidemenu1";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    if (fixscan == "on")
                    {
                        // Cancels the fix worker and resets the scan UI and the scan flag before
                        // ScanCheckFix is written as "off".
                        Clenallwork.CancelAsync();
                        hide();
                        scan = 0;

                        Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                        Scanhide.Begin();
                        onclick();

                        string keyName2 = "ScanCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("ScanCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("ScanCheckFix", "off");

                        Storyboard opensidemenu = Resources["opensidemenu"] as Storyboard;
                        opensidemenu.Begin();
                    }
                    else if (fixbrowser == "on")
                    {
                        // BrowseCleenstop picks which browser clean worker to cancel: 1
                        // googleClean, 2 InternetexplWorkerClean, 3 MozillaWorkerClean, 4
                        // OperaWorkerClean. Any other value cancels nothing. It is then reset to
                        // 0, so a later stop does not cancel the same worker again.
                        if (BrowseCleenstop == 1)
                        {
                            googleClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 2)
                        {
                            InternetexplWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 3)
                        {
                            MozillaWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 4)
                        {
                            OperaWorkerClean.CancelAsync();
                        }
                        BrowseCleenstop = 0;
                        // Both browser clean views are collapsed rather than hidden, so they give
                        // up their layout space.
                        BrowserCleenPanel.Visibility = Visibility.Collapsed;
                        BrowserCleenStop.Visibility = Visibility.Collapsed;


                        Storyboard BrowserScanhide = Resources["BrowserScanhide"] as Storyboard;
                        BrowserScanhide.Begin();

                        string keyName2 = "browserCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("browserCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("browserCheckFix", "off");

                        Storyboard opensidemenu = Resources["opensidemenu"] as Storyboard;
                        opensidemenu.Begin();
                    }
                    else
                    {
                        Storyboard opensidemenu = Resources["opensidemenu"] as Storyboard;
                        opensidemenu.Begin();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Follows the same decision order as btnLeftMenuShow_Click_1, but the destination is the
        /// notification panel opened by opensideNoti. The recorded stop targets are "noti" and
        /// "noti1".
        /// </summary>
        private void noti32_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // As in the side menu handler, all four registry values must exist or the catch
                // ends the click here.
                RegistryKey key5 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string check = key5.GetValue("ScanCheck").ToString();
                string check2 = key5.GetValue("browserCheck").ToString();

                string fixscan = key5.GetValue("ScanCheckFix").ToString();
                string fixbrowser = key5.GetValue("browserCheckFix").ToString();

                if (check == "on")
                {
                    typestop.Text = "noti";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    scanonAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else if (check2 == "on")
                {
                    typeBrowserstop.Text = "noti1";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    if (fixscan == "on")
                    {
                        // Cancels the fix worker and resets the scan state, then writes
                        // ScanCheckFix as "off" before opening the notifications.
                        Clenallwork.CancelAsync();
                        hide();
                        scan = 0;

                        Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                        Scanhide.Begin();
                        onclick();

                        string keyName2 = "ScanCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("ScanCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("ScanCheckFix", "off");

                        Storyboard opensideNoti = Resources["opensideNoti"] as Storyboard;
                        opensideNoti.Begin();
                    }
                    else if (fixbrowser == "on")
                    {
                        // Same worker choice and reset of BrowseCleenstop as in the side menu
                        // handler.
                        if (BrowseCleenstop == 1)
                        {
                            googleClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 2)
                        {
                            InternetexplWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 3)
                        {
                            MozillaWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 4)
                        {
                            OperaWorkerClean.CancelAsync();
                        }
                        BrowseCleenstop = 0;
                        BrowserCleenPanel.Visibility = Visibility.Collapsed;
                        BrowserCleenStop.Visibility = Visibility.Collapsed;

                        Storyboard BrowserScanhide = Resources["BrowserScanhide"] as Storyboard;
                        BrowserScanhide.Begin();

                        string keyName2 = "browserCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("browserCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("browserCheckFix", "off");

                        Storyboard opensideNoti = Resources["opensideNoti"] as Storyboard;
                        opensideNoti.Begin();
                    }
                    else
                    {
                        Storyboard opensideNoti = Resources["opensideNoti"] as Storyboard;
                        opensideNoti.Begin();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes the side menu that "opensidemenu" opened, as its menu items do.
        /// </summary>
        private void leftmenuclose_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If the resource is missing or not a Storyboard, the as cast gives null, Begin
                // throws, and the catch makes the click do nothing.
                Storyboard CloseSidemenu = Resources["CloseSidemenu"] as Storyboard;
                CloseSidemenu.Begin();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hides the notification panel that "opensideNoti" showed and marks the listed notices
        /// read.
        /// </summary>
        private void leftnoticlose_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                pnlLeftnoti.Visibility = System.Windows.Visibility.Hidden;
                // notificationupadte runs after the panel is hidden, so an exception from it still
                // leaves the panel hidden.
                notificationupadte();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Follows the same decision order again, leading to the modal details dialog. The recorded
        /// targets are "linkopti" and "linkopti1". Each of the three final branches opens the
        /// dialog with the same fade-in and shadow steps.
        /// </summary>
        private void btnLinkShow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // All four values must exist, or the catch ends the click before any dialog opens.
                RegistryKey key5 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string check = key5.GetValue("ScanCheck").ToString();
                string check2 = key5.GetValue("browserCheck").ToString();

                string fixscan = key5.GetValue("ScanCheckFix").ToString();
                string fixbrowser = key5.GetValue("browserCheckFix").ToString();

                if (check == "on")
                {
                    typestop.Text = "linkopti";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    scanonAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else if (check2 == "on")
                {
                    typeBrowserstop.Text = "linkopti1";
                    rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    if (fixscan == "on")
                    {
                        // Cancels the fix worker and resets the scan state before the dialog is
                        // shown.
                        Clenallwork.CancelAsync();
                        hide();
                        scan = 0;
                        Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                        Scanhide.Begin();
                        onclick();

                        string keyName2 = "ScanCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("ScanCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("ScanCheckFix", "off");

                        ShowDetails win2 = new ShowDetails();
                        DoubleAnimation da2 = new DoubleAnimation();
                        da2.From = 0.0;
                        da2.To = 1.0;
                        da2.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                        win2.BeginAnimation(Window.OpacityProperty, da2);
                        shadow.Visibility = System.Windows.Visibility.Visible;
                        win2.ShowDialog();
                        shadow.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else if (fixbrowser == "on")
                    {
                        // Same worker choice and reset of BrowseCleenstop as in the side menu
                        // handler.
                        if (BrowseCleenstop == 1)
                        {
                            googleClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 2)
                        {
                            InternetexplWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 3)
                        {
                            MozillaWorkerClean.CancelAsync();
                        }
                        else if (BrowseCleenstop == 4)
                        {
                            OperaWorkerClean.CancelAsync();
                        }
                        BrowseCleenstop = 0;
                        BrowserCleenPanel.Visibility = Visibility.Collapsed;
                        BrowserCleenStop.Visibility = Visibility.Collapsed;

                        Storyboard BrowserScanhide = Resources["BrowserScanhide"] as Storyboard;
                        BrowserScanhide.Begin();

                        string keyName2 = "browserCheckFix";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyName2) != null)
                        {
                            RegistryKey key6 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key6.DeleteValue("browserCheckFix", false);
                        }
                        RegistryKey key9 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key9.SetValue("browserCheckFix", "off");

                        ShowDetails win2 = new ShowDetails();
                        DoubleAnimation da2 = new DoubleAnimation();
                        da2.From = 0.0;
                        da2.To = 1.0;
                        da2.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                        win2.BeginAnimation(Window.OpacityProperty, da2);
                        shadow.Visibility = System.Windows.Visibility.Visible;
                        win2.ShowDialog();
                        shadow.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        // With no scan and no fix pending, the dialog opens directly.
                        ShowDetails win2 = new ShowDetails();
                        DoubleAnimation da2 = new DoubleAnimation();
                        da2.From = 0.0;
                        da2.To = 1.0;
                        da2.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                        win2.BeginAnimation(Window.OpacityProperty, da2);
                        shadow.Visibility = System.Windows.Visibility.Visible;
                        win2.ShowDialog();
                        shadow.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Declines to stop the browser scan. Unlike scanonAllCancel_Click_1, it hides only
        /// rectanglenoti1, not rectanglenoti, and leaves typeBrowserstop and browserCheck as they
        /// were.
        /// </summary>
        private void BrowseronAllCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;
                BrowseronAllpanel.Visibility = System.Windows.Visibility.Hidden;
            }
            catch
            {

            }
        }
    }
}
