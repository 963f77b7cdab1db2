/*
 * Reads eight cleaning flags from the current user's registry when an initial background pass
 * finishes, and starts the first category whose flag is "1". That category gets its own new
 * BackgroundWorker, and its tile on the main window is reset and highlighted. The initial pass
 * itself only sleeps and posts twenty empty callbacks to the UI thread. The choice is passed on
 * through the shared scantype field, and the UI counters are cleared before the worker starts,
 * because the DoWork handlers run on a thread-pool thread while these controls belong to the UI
 * thread.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs on the UI thread, so it can touch controls directly. At most one category worker is
        /// started per call: the else-if chain stops at the first flag equal to "1", checked in
        /// this order: temp, cache, search, log, prefetch, recent, error, thumbnail. For example,
        /// with FileTemp "0", FileCache "1" and FileLog "1", only the cache worker starts and
        /// scantype becomes 2.
        /// </summary>
        private void FirstWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is true only if the DoWork handler set e.Cancel before returning, and in
            // that case no category starts.
            if (!e.Cancelled)
            {
                // The key is opened writable, though this method only reads from it. The key must
                // exist, and each of the eight values must exist too: OpenSubKey returns null for
                // a missing key, GetValue returns null for a missing value, and either null makes
                // the lines below throw.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                // Each flag is compared as text, so a value stored as the number 1 also matches
                // once ToString turns it into "1".
                string tempfolderclean = key.GetValue("FileTemp").ToString();
                string cachefolderclean = key.GetValue("FileCache").ToString();
                string seaarchclean = key.GetValue("FileSearch").ToString();
                string logsclean = key.GetValue("FileLog").ToString();
                string prefetchclean = key.GetValue("FilePrefetch").ToString();
                string recentfilesclean = key.GetValue("FileRecent").ToString();
                string errorreportingclean = key.GetValue("FileError").ToString();
                string thumbnailsclean = key.GetValue("FileThumb").ToString();

                // Only the exact string "1" enables a category, so values such as "true" or " 1"
                // are treated as disabled.
                if (tempfolderclean == "1")
                {
                    tempWorkerClean = new BackgroundWorker();

                    if (!tempWorkerClean.IsBusy)
                    {
                        // scantype records which category is running, numbered 1 to 8 down this
                        // chain. Only this temp branch also resets scanstop and calls hide().
                        scantype = 1; scanstop = 0;
                        hide();

                        // The color string is parsed into a Color on every start, and the active
                        // tile's background is set to that shade.
                        tempback.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        tempfilecount.Content = "0";
                        temptotmb.Text = "0";
                        tempCircleload.Visibility = Visibility.Visible;
                        maincircle.Value = 0;
                        stopskip.Visibility = Visibility.Visible;
                        // The "as" cast returns null when the resource is missing or is not a
                        // string, and that null is assigned to the label text as-is.
                        string reslchtype = Resources["lblserchtype"] as string;
                        searchFiletype.Text = reslchtype;

                        // Handlers are attached to the worker created just above, so each start
                        // holds exactly one subscription per event. WorkerSupportsCancellation
                        // must be true before anything calls CancelAsync on this worker, or that
                        // call throws InvalidOperationException.
                        tempWorkerClean.DoWork += tempWorkerClean_DoWork;
                        tempWorkerClean.RunWorkerCompleted += tempWorkerClean_RunWorkerCompleted;
                        tempWorkerClean.WorkerSupportsCancellation = true;
                        // RunWorkerAsync returns at once. From here on, tempWorkerClean_DoWork
                        // runs off the UI thread, and its completion handler runs back on it.
                        tempWorkerClean.RunWorkerAsync();
                    }
                }

                else if (cachefolderclean == "1")
                {
                    // Same sequence as the temp branch, with scantype 2 and the cache tile. Unlike
                    // the temp branch, it leaves scanstop unchanged and does not call hide().
                    Cachework = new BackgroundWorker();

                    if (!Cachework.IsBusy)
                    {
                        // The cache, search, log, prefetch, recent, error and thumbnail branches
                        // each set only scantype, from 2 up to 8.
                        scantype = 2;

                        Cachefilecount.Content = "0";
                        Cachetotmb.Text = "0";
                        cache.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        CacheCircleload.Visibility = Visibility.Visible;
                        Cacheskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;
                        string reslchtype = Resources["lblserchtype1"] as string;
                        searchFiletype.Text = reslchtype;

                        Cachework.DoWork += Cachework_DoWork;
                        Cachework.RunWorkerCompleted += Cachework_RunWorkerCompleted;
                        Cachework.WorkerSupportsCancellation = true;
                        Cachework.RunWorkerAsync();
                    }
                }

                else if (seaarchclean == "1")
                {
                    // Search-history category, scantype 3. It follows the cache branch's sequence
                    // with its own tile, labels and handlers.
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
                        string reslchtype = Resources["lblserchtype2"] as string;
                        searchFiletype.Text = reslchtype;

                        SearchHistorywork.DoWork += SearchHistorywork_DoWork;
                        SearchHistorywork.RunWorkerCompleted += SearchHistorywork_RunWorkerCompleted;
                        SearchHistorywork.WorkerSupportsCancellation = true;
                        SearchHistorywork.RunWorkerAsync();
                    }
                }

                else if (logsclean == "1")
                {
                    // Log category, scantype 4. This reassigns the Log field to a fresh worker on
                    // each start.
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
                        string reslchtype = Resources["lblserchtype3"] as string;
                        searchFiletype.Text = reslchtype;

                        Log.DoWork += Log_DoWork;
                        Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                        Log.WorkerSupportsCancellation = true;
                        Log.RunWorkerAsync();
                    }
                }

                else if (prefetchclean == "1")
                {
                    // Prefetch category, scantype 5. Its handler names differ in style from the
                    // field name, but they are wired the same way.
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
                        string reslchtype = Resources["lblserchtype4"] as string;
                        searchFiletype.Text = reslchtype;

                        prefetchwork.DoWork += PrefetchClean_DoWork;
                        prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                        prefetchwork.WorkerSupportsCancellation = true;
                        prefetchwork.RunWorkerAsync();
                    }
                }

                else if (recentfilesclean == "1")
                {
                    // Recent-files category, scantype 6.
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
                        string reslchtype = Resources["lblserchtype5"] as string;
                        searchFiletype.Text = reslchtype;

                        RecentFilework.DoWork += RecentFilework_DoWork;
                        RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                        RecentFilework.WorkerSupportsCancellation = true;
                        RecentFilework.RunWorkerAsync();
                    }
                }

                else if (errorreportingclean == "1")
                {
                    // Error-reporting category, scantype 7.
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
                        string reslchtype = Resources["lblserchtype6"] as string;
                        searchFiletype.Text = reslchtype;

                        windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                        windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                        windowsErrorReportingwork.WorkerSupportsCancellation = true;
                        windowsErrorReportingwork.RunWorkerAsync();
                    }
                }

                else if (thumbnailsclean == "1")
                {
                    // Thumbnail category, scantype 8. This is the last fallback, so it starts only
                    // when all seven earlier flags differ from "1".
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
                        string reslchtype = Resources["lblserchtype7"] as string;
                        searchFiletype.Text = reslchtype;

                        Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                        Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                        Thumbnailwork.WorkerSupportsCancellation = true;
                        Thumbnailwork.RunWorkerAsync();
                    }
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread and touches the UI only through the dispatcher. The whole body
        /// sits inside a try, so an exception from the loop is dropped here instead of reaching
        /// RunWorkerCompleted through e.Error.
        /// </summary>
        private void FirstWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                
                // Twenty iterations post indices 0 through 19.
                for (int i = 0; i < 20; i++)
                {
                    // Thread.Sleep(1) waits at least one millisecond, and often longer because of
                    // the system timer resolution. So the loop takes at least about 20 ms in
                    // total, and this pause is the only pacing between posts.
                    Thread.Sleep(1);
                    FirstWorker11 del = new FirstWorker11(FirstWorker113);
                    // BeginInvoke queues the delegate on the UI thread of tempfilecount and
                    // returns without waiting. The int is boxed to object to match the params
                    // argument, and the dispatcher unboxes it when calling FirstWorker113.
                    tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, del, (object)i);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Called on the UI thread once for each posted index. All posts share Normal priority, so
        /// they arrive in order from 0 to 19, and the body does nothing with i.
        /// </summary>
        private void FirstWorker113(int i)
        {
           
        }
    }
}
