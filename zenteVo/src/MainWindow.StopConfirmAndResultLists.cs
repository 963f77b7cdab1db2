/*
 * Handles the browser-scan stop button and the drill-down result lists of the main window. The
 * stop handler asks the BackgroundWorker picked by Browsescantype to cancel, then sets
 * Browsescanstop and calls clickbrowser. It then plays the BrowserScanhide storyboard and branches
 * on the text in typeBrowserstop to decide which part of the window opens next; each of the four
 * matching branches stores browserCheck as "off" under a current-user registry key. Each result
 * handler shows the shared usedpanelitemlist panel and its own list box only when that list has
 * items, and the back handler hides the panel and all eight list boxes again. The stop and link
 * handlers swallow every exception in empty catch blocks.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows.Threading;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using System.Windows.Forms;
using LogRecordType = System.Int32;
using DataTable = System.Data.DataTable;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stops a running browser scan and then moves to the view that typeBrowserstop names.
        /// Browsescantype picks the worker: 11 is MyWorker, 12 InternetexplWorker, 13 MozillaWorker
        /// and 14 OperaWorker. Any other value cancels no worker, but the remaining steps still
        /// run.
        /// </summary>
        private void BrowseronAllStop_Click_1(object sender, RoutedEventArgs e)
        {
            // Any exception ends the handler silently and skips the remaining steps. One case is a
            // missing storyboard resource, where the as cast gives null; another is a missing
            // registry key.
            try
            {
                // Only one value can match these independent checks, so at most one worker is
                // asked to cancel.
                if (Browsescantype == 11)
                {
                    // CancelAsync only sets CancellationPending. The worker stops when its own
                    // loop checks that flag, so the scan may still be running when this handler
                    // returns.
                    this.MyWorker.CancelAsync();
                }
                if (Browsescantype == 12)
                {
                    this.InternetexplWorker.CancelAsync();
                }
                if (Browsescantype == 13)
                {
                    this.MozillaWorker.CancelAsync();
                }
                if (Browsescantype == 14)
                {
                    this.OperaWorker.CancelAsync();
                }
                // Set before clickbrowser is called, so the flag is already 1 if that call reads
                // it.
                Browsescanstop = 1;
                clickbrowser();



                // Played on every path before the branch; the home1 branch plays it a second time.
                System.Windows.Media.Animation.Storyboard sdb = this.Resources["BrowserScanhide"] as System.Windows.Media.Animation.Storyboard;
                sdb.Begin();


                // typeBrowserstop.Text holds a destination tag. Text that matches none of the four
                // tags leaves only the steps above done.
                if (typeBrowserstop.Text.ToString() == "linkopti1")
                {
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Collapsed;
                    string keyName = "browserCheck";
                    // OpenSubKey returns null when the key is absent, so GetValue throws here and
                    // the catch skips the write below. When the key exists, the old value is
                    // deleted only if it is present.
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(keyName) != null)
                    {
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        key.DeleteValue("browserCheck", false);
                    }
                    // CreateSubKey opens the key for writing and creates it if needed, so SetValue
                    // can store browserCheck as the string off.
                    RegistryKey regKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey1.SetValue("browserCheck", "off");
                    ShowDetails thirddeleteDlg = new ShowDetails();
                    DoubleAnimation animation = new DoubleAnimation();
                    animation.From = 0.0;
                    animation.To = 1;
                    animation.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                    // Fades the dialog in from opacity 0 to 1 over 0.2 seconds.
                    thirddeleteDlg.BeginAnimation(Window.OpacityProperty, animation);
                    // shadow stays visible while ShowDialog blocks and is hidden only after the
                    // ShowDetails dialog closes.
                    shadow.Visibility = System.Windows.Visibility.Visible;

                    thirddeleteDlg.ShowDialog();
                    shadow.Visibility = System.Windows.Visibility.Hidden;




                }
                else if (typeBrowserstop.Text.ToString() == "home1")
                {

                    // Resets the four menu backgrounds to one base colour before optimize1 gets
                    // the animated highlight.
                    this.Protect.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                    this.RegistryCleaner.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                    this.BrowserCleaner.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                    this.OneClickOptimize.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));



                    // No From value is set, so the colour fades from optimize1's current colour to
                    // the target over 1.5 seconds.
                    ColorAnimation colorAnimation = new ColorAnimation();
                    colorAnimation.To = (Color)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
                    colorAnimation.Duration = TimeSpan.FromSeconds(1.5);
                    // Targets the Color inside optimize1's Panel.Background brush, which works
                    // only if that background is a SolidColorBrush.
                    PropertyPath propertyPath = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                    System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                    System.Windows.Media.Animation.Storyboard.SetTarget(colorAnimation, optimize1);
                    System.Windows.Media.Animation.Storyboard.SetTargetProperty(colorAnimation, propertyPath);
                    storyboard.Children.Add(colorAnimation);
                    storyboard.Begin();







                    // Marks the dashboard as the active section and clears the other four section
                    // flags.
                    dashbord = 1;
                    Optimize = 0;
                    Brows = 0;
                    reg = 0;
                    prote = 0;

                    //optimizedash
                    System.Windows.Media.ScaleTransform scale = new System.Windows.Media.ScaleTransform(1.0, 1.0, 25, 25);
                    // Each icon gets a new ScaleTransform centred on (25, 25); a scale of 1.0
                    // shows the icon at normal size.
                    image1.RenderTransform = scale;

                    //protectdash
                    System.Windows.Media.ScaleTransform scale1 = new System.Windows.Media.ScaleTransform(1.0, 1.0, 25, 25);
                    image14.RenderTransform = scale1;
                    //regdash
                    System.Windows.Media.ScaleTransform scale2 = new System.Windows.Media.ScaleTransform(1.0, 1.0, 25, 25);
                    image13.RenderTransform = scale2;

                    System.Windows.Media.ScaleTransform scale3 = new System.Windows.Media.ScaleTransform(1.0, 1.0, 25, 25);
                    image12.RenderTransform = scale3;
                    // Only image11 gets 1.1, which enlarges it by 10 percent around the same
                    // centre.
                    System.Windows.Media.ScaleTransform scale4 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
                    image11.RenderTransform = scale4;


                    System.Windows.Media.Animation.Storyboard sdb1 = this.Resources["BrowserScanhide"] as System.Windows.Media.Animation.Storyboard;
                    sdb1.Begin();
                    System.Windows.Media.Animation.Storyboard sdb3 = this.Resources["Optimizehide"] as System.Windows.Media.Animation.Storyboard;
                    sdb3.Begin();
                    // Removes whatever mainload hosts before the teopen storyboard plays.
                    mainload.Children.Clear();
                    System.Windows.Media.Animation.Storyboard sdb2 = this.Resources["teopen"] as System.Windows.Media.Animation.Storyboard;
                    sdb2.Begin();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Collapsed;
                    string keyName = "browserCheck";
                    // Same registry update as in the linkopti1 branch, with the same null-key
                    // behaviour.
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(keyName) != null)
                    {
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        key.DeleteValue("browserCheck", false);
                    }
                    RegistryKey regKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey1.SetValue("browserCheck", "off");
                }
                else if (typeBrowserstop.Text.ToString() == "sidemenu1")
                {
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    // Opens the side menu instead of a dialog. The registry steps match the other
                    // branches.
                    System.Windows.Media.Animation.Storyboard sdb1 = this.Resources["opensidemenu"] as System.Windows.Media.Animation.Storyboard;
                    sdb1.Begin();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Collapsed;
                    string keyName = "browserCheck";
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(keyName) != null)
                    {
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        key.DeleteValue("browserCheck", false);
                    }
                    RegistryKey regKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey1.SetValue("browserCheck", "off");
                }
                else if (typeBrowserstop.Text.ToString() == "noti1")
                {
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    // Opens the notification side panel, then applies the same registry update.
                    System.Windows.Media.Animation.Storyboard sdb1 = this.Resources["opensideNoti"] as System.Windows.Media.Animation.Storyboard;
                    sdb1.Begin();
                    rectanglenoti1.Visibility = System.Windows.Visibility.Collapsed;
                    BrowseronAllpanel.Visibility = System.Windows.Visibility.Collapsed;
                    string keyName = "browserCheck";
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(keyName) != null)
                    {
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        key.DeleteValue("browserCheck", false);
                    }
                    RegistryKey regKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey1.SetValue("browserCheck", "off");
                }
            }
            catch
            {
            }
        }


        // list view back button
        private void Backitem1_Click_1(object sender, RoutedEventArgs e)
        {
            // Clearing the header and collapsing every list box hides whichever result list was
            // open, so no record of which one was shown is needed.
            usedfiletype.Text = "";
            usedpanelitemlist.Visibility = System.Windows.Visibility.Collapsed;
            listBoxtemp1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxcacheresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxsearchresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxlogresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxPrefetchresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxrecentresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxerrorresult1.Visibility = System.Windows.Visibility.Collapsed;
            listBoxthumbnialresult1.Visibility = System.Windows.Visibility.Collapsed;

        }

        // .......RESULTS PANELS .................

        private void tempresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // An empty list does nothing on click, so the panel never opens with nothing to show.
            if (listBoxtemp1.Items.Count > 0)
            {
                // The header comes from the window resource txtUsedtempfile. If that resource is
                // missing or is not a string, the cast gives null and the header is blank.
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxtemp1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void cacheresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxcacheresult1.Items.Count > 0)
            {
                // Uses the same txtUsedtempfile header as the temp list, so every result list
                // shows that one header text.
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxcacheresult1.Visibility = System.Windows.Visibility.Visible;
            }

        }

        private void searchresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxsearchresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxsearchresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void logresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxlogresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxlogresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void Prefetchresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxPrefetchresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxPrefetchresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void recentresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxrecentresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxrecentresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void errorresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            if (listBoxerrorresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxerrorresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void thumbnialresult1_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Same pattern as the other result lists: check that the list has items, show the
            // shared panel, set the header, then show this list.
            if (listBoxthumbnialresult1.Items.Count > 0)
            {
                string txtUsedtempfile = this.Resources["txtUsedtempfile"] as String;
                usedpanelitemlist.Visibility = System.Windows.Visibility.Visible;
                usedfiletype.Text = txtUsedtempfile;
                listBoxthumbnialresult1.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void numbericon_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Opens the address with its default handler. Any failure to launch it is ignored
                // by the empty catch.
                Process.Start("https://www.vendorsite.example/");
            }
            catch
            {
            }
        }
    }
}
