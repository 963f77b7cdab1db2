/*
 * Scans two folders for a multi-category cleanup run: a recursive listing of the search-history
 * folder and of the *.log files under the log folder. Each scan runs on a BackgroundWorker whose
 * DoWork walks the files, works out a 0–100 progress value and posts each file to the UI thread
 * through the dispatcher. The per-file handlers add paths to a list box, show the total count in a
 * counter label and keep a running byte total as label text. When the search worker finishes, its
 * completion handler reads those labels to build the result text. Unless subscan is 1, it then
 * reads the category flags in the registry and starts the first enabled later category. The static
 * folder paths must be set before a worker starts.
 */
#nullable disable
namespace zenteVo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.Eventing.Reader;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.ServiceProcess;
    using System.Threading;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using System.Xml.Serialization;
    using CircularProgressBar;
    using zenteVo.Customtool;
    using Microsoft.Win32;
    using Microsoft.Win32.TaskScheduler;
    using Newtonsoft.Json;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Worker for the log category, replaced by a new instance each time the chain starts it.
        /// Log_DoWork polls cancellation through this field, so the field must point at the running
        /// worker.
        /// </summary>
        private BackgroundWorker Log;
        /// <summary>
        /// Workers for the other categories, each recreated when the chain below starts it, with
        /// its DoWork and completion handlers attached at that point.
        /// </summary>
        private BackgroundWorker prefetchwork;
        private BackgroundWorker windowsErrorReportingwork;
        private BackgroundWorker RecentFilework;
        /// <summary>
        /// Worker running SearchHistorywork_DoWork. That method and the skip button both reach it
        /// through this field, to poll for and to request cancellation.
        /// </summary>
        private BackgroundWorker SearchHistorywork;
        private BackgroundWorker Thumbnailwork;
        /// <summary>
        /// Started in place of a category when none of the five registry flags reads "1".
        /// </summary>
        private BackgroundWorker Completework;
        /// <summary>
        /// Read by the search completion handler on a cancelled run: 1 clears the counter and
        /// starts no further category.
        /// </summary>
        private int scanstop;
        /// <summary>
        /// Set to the Enumexe.Scantype value of the category that was just started.
        /// </summary>
        private int scantype;
        /// <summary>
        /// When 1, the search completion handler ends the run with a summary, or with
        /// EndSkippedSubscan on a skip, instead of starting the next category. It also changes how
        /// the size text is built.
        /// </summary>
        private int subscan;
        /// <summary>
        /// Running file total. It is assigned the readable-file count when the counter still showed
        /// "0", and otherwise increased by the counter value.
        /// </summary>
        private int Allcountscan;
        /// <summary>
        /// Set to 1 by the skip button and when the search category finds nothing, and to 0 when
        /// results are shown.
        /// </summary>
        private int searchskip1;

        /// <summary>
        /// Root folder searched recursively for *.log files by Log_DoWork. It must hold a path
        /// before that worker starts.
        /// </summary>
        public static string Log2;
        /// <summary>
        /// Root folder walked by SearchHistorywork_DoWork, and listed again by the completion
        /// handler when the counter is still "0".
        /// </summary>
        public static string Searchhistory;

        /// <summary>
        /// Runs on the UI thread after SearchHistorywork_DoWork returns. It summarises the search
        /// category, then either chains to the next enabled category or, when subscan is 1, shows
        /// the summary. A cancelled run chains the same way unless scanstop is 1.
        /// </summary>
        private void SearchHistorywork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns the tile from #454D73, the colour each category gets while it runs, to its
            // idle colour.
            SearchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            // Cancelled is true only when DoWork set e.Cancel after a skip or stop request. An
            // exception caught inside DoWork still arrives here as not cancelled.
            if (!(e.Cancelled))
            {
                // The counter still shows "0" when no per-file update ran, for example because the
                // folder was missing or empty or the walk threw. The folder is then listed again
                // here. Once an update has run, the counter holds the total count, and the else
                // branch uses the accumulated byte total instead.
                if (Searchfilecount.Content == "0")
                {
                    // The two branches below differ only in how SizeText is built.
                    if (subscan == 1)
                    {
                        // Lists the same folder with the same pattern as the worker. The count and
                        // the SumFileSizes total feed the result text.
                        IEnumerable<string> files1 = ListReadableFiles(Searchhistory, "*.*");
                        if (files1.Count() != 0)
                        {

                            Searchfilecount.Content = files1.Count();
                            SearchCircleload.Visibility = Visibility.Hidden;

                            Searchtotfile.Content = files1.Count();
                            Searchtotfile.Visibility = Visibility.Visible;

                            // The ring is set to full because the category is finished, whichever
                            // branch runs.
                            maincircle.Value = 100;
                            searchskip1 = 0;
                            string lblresulttext10 = this.Resources["lblresulttext"] as string;
                            string lblresulttext11 = this.Resources["lblresulttext1"] as string;
                            searchresult.Visibility = Visibility.Visible;
                            // Byte total before ToFileSize formats it. For example, files of 1000,
                            // 2000 and 500 bytes give 3500.
                            double d11 = SumFileSizes(files1);
                            string strsssize11 = ToFileSize(d11).ToString();
                            searchresult.SizeText = strsssize11.ToString();

                            // The text reads: count, first resource string, formatted size, second
                            // resource string, in that order.
                            searchresult.Text = (files1.Count() + " " + lblresulttext10 + strsssize11 + " " + lblresulttext11);
                            // Assigned rather than added, unlike the non-empty-counter branch
                            // further down.
                            Allcountscan = files1.Count();
                        }
                        else
                        {
                            SearchCircleload.Visibility = Visibility.Hidden;
                            searchresult.Visibility = Visibility.Collapsed;
                            Searchok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            // Nothing was found, so the category is marked as skipped and the
                            // finished marker is shown.
                            searchskip1 = 1;
                            Searchfilecount.Content = "0";
                            ui3.DescriptionText = "";
                            int i11 = 0;
                            {
                                // The Protection key under HKCU must already exist, because
                                // OpenSubKey returns null for a missing key. DeleteValue with
                                // false ignores a missing value. The value is then written again
                                // as integer 0 through a fresh CreateSubKey handle, after the
                                // first handle is closed.
                                RegistryKey rkSubKey12 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                rkSubKey12.DeleteValue("totSearch", false);
                                {
                                    rkSubKey12.Close();
                                    RegistryKey rkTest12 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                                    rkTest12.SetValue("totSearch", i11);
                                    rkTest12.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                        // Same listing as the subscan branch; only the SizeText layout differs.
                        IEnumerable<string> files = ListReadableFiles(Searchhistory, "*.*");
                        if (files.Count() != 0)
                        {

                            Searchfilecount.Content = files.Count();
                            SearchCircleload.Visibility = Visibility.Hidden;

                            Searchtotfile.Content = files.Count();
                            Searchtotfile.Visibility = Visibility.Visible;

                            maincircle.Value = 100;
                            searchskip1 = 0;


                            string lblresulttext5 = this.Resources["lblresulttext"] as string;
                            string lblresulttext6 = this.Resources["lblresulttext1"] as string;
                            string btnoptimize31 = this.Resources["btnoptimize3"] as string;

                            searchresult.Visibility = Visibility.Visible;
                            double d = SumFileSizes(files);
                            string strsssize = ToFileSize(d).ToString();
                            // With formatted size S, SizeText reads: button text, then " (S) ",
                            // then S again.
                            searchresult.SizeText = btnoptimize31 + " (" + strsssize.ToString() + ") " + strsssize.ToString();
                            searchresult.Text = (files.Count() + " " + lblresulttext5 + strsssize + " " + lblresulttext6);
                            Allcountscan = files.Count();
                        }
                        else
                        {
                            SearchCircleload.Visibility = Visibility.Hidden;
                            searchresult.Visibility = Visibility.Collapsed;
                            Searchok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            searchskip1 = 1;
                            Searchfilecount.Content = "0";
                            ui3.DescriptionText = "";
                            int i = 0;
                            {
                                RegistryKey rkSubKey2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                rkSubKey2.DeleteValue("totSearch", false);
                                {
                                    rkSubKey2.Close();
                                    RegistryKey rkTest3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                                    rkTest3.SetValue("totSearch", i);
                                    rkTest3.Close();
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Per-file updates ran, so the counter holds the total file count and
                    // Searchtotmb holds the summed byte sizes.
                    SearchCircleload.Visibility = Visibility.Hidden;
                    Searchtotfile.Content = Searchfilecount.Content.ToString();
                    Searchtotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;
                    searchskip1 = 0;
                    string lblresulttext = this.Resources["lblresulttext"] as string;
                    string lblresulttext1 = this.Resources["lblresulttext1"] as string;
                    string btnoptimize3 = this.Resources["btnoptimize3"] as string;
                    searchresult.Visibility = Visibility.Visible;
                    double d1 = Convert.ToDouble(Searchtotmb.Text);
                    string strsssize1 = ToFileSize(d1).ToString();
                    // Unlike the branches above, the parentheses here hold the file count. For
                    // example, count 12 and size S give: button text " (12) " S.
                    searchresult.SizeText = btnoptimize3 + " (" + Searchfilecount.Content.ToString() + ") " + strsssize1.ToString();
                    searchresult.Text = (Searchfilecount.Content.ToString() + " " + lblresulttext + strsssize1 + " " + lblresulttext1);
                    // Added to the running total, not assigned. int.Parse needs digits, which the
                    // per-file update provides by writing int.ToString.
                    Allcountscan = Allcountscan + int.Parse(Searchfilecount.Content.ToString());
                }

                // subscan 1 ends the run after this category; any other value goes on to the next
                // enabled category.
                if (!(subscan == 1))
                {
                    // Each category is enabled when its value under
                    // HKCU\SOFTWARE\Soldavio\Protection is the string "1". Only the first enabled
                    // one in this else-if order starts here.
                    RegistryKey rkSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    // GetValue returns null for a missing value, so all five values must exist, or
                    // ToString throws here.
                    string log = rkSubKey.GetValue("FileLog").ToString();
                    string prefetch = rkSubKey.GetValue("FilePrefetch").ToString();
                    string recentfolders = rkSubKey.GetValue("FileRecent").ToString();
                    string erroreportes = rkSubKey.GetValue("FileError").ToString();
                    string thumbnail = rkSubKey.GetValue("FileThumb").ToString();

                    // Example: with FileLog "0", FilePrefetch "1" and FileRecent "1", only the
                    // prefetch worker starts here. The later categories depend on that worker's
                    // own completion handler.
                    if (log == "1")
                    {
                        // A new instance means the += lines below attach each handler once to this
                        // worker, instead of stacking on an earlier one. The field is reassigned
                        // before DoWork runs, which Log_DoWork relies on when it polls
                        // Log.CancellationPending.
                        Log = new BackgroundWorker();
                        if (!(Log.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Log;
                            // Counter and byte total are reset to "0" before the worker starts,
                            // because LogDelegateLabel21 adds each file's size to Logtotmb.Text.
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            // The ring restarts at 0 for the new category, and the per-file
                            // updates move it up from there.
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = lblserchtype;
                            Log.DoWork += Log_DoWork;
                            Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                            // Must be set before any CancelAsync call, since
                            // BackgroundWorker.CancelAsync throws InvalidOperationException
                            // without it.
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();

                        }

                    }
                    else if (prefetch == "1")
                    {
                        // Same start sequence as the log category, using the prefetch tile,
                        // counter, ring, skip marker and handlers.
                        prefetchwork = new BackgroundWorker();
                        if (!(prefetchwork.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Prefetch;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserchtype;
                            prefetchwork.DoWork += PrefetchClean_DoWork;
                            prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (recentfolders == "1")
                    {
                        // Same start sequence, for the recent-files category.
                        RecentFilework = new BackgroundWorker();
                        if (!(RecentFilework.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Recent;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype;
                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();

                        }
                    }
                    else if (erroreportes == "1")
                    {
                        // Same start sequence, for the error-report category.
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!(windowsErrorReportingwork.IsBusy))
                        {

                            scantype = (int)Enumexe.Scantype.Error;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype;
                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (thumbnail == "1")
                    {

                        // Same start sequence, for the thumbnail category.
                        Thumbnailwork = new BackgroundWorker();
                        if (!(Thumbnailwork.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Thumbnail;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype;
                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // No category flag reads "1", so the completion worker runs. It gets no
                        // tile, counter, ring or scantype setup.
                        Completework = new BackgroundWorker();
                        if (!(Completework.IsBusy))
                        {
                            Completework.DoWork += Completework_DoWork;
                            Completework.RunWorkerCompleted += Completework_RunWorkerCompleted;
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }

                }
                else
                {
                    // Search-only run. When nothing was found, the finished panel and notfix are
                    // shown; otherwise the summary shows the item count.
                    if (Searchfilecount.Content == "0")
                    {
                        string lblscanning10 = this.Resources["btnscannSummary"] as string;
                        status.Text = lblscanning10;
                        {
                            cleenresultall.Visibility = Visibility.Collapsed;
                            Finishpanel.Visibility = Visibility.Visible;
                            notfix.Visibility = Visibility.Visible;
                            totitem1.Text = "";
                        }

                    }
                    else
                    {
                        string lblitems = this.Resources["txtitems"] as string;
                        string lblscanning8 = this.Resources["btnscannSummary"] as string;
                        status.Text = lblscanning8;
                        // For example, counter "12" gives "12 " followed by the items text.
                        totitem.Text = Searchfilecount.Content.ToString() + " " + lblitems;
                        Summarypanel.Visibility = Visibility.Visible;
                    }

                }
            }
            else
            {
                // scanstop 1 means the whole scan was stopped, so the counter is cleared and no
                // further category starts.
                if (scanstop == 1)
                {
                    SearchCircleload.Visibility = Visibility.Hidden;
                    Searchfilecount.Content = "0";
                }
                else
                {
                    // Only this category was skipped: the skip marker is shown, and the chain then
                    // continues as on the success path.
                    searchresult.Visibility = Visibility.Collapsed;
                    SearchSkip.Visibility = Visibility.Visible;
                    SearchCircleload.Visibility = Visibility.Hidden;
                    Searchfilecount.Content = "0";
                    // A skipped search-only run ends through EndSkippedSubscan. Returning here
                    // keeps the registry reads and the chain below from running.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }

                    // Same flag reads and same first-enabled order as the success path, so
                    // skipping search leads to the same next category as finishing it. All five
                    // values must exist here as well.
                    RegistryKey rkSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    string log = rkSubKey.GetValue("FileLog").ToString();
                    string prefetch = rkSubKey.GetValue("FilePrefetch").ToString();
                    string recentfolders = rkSubKey.GetValue("FileRecent").ToString();
                    string erroreportes = rkSubKey.GetValue("FileError").ToString();
                    string thumbnail = rkSubKey.GetValue("FileThumb").ToString();

                    // As above, only the first flag reading "1" starts its worker.
                    if (log == "1")
                    {
                        Log = new BackgroundWorker();
                        if (!(Log.IsBusy))
                        {
                            // Counters are reset so the new category's totals start from "0".
                            scantype = (int)Enumexe.Scantype.Log;
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = lblserchtype;
                            Log.DoWork += Log_DoWork;
                            Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();

                        }

                    }
                    else if (prefetch == "1")
                    {
                        prefetchwork = new BackgroundWorker();
                        if (!(prefetchwork.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Prefetch;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserchtype;
                            prefetchwork.DoWork += PrefetchClean_DoWork;
                            prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (recentfolders == "1")
                    {
                        RecentFilework = new BackgroundWorker();
                        if (!(RecentFilework.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Recent;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype;
                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();

                        }
                    }
                    else if (erroreportes == "1")
                    {
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!(windowsErrorReportingwork.IsBusy))
                        {

                            scantype = (int)Enumexe.Scantype.Error;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype;
                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (thumbnail == "1")
                    {

                        Thumbnailwork = new BackgroundWorker();
                        if (!(Thumbnailwork.IsBusy))
                        {
                            scantype = (int)Enumexe.Scantype.Thumbnail;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserchtype = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype;
                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // Reached when every category flag is other than "1".
                        Completework = new BackgroundWorker();
                        if (!(Completework.IsBusy))
                        {
                            Completework.DoWork += Completework_DoWork;
                            Completework.RunWorkerCompleted += Completework_RunWorkerCompleted;
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread. It walks every file under Searchhistory, works out a 0–100
        /// progress value and posts each file to the UI through the dispatcher, because controls
        /// cannot be touched from this thread. It checks CancellationPending once per file and sets
        /// e.Cancel, so the completion handler sees a skip or stop.
        /// </summary>
        private void SearchHistorywork_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // per is the progress value and f marks that the first step was taken. nextindex
                // is the step width, incretementor is the index the next step waits for, and q
                // accumulates progress for small folders. per1 and tot are passed on unchanged as
                // 0.
                int i = 0;
                int per = 0;
                int f = 0;
                int per1 = 0;
                int q = 0;
                int nextindex = 0;
                int incretementor = 0;
                int tot = 0;
                int file11 = 0;
                // A missing folder posts code 1 and leaves the counter at "0", so the completion
                // handler falls back to its own listing.
                if (Directory.Exists(Searchhistory))
                {
                    // GetFiles builds the whole recursive listing before the loop starts. An
                    // access error anywhere in the tree throws and lands in the catch below.
                    IEnumerable<string> files1 = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                    if (files1.Count() != 0)
                    {
                        int count = files1.Count();
                        // Step width is count/100 by integer division. It is 0 for fewer than 100
                        // files, so every file then passes the test below.
                        incretementor = count / 100;
                        foreach (string file1 in files1)
                        {
                            string filesname = Path.GetFileName(file1);
                            i++;
                            // A 10 ms pause per file, so 1000 files take at least 10 seconds.
                            Thread.Sleep(10);
                            // Trace for count 250: incretementor starts at 2. File 3 sets per to
                            // 1, incretementor to 4 and nextindex to 2. Files 5, 7, 9 and so on
                            // each raise per by 1, so per reaches 100 at file 201 and stays capped
                            // for the last 49 files.
                            if (i > incretementor)
                            {
                                if (f == 1)
                                {
                                    incretementor = nextindex + incretementor;

                                    if (per == 100)
                                    {

                                    }

                                    else
                                    {
                                        per++;
                                    }
                                }
                                else
                                {
                                    f = 1;

                                    per++;
                                    incretementor = incretementor + incretementor;

                                    nextindex = count / 100;

                                }
                            }
                            // For fewer than 100 files, per is replaced by a share of 100/count
                            // added per file. Integer division leaves it short of 100: 30 files
                            // add 3 each and end at 90, 7 files add 14 each and end at 98.
                            if (count < 100)
                            {
                                int u1 = 100 / count;
                                q = q + u1;
                                per = q;

                            }

                            file11++;
                            // Checked after the counters advance but before posting, so the file
                            // being visited when cancellation arrives is never shown.
                            if (SearchHistorywork.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // Posted asynchronously, in SearchHistoryworkDelegateLabel21's
                            // parameter order: total count, full path, file name, progress, 0,
                            // files visited so far, 0.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new SearchHistoryworkDelegatedelegate(this.SearchHistoryworkDelegateLabel21), count, file1, filesname, per, per1, file11, tot);
                        }

                    }
                    else
                    {
                        // Code 1 for an empty folder. SearchHistoryworkdemo1 has an empty body, so
                        // the counter stays "0".
                        int i111 = 1;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new SearchHistoryworkdemo(this.SearchHistoryworkdemo1), i111);
                    }
                }
                else
                {
                    int i111 = 1;
                    tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new SearchHistoryworkdemo(this.SearchHistoryworkdemo1), i111);
                }

            }
            catch
            {
                // Any exception ends the walk with code 3 and no e.Cancel, so the completion
                // handler treats the run as finished rather than skipped.
                int i111 = 3;
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new SearchHistoryworkdemo(this.SearchHistoryworkdemo1), i111);
            }
        }
        /// <summary>
        /// Runs on the UI thread once per posted file. It shows the total count in the counter,
        /// moves the ring, lists the full path and adds the file's size to the byte total kept as
        /// text in Searchtotmb. The completion handler reads that total back later.
        /// </summary>
        private void SearchHistoryworkDelegateLabel21(int i, string file1, string file, int pro, int pro1, int filecount, double size)
        {
            string filesname = Path.GetFileName(file);
            string strfilename = file.ToString();
            // i is the total file count, not the running index, so the counter shows the final
            // number from the first update onward.
            Searchfilecount.Content = i.ToString();
            maincircle.Value = pro;
            listBoxsearchresult.Items.Add(file1);
            searchFileName.Text = filesname;

            double d;
            try
            {
                // Size is read on the UI thread when the update runs. A file that has been deleted
                // or cannot be read by then counts as 0 bytes.
                d = new System.IO.FileInfo(file1).Length;
            }
            catch
            {
                d = 0;

            }
            // The running byte total is kept as label text: for example, "1500" plus a 500-byte
            // file becomes "2000". Searchtotmb.Text must parse as a number when the first file
            // arrives.
            double add1 = Convert.ToDouble(d) + Convert.ToDouble(Searchtotmb.Text);
            Searchtotmb.Text = add1.ToString();
        }
        /// <summary>
        /// Receives the status codes from the worker: 1 for no folder or no files, 3 for an
        /// exception. It ignores them.
        /// </summary>
        private void SearchHistoryworkdemo1(int i)
        {
        }

        /// <summary>
        /// CancelAsync only raises CancellationPending. The worker stops at its next per-file
        /// check, and the completion handler then takes the cancelled branch, which continues with
        /// the next category in a run of several.
        /// </summary>
        private void Searchskip_Click_1(object sender, RoutedEventArgs e)
        {
            // Set before cancelling; the empty-result branch of the completion handler sets the
            // same flag.
            searchskip1 = 1;
            SearchHistorywork.CancelAsync();
        }
        /// <summary>
        /// Same walk and progress arithmetic as SearchHistorywork_DoWork, but over *.log files
        /// under Log2. It polls Log.CancellationPending and posts to LogDelegateLabel21, which
        /// takes no separate file-name argument.
        /// </summary>
        private void Log_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int i = 0;
                int per = 0;
                int f = 0;
                int per1 = 0;
                int q = 0;
                int nextindex = 0;
                int incretementor = 0;
                int tot = 0;
                int file11 = 0;
                if (Directory.Exists(Log2))
                {
                    // Only names matching *.log, in all subfolders.
                    IEnumerable<string> files1 = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                    if (files1.Count() != 0)
                    {
                        int count = files1.Count();
                        incretementor = count / 100;
                        foreach (string file1 in files1)
                        {
                            string filesname = Path.GetFileName(file1);
                            i++;
                            Thread.Sleep(10);
                            // Same step rule as the search worker. With 1000 files the step width
                            // is 10, so per rises by 1 at files 11, 21, 31 and so on.
                            if (i > incretementor)
                            {
                                if (f == 1)
                                {
                                    incretementor = nextindex + incretementor;

                                    if (per == 100)
                                    {

                                    }

                                    else
                                    {
                                        per++;
                                    }
                                }
                                else
                                {
                                    f = 1;

                                    per++;
                                    incretementor = incretementor + incretementor;

                                    nextindex = count / 100;

                                }
                            }
                            // For example, 40 files add 100/40 = 2 each and end at 80.
                            if (count < 100)
                            {
                                int u1 = 100 / count;
                                q = q + u1;
                                per = q;

                            }

                            file11++;
                            // Read through the Log field, so that field must still refer to this
                            // worker.
                            if (Log.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // Argument order: total count, full path, progress, 0, files visited
                            // so far, 0.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new LogDelegatedelegate(this.LogDelegateLabel21), count, file1, per, per1, file11, tot);
                        }

                    }
                    else
                    {
                        // Code 1 when no *.log files exist. Logdemo1 ignores it, so Logfilecount
                        // stays "0".
                        int i111 = 1;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Logdemo(this.Logdemo1), i111);
                    }
                }
                else
                {
                    // Code 1 again, here for a missing Log2 folder.
                    int i111 = 1;
                    tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Logdemo(this.Logdemo1), i111);
                }
            }
            catch
            {
                // Code 3 for any exception, again without setting the cancel flag.
                int i111 = 3;
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Logdemo(this.Logdemo1), i111);
            }
        }
        /// <summary>
        /// Runs on the UI thread once per posted log file. It shows the total count, moves the
        /// ring, lists the path and adds the file's size to the byte total in Logtotmb.
        /// </summary>
        private void LogDelegateLabel21(int i, string file, int pro, int pro1, int filecount, double size)
        {
            string filesname = Path.GetFileName(file);
            string strfilename = file.ToString();
            // Total count, not the running index, as in the search version.
            Logfilecount.Content = i.ToString();
            maincircle.Value = pro;
            listBoxlogresult.Items.Add(file);
            searchFileName.Text = filesname;

            double d;
            try
            {
                // As in the search version, a file that cannot be read adds 0 bytes.
                d = new System.IO.FileInfo(file).Length;
            }
            catch
            { d = 0; }
            // Logtotmb.Text was reset to "0" when this category started, so the total begins from
            // zero. For example, files of 300 and 700 bytes leave "1000".
            double add1 = Convert.ToDouble(d) + Convert.ToDouble(Logtotmb.Text);
            Logtotmb.Text = add1.ToString();
        }
        /// <summary>
        /// Target of the status posts from Log_DoWork; it ignores the code.
        /// </summary>
        private void Logdemo1(int i)
        {
        }
    }
}
