/*
 * Scans browser data folders on background workers, one browser at a time: Internet Explorer
 * first, then Firefox, then Opera, then a final worker named lastscan. Each DoWork method lists
 * the files under a folder field and pauses briefly per file. It then works out a progress value
 * and posts the count, path and progress to the UI thread through the dispatcher of allsta. The
 * matching update method lists the file and adds its size to a running byte total kept as text.
 * Each completion handler shows a summary and starts the next selected browser's worker, and each
 * worker fills the shared filesListforBrowserCache field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Data.SQLite;
using System.Windows.Media;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using zenteVo.Customtool;
using System.Management;
using Microsoft.Win32;

namespace zenteVo 
{
    public partial class MainWindow : System.Windows.Window
    {
        //#1
        #region Internet Explorer Worker Coding
        private void InternetexplWorker_DoWork(object Sender, DoWorkEventArgs e)
        {
            // Progress state for the whole run: count counts files since the last progress step,
            // per1 adds up the steps, per is the value sent to the progress circle, and per2 is
            // the running file number shown as the count.
            int count = 0,
               per = 0,
               per1 = 0,
               per2 = 0;
            // Nothing is posted when the folder is missing or no IE option is selected, so the
            // completion handler then sees an untouched count.
            if (Directory.Exists(InternetEx))
            {
                if (Internet1 || Internet2 || Internet3 || Internet4 || Internet5)
                {
                    // Every file in every subfolder is listed up front. The Firefox and Opera
                    // workers assign the same field, and each of them is started from the previous
                    // worker's completion handler.
                    filesListforBrowserCache = Directory.GetFiles(InternetEx, "*.*", System.IO.SearchOption.AllDirectories);
                    foreach (string @file in filesListforBrowserCache)
                    {
                        // Paces the scan at 50 ms per file, so 1,000 files take at least 50
                        // seconds.
                        Thread.Sleep(50);
                        count++;
                        per2++;
                        // The loop body runs only for a non-empty array, so total is at least 1
                        // and the divisions below never divide by zero.
                        int total = filesListforBrowserCache.Count();
                        // With 100 or more files, progress rises by one each time pp files pass.
                        // For 1,000 files pp is 10, so per reaches 100 at the last file. Under 100
                        // files pp is 0, and count, being at least 1, never matches it.
                        int pp = total / 100;
                        if (pp == count)
                        {
                            per1++;
                            per = per1;
                            count = 0;
                        }
                        // Small folders instead add 100/total per file with integer division: 40
                        // files add 2 each and end at 80, while 60 files add 1 each and end at 60.
                        if (total < 100)
                        {
                            int pp1 = 100 / total;
                            per1 = per1 + pp1;
                            per = per1;
                        }
                        // Cancellation is checked for each file before posting, so a cancelled run
                        // stops without reporting the current file and the completion handler sees
                        // e.Cancelled.
                        if (InternetexplWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        UpdateMyDelegatedelegate1 up = new UpdateMyDelegatedelegate1(UpdateMyDelegateLabel1);
                        // BeginInvoke queues the update on the UI thread and returns at once, so
                        // the worker never touches controls itself. The arguments are passed by
                        // position and must match the delegate's parameter order.
                        allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per, total);
                    }

                }
            }
        }
        /// <summary>
        /// Runs on the UI thread when the IE worker ends. It summarises the result and then picks
        /// the next step: Firefox when selected with any of its options, otherwise Opera in the
        /// same way, otherwise lastscan.
        /// </summary>
        private void InternetexplWorker_RunWorkerCompleted(object Sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the IE tile to the background colour it had before the scan highlighted it.
            internet.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            if (!e.Cancelled)
            {
                // The count label still holds the string "0" only when no update was posted,
                // because each update stores an int there. The result panel is then hidden, the
                // done marker shown and the skip flag set to 1.
                if (internetfilecount.Content == "0")
                {
                    Explorerresult.Visibility = Visibility.Hidden;
                    internetCircleload.Visibility = Visibility.Visible;
                    internetok.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    internetskip1 = 1;
                    internetfilecount.Content = "0";

                }
                else
                {
                    internetCircleload.Visibility = Visibility.Visible;
                    // The final file count is copied from the running counter label into the total
                    // label shown on the IE tile.
                    internettotfile.Content = internetfilecount.Content.ToString();
                    internettotfile.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    internetskip1 = 0;
                    Explorerresult.Visibility = Visibility.Visible;
                    // The byte total was built up as text by UpdateMyDelegateLabel1; it is parsed
                    // back and formatted by ToFileSize for the summary.
                    double tt = Convert.ToDouble(internettotmb.Text);
                    string sa = ToFileSize(tt).ToString();

                    // Localized strings come from the window's resources. A missing key yields
                    // null through as, and string concatenation treats null as empty.
                    string txtinterFile = this.Resources["txtinterFile"] as string;
                    // SizeText joins the localized label, the file count in parentheses and the
                    // formatted size. Text builds a sentence from the count, the size and two
                    // localized fragments.
                    Explorerresult.SizeText = txtinterFile + "(" + internettotfile.Content.ToString() + ") " + sa.ToString();
                    string dd = this.Resources["lblresulttext"] as string;
                    string dd1 = this.Resources["lblresulttext1"] as string;
                    Explorerresult.Text = internettotfile.Content.ToString() + " " +dd+ " " + sa + " " + dd1;
                }
                // Chains to Firefox. A fresh worker is created each time, so its handlers are
                // attached only once. Its count and byte total are reset to "0" before it starts
                // because its update method adds onto them.
                if (Firefox==true)
                {
                    if(Firefox1 || Firefox2 || Firefox3 || Firefox4 || Firefox5)
                    {
                        Firefoxresult.Visibility = Visibility.Visible;
                        MozillaWorker = new BackgroundWorker();
                        string txtScanning = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = txtScanning+"" + " - Mozilla Firefox"; //Scanning
                        Firefoxskip.Visibility = Visibility.Visible;
                        // Browsescantype is set to 13 before the Firefox worker starts and to 14
                        // before the Opera worker starts.
                        Browsescantype = 13;
                        Firefoxfilecount.Content = "0";
                        Firefoxtotmb.Text = "0";
                        FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        FirefoxCircleload.Visibility = Visibility.Visible;
                        Browsermaincircle.Value = 0;

                        // A newly constructed worker is never busy, so this check always passes.
                        if (!MozillaWorker.IsBusy)
                        {
                            MozillaWorker.DoWork += MozillaWorker_DoWork;
                            MozillaWorker.RunWorkerCompleted += MozillaWorker_RunWorkerCompleted;
                            MozillaWorker.WorkerSupportsCancellation = true;
                            MozillaWorker.RunWorkerAsync();
                        }
                    }
                }
                else if (Opera==true)
                {
                    if(Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                    {
                        Operaresult.Visibility = Visibility.Visible;
                        OperaWorker = new BackgroundWorker();
                        string txtScanning = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = txtScanning+"" + " - Opera Stable";
                        Operaskip.Visibility = Visibility.Visible;
                        Browsescantype = 14;
                        Operafilecount.Content = "0";
                        Operatotmb.Text = "0";
                        OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        OperaCircleload.Visibility = Visibility.Visible;
                        Browsermaincircle.Value = 0;

                        if (!OperaWorker.IsBusy)
                        {
                            OperaWorker.DoWork += OperaWorker_DoWork;
                            OperaWorker.RunWorkerCompleted += OperaWorker_RunWorkerCompleted;
                            OperaWorker.WorkerSupportsCancellation = true;
                            OperaWorker.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    // With no further browser selected, the final lastscan worker runs.
                    lastscan = new BackgroundWorker();
                    if (!lastscan.IsBusy)
                    {

                        lastscan.DoWork += lastscan_DoWork;
                        lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                        lastscan.WorkerSupportsCancellation = true;
                        lastscan.RunWorkerAsync();
                    }
                }
            }
            else
            {
                // Cancelled: when Browsescanstop is 1 the whole scan was stopped, so only the IE
                // count is reset and no further worker is started.
                if (Browsescanstop == 1)
                {
                    internetCircleload.Visibility = Visibility.Visible;
                    internetfilecount.Content = "0";
                }
                else
                {
                    // Otherwise only IE was cancelled. Its result is hidden, a skip marker shown,
                    // and the chain continues just as after a normal finish.
                    Explorerresult.Visibility = Visibility.Hidden;
                    internetSkip.Visibility = Visibility.Visible;
                    internetCircleload.Visibility = Visibility.Visible;
                    internetfilecount.Content = "0";
                    if (Firefox==true)
                    {
                        if ((Firefox1 || Firefox2 || Firefox3 || Firefox4 || Firefox5))
                        {
                            Firefoxresult.Visibility = Visibility.Visible;
                            MozillaWorker = new BackgroundWorker();
                            string txtScanning = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = txtScanning + "" + " - Mozilla Firefox";
                            Firefoxskip.Visibility = Visibility.Visible;
                            Browsescantype = 13;
                            Firefoxfilecount.Content = "0";
                            Firefoxtotmb.Text = "0";
                            FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            FirefoxCircleload.Visibility = Visibility.Visible;
                            Browsermaincircle.Value = 0;

                            if (!MozillaWorker.IsBusy)
                            {
                                MozillaWorker.DoWork += MozillaWorker_DoWork;
                                MozillaWorker.RunWorkerCompleted += MozillaWorker_RunWorkerCompleted;
                                MozillaWorker.WorkerSupportsCancellation = true;
                                MozillaWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else if (Opera == true)
                    {
                        if (Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                        {
                            Operaresult.Visibility = Visibility.Visible;
                            OperaWorker = new BackgroundWorker();
                            string txtScanning = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = txtScanning + "" + " - Opera Stable";
                            Operaskip.Visibility = Visibility.Visible;
                            Browsescantype = 14;
                            Operafilecount.Content = "0";
                            Operatotmb.Text = "0";
                            OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            OperaCircleload.Visibility = Visibility.Visible;
                            Browsermaincircle.Value = 0;

                            if (!OperaWorker.IsBusy)
                            {
                                OperaWorker.DoWork += OperaWorker_DoWork;
                                OperaWorker.RunWorkerCompleted += OperaWorker_RunWorkerCompleted;
                                OperaWorker.WorkerSupportsCancellation = true;
                                OperaWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else
                    {
                        lastscan = new BackgroundWorker();
                        if (!lastscan.IsBusy)
                        {

                            lastscan.DoWork += lastscan_DoWork;
                            lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                            lastscan.WorkerSupportsCancellation = true;
                            lastscan.RunWorkerAsync();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread for each file the IE worker posts; i is the running file number
        /// and pro1 the progress value.
        /// </summary>
        void UpdateMyDelegateLabel1(int i, string file, int pro1, int tot)
        {
            string file1 = Path.GetFileName(file);

            internetfilecount.Content = i;
            Browsermaincircle.Value = pro1;
            BrowsersearchFileName.Text = file1;

            // The file may disappear or be locked between listing and this call, so a failed size
            // lookup counts as 0 bytes instead of ending the update with an exception.
            double leng = 0;
            try
            {
                leng = new FileInfo(file).Length;
            }
            catch
            {
                leng = 0;
            }
            // The full path goes into the list, while only the file name is shown as the current
            // file.
            listBoxEdge.Items.Add(file);
            // The running total lives as the text of internettotmb and is parsed with the current
            // culture each time. For example, a total of 4096 plus a 512-byte file becomes 4608.
            var res = Convert.ToDouble(leng) + Convert.ToDouble(internettotmb.Text);
            internettotmb.Text = res.ToString();
        }
        #endregion
        //#2
        #region  Moizlla Firefox Worker Coding

        private void MozillaWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Follows the same flow as the IE completion handler, with Opera or lastscan as the
            // only possible next steps.
            FirefoxFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            if (!e.Cancelled)
            {
                // An untouched "0" means no file was posted, so Firefox is marked done with skip
                // flag 1.
                if (Firefoxfilecount.Content == "0")
                {
                    Firefoxresult.Visibility = Visibility.Hidden;
                    FirefoxCircleload.Visibility = Visibility.Visible;
                    Firefoxok.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    mozilaskip1 = 1;
                    Firefoxfilecount.Content = "0";

                }
                else
                {
                    FirefoxCircleload.Visibility = Visibility.Visible;
                    // The total label takes the final value of the running counter that
                    // UpdateMyDelegateLabel3 kept.
                    Firefoxtotfile.Content = Firefoxfilecount.Content.ToString();
                    Firefoxtotfile.Visibility = Visibility.Visible;
                    Browsermaincircle.Value = 100;
                    mozilaskip1 = 0;
                    Firefoxresult.Visibility = Visibility.Visible;
                    // Parses the byte total built up by UpdateMyDelegateLabel3.
                    double tt = Convert.ToDouble(Firefoxtotmb.Text);
                    string sa = ToFileSize(tt).ToString();
                    string txtMozilaFile = this.Resources["txtMozilaFile"] as string;
                    string dd = this.Resources["lblresulttext"] as string;
                    string dd1 = this.Resources["lblresulttext1"] as string;
                    Firefoxresult.SizeText = txtMozilaFile + "(" + Firefoxfilecount.Content.ToString() + ") " + sa.ToString();
                    Firefoxresult.Text = Firefoxfilecount.Content.ToString() + " " +dd+ " " + sa + " " + dd1;
                }
                // The Opera worker is set up as in the other chain steps, with its count and byte
                // total reset first.
                if (Opera==true)
                {
                    if(Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                    {
                        Operaresult.Visibility = Visibility.Visible;
                        OperaWorker = new BackgroundWorker();
                        string txtScanning = this.Resources["txtScanning"] as string;
                        BrowsersearchFiletype.Text = txtScanning + "" + " - Opera Stable";
                        Operaskip.Visibility = Visibility.Visible;
                        Browsescantype = 14;
                        Operafilecount.Content = "0";
                        Operatotmb.Text = "0";
                        OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        OperaCircleload.Visibility = Visibility.Visible;
                        Browsermaincircle.Value = 0;

                        if (!OperaWorker.IsBusy)
                        {
                            OperaWorker.DoWork += OperaWorker_DoWork;
                            OperaWorker.RunWorkerCompleted += OperaWorker_RunWorkerCompleted;
                            OperaWorker.WorkerSupportsCancellation = true;
                            OperaWorker.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    lastscan = new BackgroundWorker();
                    if (!lastscan.IsBusy)
                    {

                        lastscan.DoWork += lastscan_DoWork;
                        lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                        lastscan.WorkerSupportsCancellation = true;
                        lastscan.RunWorkerAsync();
                    }
                }
            }
            else
            {
                // A full stop ends the chain here. A Firefox-only cancel marks Firefox skipped and
                // moves on to Opera or lastscan.
                if (Browsescanstop == 1)
                {
                    FirefoxCircleload.Visibility = Visibility.Visible;
                    Firefoxfilecount.Content = "0";
                }
                else
                {
                    Firefoxresult.Visibility = Visibility.Hidden;
                    FirefoxSkip.Visibility = Visibility.Visible;
                    FirefoxCircleload.Visibility = Visibility.Visible;
                    Firefoxfilecount.Content = "0";
                    if(Opera==true)
                    {
                        if(Opera1 || Opera2 || Opera3 || Opera4 || Opera5)
                        {
                            Operaresult.Visibility = Visibility.Visible;
                            OperaWorker = new BackgroundWorker();
                            string txtScanning = this.Resources["txtScanning"] as string;
                            BrowsersearchFiletype.Text = txtScanning+"" + " - Opera Stable";
                            Operaskip.Visibility = Visibility.Visible;
                            Browsescantype = 14;
                            Operafilecount.Content = "0";
                            Operatotmb.Text = "0";
                            OperaFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            OperaCircleload.Visibility = Visibility.Visible;
                            Browsermaincircle.Value = 0;

                            if (!OperaWorker.IsBusy)
                            {
                                OperaWorker.DoWork += OperaWorker_DoWork;
                                OperaWorker.RunWorkerCompleted += OperaWorker_RunWorkerCompleted;
                                OperaWorker.WorkerSupportsCancellation = true;
                                OperaWorker.RunWorkerAsync();
                            }
                        }
                    }
                    else
                    {
                        lastscan = new BackgroundWorker();
                        if (!lastscan.IsBusy)
                        {

                            lastscan.DoWork += lastscan_DoWork;
                            lastscan.RunWorkerCompleted += lastscan_RunWorkerCompleted;
                            lastscan.WorkerSupportsCancellation = true;
                            lastscan.RunWorkerAsync();
                        }
                    }
                }
               
            }
        }

        /// <summary>
        /// Scans two Firefox locations in turn: Mozillacache when Firefox1 is selected, then the
        /// whole Mozillaall folder when any of Firefox2 to Firefox5 is. Both loops share the
        /// counters, so the file number and progress carry on from the first folder into the
        /// second.
        /// </summary>
        private void MozillaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = 0,
              per = 0,
              per1 = 0,
              per2 = 0;
            if (Directory.Exists(Mozillacache))
            {
                if (Firefox1==true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        // Paces the Firefox scan at 10 ms per file.
                        Thread.Sleep(10);
                        count++;
                        per2++;
                        // Each folder steps progress once per total/50 files. With 500 files pp is
                        // 10, so per rises one step every 10 files and reaches 50 by the end of
                        // that folder.
                        int total = filesListforBrowserCache.Count();
                        int pp = total / 50;
                        if (pp == count)
                        {
                            per1++;
                            per = per1;
                            count = 0;
                        }
                        // Under 100 files, 50/total is added per file with integer division; for
                        // example, 20 files add 2 each and end at 40.
                        if (total < 100)
                        {
                            int pp1 = 50 / total;
                            per1 = per1 + pp1;
                            per = per1;
                        }
                        if (MozillaWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        UpdateMyDelegatedelegate3 up = new UpdateMyDelegatedelegate3(UpdateMyDelegateLabel3);
                        allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);
                    }
                }

            }

            // Checked on its own, so this folder is scanned even when the cache folder was missing
            // or Firefox1 was off.
            if (Directory.Exists(Mozillaall))
            {
                // Any one of the four options rescans the whole Mozillaall tree once; files are
                // not filtered by option.
                if (Firefox2 || Firefox3 || Firefox4 || Firefox5)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        
                        Thread.Sleep(10);
                        count++;
                        int total = filesListforBrowserCache.Count();
                        int pp = total / 50;
                        if (pp == count)
                        {
                            per1++;
                            per = per1;
                            count = 0;
                        }
                        if (total < 100)
                        {
                            int pp1 = 50 / total;
                            per1 = per1 + pp1;
                            per = per1;
                        }
                        if (MozillaWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Here per2 advances only after the cancellation check, so a cancelled
                        // file is not counted.
                        per2++;

                        UpdateMyDelegatedelegate3 up = new UpdateMyDelegatedelegate3(UpdateMyDelegateLabel3);
                        allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);
                    }
                }
            }
        }

        /// <summary>
        /// UI-thread counterpart for Firefox. It keeps the same records as the IE update, but
        /// writes to the Firefox count, list box and byte total, and a failed size lookup counts as
        /// 0.
        /// </summary>
        void UpdateMyDelegateLabel3(int i, string file, int pro3)
        {

            string file1 = Path.GetFileName(file);
            Firefoxfilecount.Content = i;
            Browsermaincircle.Value = pro3;
            listBoxfirefox.Items.Add(file);
            BrowsersearchFileName.Text = file1;

            double leng = 0;
            try
            {
                leng = new FileInfo(file).Length;
            }
            catch { leng = 0; }

            var res = Convert.ToDouble(leng) + Convert.ToDouble(Firefoxtotmb.Text);
            Firefoxtotmb.Text = res.ToString();
        }
        #endregion
        //#3
        #region Opera Worker Coding

        private void OperaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Opera scan: the cache folder first, taking progress to about 60, then up to four
            // filtered passes over Operaall that set progress to a base of 60, 70, 80 or 90 plus
            // per1. per1 and count are never reset between passes, so later passes add onto steps
            // already taken.
            int count = 0,
              per = 0,
              per1 = 0,
              per2 = 0;
            if (Directory.Exists(Operacache))
            {
                if (Opera1 ==true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operacache, "*.*", System.IO.SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        // Paces the cache scan at 50 ms per file.
                        Thread.Sleep(50);
                        count++;
                        per2++;
                        int total = filesListforBrowserCache.Count();
                        // A cache of 600 files gives pp 10, so per climbs one step per 10 files up
                        // to 60. Under 60 files the next block adds 50/total per file instead; for
                        // example, 25 files add 2 each and end at 50.
                        int pp = total / 60;
                        if (pp == count)
                        {
                            per1++;
                            per = per1;
                            count = 0;
                        }
                        if (total < 60)
                        {
                            int pp1 = 50 / total;
                            per1 = per1 + pp1;
                            per = per1;
                        }
                        if (OperaWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        UpdateMyDelegatedelegate2 up = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                        allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);
                    }

                }
            }
            if (Directory.Exists(Operaall))
            {
                if (Opera2 ==true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        // A file is reported only when its name without extension is in this
                        // option's set, so History.bak also matches History. Other files get no
                        // pause and no progress.
                        string withoutSuffix = Path.GetFileNameWithoutExtension(file);
                        if ((withoutSuffix == "History") || (withoutSuffix == "History Provider Cache") || (withoutSuffix == "History-journal"))
                        {
                            Thread.Sleep(10);
                            count++;
                            // total counts every file in the folder, not just the matches. With
                            // 200 files pp is 20, so a step needs 20 matching files.
                            int total = filesListforBrowserCache.Count();
                            int pp = total / 10;
                            if (pp == count)
                            {
                                per1++;
                                // Progress for this pass is 60 plus per1, and per1 still holds the
                                // steps from earlier passes.
                                per = 60 + per1;
                                count = 0;
                            }
                            if (total < 10)
                            {
                                int pp1 = 10 / total;
                                per1 = per1 + pp1;
                                per = 60 + per1;
                            }
                            if (OperaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            per2++;
                            UpdateMyDelegatedelegate2 up = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);
                        }
                    }
                }

                // Each selected option lists the folder again with GetFiles and walks every file.
                // The name sets of the passes do not overlap, so each file is reported by at most
                // one pass.
                if (Opera3 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string withoutSuffix = Path.GetFileNameWithoutExtension(file);
                        if ((withoutSuffix == "Bookmarks") || (withoutSuffix == "BookmarksExtras"))
                        {
                            Thread.Sleep(10);
                            count++;
                            int total = filesListforBrowserCache.Count();
                            int pp = total / 10;
                            if (pp == count)
                            {
                                per1++;
                                // Same scheme as the history pass, with a base of 70.
                                per = 70 + per1;
                                count = 0;
                            }
                            if (total < 10)
                            {
                                int pp1 = 10 / total;
                                per1 = per1 + pp1;
                                per = 70 + per1;
                            }
                            if (OperaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            per2++;
                            UpdateMyDelegatedelegate2 up = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);

                        }
                    }
                }

                // Cookie and current-session files, with a progress base of 80.
                if (Opera4 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string withoutSuffix = Path.GetFileNameWithoutExtension(file);
                        if ((withoutSuffix == "Cookies") || (withoutSuffix == "Cookies-journal") || (withoutSuffix == "Current Session"))
                        {
                            Thread.Sleep(10);
                            count++;
                            int total = filesListforBrowserCache.Count();
                            int pp = total / 10;
                            if (pp == count)
                            {
                                per1++;
                                per = 80 + per1;
                                count = 0;
                            }
                            if (total < 10)
                            {
                                int pp1 = 10 / total;
                                per1 = per1 + pp1;
                                per = 80 + per1;
                            }
                            if (OperaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            per2++;
                            UpdateMyDelegatedelegate2 up = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);
                        }
                    }
                }

                // Login and last-session files, with a progress base of 90. This is the last pass;
                // after it DoWork returns and the worker completes.
                if (Opera5==true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string withoutSuffix = Path.GetFileNameWithoutExtension(file);
                        if ((withoutSuffix == "Login Data") || (withoutSuffix == "Login Data-journal") || (withoutSuffix == "Last Session"))
                        {
                            Thread.Sleep(10);
                            count++;
                            int total = filesListforBrowserCache.Count();
                            int pp = total / 10;
                            if (pp == count)
                            {
                                per1++;
                                per = 90 + per1;
                                count = 0;
                            }
                            if (total < 10)
                            {
                                int pp1 = 10 / total;
                                per1 = per1 + pp1;
                                per = 90 + per1;
                            }
                            if (OperaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            per2++;
                            UpdateMyDelegatedelegate2 up = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            allsta.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, up, per2, file, per);

                        }
                    }
                }
            }
        }
          
        #endregion

    }
}
