/*
 * Handles the side-menu clicks and hovers that switch the main area between the browser, registry,
 * home and optimize views, along with the activation and purchase buttons and the visibility of
 * each scan category row. Each selection handler sets one of the shared flags Brows, Optimize,
 * dashbord, reg and prote to 1 and the others to 0. It then resets the other menu items to the
 * idle background, animates the chosen item to the highlight color, and enlarges its icon to 1.1
 * while the other icons go back to 1. Most handlers then clear mainload and add a fresh panel, so
 * only one view is hosted at a time. The hover handlers read those flags and skip their effects on
 * the selected item, and visiblecheck turns eight registry settings into skip fields and row
 * visibility.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Forms = System.Windows.Forms;
namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Menu click for the browser cleaner. Unlike browserclick21, it also calls notification(),
        /// runs the Optimizehide storyboard, and loads its panel through clickbrowser after show(),
        /// so the panel receives the browser status values.
        /// </summary>
        private void BrowserCleaner_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            notification();
            // Exactly one selection flag is 1 after these assignments; the hover handlers test
            // these flags so the chosen item keeps its highlight.
            Brows = 1;
            Optimize = 0;
            dashbord = 0;
            reg = 0;
            prote = 0;


            // Assigning a new brush puts each other menu item back to the idle color at once. The
            // clicked item is not reset, so its animation below starts from whatever color it has
            // now, for example its hover color.
            Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));





            // With no From value, the animation runs from the current brush color to the highlight
            // color over 1.5 seconds. The property path reaches the Color of the SolidColorBrush
            // held in Background.
            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, BrowserCleaner);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();
            // ScaleTransform(x, y, 25, 25) scales around the point (25, 25). For this item image12
            // is set to 1.1, and every other icon is put back to 1, undoing the enlargement left
            // by a previous selection.
            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image11.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image14.RenderTransform = scale3;

            ScaleTransform scale4 = new ScaleTransform(1, 1, 25, 25);
            this.image13.RenderTransform = scale4;

            ScaleTransform scale7 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image12.RenderTransform = scale7;

            // tehide and Optimizehide are looked up by key in the window resources and started on
            // each menu click here; what they animate is defined in those resources.
            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();
            var sb4 = this.Resources["Optimizehide"] as Storyboard;

            sb4.Begin();


            // show() runs first, then clickbrowser() replaces the content of mainload.
            show();
            clickbrowser();
          
        }

        /// <summary>
        /// browserstatus() runs before browsertotpass and browserlastscan are copied into the new
        /// Browser2 panel, so anything it writes to them is what the panel receives.
        /// </summary>
        public void clickbrowser()
        {
            browserstatus();
            Browser2 panel = new Browser2();
            panel.progresspassvaluse = browsertotpass;
            panel.lastscanpassvaluse = browserlastscan;
            // Clearing before adding keeps mainload hosting a single panel.
            mainload.Children.Clear();
            mainload.Children.Add(panel);
        }

        /// <summary>
        /// Hover-out for the registry item. When it is not selected, replacing the brush drops the
        /// hover color at once and RegistryOUTStoryboard plays. When reg is 1 nothing changes, so
        /// the highlight stays.
        /// </summary>
        private void RegistryCleaner_MouseLeave_1(object sender, MouseEventArgs e)
        {
            if (reg != 1)
            {
                RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));


                var sb = (Storyboard)this.Resources["RegistryOUTStoryboard"];

                sb.Begin();
            }


        }

        /// <summary>
        /// Hover-in for the registry item. When it is not selected, RegistryINStoryboard plays and
        /// the background fades to the hover color over one second.
        /// </summary>
        private void RegistryCleaner_MouseEnter_1(object sender, MouseEventArgs e)
        {
            if (reg != 1)
            {
                var sb = (Storyboard)this.Resources["RegistryINStoryboard"];

                sb.Begin();

                var mychange2 = new ColorAnimation();
                mychange2.To = (Color)ColorConverter.ConvertFromString("#111624");
                mychange2.Duration = TimeSpan.FromSeconds(1);
                var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                var sb2 = new Storyboard();
                Storyboard.SetTarget(mychange2, RegistryCleaner);
                Storyboard.SetTargetProperty(mychange2, path2);
                sb2.Children.Add(mychange2);
                sb2.Begin();
            }
        }

        /// <summary>
        /// Menu click for the registry cleaner. It sets reg, resets the other items, highlights
        /// RegistryCleaner and loads a new Regclean panel. Unlike regclick, it calls
        /// notification(), runs Optimizehide and does not set Regpassvaluse on the panel.
        /// </summary>
        private void RegistryCleaner_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            notification();
            reg = 1;
            Brows = 0;
            Optimize = 0;
            dashbord = 0;

            prote = 0;

            Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));


            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, RegistryCleaner);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();


            // For the registry item, image13 is the icon enlarged to 1.1.
            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image11.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image12.RenderTransform = scale3;

            ScaleTransform scale5 = new ScaleTransform(1, 1, 25, 25);
            this.image14.RenderTransform = scale5;

            ScaleTransform scale7 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image13.RenderTransform = scale7;
            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();
            var sb4 = this.Resources["Optimizehide"] as Storyboard;

            sb4.Begin();
            Regclean panel = new Regclean();
            mainload.Children.Clear();
            mainload.Children.Add(panel);
        }

        /// <summary>
        /// Hover-in for the protect item. It follows the registry pattern but is gated on prote and
        /// uses ProtectINStoryboard.
        /// </summary>
        private void Protect_MouseEnter_2(object sender, MouseEventArgs e)
        {
            if (prote != 1)
            {
                var sb = (Storyboard)this.Resources["ProtectINStoryboard"];

                sb.Begin();

                var mychange2 = new ColorAnimation();
                mychange2.To = (Color)ColorConverter.ConvertFromString("#111624");
                mychange2.Duration = TimeSpan.FromSeconds(1);
                var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                var sb2 = new Storyboard();
                Storyboard.SetTarget(mychange2, Protect);
                Storyboard.SetTargetProperty(mychange2, path2);
                sb2.Children.Add(mychange2);
                sb2.Begin();
            }
        }

        /// <summary>
        /// Hover-out for the protect item. It is skipped while prote is 1, so the selected
        /// highlight is kept.
        /// </summary>
        private void Protect_MouseLeave_2(object sender, MouseEventArgs e)
        {
            if (prote != 1)
            {
                Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));


                var sb = (Storyboard)this.Resources["ProtectOUTStoryboard"];

                sb.Begin();
            }
        }

        /// <summary>
        /// Menu click for the protect item. It highlights Protect, enlarges image14 and loads a new
        /// Home panel into mainload.
        /// </summary>
        private void Protect_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            notification();
            prote = 1;
            Brows = 0;
            Optimize = 0;
            dashbord = 0;
            reg = 0;

            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));



            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, Protect);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();


            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image11.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image13.RenderTransform = scale3;

            ScaleTransform scale7 = new ScaleTransform(1, 1, 25, 25);
            this.image12.RenderTransform = scale7;

            ScaleTransform scale5 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image14.RenderTransform = scale5;

            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();
            var sb4 = this.Resources["Optimizehide"] as Storyboard;

            sb4.Begin();
            Home panel = new Home();
            mainload.Children.Clear();
            mainload.Children.Add(panel);
        }

        /// <summary>
        /// Opens the activation dialog or reports that activation is current, based on the
        /// Condition value under the Protection key in HKEY_CURRENT_USER. Any exception in the
        /// block is caught and ignored, such as a call on a missing key or value or an unparsable
        /// date, and the click then does nothing.
        /// </summary>
        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RegistryKey kEY = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string condition = kEY.GetValue("Condition").ToString();
                // With Condition "Trial" the dialog fades in from opacity 0 to 1 over 0.2 seconds.
                // A value other than Trial or ACTIVATED falls through with no action.
                if (condition == "Trial")
                {
                    Activation dw = new Activation();
                    var anim = new DoubleAnimation();
                    anim.From = 0;
                    anim.To = 1;
                    anim.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                    dw.BeginAnimation(UIElement.OpacityProperty, anim);
                    // shadow is visible only while the modal dialog is open. ShowDialog blocks
                    // until the dialog closes, and the next line hides shadow again.
                    shadow.Visibility = Visibility.Visible;
                    dw.ShowDialog();
                    shadow.Visibility = Visibility.Hidden;
                }
                else if (condition == "ACTIVATED")
                {
                    // Expire has to be stored as dd/MM/yyyy. In a custom format the slash stands
                    // for the current culture's date separator, and both ParseExact calls use the
                    // current culture because the provider is null, so the stored value must use
                    // that separator.
                    string time = kEY.GetValue("Expire").ToString();
                    // Formatting today and parsing it back drops the time of day. Both dates are
                    // then at midnight, so TotalDays is a whole number that int.Parse can read.
                    // Example: an expiry two days before today gives -2 and opens the activation
                    // dialog; an expiry of today gives 0 and shows the already-activated popup.
                    string date = DateTime.Now.ToString("dd/MM/yyyy");
                    DateTime lecture = DateTime.ParseExact(time, "dd/MM/yyyy", null);
                    DateTime vente = DateTime.ParseExact(date, "dd/MM/yyyy", null);
                    TimeSpan ts = lecture - vente;
                    String days = ts.TotalDays.ToString();
                    int count = int.Parse(days);
                    if (count < 0)
                    {
                        Activation dw = new Activation();
                        shadow.Visibility = Visibility.Visible;
                        dw.ShowDialog();
                        shadow.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // The message text is a string resource looked up by key and shown in a
                        // non-modal popup.
                        var message = Resources["lblactivationAlready"] as string;
                        Notificationpopup popup = new Notificationpopup(message);
                        popup.Show();
                    }
                }
            }
            catch
            {
            
            }
        }

        /// <summary>
        /// Opens the purchase page in the default browser through Process.Start. A failure to
        /// launch is ignored.
        /// </summary>
        private void Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.vendor.example/secure-payment/buy-bravono-from-exe.php?utm_source=Buy_After_DL&utm_medium=Buy_From_EXE&utm_campaign=CO_EXE_Purchase");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Image click that takes the browser path through browserclick21.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            browserclick21();
        }

        /// <summary>
        /// Second entry to the browser view. It makes the same flag, color and icon changes as the
        /// menu click but skips notification() and Optimizehide. It loads a Browser2 panel without
        /// setting its pass values, then calls show() and BrowserOptimize().
        /// </summary>
        public void browserclick21()
        {
            Brows = 1;
            Optimize = 0;
            dashbord = 0;
            reg = 0;
            prote = 0;


            Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));





            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, BrowserCleaner);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();
            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image11.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image14.RenderTransform = scale3;

            ScaleTransform scale4 = new ScaleTransform(1, 1, 25, 25);
            this.image13.RenderTransform = scale4;

            ScaleTransform scale7 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image12.RenderTransform = scale7;

            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();


            // The panel is added before BrowserOptimize() runs, so mainload already hosts it
            // during that call.
            Browser2 panel1 = new Browser2();
            mainload.Children.Clear();
            mainload.Children.Add(panel1);

            show();
            BrowserOptimize();
        }

        /// <summary>
        /// Image click routed to regclick.
        /// </summary>
        private void Image_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            regclick();
        }
        /// <summary>
        /// Second entry to the registry view. It makes the same selection changes as the registry
        /// menu click, without notification() or Optimizehide.
        /// </summary>
        public void regclick()
        {
            reg = 1;
            Brows = 0;
            Optimize = 0;
            dashbord = 0;
            prote = 0;

            Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            OneClickOptimize.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));


            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, RegistryCleaner);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();


            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image11.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image12.RenderTransform = scale3;

            ScaleTransform scale5 = new ScaleTransform(1, 1, 25, 25);
            this.image14.RenderTransform = scale5;

            ScaleTransform scale7 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image13.RenderTransform = scale7;
            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();

            Regclean panel = new Regclean();
            // Only this path sets Regpassvaluse; the registry menu click leaves the panel's own
            // default.
            panel.Regpassvaluse = 1;
            mainload.Children.Clear();
            mainload.Children.Add(panel);
        }

        /// <summary>
        /// Image click routed to optimizeallclick.
        /// </summary>
        private void Image_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            optimizeallclick();
        }

        /// <summary>
        /// Selects the one-click optimize item. It sets Optimize, resets the other four menu
        /// backgrounds, highlights OneClickOptimize and enlarges image11, then hands off to
        /// optimizeall(). It does not change mainload itself.
        /// </summary>
        public void optimizeallclick()
        {
            Optimize = 1;
            dashbord = 0;
            Brows = 0;
            reg = 0;
            prote = 0;
            // optimize1 is reset with the others here; OneClickOptimize is the item that gets the
            // highlight.
            Protect.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            RegistryCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            var mychange2 = new ColorAnimation();
            mychange2.To = (Color)ColorConverter.ConvertFromString("#088DB3");
            mychange2.Duration = TimeSpan.FromSeconds(1.5);
            var path2 = new PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            var sb2 = new Storyboard();
            Storyboard.SetTarget(mychange2, OneClickOptimize);
            Storyboard.SetTargetProperty(mychange2, path2);
            sb2.Children.Add(mychange2);
            sb2.Begin();
            ScaleTransform scale1 = new ScaleTransform(1, 1, 25, 25);
            this.image1.RenderTransform = scale1;

            ScaleTransform scale2 = new ScaleTransform(1, 1, 25, 25);
            this.image14.RenderTransform = scale2;

            ScaleTransform scale3 = new ScaleTransform(1, 1, 25, 25);
            this.image13.RenderTransform = scale3;

            ScaleTransform scale4 = new ScaleTransform(1, 1, 25, 25);
            this.image12.RenderTransform = scale4;

            ScaleTransform scale7 = new ScaleTransform(1.1, 1.1, 25, 25);
            this.image11.RenderTransform = scale7;

            var sb3 = this.Resources["tehide"] as Storyboard;

            sb3.Begin();

            // optimizeall() is the last step, after the selection flags and visuals are in place.
            optimizeall();
        }

        /// <summary>
        /// Button path to optimizeall() that leaves the selection flags and menu visuals unchanged.
        /// </summary>
        private void optimize_Click_1(object sender, RoutedEventArgs e)
        {
            optimizeall();
        }
    
        /// <summary>
        /// Applies the per-category settings stored under the Protection key, where a value of "0"
        /// marks a category to be skipped. For each of the eight categories it sets the matching
        /// skip field to 1 or 0. On skip it also sets the count label to "0" and collapses the row
        /// and its result element; otherwise it makes both visible. There is no catch here, so a
        /// missing key or value throws to the caller.
        /// </summary>
        public void visiblecheck()
        {
            RegistryKey kEY = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            string Temp = kEY.GetValue("FileTemp").ToString();
            string Cache = kEY.GetValue("FileCache").ToString();
            string Search = kEY.GetValue("FileSearch").ToString();
            string Log = kEY.GetValue("FileLog").ToString();
            string Prefetch = kEY.GetValue("FilePrefetch").ToString();
            string Recent = kEY.GetValue("FileRecent").ToString();
            string Error = kEY.GetValue("FileError").ToString();
            string Thumb = kEY.GetValue("FileThumb").ToString();
            //Temp
            if (Temp == "0")
            {
                // Only the exact string "0" counts as off. Any other stored value clears the skip
                // flag and shows the row.
                tempskip1 = 1;
                // The count label is forced to "0" only in the skip branch; the visible branch
                // leaves the label as it was.
                tempfilecount.Content = "0";
                tempback.Visibility = Visibility.Collapsed;
                tempresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                tempskip1 = 0;
                tempback.Visibility = Visibility.Visible;
                tempresult.Visibility = Visibility.Visible;
            }
            //Cache
            if (Cache == "0")
            {
                cacheskip1 = 1;
                Cachefilecount.Content = "0";
                cache.Visibility = Visibility.Collapsed;
                cacheresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                cacheskip1 = 0;
                cache.Visibility = Visibility.Visible;
                cacheresult.Visibility = Visibility.Visible;
            }
            //Search
            if (Search== "0")
            {
                searchskip1 = 1;
                Searchfilecount.Content = "0";
                SearchFile.Visibility = Visibility.Collapsed;
                searchresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                searchskip1 = 0;
                SearchFile.Visibility = Visibility.Visible;
                searchresult.Visibility = Visibility.Visible;
            }
            //Log
            if (Log == "0")
            {
                Logskip1 = 1;
                Logfilecount.Content = "0";
                LogFile.Visibility = Visibility.Collapsed;
                logresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                Logskip1 = 0;
                LogFile.Visibility = Visibility.Visible;
                logresult.Visibility = Visibility.Visible;
            }
            //Prefetch
            if (Prefetch== "0")
            {
                prefetchskip1 = 1;
                Prefetchfilecount.Content = "0";
                PrefetchFile.Visibility = Visibility.Collapsed;
                Prefetchresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                prefetchskip1 = 0;
                PrefetchFile.Visibility = Visibility.Visible;
                Prefetchresult.Visibility = Visibility.Visible;
            }
            //Recent file
            if (Recent == "0")
            {
                RecentFileskip1 = 1;
                Recentfilecount.Content = "0";
                RecentFile.Visibility = Visibility.Collapsed;
                recentresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                RecentFileskip1 = 0;
                RecentFile.Visibility = Visibility.Visible;
                recentresult.Visibility = Visibility.Visible;
            }
            //Error Reporting
            if (Error == "0")
            {
                ErrorReportingskip1 = 1;
                Errorfilecount.Content = "0";
                ErrorFile.Visibility = Visibility.Collapsed;
                errorresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                ErrorReportingskip1 = 0;
                ErrorFile.Visibility = Visibility.Visible;
                errorresult.Visibility = Visibility.Visible;
            }
            //Thumbnail
            if (Thumb== "0")
            {
                // Thumbnail follows the same rule as the categories above.
                Thumbnailskip1 = 1;
                Thumbnailfilecount.Content = "0";
                ThumbnailFile.Visibility = Visibility.Collapsed;
                thumbnialresult.Visibility = Visibility.Collapsed;
            }
            else
            {
                Thumbnailskip1 = 0;
                ThumbnailFile.Visibility = Visibility.Visible;
                thumbnialresult.Visibility = Visibility.Visible;
            }
        }
    }
}
