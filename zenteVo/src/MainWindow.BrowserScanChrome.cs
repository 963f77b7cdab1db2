/*
 * Runs the browser cleanup scan for Chrome and lists the files found, one selected browser at a
 * time. BrowserOptimize resets the scan UI and counters, writes "on" to a registry flag, and
 * starts a BackgroundWorker for the first selected browser in the order Chrome, Internet Explorer,
 * Firefox, Opera, or starts lastscan if none is selected. For Chrome, MyWorker_DoWork walks three
 * profile folders on a background thread and sends each matching file to UpdateMyDelegateLabel
 * through the dispatcher of allsta. UpdateMyDelegateLabel updates the count, the progress circle,
 * the file list and a running byte total on the UI thread. MyWorker_RunWorkerCompleted shows
 * Chrome's result, skipped or stopped state, then starts the next selected browser's worker in the
 * same order, or lastscan.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Data.SQLite;
using System.Windows.Shell;
using System.Security.Principal;
using System.Resources;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Management;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
namespace zenteVo
{
    public partial class MainWindow
    {
        #region Browser Optimizer
        /// <summary>
        /// Entry point of a browser scan; it must run on the UI thread because it touches controls
        /// directly. The if/else chain below starts a worker only for the first selected browser.
        /// Workers for later browsers are started from the completed handler of the one before, so
        /// the browsers run one after another, never side by side.
        /// </summary>
        public void BrowserOptimize()
        {
            browsehide();
            // The lists are cleared because the progress handlers only append, so a second scan
            // would otherwise show files from the first.
            listBoxChorm.Items.Clear();
            listBoxEdge.Items.Clear();
            listBoxfirefox.Items.Clear();
            listBoxopera.Items.Clear();

            // Every per-browser result row is hidden here; only the branch that starts a browser's
            // worker makes that browser's row visible again.
            backbrowserpanel.Visibility = Visibility.Hidden;
            browseritem.Visibility = Visibility.Hidden;
            listBoxChorm.Visibility = Visibility.Hidden;
            listBoxEdge.Visibility = Visibility.Hidden;
            listBoxfirefox.Visibility = Visibility.Hidden;
            listBoxopera.Visibility = Visibility.Hidden;
            Explorerresult.Visibility = Visibility.Hidden;

            Chromeresult.Visibility = Visibility.Hidden;
            Firefoxresult.Visibility = Visibility.Hidden;
            Operaresult.Visibility = Visibility.Hidden;
            // The stop button is shown for the length of the scan.
            AllStop.Visibility = Visibility.Visible;
            Browserscanresult.Visibility = Visibility.Visible;

            BrowserSummarypanel.Visibility = Visibility.Collapsed;
            scan = 1;

            // Browsescanstop goes back to 0 so the completed handlers read a later cancel as a
            // skip of one browser unless a full stop sets it again.
            Browsescanstop = 0;
            // The skip flags start at 0; MyWorker_RunWorkerCompleted sets Chormskip1 to 1 when
            // Chrome turns up no files.
            Chormskip1 = 0;
            internetskip1 = 0; //internet 0;
            mozilaskip1 = 0; //mozilla 0;
            operskip1 = 0; //opera 0;
            // The opening animation comes from the window's resources and plays before any worker
            // starts.
            Storyboard sb = this.Resources["BrowserScanopen"] as Storyboard;
            sb.Begin();

            // The per-browser file totals and the overall item total are reset to "0" before any
            // worker reports.
            Chrometotfile.Content = "0";
            internettotfile.Content = "0";
            Firefoxtotfile.Content = "0";
            Operatotfile.Content = "0";
            Browsertotitem.Text = "0";
            // Browsescantype starts at 11 in the Chrome case; the other branches overwrite it with
            // 12, 13 or 14 before their worker starts.
            Browsescantype = 11;

            if (Google == true)
            {
                // Chrome is scanned only when at least one of its five options (goog to goog4) is
                // set; MyWorker_DoWork reads each of them to decide which folders and files to
                // take.
                if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                {
                    string keyChrome = "browserCheck";
                    // The existing browserCheck value is deleted and then written again as "on",
                    // so the value always ends up as the string "on" when a scan starts.
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyChrome) != null)
                    {
                        RegistryKey rlAdd = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        rlAdd.DeleteValue("browserCheck", false);
                    }
                    RegistryKey rkCr0 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    rkCr0.SetValue("browserCheck", "on");

                    // The Chrome row and its skip button become visible only once Chrome is
                    // actually going to be scanned.
                    Chromeresult.Visibility = Visibility.Visible;
                    Chromeskip.Visibility = Visibility.Visible;

                    // The "scanning" caption comes from the window's resources, so it follows the
                    // loaded language; the browser name is appended to it.
                    string str = this.Resources["txtScanning"] as string;
                    BrowsersearchFiletype.Text = str + " - Chrome Browser";
                    // Chromefilecount and Chrometotmb are the running values that
                    // UpdateMyDelegateLabel increases; both must start at "0" because the byte
                    // total is parsed back as a number on every update.
                    Chromefilecount.Content = "0";
                    Chrometotmb.Text = "0";

                    // The tile is highlighted while it is being scanned;
                    // MyWorker_RunWorkerCompleted sets it back to #2A374B.
                    Chrome.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                    ChromeCircleload.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 0;
                    // A fresh worker is created for each scan, so it is never busy and the
                    // handlers below are attached exactly once before it runs.
                    MyWorker = new BackgroundWorker();
                    if (MyWorker.IsBusy != true)
                    {
                        MyWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);
                        MyWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(MyWorker_RunWorkerCompleted);
                        // Cancellation support has to be turned on, or CancelAsync on this worker
                        // throws InvalidOperationException instead of setting CancellationPending.
                        MyWorker.WorkerSupportsCancellation = true;
                        MyWorker.RunWorkerAsync();
                    }
                }
            }

            else if(Internet==true)
            {
                // Internet Explorer is the first browser scanned when Chrome is not selected, and
                // it needs at least one of its five options.
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    string keyChrome = "browserCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyChrome) != null)
                    {
                        RegistryKey rlAdd = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        rlAdd.DeleteValue("browserCheck", false);
                    }
                    RegistryKey rkCr00 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    rkCr00.SetValue("browserCheck", "on");
                    Explorerresult.Visibility = Visibility.Visible;
                    Explorerskip.Visibility = Visibility.Visible;

                    string str = this.Resources["txtScanning"] as string;
                    BrowsersearchFiletype.Text = str + " -Internet Explorer";

                    // Browsescantype becomes 12 for the Internet Explorer run.
                    Browsescantype = 12;
                    internetfilecount.Content = "0";
                    internettotmb.Text = "0";

                    internet.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                    internetCircleload.Visibility = Visibility.Visible;

                    Browsermaincircle.Value = 0;
                    // The Internet Explorer worker follows the same pattern as the Chrome one: a
                    // new worker, handlers attached, cancellation enabled, then started.
                    InternetexplWorker = new BackgroundWorker();
                    if (InternetexplWorker.IsBusy != true)
                    {
                        InternetexplWorker.DoWork += new DoWorkEventHandler(InternetexplWorker_DoWork);
                        InternetexplWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(InternetexplWorker_RunWorkerCompleted);
                        InternetexplWorker.WorkerSupportsCancellation = true;
                        InternetexplWorker.RunWorkerAsync();
                    }
                }
            }
            else if (Firefox == true)
            {
                // Firefox is started here only when neither Chrome nor Internet Explorer is
                // selected.
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    string keyChrome = "browserCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyChrome) != null)
                    {
                        RegistryKey rlAdd = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        rlAdd.DeleteValue("browserCheck", false);
                    }
                    RegistryKey rkCr00 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    rkCr00.SetValue("browserCheck", "on");

                    Firefoxresult.Visibility = Visibility.Visible;
                    string str = this.Resources["txtScanning"] as string;
                    BrowsersearchFiletype.Text = str + " - Mozilla Firefox";
                    Firefoxskip.Visibility = Visibility.Visible;

                    // Browsescantype becomes 13 for the Firefox run.
                    Browsescantype = 13;
                    Firefoxfilecount.Content = "0";
                    Firefoxtotmb.Text = "0";

                    FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                    FirefoxCircleload.Visibility = Visibility.Visible;

                    Browsermaincircle.Value = 0;
                    // A new MozillaWorker gets its DoWork and completed handlers, then starts on a
                    // background thread.
                    MozillaWorker = new BackgroundWorker();
                    if (MozillaWorker.IsBusy != true)
                    {
                        MozillaWorker.DoWork += new DoWorkEventHandler(MozillaWorker_DoWork);
                        MozillaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(MozillaWorker_RunWorkerCompleted);
                        MozillaWorker.WorkerSupportsCancellation = true;
                        MozillaWorker.RunWorkerAsync();
                    }
                }
            }
            else if (Opera == true)
            {
                // Opera is started here only when no earlier browser is selected.
                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    string keyChrome = "browserCheck";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyChrome) != null)
                    {
                        RegistryKey rlAdd = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        rlAdd.DeleteValue("browserCheck", false);
                    }
                    RegistryKey rkCr00 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    rkCr00.SetValue("browserCheck", "on");
                    Operaresult.Visibility = Visibility.Visible;

                    string str = this.Resources["txtScanning"] as string;
                    BrowsersearchFiletype.Text = str + " - Opera Stable";
                    Operaskip.Visibility = Visibility.Visible;

                    // Browsescantype becomes 14 for the Opera run.
                    Browsescantype = 14;
                    Operafilecount.Content = "0";
                    Operatotmb.Text = "0";

                    OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                    OperaCircleload.Visibility = Visibility.Visible;

                    Browsermaincircle.Value = 0;
                    // A new OperaWorker is set up and started the same way as the other browser
                    // workers.
                    OperaWorker = new BackgroundWorker();
                    if (OperaWorker.IsBusy != true)
                    {
                        OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                        OperaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                        OperaWorker.WorkerSupportsCancellation = true;
                        OperaWorker.RunWorkerAsync();
                    }
                }
            }
            else
            {
                // With no browser selected, only the lastscan worker runs.
                lastscan = new BackgroundWorker();
                if (lastscan.IsBusy != true)
                {
                    lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                    lastscan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                    lastscan.WorkerSupportsCancellation = true;
                    lastscan.RunWorkerAsync();
                }
            }
        
        }  // Optimizer Selected Browser Start Method
               
        /// <summary>
        /// Runs on the UI thread for each file the Chrome worker reports: i is the running file
        /// count, file the full path, pro the progress value from 0 to 100. The byte total is kept
        /// as text in Chrometotmb and read back on every call; for example, with "2048" shown and a
        /// 1024-byte file, it becomes "3072". Each call therefore depends on the call before it
        /// having left a number in that text.
        /// </summary>
        private void UpdateMyDelegateLabel( int i,string file, int pro)     //Optimizer selected browser  runworkers progress
        {
            string sname = System.IO.Path.GetFileName(file);
            string b = file.ToString();

            // The count shown is the one the worker sends, not the number of items in the list.
            Chromefilecount.Content = i;
            Browsermaincircle.Value = pro;
            // Each reported path is added, so a path sent twice would be listed twice.
            listBoxChorm.Items.Add(file);
            BrowsersearchFileName.Text = sname;

            double fileSize = 0;

            // A file that cannot be read, for example one that is gone or locked, is listed with a
            // size of 0 instead of stopping the scan.
            try
            {
                fileSize = new FileInfo(file).Length;
            }
            catch
            {
                fileSize = 0;
            }

            // The new size is added to the byte total parsed from the text block; the completed
            // handler later turns this total into a readable size with ToFileSize.
            double tot = Convert.ToDouble(fileSize) + Convert.ToDouble(Chrometotmb.Text);
            Chrometotmb.Text = (tot).ToString();
        }      

        /// <summary>
        /// Runs on the UI thread when the Chrome worker ends, normally or by cancel. It restores
        /// the tile colour, shows Chrome's outcome, then starts the next selected browser (Internet
        /// Explorer, then Firefox, then Opera) or lastscan. The only case in which it starts
        /// nothing is a cancel with Browsescanstop set to 1.
        /// </summary>
        private void MyWorker_RunWorkerCompleted(object Sender, System.ComponentModel.RunWorkerCompletedEventArgs e)   // Optimizer selected browser  runworkers completed
        {
            Chrome.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            // A normal end shows the result. A cancel goes to the else branch, where
            // Browsescanstop tells a full stop apart from skipping Chrome.
            if (e.Cancelled != true)
            {
                // A count still at "0" means no file was reported: the row is hidden, the OK mark
                // is shown and the progress circle is set to full.
                if (Chromefilecount.Content == "0")
                {
                    Chromeresult.Visibility = Visibility.Hidden;
                    ChromeCircleload.Visibility = Visibility.Collapsed;
                    Chromeok.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    // Chormskip1 is set to 1 only in this nothing-found case; a run that found
                    // files leaves it at 0.
                    Chormskip1 = 1;
                    Chromefilecount.Content = "0";
                }  //Chrome 0 or null
                else
                {
                    ChromeCircleload.Visibility = Visibility.Collapsed;
                    // The final count is copied into Chrometotfile, the Chrome total shown in the
                    // summary.
                    Chrometotfile.Content = Chromefilecount.Content.ToString();
                    Chrometotfile.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    Chormskip1 = 0;
                    Chromeresult.Visibility = Visibility.Visible;

                    // The byte total that UpdateMyDelegateLabel built up is formatted by
                    // ToFileSize for both result texts.
                    double byt = Convert.ToDouble(Chrometotmb.Text);
                    string get_size_string = ToFileSize(byt).ToString();

                    string buttontx = this.Resources["lblresulttext"] as string;
                    string buttontx1 = this.Resources["lblresulttext1"] as string;
                    string resChormefiles = this.Resources["txtChromeFile"] as string;
                    // SizeText reads as the localized Chrome label, the count in brackets, then
                    // the size; Text uses the two lblresulttext resources around the count and
                    // size.
                    Chromeresult.SizeText = (resChormefiles)+"("+Chromefilecount.Content.ToString() + ") " +get_size_string.ToString();
                    Chromeresult.Text = Chromefilecount.Content.ToString() + " " + buttontx + " " + get_size_string + " " + buttontx1;
                } // filecoun


                // Only the first of the remaining selected browsers is started here, in the same
                // order BrowserOptimize uses. Its own completed handler decides what runs after
                // it.
                if (Internet == true)
                {
                    if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                    {
                        Explorerresult.Visibility = Visibility.Visible;

                        // A fresh worker is created before the UI is updated, and its handlers are
                        // attached just before it starts.
                        InternetexplWorker = new BackgroundWorker();
                        Explorerskip.Visibility = Visibility.Visible;

                        string str = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = str + " - Internet Explorer";

                        Browsescantype = 12;
                        internetfilecount.Content = "0";
                        internettotmb.Text = "0";

                        internet.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        internetCircleload.Visibility = Visibility.Visible;

                        Browsermaincircle.Value = 0;
                        if (InternetexplWorker.IsBusy != true)
                        {
                            InternetexplWorker.DoWork += new DoWorkEventHandler(InternetexplWorker_DoWork);
                            InternetexplWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(InternetexplWorker_RunWorkerCompleted);
                            InternetexplWorker.WorkerSupportsCancellation = true;
                            InternetexplWorker.RunWorkerAsync();
                        }
                    }
                }
                else if (Firefox == true)
                {
                    if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {
                        // The Firefox worker is set up the same way when Internet Explorer is not
                        // selected.
                        MozillaWorker = new BackgroundWorker();
                        Firefoxresult.Visibility = Visibility.Visible;
                        string str = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = str + " - Mozilla Firefox";
                        Firefoxskip.Visibility = Visibility.Visible;
                        Browsescantype = 13;
                        Firefoxfilecount.Content = "0";
                        Firefoxtotmb.Text = "0";

                        FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        FirefoxCircleload.Visibility = Visibility.Visible;

                        Browsermaincircle.Value = 0;
                        if (MozillaWorker.IsBusy != true)
                        {
                            MozillaWorker.DoWork += new DoWorkEventHandler(MozillaWorker_DoWork);
                            MozillaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(MozillaWorker_RunWorkerCompleted);
                            MozillaWorker.WorkerSupportsCancellation = true;
                            MozillaWorker.RunWorkerAsync();
                        }
                    }
                }
                else if (Opera == true)
                {
                    if(Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        Operaresult.Visibility = Visibility.Visible;
                        // The Opera worker is set up the same way when neither Internet Explorer
                        // nor Firefox is selected.
                        OperaWorker = new BackgroundWorker();
                        string str = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = str + " - Opera Stable";
                        Operaskip.Visibility = Visibility.Visible;
                        Browsescantype = 14;
                        Operafilecount.Content = "0";
                        Operatotmb.Text = "0";

                        OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        OperaCircleload.Visibility = Visibility.Visible;

                        Browsermaincircle.Value = 0;
                        if (OperaWorker.IsBusy != true)
                        {
                            OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                            OperaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                            OperaWorker.WorkerSupportsCancellation = true;
                            OperaWorker.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    // With no later browser selected, lastscan runs right after Chrome.
                    lastscan = new BackgroundWorker();
                    if (lastscan.IsBusy != true)
                    {
                        lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                        lastscan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                        lastscan.WorkerSupportsCancellation = true;
                        lastscan.RunWorkerAsync();
                    }
                }
            } //not Cancelled
            else
            {
                // Browsescanstop equal to 1 marks a stop of the whole scan: the Chrome row is
                // cleared and no further worker is started.
                if (Browsescanstop == 1)
                {
                    ChromeCircleload.Visibility = Visibility.Collapsed;
                    Chromefilecount.Content = "0";
                }
                else
                {
                    // Any other cancel is treated as skipping Chrome only: its result is hidden,
                    // the skip mark is shown, and the scan goes on with the next browser.
                    Chromeresult.Visibility = Visibility.Hidden;
                    ChromeSkip.Visibility = Visibility.Visible;
                    ChromeCircleload.Visibility = Visibility.Collapsed;
                    Chromefilecount.Content = "0";

                    // The next browser is chosen the same way as after a normal end.
                    if (Internet == true)
                    {
                        if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                        {
                            InternetexplWorker = new BackgroundWorker();
                            Explorerresult.Visibility = Visibility.Visible;
                            Explorerskip.Visibility = Visibility.Visible;

                            string str = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = str + " -Internet Explorer";

                            Browsescantype = 12;
                            internetfilecount.Content = "0";
                            internettotmb.Text = "0";

                            internet.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            internetCircleload.Visibility = Visibility.Visible;

                            Browsermaincircle.Value = 0;
                            if (InternetexplWorker.IsBusy != true)
                            {
                                InternetexplWorker.DoWork += new DoWorkEventHandler(InternetexplWorker_DoWork);
                                InternetexplWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(InternetexplWorker_RunWorkerCompleted);
                                InternetexplWorker.WorkerSupportsCancellation = true;
                                InternetexplWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else if (Firefox == true)
                    {
                        if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                        {
                            Firefoxresult.Visibility = Visibility.Visible;
                            MozillaWorker = new BackgroundWorker();
                            string str = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = str + " -Mozilla Firefox";
                            Firefoxskip.Visibility = Visibility.Visible;

                            Browsescantype = 13;
                            Firefoxfilecount.Content = "0";
                            Firefoxtotmb.Text = "0";

                            FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            FirefoxCircleload.Visibility = Visibility.Visible;

                            Browsermaincircle.Value = 0;
                            if (MozillaWorker.IsBusy != true)
                            {
                                MozillaWorker.DoWork += new DoWorkEventHandler(MozillaWorker_DoWork);
                                MozillaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(MozillaWorker_RunWorkerCompleted);
                                MozillaWorker.WorkerSupportsCancellation = true;
                                MozillaWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else if (Opera == true)
                    {
                        if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                        {
                            Operaresult.Visibility = Visibility.Visible;
                            OperaWorker = new BackgroundWorker();
                            string str = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = str + " -Opera Stable";
                            Operaskip.Visibility = Visibility.Visible;
                            Browsescantype = 14;
                            Operafilecount.Content = "0";
                            Operatotmb.Text = "0";

                            OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            OperaCircleload.Visibility = Visibility.Visible;

                            Browsermaincircle.Value = 0;
                            if (OperaWorker.IsBusy != true)
                            {
                                OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                                OperaWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                                OperaWorker.WorkerSupportsCancellation = true;
                                OperaWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else
                    {
                        // With no later browser selected, lastscan runs after Chrome is skipped.
                        lastscan = new BackgroundWorker();
                        if (lastscan.IsBusy != true)
                        {
                            lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                            lastscan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                            lastscan.WorkerSupportsCancellation = true;
                            lastscan.RunWorkerAsync();
                        }
                    }
                }


            } //Cancelled
        }  // Optimizer selected browser  runworkers completed

        /// <summary>
        /// Runs on a background thread and never touches controls itself; each matching file is
        /// queued to UpdateMyDelegateLabel through the dispatcher of allsta. Three folders are
        /// walked in turn: GooglePath when goog is set, GooglePathExtall for history, bookmark and
        /// login files chosen by goog1, goog2 and goog4, and GooglePathExt when goog3 is set. The
        /// file count in value keeps growing across all three passes. A pending cancel is checked
        /// before each report and ends the work with e.Cancel set, which the completed handler sees
        /// as Cancelled.
        /// </summary>
        private void MyWorker_DoWork(object Sender, DoWorkEventArgs e)     // Optimizer selected browser  runworkers dowork
        {
            // i is the progress percent sent in the first pass. t is the next file count at which
            // i goes up by one, addtotal is the step added to t, and added marks that the first
            // step has been taken.
            int t = 0;
            int i = 0;
            int value = 0;
            int added = 0;
            int addtotal = 0,prov = 0;
            int FilesTotal;
            int pro = 0;

                // A folder that does not exist is passed over without reporting anything.
                if (System.IO.Directory.Exists(GooglePath))
                {
                    if (goog == true)
                    {
                        // The whole folder tree is read into the shared field at once; each later
                        // pass overwrites the same field.
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                        FilesTotal = filesListforBrowserCache.Count();

                        // t starts at one hundredth of the file count, so i goes up about once per
                        // 1% of the files. For 500 files t is 5: the 6th listed file makes i 1 and
                        // t 10, the 11th makes i 2 and t 15, and so on.
                        t = FilesTotal / 100;
                       
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);
                            // In this pass, files named Bookmarks or Login Data (of any extension)
                            // are neither counted nor listed; those are handled only by the
                            // GooglePathExtall passes below.
                            if (filename != "Bookmarks" && filename != "Login Data")
                            {
                                // The 10 ms pause per listed file means 500 files take at least
                                // five seconds.
                                Thread.Sleep(10);
                                prov = prov + 1;
                                value = value + 1;
                                // prov counts only listed files, while FilesTotal counts every
                                // file found, so when many files are left out, i climbs more
                                // slowly than the real share done.
                                if (prov > t)
                                {
                                    // After the first step, t grows by addtotal each time and i
                                    // stops at 100.
                                    if (added == 1)
                                    {
                                        t = addtotal + t;
                                        if (i == 100)
                                        {

                                        }
                                        else
                                        {
                                            i = i + 1;
                                        }

                                    }
                                    else
                                    {
                                        // On the first step t is doubled rather than raised by
                                        // addtotal; both come to the same value because addtotal
                                        // is also FilesTotal / 100.
                                        added = 1;
                                        i = i + 1;
                                        t = t + t;
                                        addtotal = FilesTotal / 100;

                                    }

                                }
                                // Below 100 files, t is 0, so the step logic above raises i on
                                // every file; this block then replaces i with a running sum of 100
                                // / FilesTotal. With 40 files, the integer step is 2, so i goes 2,
                                // 4, ... up to 80, and the completed handler sets the circle to
                                // 100. FilesTotal cannot be 0 here, since the loop body only runs
                                // when at least one file was found.
                                if (FilesTotal < 100)

                                {
                                    int calcvalue = 100 / FilesTotal;
                                    pro = pro + calcvalue;
                                    i = pro;
                                }

                                // Cancellation is only checked for listed files, so a cancel waits
                                // for the next file that passes the name filter.
                                if (MyWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // BeginInvoke joins value with the two-item array, so the handler
                                // receives (count, path, progress) in that order. The call queues
                                // the update and does not wait for it to run.
                                UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, i });
                            }
                        }
 
                    }

                }

                // k and pro1 belong to the history, bookmarks and logins pass below, which always
                // reports progress as 100.
                int k = 0;
                int pro1 = 0;
                // Which of the four GooglePathExtall passes run depends on the combination of
                // goog1 (history), goog2 (bookmarks) and goog4 (logins).
                if (System.IO.Directory.Exists(GooglePathExtall))
                {
                    // This pass runs only when history, bookmarks and saved logins are all chosen.
                    // The per-option passes below then pass over, so no file is listed twice.
                    if (goog1 == true && goog2 == true && goog4 == true)
                    {
                        // The tree is read again, and this pass takes history, bookmark and login
                        // files in a single walk.
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);
                            // Names are compared without their extension and with case, so
                            // "History.tmp" matches and "history" does not.
                            if (filename == "History" || filename == "History-journal" || filename == "History Provider Cache" || filename == "Bookmarks" || filename == "Login Data" || filename == "Login Data-journal")
                            {
                                Thread.Sleep(10);
                                k = k + 1;
                                FilesTotal = filesListforBrowserCache.Count();
                                value = value + 1;
                                // Files in these passes are reported with progress 100, so the
                                // circle stays full while they are listed.
                                pro1 = 100;
                                if (MyWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, pro1 });
                            }
                        }
                    }

                    // The history-only pass, taken when goog1 is set but not both goog2 and goog4.
                    if (goog1 == true && !(goog2 == true && goog4 == true))
                    {
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);
                            if (filename == "History" || filename == "History-journal" || filename == "History Provider Cache")
                            {
                                // In these passes the count argument goes on from the running
                                // total.
                                value = value + 1;
                                int pro12 = 100;
                                if (MyWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, pro12 });
                            }
                        }
                    }
                    // The bookmarks-only pass, taken when goog2 is set but not both goog1 and
                    // goog4; it matches only the name Bookmarks.
                    if (goog2 == true && !(goog1 == true && goog4 == true))
                    {
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);
                            if (filename == "Bookmarks")
                            {
                                value = value + 1;
                                int pro12 = 100;
                                if (MyWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, pro12 });
                            }
                        }
                    }
                    // The logins-only pass, taken when goog4 is set but not both goog1 and goog2;
                    // it matches Login Data and Login Data-journal.
                    if (goog4 == true && !(goog1 == true && goog2 == true))
                    {
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);
                            if (filename == "Login Data" || filename == "Login Data-journal")
                            {
                                value = value + 1;
                                int pro12 = 100;
                                if (MyWorker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, pro12 });
                            }
                        }
                    }
                }

                // The GooglePathExt folder is walked only when goog3 is set, and it has no name
                // filter: every file in its tree is listed.
                if (System.IO.Directory.Exists(GooglePathExt))
                {
                    if (goog3 == true)
                    {
                        filesListforBrowserCache = System.IO.Directory.GetFiles(GooglePathExt, "*.*", SearchOption.AllDirectories);
                        foreach (var tefile in filesListforBrowserCache)
                        {
                            var s = tefile;
                            var filename = System.IO.Path.GetFileNameWithoutExtension(s);

                            // Without a filter or a pause, every file here adds one to the running
                            // count and is reported with progress 100.
                            value = value + 1;
                            int pro12 = 100;
                            // Cancellation is checked before every file in this pass.
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }

                            UpdateMyDelegatedelegate updateDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, updateDelegate, value, new object[2] { s, pro12 });
                            
                        }
                    }
                }
                
        }  // Optimizer selected browser  runworkers dowork
        #endregion Browser Optimizer
    }
}
