/*
 * Starts and stops the main window's cleanup scan. optimizeall reads eight category flags from the
 * registry, resets the result panels and lists, writes ScanCheck "on", plays the Scanopen
 * storyboard and starts a BackgroundWorker. stop_Click_1 cancels the worker chosen by scantype,
 * writes ScanCheck "off", resets the per-category indicators through hide() and plays Scanhide.
 * Fields shared with the rest of the class carry state between these steps: scantype links a
 * started worker to the stop handler, and scan, scanstop and subscan record whether a scan is
 * running. Each worker gets its DoWork and RunWorkerCompleted handlers before RunWorkerAsync, so
 * results come back only through those handlers.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace zenteVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts a scan from the category flags stored under HKCU\SOFTWARE\Soldavio\Protection.
        /// Every exception is swallowed by the empty catch, so a failure part-way leaves the UI in
        /// whatever state it had reached, with no message.
        /// </summary>
        public void optimizeall()
        {
            try
            {

                // The counter is reset before any registry read, so it is zeroed even when no
                // category is enabled or a later step throws.
                Allcountscan = 0;
                // These panel and list resets run before the flag check, so the window shows an
                // empty result view even when no scan is started.
                panelres1244.Visibility = Visibility.Visible;
                panelres123.Visibility = Visibility.Visible;
                panelitemlist.Visibility = Visibility.Collapsed;
                backpanel.Visibility = Visibility.Collapsed;
                listBoxtemp.Visibility = Visibility.Collapsed;
                listBoxcacheresult.Visibility = Visibility.Collapsed;
                listBoxsearchresult.Visibility = Visibility.Collapsed;
                listBoxlogresult.Visibility = Visibility.Collapsed;
                listBoxPrefetchresult.Visibility = Visibility.Collapsed;
                listBoxrecentresult.Visibility = Visibility.Collapsed;
                listBoxerrorresult.Visibility = Visibility.Collapsed;
                listBoxthumbnialresult.Visibility = Visibility.Collapsed;
                useditemmess.Text = "";

                RegistryKey key;
                // If the key is missing, OpenSubKey returns null and the next GetValue throws. If
                // a value is missing, GetValue returns null and ToString throws. Either way
                // control goes to the catch after only the resets above have run.
                key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // Each flag is compared as a string. "0" means off, and only "1" selects a
                // category in the branch chain below.
                var FileTemp = key.GetValue("FileTemp").ToString();
                var FileCache = key.GetValue("FileCache").ToString();
                var FileSearch = key.GetValue("FileSearch").ToString();
                var FileLog = key.GetValue("FileLog").ToString();
                var FilePrefetch = key.GetValue("FilePrefetch").ToString();
                var FileRecent = key.GetValue("FileRecent").ToString();
                var FileError = key.GetValue("FileError").ToString();
                var FileThumb = key.GetValue("FileThumb").ToString();

                // With every flag at "0" nothing more happens: no ScanCheck write, no worker and
                // no animation. Any value other than "0", such as "2", fails this test even though
                // it matches no "1" branch.
                if (FileTemp == "0" && FileCache == "0" && FileSearch == "0" && FileLog == "0" && FilePrefetch == "0" && FileRecent == "0" && FileError == "0" && FileThumb == "0")
                {

                }

                else
                {

                    // The key is opened read-only here just to test whether ScanCheck exists. The
                    // delete then goes through a second, writable handle.
                    var allKeys = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue("ScanCheck");
                    if (allKeys != null)
                    {
                        RegistryKey key1;
                        key1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        // Passing false means DeleteValue does not throw when the value is already
                        // gone.
                        key1.DeleteValue("ScanCheck", false);
                    }
                    // CreateSubKey opens the key writable, or creates it if absent, so the
                    // SetValue below has a writable handle. stop_Click_1 writes "off" to the same
                    // value, so ScanCheck holds whichever of start or stop happened last.
                    RegistryKey rKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    rKey.SetValue("ScanCheck", "on");

                    panelres123.Visibility = Visibility.Visible;
                    panelitemlist.Visibility = Visibility.Collapsed;
                    backpanel.Visibility = Visibility.Collapsed;
                    listBoxtemp.Visibility = Visibility.Collapsed;
                    listBoxcacheresult.Visibility = Visibility.Collapsed;
                    listBoxsearchresult.Visibility = Visibility.Collapsed;
                    listBoxlogresult.Visibility = Visibility.Collapsed;
                    listBoxPrefetchresult.Visibility = Visibility.Collapsed;
                    listBoxrecentresult.Visibility = Visibility.Collapsed;
                    listBoxerrorresult.Visibility = Visibility.Collapsed;
                    listBoxthumbnialresult.Visibility = Visibility.Collapsed;

                    // Emptying every result list stops entries from an earlier scan from mixing
                    // with the new results.
                    listBoxtemp.Items.Clear();
                    listBoxcacheresult.Items.Clear();
                    listBoxsearchresult.Items.Clear();
                    listBoxlogresult.Items.Clear();
                    listBoxPrefetchresult.Items.Clear();
                    listBoxrecentresult.Items.Clear();
                    listBoxerrorresult.Items.Clear();
                    listBoxthumbnialresult.Items.Clear();
                    
                    registry();
                    visiblecheck();
                    
                    // Only the full-scan Stop button is shown. Stopsub is hidden, but both buttons
                    // end up in stop_Click_1.
                    Stopsub.Visibility = System.Windows.Visibility.Hidden;
                    Stop.Visibility = System.Windows.Visibility.Visible;
                    cleenresultall.Visibility = Visibility.Visible;

                    // scan is set to 1 here and back to 0 in stop_Click_1; subscan is cleared at
                    // each full start.
                    subscan = 0;
                    // The as-cast gives null if the resource is missing or not a string, and
                    // status.Text then becomes null rather than throwing.
                    var menuCaption = this.Resources["btnscanning"] as string;
                    status.Text = menuCaption;
                    scanresult.Visibility = Visibility.Visible;
                    Summarypanel.Visibility = Visibility.Hidden;
                    scan = 1;

                    // Scanopen is the opening animation. stop_Click_1 plays the Scanhide resource
                    // as its counterpart.
                    Storyboard sb = this.Resources["Scanopen"] as Storyboard;
                    sb.Begin();

                    FirstWorker = new BackgroundWorker();
                    if (!FirstWorker.IsBusy)
                    {
                        // Both handlers are attached before RunWorkerAsync, because DoWork fires
                        // as soon as the worker starts. RunWorkerCompleted is raised back on the
                        // UI thread when the worker is started from it.
                        FirstWorker.DoWork += new DoWorkEventHandler(FirstWorker_DoWork);
                        FirstWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FirstWorker_RunWorkerCompleted);
                        // This must be true before stop_Click_1 calls CancelAsync; otherwise
                        // CancelAsync throws InvalidOperationException.
                        FirstWorker.WorkerSupportsCancellation = true;
                        FirstWorker.RunWorkerAsync();
                    }
                    else
                    {
                        // The categories are tested in a fixed order: temp, cache, search, log,
                        // prefetch, recent, error, thumbnail. Only the first flag equal to "1"
                        // starts a worker. For example, FileTemp "0", FileCache "1" and FileLog
                        // "1" start Cachework with scantype 2.
                        if (FileTemp == "1")
                        {
                            // temp background
                            tempWorkerClean = new BackgroundWorker();
                            if (!tempWorkerClean.IsBusy)
                            {
                                // The scantype value is the key stop_Click_1 uses to pick the
                                // worker to cancel: 1 is tempWorkerClean, 2 is Cachework, and so
                                // on up to 8 for Thumbnailwork.
                                scantype = 1;
                                scanstop = 0;
                                // hide() clears every category's indicators and counts. Only
                                // afterwards are this category's loader and skip control made
                                // visible again, so the order of these two steps matters.
                                hide();
                                // ColorConverter parses the hex string into a Color on each call,
                                // and the new SolidColorBrush marks this category's row as the
                                // active one.
                                tempback.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));

                                tempfilecount.Content = "0";
                                // The size text is zeroed here separately because hide() resets
                                // only the file-count labels.
                                temptotmb.Text = "0";
                                tempCircleload.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                stopskip.Visibility = Visibility.Visible;
                                var BtnContent = this.Resources["lblserchtype"] as string;
                                searchFiletype.Text = BtnContent;

                                tempWorkerClean.DoWork += new DoWorkEventHandler(tempWorkerClean_DoWork);
                                tempWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(tempWorkerClean_RunWorkerCompleted);
                                tempWorkerClean.WorkerSupportsCancellation = true;
                                tempWorkerClean.RunWorkerAsync();
                            }
                        }
                        else if (FileCache == "1")
                        {
                            //cache background
                            Cachework = new BackgroundWorker();
                            if (!Cachework.IsBusy)
                            {
                                // Unlike the temp branch, this and the later branches do not call
                                // hide() or reset scanstop. They zero only their own row's count
                                // and size labels before starting.
                                scantype = 2;
                                Cachefilecount.Content = "0";
                                Cachetotmb.Text = "0";
                                cache.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                CacheCircleload.Visibility = Visibility.Visible;
                                Cacheskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype1"] as string;
                                searchFiletype.Text = BtnContent;

                                Cachework.DoWork += new DoWorkEventHandler(Cachework_DoWork);
                                Cachework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Cachework_RunWorkerCompleted);
                                Cachework.WorkerSupportsCancellation = true;
                                Cachework.RunWorkerAsync();
                            }
                        }
                        else if (FileSearch == "1")
                        {
                            // search background
                            SearchHistorywork = new BackgroundWorker();
                            if (!SearchHistorywork.IsBusy)
                            {
                                scantype = 3;
                                Searchfilecount.Content = "0";
                                Searchtotmb.Text = "0";
                                SearchFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                SearchCircleload.Visibility = Visibility.Visible;
                                Searchskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype2"] as string;
                                searchFiletype.Text = BtnContent;

                                SearchHistorywork.DoWork += new DoWorkEventHandler(SearchHistorywork_DoWork);
                                SearchHistorywork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchHistorywork_RunWorkerCompleted);
                                SearchHistorywork.WorkerSupportsCancellation = true;
                                SearchHistorywork.RunWorkerAsync();
                            }
                        }
                        else if (FileLog == "1")
                        {
                            // Log background
                            Log = new BackgroundWorker();
                            if (!Log.IsBusy)
                            {
                                scantype = 4;
                                Logfilecount.Content = "0";
                                Logtotmb.Text = "0";
                                LogFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                LogCircleload.Visibility = Visibility.Visible;
                                Logskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype3"] as string;
                                searchFiletype.Text = BtnContent;

                                Log.DoWork += new DoWorkEventHandler(Log_DoWork);
                                Log.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Log_RunWorkerCompleted);
                                Log.WorkerSupportsCancellation = true;
                                Log.RunWorkerAsync();
                            }
                        }
                        else if (FilePrefetch == "1")
                        {
                            //prefetch background
                            prefetchwork = new BackgroundWorker();
                            if (!prefetchwork.IsBusy)
                            {
                                scantype = 5;
                                Prefetchfilecount.Content = "0";
                                Prefetchtotmb.Text = "0";
                                PrefetchFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                PrefetchCircleload.Visibility = Visibility.Visible;
                                Prefetchskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype4"] as string;
                                searchFiletype.Text = BtnContent;

                                prefetchwork.DoWork += new DoWorkEventHandler(PrefetchClean_DoWork);
                                prefetchwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrefetchWorkerClean_RunWorkerCompleted);
                                prefetchwork.WorkerSupportsCancellation = true;
                                prefetchwork.RunWorkerAsync();
                            }
                        }
                        else if (FileRecent == "1")
                        {
                            // Recent file background
                            RecentFilework = new BackgroundWorker();
                            if (!RecentFilework.IsBusy)
                            {
                                scantype = 6;
                                Recentfilecount.Content = "0";
                                Recenttotmb.Text = "0";
                                RecentFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                RecentCircleload.Visibility = Visibility.Visible;
                                Recentskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype5"] as string;
                                searchFiletype.Text = BtnContent;

                                RecentFilework.DoWork += new DoWorkEventHandler(RecentFilework_DoWork);
                                RecentFilework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RecentFilework_RunWorkerCompleted);
                                RecentFilework.WorkerSupportsCancellation = true;
                                RecentFilework.RunWorkerAsync();
                            }
                        }
                        else if (FileError == "1")
                        {
                            //Error Reporting background
                            windowsErrorReportingwork = new BackgroundWorker();
                            if (!windowsErrorReportingwork.IsBusy)
                            {
                                scantype = 7;
                                Errorfilecount.Content = "0";
                                Errortotmb.Text = "0";
                                ErrorFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                ErrorCircleload.Visibility = Visibility.Visible;
                                Errorskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype6"] as string;
                                searchFiletype.Text = BtnContent;

                                windowsErrorReportingwork.DoWork += new DoWorkEventHandler(ErrorReportingClean_DoWork);
                                windowsErrorReportingwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ErrorReportingWorkerClean_RunWorkerCompleted);
                                windowsErrorReportingwork.WorkerSupportsCancellation = true;
                                windowsErrorReportingwork.RunWorkerAsync();
                            }
                        }
                        else if (FileThumb == "1")
                        {
                            //Thumbnail background
                            Thumbnailwork = new BackgroundWorker();
                            if (!Thumbnailwork.IsBusy)
                            {
                                scantype = 8;
                                Thumbnailfilecount.Content = "0";
                                Thumbnailtotmb.Text = "0";
                                ThumbnailFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                                ThumbnailCircleload.Visibility = Visibility.Visible;
                                Thumbnailskip.Visibility = Visibility.Visible;
                                maincircle.Value = 0;
                                var BtnContent = this.Resources["lblserchtype7"] as string;
                                searchFiletype.Text = BtnContent;

                                Thumbnailwork.DoWork += new DoWorkEventHandler(Thumbnailwork_DoWork);
                                Thumbnailwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thumbnailwork_RunWorkerCompleted);
                                Thumbnailwork.WorkerSupportsCancellation = true;
                                Thumbnailwork.RunWorkerAsync();
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Returns every category row to its idle look: Finishpanel, CleenPanel and Summarypanel
        /// are hidden, each file-count label is set to "0", and each row's skip, total, ok, loader
        /// and second skip control is hidden. Hidden, unlike the Collapsed used for the list boxes
        /// in optimizeall, keeps each control's layout slot, so rows do not shift. The totmb size
        /// texts are not touched.
        /// </summary>
        public void hide()
        {
            Finishpanel.Visibility = Visibility.Hidden;
            CleenPanel.Visibility = Visibility.Hidden;
            Summarypanel.Visibility = Visibility.Hidden;
            tempfilecount.Content = "0";
            // tempSkip and stopskip are two different controls of the temp row. The other rows
            // follow the same pair pattern, for example CacheSkip and Cacheskip.
            tempSkip.Visibility = Visibility.Hidden;
            temptotfile.Visibility = Visibility.Hidden;
            tempok.Visibility = Visibility.Hidden;
            tempCircleload.Visibility = Visibility.Hidden;
            stopskip.Visibility = Visibility.Hidden;

            Cachefilecount.Content = "0";
            CacheSkip.Visibility = Visibility.Hidden;
            Cachetotfile.Visibility = Visibility.Hidden;
            Cacheok.Visibility = Visibility.Hidden;
            CacheCircleload.Visibility = Visibility.Hidden;
            Cacheskip.Visibility = Visibility.Hidden;

            Searchfilecount.Content = "0";
            SearchSkip.Visibility = Visibility.Hidden;
            Searchtotfile.Visibility = Visibility.Hidden;
            Searchok.Visibility = Visibility.Hidden;
            SearchCircleload.Visibility = Visibility.Hidden;
            Searchskip.Visibility = Visibility.Hidden;

            Logfilecount.Content = "0";
            LogSkip.Visibility = Visibility.Hidden;
            Logtotfile.Visibility = Visibility.Hidden;
            Logok.Visibility = Visibility.Hidden;
            LogCircleload.Visibility = Visibility.Hidden;
            Logskip.Visibility = Visibility.Hidden;

            Prefetchfilecount.Content = "0";
            PrefetchSkip.Visibility = Visibility.Hidden;
            Prefetchtotfile.Visibility = Visibility.Hidden;
            Prefetchok.Visibility = Visibility.Hidden;
            PrefetchCircleload.Visibility = Visibility.Hidden;
            Prefetchskip.Visibility = Visibility.Hidden;

            Recentfilecount.Content = "0";
            RecentSkip.Visibility = Visibility.Hidden;
            Recenttotfile.Visibility = Visibility.Hidden;
            Recentok.Visibility = Visibility.Hidden;
            RecentCircleload.Visibility = Visibility.Hidden;
            Recentskip.Visibility = Visibility.Hidden;

            Errorfilecount.Content = "0";
            ErrorSkip.Visibility = Visibility.Hidden;
            Errortotfile.Visibility = Visibility.Hidden;
            Errorok.Visibility = Visibility.Hidden;
            ErrorCircleload.Visibility = Visibility.Hidden;
            Errorskip.Visibility = Visibility.Hidden;

            Thumbnailfilecount.Content = "0";
            ThumbnailSkip.Visibility = Visibility.Hidden;
            Thumbnailtotfile.Visibility = Visibility.Hidden;
            Thumbnailok.Visibility = Visibility.Hidden;
            ThumbnailCircleload.Visibility = Visibility.Hidden;
            Thumbnailskip.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Cancels whichever worker scantype names, then records the stop and resets the UI. The
        /// tests are separate ifs rather than else-ifs, but scantype holds a single value, so at
        /// most one worker is cancelled.
        /// </summary>
        private void stop_Click_1(object sender, RoutedEventArgs e)
        {
            if (scantype == 1)
            {
                // CancelAsync only sets CancellationPending. The worker stops when its DoWork
                // checks that flag and returns, so its RunWorkerCompleted handler runs later, not
                // inside this method.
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
            // This mirrors the ScanCheck handling in optimizeall but writes "off". The read-only
            // open tests for the value, and the writable open deletes it without throwing when it
            // is absent.
            var allKeys = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue("ScanCheck");
            if (allKeys != null)
            {
                RegistryKey key1;
                key1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key1.DeleteValue("ScanCheck", false);
            }
            RegistryKey rKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            rKey.SetValue("ScanCheck", "off");
            // hide() runs right after the cancel request, so the indicators reset at once instead
            // of waiting for the worker to finish.
            hide();
            // This handler and RunWorkerCompleted both run on the UI thread, so the cancelled
            // worker's completion handler cannot run until this method returns. By then, scanstop
            // is 1 and scan is 0.
            scanstop = 1;
            scan = 0;

            // Scanhide reverses the Scanopen animation started in optimizeall. onclick() runs
            // last, after the animation has begun.
            Storyboard sb = this.Resources["Scanhide"] as Storyboard;
            sb.Begin();

            onclick();
        }

        /// <summary>
        /// Stop button of a single-category scan (subclick); it stops that scan as stop_Click_1
        /// does.
        /// </summary>
        private void Stopsub_Click_1(object sender, RoutedEventArgs e)
        {
            // The same sender and args are passed through unchanged. stop_Click_1 ignores both and
            // acts only on scantype, so this button stops exactly what the main Stop button would.
            stop_Click_1(sender, e);
        }
    }
}
