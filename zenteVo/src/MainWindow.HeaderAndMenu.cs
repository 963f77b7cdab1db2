/*
 * Runs the main window's title bar (dragging, close and minimize) and the side menu's hover and
 * click effects, and switches which menu item is shown as selected. The integer flags dashbord,
 * Optimize and Brows gate the hover animations of optimize1, OneClickOptimize and BrowserCleaner:
 * while a flag is 1, its item's hover handlers leave it alone. Selecting an item resets the other
 * items' backgrounds, animates the chosen one toward #088DB3, resets the icon scale transforms,
 * clears mainload and starts storyboards from the window resources. The home button first reads
 * flag values from a per-user registry key. Depending on them, it either shows a notice while a
 * scan or browser check is on, or cancels a running clean on one of the BackgroundWorker fields
 * and writes the flag back to "off" before showing the dashboard.
 */
namespace zenteVo
{
    using Microsoft.Win32;
    using System.Windows.Media.Animation;

    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Browser clean worker that the home handler cancels when BrowseCleenstop is 1.
        /// </summary>
        private System.ComponentModel.BackgroundWorker googleClean;

        /// <summary>
        /// Browser clean worker that the home handler cancels when BrowseCleenstop is 2.
        /// </summary>
        private System.ComponentModel.BackgroundWorker InternetexplWorkerClean;

        /// <summary>
        /// Browser clean worker that the home handler cancels when BrowseCleenstop is 4.
        /// </summary>
        private System.ComponentModel.BackgroundWorker OperaWorkerClean;

        /// <summary>
        /// Browser clean worker that the home handler cancels when BrowseCleenstop is 3.
        /// </summary>
        private System.ComponentModel.BackgroundWorker MozillaWorkerClean;
        
        /// <summary>
        /// Worker that the home handler cancels when the ScanCheckFix value is "on". CancelAsync
        /// only requests a stop, and it throws InvalidOperationException unless
        /// WorkerSupportsCancellation is set on the worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Clenallwork;


        /// <summary>
        /// Records which header button opened Execlosepanel: the close handler stores 1 and the
        /// minimize handler stores 2. It stays 0 until either is clicked.
        /// </summary>
        int close_minimize = 0;
        /// <summary>
        /// 1 while the dashboard item optimize1 is selected; while it is 1, the optimize1 hover
        /// handlers leave its color and size alone. The home and optimize1 click handlers set it,
        /// and onclick clears it.
        /// </summary>
        int dashbord = 0;
 
        /// <summary>
        /// Selection flags, one per menu item, each 1 while its item is selected. Optimize is set
        /// by onclick; Brows, reg and prote are set by their click handlers. The dashboard and
        /// one-click selection paths reset the other flags to 0.
        /// </summary>
        int Optimize = 0;
        int Brows = 0;
        int reg = 0;
        int prote = 0;
        /// <summary>
        /// When 1, a home click that finds no registry flag on starts the Scanhide storyboard
        /// before showing the dashboard. The ScanCheckFix branch sets it back to 0.
        /// </summary>
        int scan = 0;
        /// <summary>
        /// Chooses which browser worker the home click cancels: 1 googleClean, 2
        /// InternetexplWorkerClean, 3 MozillaWorkerClean, 4 OperaWorkerClean. Any other value
        /// cancels none, and it is reset to 0 after the cancel.
        /// </summary>
        int BrowseCleenstop = 0;


       
        private void StackPanel_MouseMove_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // DragMove is only valid while the left mouse button is down and throws otherwise, so
            // the button state is checked on each move before the window is dragged by this panel.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void StackPanel_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Home click. The registry values are tested in a fixed order (ScanCheck, browserCheck,
        /// browserCheckFix, ScanCheckFix), and only the first equal to "on" is acted on. For
        /// example, ScanCheck "off" with browserCheck "on" shows the browser notice and nothing
        /// else. Only the two Fix branches and the final branch move to the dashboard.
        /// </summary>
        private void home_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The key is opened writable. All four values must already exist under it, because
            // each result has ToString called on it directly. Comparisons are exact lowercase
            // matches, so any value other than "on" counts as off.
            RegistryKey rek = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            string shiftstateScan = rek.GetValue("ScanCheck").ToString();
            string shiftstateBrowser = rek.GetValue("browserCheck").ToString();
            string shiftstateScanfix = rek.GetValue("ScanCheckFix").ToString();
            string shiftstateBrowserfix = rek.GetValue("browserCheckFix").ToString();
            if (shiftstateScan == "on") {

                // Scan check on: instead of navigating, show the rectanglenoti overlay with
                // scanonAllpanel, and hide rectanglenoti1 so only the scan notice appears.
                rectanglenoti1.Visibility = System.Windows.Visibility.Hidden;
                rectanglenoti.Visibility = System.Windows.Visibility.Visible;
                scanonAllpanel.Visibility = System.Windows.Visibility.Visible;
                typestop.Text = "home";
            }
            else if (shiftstateBrowser == "on")
            {
                // Browser check on: show rectanglenoti1 with BrowseronAllpanel instead of
                // navigating. typeBrowserstop gets "home1", a value distinct from the "home" the
                // scan branch writes to typestop.
                typeBrowserstop.Text = "home1";
                rectanglenoti1.Visibility = System.Windows.Visibility.Visible;
                BrowseronAllpanel.Visibility = System.Windows.Visibility.Visible;
            }
            else if (shiftstateBrowserfix == "on")
            {
               

                // A browser clean is flagged: request cancellation of the worker chosen by
                // BrowseCleenstop, e.g. 3 cancels MozillaWorkerClean. CancelAsync returns at once,
                // so the worker may still be finishing while the panels below are hidden.
                if (BrowseCleenstop==1)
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
                // After this, a later home click cancels no worker until BrowseCleenstop is set
                // again.
                BrowseCleenstop = 0;
                BrowserCleenPanel.Visibility = System.Windows.Visibility.Hidden;
                BrowserCleenStop.Visibility = System.Windows.Visibility.Hidden;

                Storyboard BrowserScanhide = this.Resources["BrowserScanhide"] as Storyboard;
                BrowserScanhide.Begin();

                string value = "browserCheckFix";


                // The probe opens the key read-only and deletes the value only when it exists.
                // DeleteValue with false would not throw on a missing value either way. The value
                // is then rewritten as "off", so the next home click skips this branch.
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(value) != null)
                {
                    RegistryKey rek1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    rek1.DeleteValue("browserCheckFix", false);
                }
                // CreateSubKey opens the key when it exists and creates it otherwise, returning a
                // writable key for the SetValue below.
                RegistryKey rkey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                rkey.SetValue("browserCheckFix", "off");
                // From here the branch repeats the dashboard selection of
                // optimize1_MouseLeftButtonDown_1, without the notification call. Each of the
                // other four menu items goes back to #2A374B.
                Protect.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                RegistryCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                OneClickOptimize.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));

                // No From is set, so the color animates from optimize1's current background to
                // #088DB3 over 1.5 seconds.
                System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
                colorAnimation.Duration = System.TimeSpan.FromSeconds(1.5);
                System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                Storyboard storyboard = new Storyboard();
                Storyboard.SetTarget(colorAnimation, optimize1);
                Storyboard.SetTargetProperty(colorAnimation, path1);
                storyboard.Children.Add(colorAnimation);
                storyboard.Begin();
                // Marks the dashboard as selected, so the optimize1 hover handlers stop changing
                // it while it is highlighted.
                dashbord = 1;


                Optimize = 0;
                Brows = 0;
                reg = 0;
                prote = 0;

                // Each icon gets a new transform scaled to 1 about the point (25,25), except
                // image11, which is scaled to 1.1 about the same point.
                System.Windows.Media.ScaleTransform s1 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image1.RenderTransform = s1;

                System.Windows.Media.ScaleTransform s2 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image14.RenderTransform = s2;

                System.Windows.Media.ScaleTransform s3 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image13.RenderTransform = s3;

                System.Windows.Media.ScaleTransform s4 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image12.RenderTransform = s4;

                System.Windows.Media.ScaleTransform s5 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
                image11.RenderTransform = s5;

                Storyboard BrowserScanhides = this.Resources["BrowserScanhide"] as Storyboard;
                BrowserScanhides.Begin();

                Storyboard Optimizehide = this.Resources["Optimizehide"] as Storyboard;
                Optimizehide.Begin();

             
                // Whatever the previous page put into mainload is removed before the teopen
                // storyboard starts.
                mainload.Children.Clear();
                Storyboard teopen1 = this.Resources["teopen"] as Storyboard;
                teopen1.Begin();
            }
            else if (shiftstateScanfix == "on")
            {
                // A full clean is flagged: request cancellation of Clenallwork, then call hide(),
                // reset scan and start Scanhide.
                Clenallwork.CancelAsync();
                hide();
                scan = 0;
                Storyboard Scanhides = this.Resources["Scanhide"] as Storyboard;
                Scanhides.Begin();

                // onclick() selects OneClickOptimize, but the steps that follow select the
                // dashboard again. Optimize goes back to 0, dashbord to 1, and teopen starts after
                // onclick's Optimizeopen, so the net selection is the dashboard. onclick's tehide
                // and Optimizeopen storyboards have still been started by then.
                onclick();

                string value = "ScanCheckFix";

                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(value) != null)
                {
                    RegistryKey rek1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    rek1.DeleteValue("ScanCheckFix", false);
                }
                // As in the browser branch, the value ends as "off", so the next home click goes
                // past this branch.
                RegistryKey rkey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                rkey.SetValue("ScanCheckFix", "off");
                Protect.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                RegistryCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                OneClickOptimize.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));

                System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
                colorAnimation.Duration = System.TimeSpan.FromSeconds(1.5);
                System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                Storyboard storyboard = new Storyboard();
                Storyboard.SetTarget(colorAnimation, optimize1);
                Storyboard.SetTargetProperty(colorAnimation, path1);
                storyboard.Children.Add(colorAnimation);
                storyboard.Begin();
                dashbord = 1;


                Optimize = 0;
                Brows = 0;
                reg = 0;
                prote = 0;

                System.Windows.Media.ScaleTransform s1 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image1.RenderTransform = s1;

                System.Windows.Media.ScaleTransform s2 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image14.RenderTransform = s2;

                System.Windows.Media.ScaleTransform s3 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image13.RenderTransform = s3;

                System.Windows.Media.ScaleTransform s4 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image12.RenderTransform = s4;

                System.Windows.Media.ScaleTransform s5 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
                image11.RenderTransform = s5;

                Storyboard BrowserScanhides = this.Resources["BrowserScanhide"] as Storyboard;
                BrowserScanhides.Begin();

                Storyboard Optimizehide = this.Resources["Optimizehide"] as Storyboard;
                Optimizehide.Begin();

             
                mainload.Children.Clear();
                Storyboard teopen1 = this.Resources["teopen"] as Storyboard;
                teopen1.Begin();

            }
            else {
                // No flag is on: plain navigation to the dashboard. Scanhide runs first only when
                // scan is 1.
                if(scan == 1)
                {
                    Storyboard Scanhides = this.Resources["Scanhide"] as Storyboard;
                    Scanhides.Begin();
                }
             
                // Same dashboard selection as in the two Fix branches: reset the other items,
                // animate optimize1, set dashbord and clear the other flags.
                Protect.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                RegistryCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
                OneClickOptimize.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));

                System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
                colorAnimation.Duration = System.TimeSpan.FromSeconds(1.5);
                System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                Storyboard storyboard = new Storyboard();
                Storyboard.SetTarget(colorAnimation, optimize1);
                Storyboard.SetTargetProperty(colorAnimation, path1);
                storyboard.Children.Add(colorAnimation);
                storyboard.Begin();
                dashbord = 1;


                Optimize = 0;
                Brows = 0;
                reg = 0;
                prote = 0;
               
                

                System.Windows.Media.ScaleTransform s1 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image1.RenderTransform = s1;

                System.Windows.Media.ScaleTransform s2 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image14.RenderTransform = s2;

                System.Windows.Media.ScaleTransform s3 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image13.RenderTransform = s3;

                System.Windows.Media.ScaleTransform s4 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
                image12.RenderTransform = s4;

                System.Windows.Media.ScaleTransform s5 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
                image11.RenderTransform = s5;

              
                Storyboard BrowserScanhides = this.Resources["BrowserScanhide"] as Storyboard;
                BrowserScanhides.Begin();

                Storyboard Optimizehide = this.Resources["Optimizehide"] as Storyboard;
                Optimizehide.Begin();

               
                mainload.Children.Clear();
                Storyboard teopen1 = this.Resources["teopen"] as Storyboard;
                teopen1.Begin();
            }



        }

        private void user_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void NotificationShow_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            
        }

        private void ShowHideMenu(string Storyboard, System.Windows.Controls.Button btnHide, System.Windows.Controls.Button btnShow, System.Windows.Controls.StackPanel pnl)
        {
          
        }

        private void notificationcount_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
         
        }

        /// <summary>
        /// Does not change the window state itself. It stores 2 in close_minimize and shows
        /// Execlosepanel with the rectanglenoti overlay. Any exception while setting visibility is
        /// ignored.
        /// </summary>
        private void Minimize_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                close_minimize = 2;
                Execlosepanel.Visibility=System.Windows.Visibility.Visible;
                rectanglenoti.Visibility= System.Windows.Visibility.Visible;
            }
            catch { }
        }

        /// <summary>
        /// Same as the minimize handler but stores 1 in close_minimize. The window is not closed
        /// here.
        /// </summary>
        private void close_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                close_minimize = 1;
                Execlosepanel.Visibility = System.Windows.Visibility.Visible;
                rectanglenoti.Visibility = System.Windows.Visibility.Visible;
            }
            catch { }
        }

        private void footer_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
           

        }

        private void Dashboardhome_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }
        private void Dashboardhome_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(dashbord == 1))
            {
                
            }

        }
        private void Dashboardhome_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(dashbord == 1))
            {
               

            }
        }

        private void OneClickOptimize_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(this.Optimize == 1))
            {
            }
        }
        private void OneClickOptimize_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(this.Optimize == 1))
            {
            }
        }

        private void Browser_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(Brows == 1))
            {
               
            }
        }

        private void Browser_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(Brows == 1))
            {
              
            }
        }

        /// <summary>
        /// Marks the browser item selected, which stops BrowserCleaner's hover handlers from
        /// animating it. The other selection flags are left as they are.
        /// </summary>
        private void Browser_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Brows = 1;
        }

        private void Registry_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(reg == 1))
            {

            }
        }

        private void Registry_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(reg == 1))
            {
              
            }
        }

        /// <summary>
        /// Sets only reg; the other selection flags keep their values.
        /// </summary>
        private void Registry_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            reg = 1;
        }

        private void Protect_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(prote == 1))
            {

            }
        }

        private void Protect_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(prote == 1))
            {
            
            }
        }

        /// <summary>
        /// Sets only prote; the other selection flags keep their values.
        /// </summary>
        private void Protect_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            prote = 1;
        }

        private void optimize1_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                // Hover-in on the dashboard item, skipped while it is selected: plays
                // expandStoryboard and fades the background to #111624 over 1 second. Any
                // exception in these steps is swallowed.
                if (!(dashbord == 1))
                {
                    Storyboard story = (Storyboard)this.Resources["expandStoryboard"];
                    story.Begin();


                    

                    System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                    colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#111624");
                    colorAnimation.Duration = System.TimeSpan.FromSeconds(1);
                    System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                    Storyboard storyboard = new Storyboard();
                    Storyboard.SetTarget(colorAnimation, optimize1);
                    Storyboard.SetTargetProperty(colorAnimation, path1);
                    storyboard.Children.Add(colorAnimation);
                    storyboard.Begin();
                }
            }
            catch { }
        }

        private void optimize1_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(dashbord == 1))
            {

                // A new brush puts the resting color back at once instead of animating back from
                // the hover color.
                optimize1.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));


                // shrinkStoryboard is the counterpart of the expandStoryboard started on hover-in,
                // and it runs only while the dashboard is not selected.
                Storyboard story = (Storyboard)this.Resources["shrinkStoryboard"];
                story.Begin();
            }
        }

        /// <summary>
        /// Dashboard click: highlights optimize1 and clears the other selections. The home handler
        /// repeats these steps without the notification call.
        /// </summary>
        private void optimize1_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            notification();

            Protect.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            RegistryCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            OneClickOptimize.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));

            // Starting from optimize1's current color, which may be the #111624 hover color, the
            // background moves to #088DB3 in 1.5 seconds.
            System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
            colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
            colorAnimation.Duration = System.TimeSpan.FromSeconds(1.5);
            System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(colorAnimation, optimize1);
            Storyboard.SetTargetProperty(colorAnimation, path1);
            storyboard.Children.Add(colorAnimation);
            storyboard.Begin();
            dashbord = 1;


            Optimize = 0;
            Brows = 0;
            reg = 0;
            prote = 0;

            // Same icon scales as in the home handler: image11 at 1.1, the rest at 1, all about
            // (25,25).
            System.Windows.Media.ScaleTransform s1 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image1.RenderTransform = s1;

            System.Windows.Media.ScaleTransform s2 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image14.RenderTransform = s2;

            System.Windows.Media.ScaleTransform s3 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image13.RenderTransform = s3;

            System.Windows.Media.ScaleTransform s4 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image12.RenderTransform = s4;

            System.Windows.Media.ScaleTransform s5 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
            image11.RenderTransform = s5;

            // Here mainload is cleared before Optimizehide starts, while the home handler clears
            // it after; both end by starting teopen.
            mainload.Children.Clear();

            Storyboard Optimizehide = this.Resources["Optimizehide"] as Storyboard;
            Optimizehide.Begin();

            

            Storyboard teopen1 = this.Resources["teopen"] as Storyboard;
            teopen1.Begin();

            
        }







        private void OneClickOptimize_MouseEnter_2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover-in for the one-click item, skipped while Optimize is 1: plays
            // OneclickINStoryboard and fades OneClickOptimize to #111624 over 1 second.
            if (!(Optimize == 1))
            {

                Storyboard story = (Storyboard)this.Resources["OneclickINStoryboard"];
                story.Begin();


                System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#111624");
                colorAnimation.Duration = System.TimeSpan.FromSeconds(1);
                System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                Storyboard storyboard = new Storyboard();
                Storyboard.SetTarget(colorAnimation, OneClickOptimize);
                Storyboard.SetTargetProperty(colorAnimation, path1);
                storyboard.Children.Add(colorAnimation);
                storyboard.Begin();
            }
        }

        private void OneClickOptimize_MouseLeave_2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!(Optimize == 1))
            {

                // Hover-out: a new brush restores #2A374B at once, then OneclickOUTStoryboard
                // runs.
                OneClickOptimize.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));


                Storyboard story = (Storyboard)this.Resources["OneclickOUTStoryboard"];
                story.Begin();

            }
        }

        /// <summary>
        /// One-click item click: calls notification(), then onclick(), which performs the
        /// selection.
        /// </summary>
        private void OneClickOptimize_MouseLeftButtonDown_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            notification();
            onclick();

        }
        /// <summary>
        /// Selects the one-click optimize item. It sets Optimize, clears dashbord and the other
        /// flags, resets the other three items (including optimize1) to #2A374B and animates
        /// OneClickOptimize to #088DB3. It also resets the icon scales, starts tehide, clears
        /// mainload and starts Optimizeopen. It is public and is also called from the home handler,
        /// whose later steps override its selection.
        /// </summary>
        public void onclick() {
            Optimize = 1;
            dashbord = 0;
            Brows = 0;
            reg = 0;
            prote = 0;
            

            // OneClickOptimize is not reset here; the animation below takes it from its current
            // color to #088DB3.
            Protect.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            RegistryCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            optimize1.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));

            System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
            colorAnimation.To =(System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#088DB3");
            colorAnimation.Duration = System.TimeSpan.FromSeconds(1.5);
            System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(colorAnimation, OneClickOptimize);
            Storyboard.SetTargetProperty(colorAnimation, path1);
            storyboard.Children.Add(colorAnimation);
            storyboard.Begin();

            


            // Same icon scales as the dashboard path: image11 at 1.1, the rest at 1.
            System.Windows.Media.ScaleTransform s1 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image1.RenderTransform = s1;

            System.Windows.Media.ScaleTransform s2 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image14.RenderTransform = s2;

            System.Windows.Media.ScaleTransform s3 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image13.RenderTransform = s3;

            System.Windows.Media.ScaleTransform s4 = new System.Windows.Media.ScaleTransform(1, 1, 25, 25);
            image12.RenderTransform = s4;

            System.Windows.Media.ScaleTransform s5 = new System.Windows.Media.ScaleTransform(1.1, 1.1, 25, 25);
            image11.RenderTransform = s5;

            // tehide starts before mainload is cleared and Optimizeopen starts; the dashboard path
            // starts teopen instead.
            Storyboard tehide = this.Resources["tehide"] as Storyboard;
            tehide.Begin();

            mainload.Children.Clear();
           
            Storyboard Optimizehide1 = this.Resources["Optimizeopen"] as Storyboard;
            Optimizehide1.Begin();

        }

        private void BrowserCleaner_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover-in for BrowserCleaner, skipped while Brows is 1: plays BrowserINStoryboard and
            // fades the background to #111624 over 1 second.
            if (!(Brows == 1))
            {
                System.Windows.Media.Animation.Storyboard story = (Storyboard)this.Resources["BrowserINStoryboard"];
                story.Begin();


                System.Windows.Media.Animation.ColorAnimation colorAnimation = new System.Windows.Media.Animation.ColorAnimation();
                colorAnimation.To = (System.Windows.Media.Color?)System.Windows.Media.ColorConverter.ConvertFromString("#111624");
                colorAnimation.Duration = System.TimeSpan.FromSeconds(1);
                System.Windows.PropertyPath path1 = new System.Windows.PropertyPath("(Panel.Background).(SolidColorBrush.Color)");
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                Storyboard.SetTarget(colorAnimation, BrowserCleaner);
                Storyboard.SetTargetProperty(colorAnimation, path1);
                storyboard.Children.Add(colorAnimation);
                storyboard.Begin();
            }
        }

        private void BrowserCleaner_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover-out for BrowserCleaner, skipped while Brows is 1: a new brush restores #2A374B
            // at once, then the BrowerOUTStoryboard resource runs.
            if (!(Brows == 1))
            {

                BrowserCleaner.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));


                System.Windows.Media.Animation.Storyboard story = (Storyboard)this.Resources["BrowerOUTStoryboard"];
                story.Begin();
            }
        }

    }
}
