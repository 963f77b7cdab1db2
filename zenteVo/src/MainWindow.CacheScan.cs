/*
 * Scans every file under the folder in temp_file_path1 on a background worker and reports the
 * result on the Cache-named controls of the main window. Cachework_DoWork lists the files, paces
 * itself and posts each one with a progress value to Cachework113 on the UI thread. Cachework113
 * adds the file to the result list and keeps a running byte total as text in Cachetotmb.
 * Cachework_RunWorkerCompleted turns that count and total into the result text, or stores a zero
 * total in the registry when nothing is found. Unless subscan is 1, it then reads six flags from
 * the Protection key under HKEY_CURRENT_USER and starts the first enabled category's worker, or
 * Completework when none is enabled, so the categories run one after another. Cacheskip_Click_1
 * cancels the scan through the same worker.
 */
using zenteVo.Customtool;

using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Worker that runs Cachework_DoWork. The loop reads CancellationPending from this field
        /// and Cacheskip_Click_1 cancels through it, so it must refer to the worker that is
        /// running.
        /// </summary>
        private BackgroundWorker Cachework;

        /// <summary>
        /// Runs on the UI thread once the scan ends. On success it shows either the files found or
        /// a done marker. It then shows the summary when subscan is 1, and otherwise starts the
        /// next enabled category. On a cancel or error it shows the skip marker and, unless
        /// scanstop is 1, also moves on. Cachework113 writes the total file count into
        /// Cachefilecount, so a count other than "0" means files were posted and Cachetotmb holds
        /// their byte total.
        /// </summary>
        private void Cachework_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Puts the tile back to #2A374B; the starters below colour a category's tile #454D73
            // when it begins.
            cache.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
         
            // Cancelled is true only when DoWork set e.Cancel. An exception from DoWork arrives
            // here in e.Error and is handled like a cancel below.
            if (!e.Cancelled && e.Error == null)
            {
                // Zero count, for example an empty or missing folder: the folder is listed again
                // with ListReadableFiles, and that listing decides what is shown.
                if (Cachefilecount.Content == "0")
                {
                    // The two branches below differ only in cacheresult.SizeText: here it is just
                    // the size text, while the other branch puts the btnoptimize2 resource text in
                    // front.
                    if (subscan == 1)
                    {

                        var files = ListReadableFiles(temp_file_path1, "*.*");
                        // Files found on the second listing: show their count and total size, and
                        // clear cacheskip1 so the step does not count as skipped.
                        if (files.Count() != 0)
                        {
                            Cachefilecount.Content = files.Count();
                            cacheskip1 = 0;
                            var lblresulttext = this.Resources["lblresulttext"] as string;
                            var lblresulttext1 = this.Resources["lblresulttext1"] as string;
                            cacheresult.Visibility = Visibility.Visible;
                            // SumFileSizes gives the byte total of the listed files, and the text
                            // from ToFileSize is used both in SizeText and in the result sentence.
                            double cachesize = SumFileSizes(files);
                            var cachesizetext = ToFileSize(cachesize).ToString();
                            cacheresult.SizeText = cachesizetext.ToString();
                            // The sentence is count, space, lblresulttext, size, space,
                            // lblresulttext1. For 30 files and a size text of "2 MB" it is "30 " +
                            // lblresulttext + "2 MB " + lblresulttext1, so any spacing around the
                            // size comes from the resource strings.
                            cacheresult.Text = files.Count() + " " + lblresulttext + cachesizetext + " " + lblresulttext1;
                            CacheCircleload.Visibility = Visibility.Hidden;
                            Cachetotfile.Content = files.Count();
                            Cachetotfile.Visibility = Visibility.Visible;
                            // Forces the ring to 100, because the scan loop's own progress can
                            // stop below it; for 500 files it ends at 99.
                            maincircle.Value = 100;
                            // In this branch Allcountscan is set to this category's count; the
                            // branch for a non-zero count adds to it instead.
                            Allcountscan = files.Count();
                        }
                        else
                        {
                            // Nothing found: the result is hidden, the done marker is shown and
                            // cacheskip1 is set to 1.
                            cacheresult.Visibility = Visibility.Collapsed;
                            CacheCircleload.Visibility = Visibility.Hidden;
                            Cacheok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            cacheskip1 = 1;
                            Cachefilecount.Content = "0";
                            ui2.DescriptionText = "";
                            int Sresult = 0;
                            // totcache under the Protection key is deleted and then written again
                            // as the DWORD 0. DeleteValue with false does not throw when the value
                            // is absent. OpenSubKey returns null when the key itself is missing,
                            // so the key must already exist here.
                            RegistryKey Sprefetch = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            Sprefetch.DeleteValue("totcache", false);
                            Sprefetch.Close();
                            // CreateSubKey opens the existing key with write access, or creates
                            // it, so the 0 is written through a new handle after the first one is
                            // closed.
                            RegistryKey templogkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            templogkey.SetValue("totcache", Sresult);
                            templogkey.Close();
                        }




                    }
                    else
                    {
                        // Same second listing as in the subscan branch; only the SizeText layout
                        // differs.
                        var files = ListReadableFiles(temp_file_path1, "*.*");
                        if (files.Count() != 0)
                        {

                            Cachefilecount.Content = files.Count();


                            cacheskip1 = 0;
                            var lblresulttext = this.Resources["lblresulttext"] as string;
                            var lblresulttext1 = this.Resources["lblresulttext1"] as string;
                            var btnoptimize2 = this.Resources["btnoptimize2"] as string;
                            cacheresult.Visibility = Visibility.Visible;
                            double cachesize = SumFileSizes(files);
                            var cachesizetext = ToFileSize(cachesize).ToString();
                            cacheresult.SizeText = "" + btnoptimize2 + " (" + cachesizetext.ToString() + ") " + cachesizetext.ToString();
                            cacheresult.Text = files.Count() + " " + lblresulttext + cachesizetext + " " + lblresulttext1;
                            CacheCircleload.Visibility = Visibility.Hidden;
                            Cachetotfile.Content = files.Count();
                            Cachetotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            Allcountscan = files.Count();
                        }
                        else
                        {
                            // Same nothing-found handling as above, including resetting totcache
                            // to 0.
                            cacheresult.Visibility = Visibility.Collapsed;
                            CacheCircleload.Visibility = Visibility.Hidden;
                            Cacheok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            cacheskip1 = 1;
                            Cachefilecount.Content = "0";
                            ui2.DescriptionText = "";
                            int Sresult = 0;
                            RegistryKey Sprefetch = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            Sprefetch.DeleteValue("totcache", false);
                            Sprefetch.Close();
                            RegistryKey templogkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            templogkey.SetValue("totcache", Sresult);
                            templogkey.Close();
                        }
                    }
                }
                else
                {

                    // Non-zero count: Cachework113 already filled Cachefilecount with the file
                    // count and Cachetotmb with the byte total, so those labels are used instead
                    // of listing the folder again.
                    cacheskip1 = 0;
                    var lblresulttext = this.Resources["lblresulttext"] as string;
                    var lblresulttext1 = this.Resources["lblresulttext1"] as string;
                    var btnoptimize2 = this.Resources["btnoptimize2"] as string;
                    cacheresult.Visibility = Visibility.Visible;

                    // Cachetotmb holds a plain number of bytes as text. Two files of 1024 and 2048
                    // bytes leave "3072", which becomes 3072.0 here before ToFileSize formats it.
                    double cachesize = Convert.ToDouble(Cachetotmb.Text);
                    var cachesizetext = ToFileSize(cachesize).ToString();
                    // Here the parentheses hold the file count, for example the btnoptimize2 text
                    // + " (30) " + the size text.
                    cacheresult.SizeText = "" + btnoptimize2 + " (" + Cachefilecount.Content.ToString() + ") " + cachesizetext.ToString();
                    cacheresult.Text = Cachefilecount.Content.ToString() + " " + lblresulttext + cachesizetext + " " + lblresulttext1;
                    CacheCircleload.Visibility = Visibility.Hidden;
                    Cachetotfile.Content = Cachefilecount.Content.ToString();
                    Cachetotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;
                    // Adds this category's count to the running total across categories: 12 before
                    // and 30 files here give 42. The label must hold an integer string, and
                    // Cachework113 writes one.
                    Allcountscan = Allcountscan + int.Parse(Cachefilecount.Content.ToString());


                   
                }



                // Only a run with subscan other than 1 chains on to the next category; when
                // subscan is 1, the summary panels are shown instead.
                if (subscan != 1)
                {
                    // All six flags must exist under the key: GetValue returns null for a missing
                    // name, and ToString on null throws here on the UI thread. A flag counts as
                    // enabled only when its text is exactly "1".
                    RegistryKey templogkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    string searchhistory = templogkey.GetValue("FileSearch").ToString();
                    string logfile = templogkey.GetValue("FileLog").ToString();
                    string prefetch = templogkey.GetValue("FilePrefetch").ToString();
                    string recentfile = templogkey.GetValue("FileRecent").ToString();
                    string errorreport = templogkey.GetValue("FileError").ToString();
                    string thumbcache = templogkey.GetValue("FileThumb").ToString();

                    // The flags are tested in a fixed order: search history, log, prefetch,
                    // recent, error reporting, thumbnail. Only the first enabled one is started
                    // here.
                    if (searchhistory == "1")
                    {
                        // A new worker is created for each start, so the handlers attached below
                        // belong to this instance alone and are never added a second time to an
                        // older worker.
                        SearchHistorywork = new BackgroundWorker();
                        if (!SearchHistorywork.IsBusy)
                        {

                            // Before starting, each branch sets scantype to its own number, from 3
                            // to 8, and zeroes that category's count and size labels so its run
                            // starts from zero. It also tints the tile, shows the spinner and skip
                            // button, resets the ring to 0 and sets the type caption.
                            scantype = 3;
                            Searchfilecount.Content = "0";
                            Searchtotmb.Text = "0";
                            SearchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            SearchCircleload.Visibility = Visibility.Visible;
                            Searchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype2 = this.Resources["lblserchtype2"] as string;
                            searchFiletype.Text = lblserchtype2;

                            // The handlers are attached and WorkerSupportsCancellation is set
                            // before RunWorkerAsync, because DoWork is raised only by that call.
                            // Without cancellation support, CancelAsync from a skip button would
                            // throw InvalidOperationException.
                            SearchHistorywork.DoWork += SearchHistorywork_DoWork;
                            SearchHistorywork.RunWorkerCompleted += SearchHistorywork_RunWorkerCompleted;
                            SearchHistorywork.WorkerSupportsCancellation = true;
                            SearchHistorywork.RunWorkerAsync();

                        }

                    }
                    else if (logfile == "1")
                    {
                        Log = new BackgroundWorker();
                        if (!Log.IsBusy)
                        {
                            scantype = 4;
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype3 = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = lblserchtype3;

                            Log.DoWork += Log_DoWork;
                            Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();
                        }


                    }
                    else if (prefetch == "1")
                    {
                        prefetchwork = new BackgroundWorker();
                        if (!prefetchwork.IsBusy)
                        {
                            scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype4 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserchtype4;

                            prefetchwork.DoWork += PrefetchClean_DoWork;
                            prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();

                        }

                    }
                    else if (recentfile == "1")
                    {
                        RecentFilework = new BackgroundWorker();
                        if (!RecentFilework.IsBusy)
                        {


                            scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype5;

                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }

                    }
                    else if (errorreport == "1")
                    {
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {



                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype6;


                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }

                    }
                    else if (thumbcache == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {

                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype7;

                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }

                    }
                    else
                    {

                        // No category is enabled, so Completework is started in place of a
                        // category worker.
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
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
                    // Subscan run: the outcome is shown as a summary, and the panel depends on
                    // whether the count is "0".
                    if (Cachefilecount.Content == "0")
                    {
                        // Zero files: the finish panel with the notfix marker is shown and
                        // totitem1 is cleared.
                        var status1 = this.Resources["btnscannSummary"] as string;
                        status.Text = status1;
                        cleenresultall.Visibility = Visibility.Collapsed;
                        Finishpanel.Visibility = Visibility.Visible;
                        notfix.Visibility = Visibility.Visible;
                        totitem1.Text = "";
                    }
                    else
                    {
                        var txtitems = this.Resources["txtitems"] as string;
                        var status1 = this.Resources["btnscannSummary"] as string;
                        status.Text = status1;
                        // totitem reads count, space, txtitems; for 30 files, "30 " followed by
                        // the txtitems text.
                        totitem.Text = Cachefilecount.Content.ToString() + " " + txtitems;
                        Summarypanel.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                // When scanstop is 1, the tile is only reset and nothing further starts, so the
                // chain of categories ends here.
                if (scanstop == 1)
                {
                    CacheCircleload.Visibility = Visibility.Hidden;
                    Cachefilecount.Content = "0";
                }
                else
                {
                    // Otherwise the cancel came from the skip button, or the scan failed. The tile
                    // shows the skip marker, and a run of several categories moves on.
                    cacheresult.Visibility = Visibility.Collapsed;
                    CacheSkip.Visibility = Visibility.Visible;
                    CacheCircleload.Visibility = Visibility.Hidden;
                    Cachefilecount.Content = "0";
                    // A subscan run ends through EndSkippedSubscan; the return keeps it from
                    // reading the flags and starting another category.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }

                    // From here the chain continues exactly as after a successful scan, so a
                    // skipped cache step still runs the remaining enabled categories in the same
                    // order. The same rule holds that all six flags must exist.
                    RegistryKey templogkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    string searchhistory = templogkey.GetValue("FileSearch").ToString();
                    string logfile = templogkey.GetValue("FileLog").ToString();
                    string prefetch = templogkey.GetValue("FilePrefetch").ToString();
                    string recentfile = templogkey.GetValue("FileRecent").ToString();
                    string errorreport = templogkey.GetValue("FileError").ToString();
                    string thumbcache = templogkey.GetValue("FileThumb").ToString();

                    if (searchhistory == "1")
                    {
                        SearchHistorywork = new BackgroundWorker();
                        if (!SearchHistorywork.IsBusy)
                        {

                            scantype = 3;
                            Searchfilecount.Content = "0";
                            Searchtotmb.Text = "0";
                            SearchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            SearchCircleload.Visibility = Visibility.Visible;
                            Searchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype2 = this.Resources["lblserchtype2"] as string;
                            searchFiletype.Text = lblserchtype2;

                            SearchHistorywork.DoWork += SearchHistorywork_DoWork;
                            SearchHistorywork.RunWorkerCompleted += SearchHistorywork_RunWorkerCompleted;
                            SearchHistorywork.WorkerSupportsCancellation = true;
                            SearchHistorywork.RunWorkerAsync();

                        }

                    }
                    else if (logfile == "1")
                    {
                        Log = new BackgroundWorker();
                        if (!Log.IsBusy)
                        {
                            scantype = 4;
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype3 = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = lblserchtype3;

                            Log.DoWork += Log_DoWork;
                            Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();
                        }


                    }
                    else if (prefetch == "1")
                    {
                        prefetchwork = new BackgroundWorker();
                        if (!prefetchwork.IsBusy)
                        {
                            scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype4 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserchtype4;

                            prefetchwork.DoWork += PrefetchClean_DoWork;
                            prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();

                        }

                    }
                    else if (recentfile == "1")
                    {
                        RecentFilework = new BackgroundWorker();
                        if (!RecentFilework.IsBusy)
                        {


                            scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype5;

                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }

                    }
                    else if (errorreport == "1")
                    {
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {



                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype6;


                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }

                    }
                    else if (thumbcache == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {

                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            var lblserchtype7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype7;

                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }

                    }
                    else
                    {

                        // Same fallback as in the success path when no category is enabled.
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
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
        /// Lists every file under temp_file_path1, including subfolders. For each file it computes
        /// a 0–100 progress value and posts the file to Cachework113 on the UI thread. Any
        /// exception ends the scan and is passed on to the completion handler by the catch below.
        /// </summary>
        private void Cachework_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // pro is the progress posted to the UI. count is the number of files seen, count2
                // is the file count at which pro next rises, pro1 is the step between those
                // thresholds, and totpro adds up progress for folders under 100 files.
                int count = 0;
                int pro = 0;
                int i = 0;
                int totpro = 0;
                int totpro1 = 0;
                int acon = 0;
                int pro1 = 0;
                int count2 = 0;



                // A missing folder posts nothing and ends without an error, so the completion
                // handler sees a normal finish.
                if (Directory.Exists(temp_file_path1))
                {


                    // The whole list is built before the loop, so the total N is known for the
                    // progress steps; files added to the folder later are not seen.
                    var filecount = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                    if (filecount.Count() != 0)
                    {



                        int counttotcache = filecount.Count();
                        // count2 = N / 100 in integer division, which gives the number of files
                        // per percent. For N = 500 it is 5, and for N under 100 it is 0.
                        count2 = counttotcache / 100;




                        foreach (var file in filecount)
                        {
                            string @FileNames = System.IO.Path.GetFileName(file);
                            count = count + 1;
                            // For N = 500, the first file past 5 (file 6) sets pro to 1, count2 to
                            // 10 and pro1 to 5. Each later crossing adds pro1 to count2 and 1 to
                            // pro, so pro rises at files 6, 11, 16 and so on, and reaches 99 at
                            // file 496. In this branch pro never goes past 100.
                            if (count > count2)
                            {


                                if (acon == 1)
                                {

                                    count2 = pro1 + count2;
                                    if (pro == 100)
                                    {

                                    }
                                    else
                                    {
                                        pro = pro + 1;
                                    }



                                }
                                else
                                {


                                    acon = 1;
                                    pro = pro + 1;
                                    count2 = count2 + count2;
                                    pro1 = counttotcache / 100;
                                }
                            }

                            // Under 100 files count2 is 0, so every file crosses the threshold.
                            // The pro set above is then replaced by a fixed step of 100 / N per
                            // file: for N = 7 the step is 14 and the ring reaches 98, and for N =
                            // 30 the step is 3 and it reaches 90. N is at least 1 here, so there
                            // is no division by zero.
                            if (counttotcache < 100)
                            {
                                int demo = 100 / counttotcache;
                                totpro = totpro + demo;
                                pro = totpro;
                            }
                            // Sleeps 10 ms per file, so the scan takes at least N × 10 ms (five
                            // seconds for 500 files), and the posts to the UI thread are spread
                            // out.
                            Thread.Sleep(10);

                            i = i + 1;
                            double sizez = 0;
                            // Cancellation is checked once per file, after the sleep and before
                            // the post, so the file in hand when the request is seen is not
                            // posted. e.Cancel makes the completion handler see Cancelled.
                            if (Cachework.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            // BeginInvoke queues the update without waiting, so the worker never
                            // blocks on the UI. Posts of the same priority run in the order they
                            // were queued, which keeps the ring and the running total in file
                            // order. The arguments are N, the full path, the file name, the
                            // progress, totpro1, the 1-based index i and sizez.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action<int, string, string, int, int, int, double>)Cachework113, counttotcache, file, @FileNames, pro, totpro1, i, sizez);
                        }
                    }
                    else
                    {
                        var demo = 1;
                        // An existing but empty folder posts one call to Cacheworkdemo1 instead of
                        // any per-file update.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action<int>)((item) =>
                        {
                            Cacheworkdemo1(item);
                        }), demo);


                    }
                }
            }
            catch
            {

                // An exception here, for example from listing a folder that cannot be read, is
                // passed on, so the completion handler receives it in e.Error. The step counts
                // as skipped.
                cacheskip1 = 1;
                var demo = 1;
                // The post is queued before the rethrow, so it reaches the UI thread even though
                // DoWork ends in an error.
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action<int>)((item) =>
                {
                    Cacheworkdemo1(item);
                }), demo);
                throw;
            }



        }

        /// <summary>
        /// Runs on the UI thread for each posted file. It sets Cachefilecount to the total N rather
        /// than a running count, moves the ring to the posted progress, adds the path to
        /// listBoxcacheresult and shows the file name in searchFileName. It then adds the file's
        /// length in bytes to the number kept as text in Cachetotmb.
        /// </summary>
        private void Cachework113(int filecount1, string @file, string f1, int pro2, int pro3, int pro4, double size)
        {
            var fileName1 = System.IO.Path.GetFileName(@file);
            var fullpath = @file.ToString();
            Cachefilecount.Content = filecount1.ToString();
            maincircle.Value = pro2;
            listBoxcacheresult.Items.Add(@file);
            searchFileName.Text = fileName1;
            double Size = 0;
            try
            {

                // The file is measured here, on the UI thread, some time after it was listed. If
                // it is gone or cannot be read, the length is taken as 0, and the file is still
                // listed and counted.
                Size = new FileInfo(@file).Length;


            }
            catch { Size = 0; }
            var bTot1 = Convert.ToDouble(Size) + Convert.ToDouble(Cachetotmb.Text);
            Cachetotmb.Text = bTot1.ToString();
        }

        private void Cacheworkdemo1(int i)
        {

        }

        /// <summary>
        /// Sets cacheskip1 before asking the worker to stop, so the step counts as skipped.
        /// CancelAsync only requests the stop: the loop notices it at its next per-file check, and
        /// the completion handler then takes the cancelled branch, where scanstop decides whether
        /// the next category starts.
        /// </summary>
        private void Cacheskip_Click_1(object sender, RoutedEventArgs e)
        {
            cacheskip1 = 1;
            Cachework.CancelAsync();
        }






    }
}
