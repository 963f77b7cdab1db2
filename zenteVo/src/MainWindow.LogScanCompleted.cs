/*
 * Finishes the log-file stage of a cleanup scan that runs category by category, and hands control
 * to the next category. When the log BackgroundWorker completes, Log_RunWorkerCompleted shows the
 * stage's count and size. It takes them from the worker's labels, or from its own listing of *.log
 * files under Log2 through ListReadableFiles when the count label reads zero. In a run of several
 * categories (subscan not 1), it then reads four flags under the per-user Protection registry key
 * and starts the worker of the first enabled category, or the completion worker if none is
 * enabled. A single-category run shows its finish or summary panel instead, and logskip_Click_1
 * asks the log worker to cancel, which leads to the same hand-off through the cancelled branch.
 */
namespace zenteVo
{
    using Customtool;
    using Microsoft.Win32;
    using Microsoft.Win32.TaskScheduler;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics.Eventing.Reader;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.ServiceProcess;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Markup;
    using System.Windows.Media;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set to 1 when the log stage is skipped from its button or finds no files, and back to 0
        /// whenever this handler shows a result.
        /// </summary>
        private int Logskip1;

        /// <summary>
        /// BackgroundWorker raises this on the thread that called RunWorkerAsync, so when started
        /// from the window it may touch controls directly. It has three outcomes: finished with a
        /// count, finished with a zero count, or cancelled.
        /// </summary>
        private void Log_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before any branch, so the tile is restored whether the stage finished or was
            // cancelled.
            LogFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2A374B"));
            if (!e.Cancelled)
            {
                // A zero in the count label makes the handler list the files again itself to fill
                // in count and size; any other value is used as the worker's result without a new
                // listing.
                if (Logfilecount.Content.ToString() == "0")
                {
                    // The two subscan branches differ only in SizeText: a single-category run
                    // shows the bare size, and other runs prefix it with the btnoptimize4 text and
                    // the count.
                    if (subscan == 1)
                    {
                        // ListReadableFiles returns a finished list, so the repeated Count() calls
                        // do not enumerate again. It throws if Log2 is null. A missing Log2 gives an
                        // empty list, and folders that cannot be read are passed over while the
                        // whole tree is walked.
                        IEnumerable<string> filelog = ListReadableFiles(Log2, "*.log");
                        // When files turn up, both count labels and Allcountscan are overwritten
                        // with the listing's count, not added to as in the worker-result branch
                        // below.
                        if (filelog.Count() != 0)
                        {
                            Logskip1 = 0;
                            LogCircleload.Visibility = Visibility.Hidden;
                            Logtotfile.Content = filelog.Count();
                            Logfilecount.Content = filelog.Count();
                            Logtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            // A missing resource yields null through as, and the string
                            // concatenation below treats null as empty text.
                            string lblresult = this.Resources["lblresulttext"] as string;
                            string lblresult1 = this.Resources["lblresulttext1"] as string;
                            logresult.Visibility = Visibility.Visible;
                            double valuelog3 = SumFileSizes(filelog);
                            String SizeLog3 = ToFileSize(valuelog3).ToString();
                            logresult.SizeText = SizeLog3.ToString();
                            // lblresult is joined to the size with no separator, so any spacing
                            // has to come from the resource text. With 3 files the line reads "3
                            // ", then lblresult, then the size, then a space and lblresult1.
                            logresult.Text = filelog.Count() + " " + lblresult + SizeLog3 + " " + lblresult1;
                            Allcountscan = filelog.Count();
                        }
                        else
                        {
                            // No log files at all: the OK marker replaces the result line, and the
                            // count label is set to the string "0" again.
                            logresult.Visibility = Visibility.Collapsed;
                            LogCircleload.Visibility = Visibility.Hidden;
                            Logok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            Logskip1 = 1;
                            Logfilecount.Content = "0";
                            ui4.DescriptionText = "";
                            int TotalC = 0;
                            // The Protection key must already exist here, since OpenSubKey returns
                            // null for a missing key; it is opened writable so the value can be
                            // deleted.
                            Microsoft.Win32.RegistryKey regtotf = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            // The false argument makes an absent totLog value no error, so this
                            // also works on a first run.
                            regtotf.DeleteValue("totLog", false);
                            regtotf.Close();
                            // CreateSubKey opens the existing key or makes it, and the int TotalC
                            // is stored as a DWORD 0 under totLog.
                            Microsoft.Win32.RegistryKey regtot1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regtot1.SetValue("totLog", TotalC);
                            regtot1.Close();
                        }
                    }
                    else
                    {
                        // Same path as the subscan 1 branch above; only the SizeText format
                        // differs.
                        IEnumerable<string> filelog = ListReadableFiles(Log2, "*.log");
                        if (filelog.Count() != 0)
                        {
                            Logskip1 = 0;
                            LogCircleload.Visibility = Visibility.Hidden;
                            Logtotfile.Content = filelog.Count();
                            Logfilecount.Content = filelog.Count();
                            Logtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            string lblresult = this.Resources["lblresulttext"] as string;
                            string lblresult1 = this.Resources["lblresulttext1"] as string;
                            string lblresults = this.Resources["btnoptimize4"] as string;
                            logresult.Visibility = Visibility.Visible;
                            double valuelog3 = SumFileSizes(filelog);
                            String SizeLog3 = ToFileSize(valuelog3).ToString();
                            // With 3 files this reads the btnoptimize4 text, then " (3) ", then
                            // the formatted size.
                            logresult.SizeText = lblresults + " (" + filelog.Count() + ") " + SizeLog3.ToString();
                            logresult.Text = filelog.Count() + " " + lblresult + SizeLog3 + " " + lblresult1;
                            Allcountscan = filelog.Count();
                        }
                        else
                        {
                            // Same empty-result handling as the subscan 1 branch, including the
                            // reset of totLog to 0 in the registry.
                            logresult.Visibility = Visibility.Collapsed;
                            LogCircleload.Visibility = Visibility.Hidden;
                            Logok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            Logskip1 = 1;
                            Logfilecount.Content = "0";
                            ui4.DescriptionText = "";
                            int TotalC = 0;
                            Microsoft.Win32.RegistryKey regtotf = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regtotf.DeleteValue("totLog", false);
                            regtotf.Close();
                            Microsoft.Win32.RegistryKey regtot1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regtot1.SetValue("totLog", TotalC);
                            regtot1.Close();
                        }
                    }
                }
                else
                {
                    // Result reported by the worker: the count comes from Logfilecount and the
                    // size from the number text in Logtotmb.
                    Logskip1 = 0;
                    LogCircleload.Visibility = Visibility.Hidden;
                    Logtotfile.Content = Logfilecount.Content.ToString();
                    Logtotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;
                    string lblresult = this.Resources["lblresulttext"] as string;
                    string lblresult1 = this.Resources["lblresulttext1"] as string;
                    string lblresults = this.Resources["btnoptimize4"] as string;
                    logresult.Visibility = Visibility.Visible;
                    double valuelog3 = Convert.ToDouble(Logtotmb.Text);
                    String SizeLog3 = ToFileSize(valuelog3).ToString();
                    logresult.SizeText = lblresults + " (" + Logfilecount.Content.ToString() + ") " + SizeLog3.ToString();
                    logresult.Text = Logfilecount.Content.ToString() + " " + lblresult + SizeLog3 + " " + lblresult1;
                    // Added to Allcountscan rather than assigned, so totals from earlier stages
                    // carry over. int.Parse throws if the label is not a whole number. For
                    // example, Allcountscan 10 and a label of 4 give 14.
                    Allcountscan = Allcountscan + int.Parse(Logfilecount.Content.ToString());
                }
                // Runs of several categories go on to the next stage; a single-category run ends
                // in the else branch.
                if (subscan != 1)
                {
                    // All four values must be present, because GetValue returns null for a missing
                    // name and calling ToString on null throws.
                    Microsoft.Win32.RegistryKey regs = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    String value = regs.GetValue("FilePrefetch").ToString();
                    String value1 = regs.GetValue("FileRecent").ToString();
                    String value2 = regs.GetValue("FileError").ToString();
                    String value3 = regs.GetValue("FileThumb").ToString();
                    // The order is fixed as prefetch, recent, error reporting, thumbnails, and
                    // only the first flag equal to "1" starts its worker here. For example,
                    // FilePrefetch "0" and FileRecent "1" start the recent-files worker with
                    // scantype 6, whatever the last two flags hold.
                    if (value == "1")
                    {
                        // A new worker is made for each start, so the handlers attached below go
                        // onto that worker alone.
                        this.prefetchwork = new BackgroundWorker();
                        if (!this.prefetchwork.IsBusy)
                        {
                            // Each stage sets scantype to its own value, 5 to 8, in the same order
                            // as the flags.
                            this.scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            // The count and size are zeroed, the tile gets the running background,
                            // and the loader and skip button show before the worker starts;
                            // maincircle restarts at 0 for the new stage.
                            PrefetchFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility= System.Windows.Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch4 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserch4;
                            // Both handlers and WorkerSupportsCancellation are set before
                            // RunWorkerAsync. Without that setting, CancelAsync on this worker
                            // would throw InvalidOperationException.
                            this.prefetchwork.DoWork += new DoWorkEventHandler(this.PrefetchClean_DoWork);
                            prefetchwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrefetchWorkerClean_RunWorkerCompleted);
                            this.prefetchwork.WorkerSupportsCancellation = true;
                            this.prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (value1 == "1")
                    {
                        // Same start-up as the prefetch stage, with the recent-files controls, the
                        // lblserchtype5 text and scantype 6.
                        this.RecentFilework = new BackgroundWorker();
                        if (!this.RecentFilework.IsBusy)
                        {
                            this.scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = System.Windows.Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserch5;
                            this.RecentFilework.DoWork += new DoWorkEventHandler(this.RecentFilework_DoWork);
                            RecentFilework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RecentFilework_RunWorkerCompleted);
                            this.RecentFilework.WorkerSupportsCancellation = true;
                            this.RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (value2 == "1")
                    {
                        // Same start-up again, for the error-reporting controls, the lblserchtype6
                        // text and scantype 7.
                        this.windowsErrorReportingwork = new BackgroundWorker();
                        if (!this.windowsErrorReportingwork.IsBusy)
                        {
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility= System.Windows.Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserch6;
                            this.windowsErrorReportingwork.DoWork += new DoWorkEventHandler(ErrorReportingClean_DoWork);
                            windowsErrorReportingwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ErrorReportingWorkerClean_RunWorkerCompleted);
                            this.windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            this.windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (value3 == "1")
                    {
                        // Same start-up for the thumbnail controls, the lblserchtype7 text and
                        // scantype 8.
                        this.Thumbnailwork = new BackgroundWorker();
                        if (!this.Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility= System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserch7;
                            this.Thumbnailwork.DoWork += new DoWorkEventHandler(this.Thumbnailwork_DoWork);
                            Thumbnailwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thumbnailwork_RunWorkerCompleted);
                            this.Thumbnailwork.WorkerSupportsCancellation = true;
                            this.Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // No further category is enabled, so the completion worker runs with no
                        // tile, counter or scantype set up.
                        this.Completework = new BackgroundWorker();
                        if (!this.Completework.IsBusy)
                        {
                            this.Completework.DoWork += new DoWorkEventHandler(this.Completework_DoWork);
                            Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                            this.Completework.WorkerSupportsCancellation = true;
                            this.Completework.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    // A single-category run ends here: the first branch shows the same view as
                    // EndSkippedSubscan, and the second shows the summary panel with the count.
                    if (Logfilecount.Content == "0")
                    {
                        string btnscann = this.Resources["btnscannSummary"] as string;
                        status.Text = btnscann;
                        cleenresultall.Visibility = Visibility.Collapsed;
                        Finishpanel.Visibility = System.Windows.Visibility.Visible;
                        notfix.Visibility = System.Windows.Visibility.Visible;
                        totitem1.Text = "";
                    }
                    else
                    {
                        string txtitems = this.Resources["txtitems"] as string;
                        string btnscann = this.Resources["btnscannSummary"] as string;
                        status.Text = btnscann;
                        // With 12 in the count label, totitem reads "12 " followed by the txtitems
                        // text.
                        totitem.Text = Logfilecount.Content.ToString() + " " + txtitems;
                        Summarypanel.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            else
            {
                // With scanstop at 1 the handler only hides the loader and clears the count; no
                // skip marker shows and no later stage starts.
                if (scanstop == 1)
                {
                    LogCircleload.Visibility = Visibility.Hidden;
                    Logfilecount.Content = "0";
                }
                else
                {
                    // Otherwise only this category was skipped. The skip marker shows, the count
                    // is cleared, and the scan moves on as if the stage had ended: a log-only run
                    // ends, a run of several starts the next category.
                    logresult.Visibility = Visibility.Collapsed;
                    LogSkip.Visibility = Visibility.Visible;
                    LogCircleload.Visibility = Visibility.Hidden;
                    Logfilecount.Content = "0";
                    // A single-category run has no next stage, so it closes on the finish view and
                    // returns before the registry flags are read.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }
                    // From here the hand-off matches the one after a finished stage: the same four
                    // flags, read in the same order, with the same worker set-up.
                    Microsoft.Win32.RegistryKey regs = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    String value = regs.GetValue("FilePrefetch").ToString();
                    String value1 = regs.GetValue("FileRecent").ToString();
                    String value2 = regs.GetValue("FileError").ToString();
                    String value3 = regs.GetValue("FileThumb").ToString();
                    if (value == "1")
                    {
                        this.prefetchwork = new BackgroundWorker();
                        if (!this.prefetchwork.IsBusy)
                        {
                            this.scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = System.Windows.Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch4 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = lblserch4;
                            this.prefetchwork.DoWork += new DoWorkEventHandler(this.PrefetchClean_DoWork);
                            prefetchwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrefetchWorkerClean_RunWorkerCompleted);
                            this.prefetchwork.WorkerSupportsCancellation = true;
                            this.prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (value1 == "1")
                    {
                        this.RecentFilework = new BackgroundWorker();
                        if (!this.RecentFilework.IsBusy)
                        {
                            this.scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = System.Windows.Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserch5;
                            this.RecentFilework.DoWork += new DoWorkEventHandler(this.RecentFilework_DoWork);
                            RecentFilework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RecentFilework_RunWorkerCompleted);
                            this.RecentFilework.WorkerSupportsCancellation = true;
                            this.RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (value2 == "1")
                    {
                        this.windowsErrorReportingwork = new BackgroundWorker();
                        if (!this.windowsErrorReportingwork.IsBusy)
                        {
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = System.Windows.Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserch6;
                            this.windowsErrorReportingwork.DoWork += new DoWorkEventHandler(ErrorReportingClean_DoWork);
                            windowsErrorReportingwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ErrorReportingWorkerClean_RunWorkerCompleted);
                            this.windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            this.windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (value3 == "1")
                    {
                        this.Thumbnailwork = new BackgroundWorker();
                        if (!this.Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string lblserch7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserch7;
                            this.Thumbnailwork.DoWork += new DoWorkEventHandler(this.Thumbnailwork_DoWork);
                            Thumbnailwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thumbnailwork_RunWorkerCompleted);
                            this.Thumbnailwork.WorkerSupportsCancellation = true;
                            this.Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        this.Completework = new BackgroundWorker();
                        if (!this.Completework.IsBusy)
                        {
                            this.Completework.DoWork += new DoWorkEventHandler(this.Completework_DoWork);
                            Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                            this.Completework.WorkerSupportsCancellation = true;
                            this.Completework.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logskip1 is set before cancelling. CancelAsync only sets CancellationPending, so the
        /// worker stops when its DoWork notices, and the completion reports Cancelled only if
        /// DoWork sets e.Cancel.
        /// </summary>
        private void logskip_Click_1(object sender, RoutedEventArgs e)
        {
            Logskip1 = 1;
            // CancelAsync throws InvalidOperationException unless Log was created with
            // WorkerSupportsCancellation set to true.
            this.Log.CancelAsync();
        }

        /// <summary>
        /// Ends a single-category run (subscan 1) whose stage was skipped, on the same finish view
        /// as a stage that found nothing.
        /// </summary>
        private void EndSkippedSubscan()
        {
            string btnscann = this.Resources["btnscannSummary"] as string;
            status.Text = btnscann;
            // The combined result list is hidden and the finish panel with the notfix marker is
            // shown; the total line is blanked.
            cleenresultall.Visibility = Visibility.Collapsed;
            Finishpanel.Visibility = System.Windows.Visibility.Visible;
            notfix.Visibility = System.Windows.Visibility.Visible;
            totitem1.Text = "";
        }

        /// <summary>
        /// Lists the files under root that match pattern, including subfolders. A folder that is
        /// missing or cannot be read is passed over instead of ending the listing.
        /// </summary>
        internal static List<string> ListReadableFiles(string root, string pattern)
        {
            // Walks the tree with an explicit stack instead of recursion, so a deep folder tree
            // does not grow the call stack.
            List<string> found = new List<string>();
            Stack<string> dirs = new Stack<string>();
            dirs.Push(root);
            while (dirs.Count > 0)
            {
                // DirectoryNotFoundException and PathTooLongException derive from IOException, so
                // a folder removed during the walk or a path that is too long is passed over like
                // a folder without access.
                string dir = dirs.Pop();
                try
                {
                    // A folder's files are added before its subfolders are queued. If GetFiles
                    // throws, that folder's files and subfolders are both skipped; if
                    // GetDirectories throws, the files already added stay in the list but the
                    // subfolders are lost.
                    found.AddRange(Directory.GetFiles(dir, pattern));
                    // Subfolders pop in the reverse order of listing, so results come depth-first
                    // with the last subfolder first. For example, a root holding a.log and
                    // subfolders X and Y gives a.log, then Y's files, then X's.
                    foreach (string sub in Directory.GetDirectories(dir))
                    {
                        dirs.Push(sub);
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            // The list is complete when returned, so callers may count or walk it more than once
            // without listing the disk again.
            return found;
        }
    }
}
