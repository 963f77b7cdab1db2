/*
 * Handles the end of the browser scan, the buttons that skip, stop or leave it, and the browser
 * clean that follows. When OperaWorker finishes, its handler fills in the Opera result row and
 * starts lastscan. When lastscan completes, its handler adds up the per-browser totfile labels and
 * shows either the summary or the nothing-found panel. BrowserFix_Click_1 checks the licence
 * values before showing the close prompt. The prompt's Browserclean button calls browsercleen,
 * which starts the clean worker for the first enabled browser group;
 * googleClean_RunWorkerCompleted then starts the next group. Shared int fields record which worker
 * is running (Browsescantype, BrowseCleenstop) and whether a skip or stop was pressed (Chormskip1,
 * operskip1, Browsescanstop). In the registry, browserCheck is set to off when the scan ends or is
 * stopped, and browserCheckFix is on during a clean and off when it is stopped.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using System.Threading;
using zenteVo.Customtool;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ServiceProcess;
using System.Management;
using System.Data;
using System.Data.SqlClient;
using static zenteVo.MainWindow;
namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs on the UI thread when OperaWorker ends. e.Cancelled tells a scan that ran to its
        /// end from one that was cancelled, and each outcome drives the Opera row and whether
        /// lastscan starts.
        /// </summary>
        private void OperaWorker_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            // The OperaFile tile colour is reset first, so it is restored whichever branch
            // follows.
            OperaFile.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            if (!(e.Cancelled == true))
            {
                // Content is typed object, so == here compares references with the literal "0". It
                // matches the "0" string stored by the resets in this method, not an int count
                // stored by UpdateMyDelegateLabel2.
                if (this.Operafilecount.Content == "0")
                {
                    this.Operaresult.Visibility = Visibility.Collapsed;
                    this.OperaCircleload.Visibility = Visibility.Hidden;
                    this.Operaok.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    // operskip1 is set to 1 here, as stopbuttonopera_Click_1 does, and to 0 in the
                    // branch where files were found.
                    operskip1 = 1;
                    this.Operafilecount.Content = "0";
                }
                else
                {
                    OperaCircleload.Visibility = Visibility.Hidden;
                    // Operatotfile receives the count because lastscan_RunWorkerCompleted parses
                    // it with int.Parse to build the summary total.
                    this.Operatotfile.Content = Operafilecount.Content.ToString();
                    Operatotfile.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    operskip1 = 0;
                    this.Operaresult.Visibility = Visibility.Visible;

                    // Operatotmb holds the running byte total that UpdateMyDelegateLabel2 adds to
                    // for each file; ToFileSize turns that number into the size text used in both
                    // result strings.
                    var doubleValue = Convert.ToDouble(Operatotmb.Text);
                    String ToFileSizeValue = ToFileSize(doubleValue).ToString();
                    string resulttext = this.Resources["lblresulttext"] as string;
                    string resulttext1 = this.Resources["lblresulttext1"] as string;
                    string txtoperaFile = this.Resources["txtoperaFile"] as string;

                    // For 12 files this gives txtoperaFile + "(12) " + the size text, while Text
                    // wraps the same count and size in the lblresulttext and lblresulttext1
                    // resources.
                    Operaresult.SizeText = txtoperaFile + "(" + Operafilecount.Content.ToString() + ") " + ToFileSizeValue.ToString();
                    Operaresult.Text = Operafilecount.Content.ToString() + " " + resulttext + " " + ToFileSizeValue + " " + resulttext1;
                }
                // lastscan follows a scan that ran to its end whether or not files were found; it
                // posts the final status, and its completion builds the summary.
                lastscan = new BackgroundWorker();
                if (!(lastscan.IsBusy))
                {
                    lastscan.DoWork += lastscan_DoWork;
                    lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                    lastscan.WorkerSupportsCancellation = true;
                    lastscan.RunWorkerAsync();
                }
            }
            else
            {
                // Browsescanstop is 1 after stopAll_Click_1, which has already played
                // BrowserScanhide and called clickbrowser. So this branch only hides the spinner
                // and clears the count, and lastscan is not started.
                if (Browsescanstop == 1)
                {
                    this.OperaCircleload.Visibility = Visibility.Hidden;
                    this.Operafilecount.Content = "0";
                }
                else
                {
                    // A cancel without Browsescanstop set, as from stopbuttonopera_Click_1, marks
                    // the row as skipped and still moves the scan on to lastscan.
                    this.Operaresult.Visibility = Visibility.Collapsed;
                    this.OperaSkip.Visibility = Visibility.Visible;
                    this.OperaCircleload.Visibility = Visibility.Hidden;
                    this.Operafilecount.Content = "0";
                    lastscan = new BackgroundWorker();
                    if (!(lastscan.IsBusy))
                    {
                        lastscan.DoWork += lastscan_DoWork;
                        lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                        lastscan.WorkerSupportsCancellation = true;
                        lastscan.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// The Opera scan worker posts this to the UI thread once for each file found. i is the
        /// count so far: the third file posts i = 3 and the label shows 3.
        /// </summary>
        private void UpdateMyDelegateLabel2(int i, string file, int pro2)
        {

            var filename = Path.GetFileName(file);
            String file1 = file.ToString();
            this.Operafilecount.Content = i;
            this.listBoxopera.Items.Add(file);
            this.Browsermaincircle.Value = pro2;
            this.BrowsersearchFileName.Text = filename;

            // A file that cannot be measured (gone, or access denied) adds 0 bytes instead of
            // stopping the scan.
            double filesize = 0;
            try
            {
                filesize = new FileInfo(file).Length;
            }
            catch
            {
                filesize = 0;
            }

            double a = (Convert.ToDouble(filesize) + Convert.ToDouble(Operatotmb.Text));
            Operatotmb.Text = a.ToString();

        }

        /// <summary>
        /// Runs on the UI thread after lastscan. It marks the scan as ended in the registry, then
        /// chooses between the summary panel and the finish panel from the four per-browser totals.
        /// </summary>
        private void lastscan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Deleting the value and then setting it leaves browserCheck as "off" either way. The
            // existence test uses a read-only handle, the delete a writable one, and CreateSubKey
            // opens the Protection key for writing, creating it if it is missing.
            string chek = "browserCheck";
            //Remove from register
            if (Registry.CurrentUser.OpenSubKey(name: "SOFTWARE\\Soldavio\\Protection").GetValue(chek) != null)
            {
                RegistryKey rke = Registry.CurrentUser.OpenSubKey(name: @"SOFTWARE\Soldavio\Protection", true);
                rke.DeleteValue("browserCheck", false);
            }
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey: @"SOFTWARE\Soldavio\Protection");

            rk.SetValue("browserCheck", "off");
            // Each totfile label must hold an integer string, or int.Parse throws. Counts of 3, 0,
            // 5 and 2 give 10, which the summary shows as "10 " followed by the txtitems text.
            var total1 = (int.Parse(Chrometotfile.Content.ToString()) + int.Parse(internettotfile.Content.ToString()) + int.Parse(Firefoxtotfile.Content.ToString()) + int.Parse(Operatotfile.Content.ToString()));
            if (total1 != 0)
            {
                var total = (int.Parse(Chrometotfile.Content.ToString()) + int.Parse(internettotfile.Content.ToString()) + int.Parse(Firefoxtotfile.Content.ToString()) + int.Parse(Operatotfile.Content.ToString()));
                string txtBrosItem = this.Resources["txtitems"] as string;

                Browsertotitem.Text = total.ToString() + " " + txtBrosItem;
                BrowserSummarypanel.Visibility = Visibility.Visible;

                RegistryKey WaIInfoAlertkeyfor12 = Registry.CurrentUser.OpenSubKey(name: "SOFTWARE\\Soldavio\\Protection", true);
                // A Browserscan value of "1" also raises a popup with the same item text; any
                // other value shows only the panel.
                var WaIInfoAlertfor12 = WaIInfoAlertkeyfor12.GetValue("Browserscan").ToString();
                if (WaIInfoAlertfor12 == "1")
                {
                    string txtitem = this.Resources["txtitems"] as string;
                    string result = total.ToString() + " " + txtitem;
                    Notificationpopup m = new Notificationpopup(result);
                    m.Show();
                }
            }
            else
            {
                // With no items found, the finish panel shows Browsernotfix instead of a summary,
                // and there is nothing to clean.
                BrowserFinishpanel.Visibility = Visibility.Visible;
                this.browserresult.Visibility = Visibility.Hidden;
                this.Browsernotfix.Visibility = Visibility.Visible;
                Browsertotitem1.Text = "";
            }
        }

        /// <summary>
        /// Runs on a pool thread but touches no control itself; it posts lastscan12 to the UI
        /// thread through allsta's Dispatcher.
        /// </summary>
        private void lastscan_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 1;
            lastscan13 d = new lastscan13(lastscan12);
            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, i);
        }

        /// <summary>
        /// Sets the progress circle to full and the status line to the btnscannSummary resource
        /// text.
        /// </summary>
        private void lastscan12(int i)
        {
            Browsermaincircle.Value = 100;
            string txtBrosStatus = this.Resources["btnscannSummary"] as string;
            Browserstatus.Text = txtBrosStatus;
        }

        /// <summary>
        /// Each skip button sets its browser's skip flag and asks that scan worker to cancel.
        /// Chormskip1 also makes googleClean_DoWork do nothing and makes
        /// googleClean_RunWorkerCompleted collapse the Chrome row.
        /// </summary>
        private void Chromeskip_Click_1(object sender, RoutedEventArgs e)
        {
            this.MyWorker.CancelAsync();
            Chormskip1 = 1;
        }
        /// <summary>
        /// Sets internetskip1 and asks InternetexplWorker to cancel.
        /// </summary>
        private void stopbuttoninternet_Click_1(object sender, RoutedEventArgs e)
        {
            internetskip1 = 1;
            this.InternetexplWorker.CancelAsync();
        }

        /// <summary>
        /// Sets operskip1 and asks OperaWorker to cancel; OperaWorker_RunWorkerCompleted then shows
        /// OperaSkip unless Browsescanstop is 1.
        /// </summary>
        private void stopbuttonopera_Click_1(object sender, RoutedEventArgs e)
        {
            operskip1 = 1;
            this.OperaWorker.CancelAsync();
        }

        /// <summary>
        /// Sets mozilaskip1 and asks MozillaWorker to cancel.
        /// </summary>
        private void stopbuttonMozilla_Click_1(object sender, RoutedEventArgs e)
        {
            mozilaskip1 = 1;
            this.MozillaWorker.CancelAsync();
        }

        /// <summary>
        /// Browsescantype names the running scan worker: 11 MyWorker, 12 InternetexplWorker, 13
        /// MozillaWorker, 14 OperaWorker. Any other value cancels none, but the registry reset and
        /// page exit below still run.
        /// </summary>
        private void stopAll_Click_1(object sender, RoutedEventArgs e)
        {
            if (Browsescantype == 11)
            {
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
            string chek = "browserCheck";
            //Remove from register
            if (Registry.CurrentUser.OpenSubKey(name: "SOFTWARE\\Soldavio\\Protection").GetValue(chek) != null)
            {
                RegistryKey rke = Registry.CurrentUser.OpenSubKey(name: @"SOFTWARE\Soldavio\Protection", true);
                rke.DeleteValue("browserCheck", false);
            }
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey: @"SOFTWARE\Soldavio\Protection");

            rk.SetValue("browserCheck", "off");
            // OperaWorker_RunWorkerCompleted reads this flag when the cancel arrives. That handler
            // runs on the UI thread after this method returns, so it sees 1 and does not start
            // lastscan.
            Browsescanstop = 1;
            clickbrowser();
            System.Windows.Media.Animation.Storyboard StopAll = this.Resources["BrowserScanhide"] as Storyboard;
            StopAll.Begin();
        }

        /// <summary>
        /// Closes the close-browsers prompt without cleaning and leaves the results page. It resets
        /// scan to 0, plays BrowserScanhide and calls clickbrowser; any exception is swallowed.
        /// </summary>
        private void Browsercleencancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                messageclose.Visibility = Visibility.Hidden;
                rectanglenoti.Visibility = Visibility.Hidden;
                scan = 0;
                System.Windows.Media.Animation.Storyboard StopAll = this.Resources["BrowserScanhide"] as Storyboard;
                StopAll.Begin();
                clickbrowser();
            }
            catch { }
        }
        /// <summary>
        /// Confirms the close-browsers prompt by hiding it and the overlay, then starts
        /// browsercleen. An exception thrown partway through browsercleen is swallowed, leaving the
        /// panels as far as it got.
        /// </summary>
        private void Browserclean_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                messageclose.Visibility = Visibility.Hidden;
                rectanglenoti.Visibility = Visibility.Hidden;
                browsercleen();
            }
            catch { }
        }

        /// <summary>
        /// The browser-page counterparts of Back_Click_1, optimizeCancel_Click_2 and
        /// optimizeback_Click_2: ask, cancel, or leave for a fresh browser page.
        /// </summary>
        private void BrowserBack_Click_1(object sender, RoutedEventArgs e)
        {
            rectanglenoti.Visibility = Visibility.Visible;
            Browserbackpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Hides the overlay and the prompt shown by BrowserBack_Click_1 and stays on the results
        /// page.
        /// </summary>
        private void BrowserBack_Click_3(object sender, RoutedEventArgs e)
        {
            rectanglenoti.Visibility = Visibility.Hidden;
            Browserbackpanel.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Hides the prompt, resets scan to 0, plays BrowserScanhide and calls clickbrowser; any
        /// exception is swallowed.
        /// </summary>
        private void BrowserBack_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                rectanglenoti.Visibility = Visibility.Hidden;
                Browserbackpanel.Visibility = Visibility.Hidden;
                scan = 0;
                System.Windows.Media.Animation.Storyboard StopAll = this.Resources["BrowserScanhide"] as Storyboard;
                StopAll.Begin();
                clickbrowser();
            }
            catch { }
        }

        /// <summary>
        /// Same licence test as Fix_Click_1: with a Trial or ACTIVATED Condition whose Expire date
        /// is today or later, the close-browsers prompt (messageclose) is shown and its
        /// Browserclean button starts the clean; an expired licence only shows "lbllastday5".
        /// </summary>
        private void BrowserFix_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any failure here, such as a missing key or value or an Expire string not in
                // dd/MM/yyyy, falls into the empty catch, and nothing is shown. A Condition other
                // than Trial or ACTIVATED also shows nothing.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string Activetionadvance = key.GetValue("Condition").ToString();
                if (Activetionadvance == "Trial" || Activetionadvance == "ACTIVATED")
                {
                    string regdata = key.GetValue("Expire").ToString();
                    // Formatting today and parsing it back drops the time of day, so both dates
                    // fall at midnight and TotalDays is a whole number that int.Parse accepts. An
                    // Expire date two days ahead gives 2, today gives 0 and still opens the
                    // prompt, and yesterday gives -1.
                    string custLocalTime = DateTime.Now.ToString("dd/MM/yyyy");
                    DateTime dt2 = DateTime.ParseExact(regdata, "dd/MM/yyyy", null);
                    DateTime dt3 = DateTime.ParseExact(custLocalTime, "dd/MM/yyyy", null);
                    TimeSpan diff = dt2 - dt3;
                    int dayvalue = int.Parse(diff.TotalDays.ToString());
                    if (0 <= dayvalue)
                    {
                        rectanglenoti.Visibility = Visibility.Visible;
                        messageclose.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        string lastdaytrial = Resources["lbllastday5"] as string;
                        Notificationpopup n1 = new Notificationpopup(lastdaytrial);
                        n1.Show();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// BrowseCleenstop is set when browsercleen or googleClean_RunWorkerCompleted starts a
        /// clean worker, and it picks the one to cancel: 1 googleClean, 2 InternetexplWorkerClean,
        /// 3 MozillaWorkerClean, 4 OperaWorkerClean. At 0 no worker is cancelled, but the registry
        /// and panel reset below still run.
        /// </summary>
        private void BrowserCleenStop_Click_1(object sender, RoutedEventArgs e)
        {
            if (BrowseCleenstop == 1)
            {
                this.googleClean.CancelAsync();
            }
            else if (BrowseCleenstop == 2)
            {
                this.InternetexplWorkerClean.CancelAsync();
            }
            else if (BrowseCleenstop == 3)
            {
                this.MozillaWorkerClean.CancelAsync();
            }
            else if (BrowseCleenstop == 4)
            {
                this.OperaWorkerClean.CancelAsync();
            }

            // Sets browserCheckFix to "off" through the same delete-then-set steps that
            // browsercleen uses to set it to "on".
            string chek = "browserCheckFix";
            //Remove from register
            if (Registry.CurrentUser.OpenSubKey(name: "SOFTWARE\\Soldavio\\Protection").GetValue(chek) != null)
            {
                RegistryKey rke = Registry.CurrentUser.OpenSubKey(name: @"SOFTWARE\Soldavio\Protection", true);
                rke.DeleteValue("browserCheckFix", false);
            }
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey: @"SOFTWARE\Soldavio\Protection");
            rk.SetValue("browserCheckFix", "off");
            // Clearing BrowseCleenstop means a second press cancels nothing.
            BrowseCleenstop = 0;
            BrowserCleenPanel.Visibility = Visibility.Hidden;
            BrowserCleenStop.Visibility = Visibility.Hidden;
            System.Windows.Media.Animation.Storyboard StopAll = this.Resources["BrowserScanhide"] as Storyboard;
            StopAll.Begin();
        }

        /// <summary>
        /// Leaves the finished clean for a fresh browser page, whose status clickbrowser reads
        /// again.
        /// </summary>
        private void BrowserFinish_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                BrowserFinishpanel.Visibility = Visibility.Hidden;
                scan = 0;
                System.Windows.Media.Animation.Storyboard StopAll = this.Resources["BrowserScanhide"] as Storyboard;
                StopAll.Begin();
                clickbrowser();
            }
            catch { }
        }
        /// <summary>
        /// Starts the clean. It passes the browser processes to KillProcess, resets the clean
        /// panels and counters, sets browserCheckFix to "on", and starts one clean worker. Only the
        /// first set flag among Google, Internet, Firefox and Opera starts a worker here.
        /// googleClean_RunWorkerCompleted starts the next group, and browser1 runs only when none
        /// of the four flags is set.
        /// </summary>
        public void browsercleen()
        {

            // KillProcess receives the browser process names before any worker starts deleting
            // files under the browser paths.
            this.registrybrowser();
            KillProcess("FireFox");
            KillProcess("Chrome");
            KillProcess("iexplore");
            KillProcess("MicrosoftEdge");
            KillProcess("Opera");
            Chromeresult1.Visibility = Visibility.Hidden;
            Explorerresult1.Visibility = Visibility.Hidden;
            Firefoxresult1.Visibility = Visibility.Hidden;
            Operaresult1.Visibility = Visibility.Hidden;

            BrowserCleenPanel.Visibility = Visibility.Visible;
            BrowserSummarypanel.Visibility = Visibility.Hidden;
            Browserscanresult.Visibility = Visibility.Hidden;
            Browsernotfix.Visibility = Visibility.Collapsed;
            // The four totclen counters start at "0": googleClean21 adds 1 for each file it
            // deletes, and googleClean_RunWorkerCompleted compares the text with "0" to decide how
            // to finish the row.
            Browsermaincircle1.Value = 0;
            Chrometotclen.Text = "0";
            internettotclen.Text = "0";
            Firefoxtotclen.Text = "0";
            Operatotclen.Text = "0";
            // browserCheckFix stays "on" until BrowserCleenStop_Click_1 sets it to "off".
            string chek = "browserCheckFix";
            //Remove from register
            if (Registry.CurrentUser.OpenSubKey(name: "SOFTWARE\\Soldavio\\Protection").GetValue(chek) != null)
            {
                RegistryKey rke = Registry.CurrentUser.OpenSubKey(name: @"SOFTWARE\Soldavio\Protection", true);
                rke.DeleteValue("browserCheckFix", false);
            }
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey: @"SOFTWARE\Soldavio\Protection");

            rk.SetValue("browserCheckFix", "on");
            this.BrowserCleenStop.Visibility = Visibility.Visible;

            if (Google)
            {
                // goog through goog4 choose which Chrome data to clean; googleClean_DoWork reads
                // the same flags to pick its file lists.
                if (goog || goog1 || goog2 || goog3 || goog4)
                {
                    googleClean = new BackgroundWorker();
                    if (!(googleClean.IsBusy))
                    {
                        Chromeresult1.Visibility = Visibility.Visible;
                        // Recording 1 lets BrowserCleenStop_Click_1 cancel this worker.
                        BrowseCleenstop = 1;
                        this.Chrometotfile.Visibility = Visibility.Hidden;
                        ChromeCircleload.Visibility = Visibility.Visible;
                        googleClean.DoWork += googleClean_DoWork;
                        googleClean.RunWorkerCompleted += googleClean_RunWorkerCompleted;
                        googleClean.WorkerSupportsCancellation = true;
                        googleClean.RunWorkerAsync();
                    }
                }
            }
            else if (Internet)
            {
                // Internet1 through Internet5 gate InternetexplWorkerClean, and BrowseCleenstop 2
                // lets the stop button reach it.
                if (Internet1 || Internet2 || Internet3 || Internet4 || Internet5)
                {
                    InternetexplWorkerClean = new BackgroundWorker();
                    if (!(InternetexplWorkerClean.IsBusy))
                    {
                        BrowseCleenstop = 2;
                        Explorerresult1.Visibility = Visibility.Visible;
                        this.internettotfile.Visibility = Visibility.Hidden;
                        internetCircleload.Visibility = Visibility.Visible;
                        InternetexplWorkerClean.DoWork += InternetexplWorkerClean_DoWork;
                        InternetexplWorkerClean.RunWorkerCompleted += InternetexplWorkerClean_RunWorkerCompleted;
                        InternetexplWorkerClean.WorkerSupportsCancellation = true;
                        InternetexplWorkerClean.RunWorkerAsync();
                    }
                }
            }
            else if (Firefox)
            {
                // Firefox1 through Firefox5 gate MozillaWorkerClean, and BrowseCleenstop 3 lets
                // the stop button reach it.
                if (Firefox1 || Firefox2 || Firefox3 || Firefox4 || Firefox5)
                {
                    MozillaWorkerClean = new BackgroundWorker();
                    if (!(MozillaWorkerClean.IsBusy))
                    {
                        BrowseCleenstop = 3;
                        Firefoxresult1.Visibility = Visibility.Visible;
                        this.Firefoxtotfile.Visibility = Visibility.Hidden;
                        FirefoxCircleload.Visibility = Visibility.Visible;
                        MozillaWorkerClean.DoWork += MozillaWorkerClean_DoWork;
                        MozillaWorkerClean.RunWorkerCompleted += MozillaWorkerClean_RunWorkerCompleted;
                        MozillaWorkerClean.WorkerSupportsCancellation = true;
                        MozillaWorkerClean.RunWorkerAsync();
                    }
                }
            }
            else if (Opera)
            {
                // Opera1 through Opera5 gate OperaWorkerClean, and BrowseCleenstop 4 lets the stop
                // button reach it.
                if (Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                {
                    OperaWorkerClean = new BackgroundWorker();
                    if (!(OperaWorkerClean.IsBusy))
                    {
                        BrowseCleenstop = 4;
                        Operaresult1.Visibility = Visibility.Visible;
                        this.Operatotfile.Visibility = Visibility.Hidden;
                        OperaCircleload.Visibility = Visibility.Visible;
                        OperaWorkerClean.DoWork += OperaWorkerClean_DoWork;
                        OperaWorkerClean.RunWorkerCompleted += OperaWorkerClean_RunWorkerCompleted;
                        OperaWorkerClean.WorkerSupportsCancellation = true;
                        OperaWorkerClean.RunWorkerAsync();
                    }
                }
            }
            else
            {
                // None of the four browser flags is set, so browser1 runs instead of a browser
                // clean worker.
                browser1 = new BackgroundWorker();
                if (!(browser1.IsBusy))
                {
                    browser1.DoWork += browser1_DoWork;
                    browser1.RunWorkerCompleted += browser1_RunWorkerCompleted;
                    browser1.WorkerSupportsCancellation = true;
                    browser1.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread when googleClean ends. A cancel does nothing here because
        /// BrowserCleenStop_Click_1 has already reset the panels. Otherwise the Chrome row is
        /// finished and the clean moves on to the next set group, in browsercleen's order without
        /// Google.
        /// </summary>
        private void googleClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!(e.Cancelled == true))
            {
                // A "0" count means nothing was deleted. The row shows Chromeok only if the Chrome
                // scan was not skipped. After a skip, googleClean_DoWork posted nothing, so the
                // row is collapsed.
                if (this.Chrometotclen.Text == "0")
                {
                    ChromeCircleload.Visibility = Visibility.Hidden;
                    if (Chormskip1 == 0)
                    {
                        this.Chromeok.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.Chromeresult1.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // Seven deleted files show as "7 " followed by the txtitemsfix text.
                    ChromeCircleload.Visibility = Visibility.Hidden;
                    this.Chromeok.Visibility = Visibility.Visible;
                    Chromeresult1.Visibility = Visibility.Visible;
                    string txtitemfix = this.Resources["txtitemsfix"] as string;
                    Chromeresult1.FixText = Chrometotclen.Text + " " + txtitemfix;
                }
                // Only the first set flag among Internet, Firefox and Opera starts a worker here;
                // browser1 runs when none of them is set.
                if (Internet)
                {
                    if (Internet1 || Internet2 || Internet3 || Internet4 || Internet5)
                    {
                        InternetexplWorkerClean = new BackgroundWorker();
                        if (!(InternetexplWorkerClean.IsBusy))
                        {
                            BrowseCleenstop = 2;
                            Explorerresult1.Visibility = Visibility.Visible;
                            this.internettotfile.Visibility = Visibility.Hidden;
                            internetCircleload.Visibility = Visibility.Visible;
                            InternetexplWorkerClean.DoWork += InternetexplWorkerClean_DoWork;
                            InternetexplWorkerClean.RunWorkerCompleted += InternetexplWorkerClean_RunWorkerCompleted;
                            InternetexplWorkerClean.WorkerSupportsCancellation = true;
                            InternetexplWorkerClean.RunWorkerAsync();
                        }
                    }
                }
                else if (Firefox)
                {
                    if (Firefox1 || Firefox2 || Firefox3 || Firefox4 || Firefox5)
                    {
                        MozillaWorkerClean = new BackgroundWorker();
                        if (!(MozillaWorkerClean.IsBusy))
                        {
                            BrowseCleenstop = 3;
                            Firefoxresult1.Visibility = Visibility.Visible;
                            this.Firefoxtotfile.Visibility = Visibility.Hidden;
                            FirefoxCircleload.Visibility = Visibility.Visible;
                            MozillaWorkerClean.DoWork += MozillaWorkerClean_DoWork;
                            MozillaWorkerClean.RunWorkerCompleted += MozillaWorkerClean_RunWorkerCompleted;
                            MozillaWorkerClean.WorkerSupportsCancellation = true;
                            MozillaWorkerClean.RunWorkerAsync();
                        }
                    }
                }
                else if (Opera)
                {
                    if (Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                    {
                        OperaWorkerClean = new BackgroundWorker();
                        if (!(OperaWorkerClean.IsBusy))
                        {
                            BrowseCleenstop = 4;
                            Operaresult1.Visibility = Visibility.Visible;
                            this.Operatotfile.Visibility = Visibility.Hidden;
                            OperaCircleload.Visibility = Visibility.Visible;
                            OperaWorkerClean.DoWork += OperaWorkerClean_DoWork;
                            OperaWorkerClean.RunWorkerCompleted += OperaWorkerClean_RunWorkerCompleted;
                            OperaWorkerClean.WorkerSupportsCancellation = true;
                            OperaWorkerClean.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    browser1 = new BackgroundWorker();
                    if (!(browser1.IsBusy))
                    {
                        browser1.DoWork += browser1_DoWork;
                        browser1.RunWorkerCompleted += browser1_RunWorkerCompleted;
                        browser1.WorkerSupportsCancellation = true;
                        browser1.RunWorkerAsync();
                    }
                }

            }
        }

        /// <summary>
        /// Runs on a worker thread and gathers the files chosen by goog through goog4. Each matched
        /// file, with a progress value, is posted to googleClean21 on the UI thread, which deletes
        /// and counts it. CancellationPending is checked before each post, so a cancel sets
        /// e.Cancel and returns at the next matched file.
        /// </summary>
        private void googleClean_DoWork(object sender, DoWorkEventArgs e)
        {
            var counter = 0;
            var prev_counter = 0;
            var prev_pro = 0;
            var numberofiterations = 0;
            var test = 0;
            var test1 = 0;


            // When the Chrome scan was skipped, the worker ends at once with nothing posted.
            if (Chormskip1 == 0)
            {
                if (Directory.Exists(GooglePath))
                {
                    if (goog)
                    {
                        // goog takes every file under GooglePath except those named Bookmarks or
                        // Login Data. The names are compared without their extension, so a
                        // Bookmarks file with any extension is kept.
                        filesListforBrowserCache = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                        var maincount = filesListforBrowserCache.Count();
                        // numberofiterations is the number of files per percent. With 250 files it
                        // is 2: counter 3 raises prev_pro to 1 and the threshold to 4, counter 5
                        // raises it to 2 and the threshold to 6, and so on. prev_pro stops at 100.
                        numberofiterations = maincount / 100;
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);
                            if (getFileName != "Bookmarks" && getFileName != "Login Data")
                            {
                                Thread.Sleep(10);
                                counter++;
                                if (counter > numberofiterations)
                                {
                                    if (test == 1)
                                    {
                                        numberofiterations = test1 + numberofiterations;
                                        if (prev_pro == 100)
                                        {
                                        }
                                        else
                                        {
                                            prev_pro++;
                                        }

                                    }
                                    else
                                    {
                                        test = 1;
                                        prev_pro++;
                                        numberofiterations = numberofiterations + numberofiterations;
                                        test1 = maincount / 100;
                                    }

                                }
                                // Below 100 files, numberofiterations is 0 and prev_pro follows
                                // prev_counter instead. The loop only runs with at least one file,
                                // so maincount is never 0 here. With 40 files, ch is 100 / 40 = 2
                                // in integer division, so prev_pro climbs by 2 per file.
                                if (maincount < 100)
                                {
                                    var ch = 100 / maincount;
                                    prev_counter = prev_counter + ch;
                                    prev_pro = prev_counter;
                                }

                                if (googleClean.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // BeginInvoke does not wait for the delete. The worker keeps
                                // walking while googleClean21 runs later, in posting order.
                                googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                                this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);
                            }
                        }
                    }
                }

                int isCanceled = 0;
                // GooglePathExtall is listed again for each enabled flag, and each pass posts only
                // the file names that belong to that flag.
                if (Directory.Exists(GooglePathExtall))
                {
                    // With goog1, goog2 and goog4 all set, this pass posts all six names, and the
                    // three passes below post the same files again. By then googleClean21 finds
                    // them gone through File.Exists, so each file is counted once.
                    if (goog1 && goog2 && goog4)
                    {
                        filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);
                            if (getFileName == "History" || getFileName == "History-journal" || getFileName == "History Provider Cache" || getFileName == "Bookmarks" || getFileName == "Login Data" || getFileName == "Login Data-journal")
                            {
                                Thread.Sleep(10);
                                isCanceled++;
                                var maincount = filesListforBrowserCache.Count();
                                // The progress value is fixed at 100 for every file posted from
                                // GooglePathExtall and GooglePathExt.
                                prev_pro = 100;
                                if (googleClean.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                                this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);
                            }
                        }
                    }
                    if (goog1)
                    {

                        filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);
                            // goog1 matches the three history files.
                            if (getFileName == "History" || getFileName == "History-journal" || getFileName == "History Provider Cache")
                            {
                                isCanceled = 1;
                                prev_pro = 100;
                                if (googleClean.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                                this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);
                            }
                        }
                    }
                    if (goog2)
                    {

                        filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);
                            // goog2 matches only Bookmarks.
                            if (getFileName == "Bookmarks")
                            {
                                isCanceled = 1;
                                prev_pro = 100;
                                if (googleClean.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                                this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);
                            }
                        }
                    }

                    if (goog4)
                    {

                        filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);
                            // goog4 matches the two Login Data files.
                            if (getFileName == "Login Data" || getFileName == "Login Data-journal")
                            {
                                isCanceled = 1;
                                prev_pro = 100;
                                if (googleClean.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                                this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);
                            }
                        }
                    }
                }

                if (Directory.Exists(GooglePathExt))
                {
                    if (goog3)
                    {
                        // goog3 applies no name filter: every file under GooglePathExt is posted.
                        filesListforBrowserCache = Directory.GetFiles(GooglePathExt, "*.*", SearchOption.AllDirectories);
                        foreach (string file in filesListforBrowserCache)
                        {
                            var file1 = file;
                            string getFileName = Path.GetFileNameWithoutExtension(file1);

                            isCanceled = 1;
                            prev_pro = 100;
                            if (googleClean.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            googleClean1 myUpdateDelegateLabel = new googleClean1(googleClean21);
                            this.allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateDelegateLabel, counter, file1, prev_pro);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each file posted by googleClean_DoWork. It shows the file name
        /// and progress, then deletes the file and counts it in Chrometotclen.
        /// </summary>
        private void googleClean21(int i, String file, int pro)
        {
            var filename = Path.GetFileName(file);
            var dirname = Path.GetDirectoryName(file);
            string txtcleanfor = this.Resources["txtCleanfor"] as string;
            this.BrowserCleenFiletype.Text = txtcleanfor + " Chorme";
            this.BrowserCleenFileName.Text = filename.ToString();
            this.Browsermaincircle1.Value = pro;

            try
            {

                // Path.Combine rebuilds the posted path from its parts. File.Exists lets a file
                // already removed by an earlier post pass by without being counted.
                if (System.IO.File.Exists(Path.Combine(dirname, filename)))
                {

                    try
                    {
                        System.IO.File.Delete(Path.Combine(dirname, filename));
                        // The count rises only after Delete returns. A file that cannot be
                        // deleted, such as a locked file or one without access, is skipped by the
                        // empty catch and not counted.
                        var total1 = int.Parse(Chrometotclen.Text) + 1;
                        Chrometotclen.Text = total1.ToString();
                    }
                    catch
                    { }
                }

            }
            catch (IOException) { }
        }

    }
}
