/*
 * Scans the folder held in prefetch for .pf files on a BackgroundWorker, sends each file found to
 * the UI, and when the worker ends shows the file count and total size, then starts the next
 * enabled cleanup scan. PrefetchClean_DoWork walks the files, works out a percentage and posts
 * each file through the dispatcher to PrefetchWorkerClean113. That method adds the file to the
 * result list and adds its byte length to a running total kept in Prefetchtotmb.Text.
 * PrefetchWorkerClean_RunWorkerCompleted reads that label state back to build the summary text,
 * and adds the item count to Allcountscan, which gathers the count across scans. With subscan at 1
 * only this category runs and a summary panel ends the run; otherwise flags under the current
 * user's Protection registry key choose whether recent files, error reports or thumbnails are
 * scanned next, or the completion worker starts.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using System.Timers;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Management;
using zenteVo.Customtool;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Threading;

#endregion

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Datatemp step2
        /// <summary>
        /// Runs after PrefetchClean_DoWork returns and turns the shared labels into the result
        /// view. It then either ends a single-category run or starts the next category's worker.
        /// Cancelled runs are split into a full stop (scanstop 1) and a skip of this step only.
        /// </summary>
        private void PrefetchWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Puts the category tile back to its idle colour; the tile of the next category is set
            // to #454D73 below while that category scans.
            PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            // Cancelled is true only when DoWork set e.Cancel after a cancellation request. DoWork
            // swallows its own exceptions, so a failed scan reaches this branch like one that
            // found nothing.
            if (!e.Cancelled)
            {
                // The label stays "0" when DoWork posted no file (empty or missing folder, or a
                // caught exception). The folder is then listed again here to choose between a
                // result and the "already fast" state.
                if (Prefetchfilecount.Content == "0")
                {
                    if (subscan == 1)
                    {
                        // The file list is built again here, and in this branch its size is summed
                        // directly from the list rather than taken from Prefetchtotmb.
                        IEnumerable<string> Files = ListReadableFiles(prefetch, "*.pf");
                        if (Files.Count() != 0)
                        {
                            prefetchskip1 = 0;

                            string lblresulttext = this.Resources["lblresulttext"] as string;
                            string lblresulttext1 = this.Resources["lblresulttext1"] as string;

                            Prefetchresult.Visibility = Visibility.Visible;

                            Double tottemp221 = SumFileSizes(Files);
                            var readsize44 = ToFileSize(tottemp221).ToString();
                            Prefetchresult.SizeText = readsize44.ToString();
                            // The count is stored as an int here, while other branches store it as
                            // a string.
                            Prefetchfilecount.Content = Files.Count();
                            Prefetchresult.Text = Files.Count() + " " + lblresulttext + readsize44 + " " + lblresulttext1;
                            PrefetchCircleload.Visibility = Visibility.Hidden;

                            Prefetchtotfile.Content = Files.Count();
                            Prefetchtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;

                            // Assignment, not addition: in a single-category run this is the only
                            // count, whereas the other branches add to the total from earlier
                            // scans.
                            Allcountscan = Files.Count();
                        }
                        else
                        {
                            // No readable .pf file: results are hidden and the "already fast"
                            // marker is shown instead.
                            Prefetchresult.Visibility = Visibility.Collapsed;
                            PrefetchCircleload.Visibility = Visibility.Hidden;

                            //Windows is already fast
                            Prefetchok.Visibility = Visibility.Visible;

                            maincircle.Value = 100;

                            // prefetchskip1 is 1 whenever there is nothing to clean here, and it
                            // is set back to 0 whenever results are shown.
                            prefetchskip1 = 1;

                            Prefetchfilecount.Content = "0";
                            ui5.DescriptionText = "";
                            int totprefetch = 0;
                            // The Protection key must already exist, because OpenSubKey returns
                            // null for a missing key. DeleteValue with false does not throw when
                            // totprefetch is absent.
                            RegistryKey removetotprefetch = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            removetotprefetch.DeleteValue("totprefetch", false);
                            removetotprefetch.Close();

                            // CreateSubKey opens the key or creates it, so totprefetch is written
                            // back as a DWORD 0 after the delete.
                            RegistryKey Fileprefetch = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            Fileprefetch.SetValue("totprefetch", totprefetch);
                            Fileprefetch.Close();
                        }

                    }
                    else
                    {
                        IEnumerable<string> Files = ListReadableFiles(prefetch, "*.pf");
                        if (Files.Count() != 0)
                        {
                            prefetchskip1 = 0;

                            string lblresulttext = this.Resources["lblresulttext"] as string;
                            string lblresulttext1 = this.Resources["lblresulttext1"] as string;
                            string btnoptimize5 = this.Resources["btnoptimize5"] as string;

                            Prefetchresult.Visibility = Visibility.Visible;
                            // Prefetchtotmb.Text holds the running byte total built up by
                            // PrefetchWorkerClean113 and must parse as a number. The size
                            // therefore comes from that total, while the count comes from the
                            // fresh listing.
                            Double tottemp221 = Convert.ToDouble(Prefetchtotmb.Text);
                            var readsize44 = ToFileSize(tottemp221).ToString();
                            // For example, with 12 files this gives the button label, then " (12)
                            // ", then the formatted size.
                            Prefetchresult.SizeText = btnoptimize5 + " (" + Files.Count() + ") " + readsize44.ToString();
                            Prefetchresult.Text = Files.Count().ToString() + " " + lblresulttext + readsize44 + " " + lblresulttext1;
                            PrefetchCircleload.Visibility = Visibility.Hidden;

                            Prefetchtotfile.Content = Files.Count().ToString();
                            Prefetchtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;

                            // Adds this category's count to the total gathered by earlier scans in
                            // the run.
                            Allcountscan = Allcountscan + int.Parse(Files.Count().ToString());
                        }
                        else
                        {
                            Prefetchresult.Visibility = Visibility.Collapsed;
                            PrefetchCircleload.Visibility = Visibility.Hidden;

                            //Windows is already fast
                            Prefetchok.Visibility = Visibility.Visible;

                            maincircle.Value = 100;

                            prefetchskip1 = 1;

                            Prefetchfilecount.Content = "0";
                            ui5.DescriptionText = "";
                            int totprefetch = 0;
                            RegistryKey removetotprefetch = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            removetotprefetch.DeleteValue("totprefetch", false);
                            removetotprefetch.Close();

                            RegistryKey Fileprefetch = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            Fileprefetch.SetValue("totprefetch", totprefetch);
                            Fileprefetch.Close();
                        }
                    }
                }
                else
                {
                    // DoWork reported files, so the count and size both come from the labels it
                    // filled rather than from a new listing.
                    prefetchskip1 = 0;

                    string lblresulttext = this.Resources["lblresulttext"] as string;
                    string lblresulttext1 = this.Resources["lblresulttext1"] as string;
                    string btnoptimize5 = this.Resources["btnoptimize5"] as string;

                    Prefetchresult.Visibility = Visibility.Visible;
                    Double tottemp221 = Convert.ToDouble(Prefetchtotmb.Text);
                    var readsize44 = ToFileSize(tottemp221).ToString();
                    // Prefetchfilecount holds the total file count that DoWork sent with each
                    // update. With 250 files it reads "250" from the first update on.
                    Prefetchresult.SizeText = btnoptimize5 + " (" + Prefetchfilecount.Content.ToString() + ") " + readsize44.ToString();
                    Prefetchresult.Text = Prefetchfilecount.Content.ToString() + " " + lblresulttext + readsize44 + " " + lblresulttext1;
                    PrefetchCircleload.Visibility = Visibility.Hidden;

                    Prefetchtotfile.Content = Prefetchfilecount.Content.ToString();
                    Prefetchtotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;

                    // int.Parse needs a plain number; this holds because the label was set from
                    // i.ToString() in PrefetchWorkerClean113.
                    Allcountscan = Allcountscan + int.Parse(Prefetchfilecount.Content.ToString());
                }

                // In a multi-category run the next category is chosen from registry flags, and
                // only the first enabled one is started here.
                if (subscan != 1)
                {
                    RegistryKey scanfilecheck = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    // All three flags must exist under the key: GetValue returns null for a
                    // missing value, and ToString on that throws.
                    var recentfilecheck = scanfilecheck.GetValue("FileRecent").ToString();
                    var thumbnailfilecheck = scanfilecheck.GetValue("FileThumb").ToString();
                    var errorfilecheck = scanfilecheck.GetValue("FileError").ToString();

                    // Priority order is recent files, then error reports, then thumbnails; a flag
                    // counts as enabled only when it reads "1".
                    if (recentfilecheck == "1")
                    {
                        // Each category gets a new worker with its handlers attached before
                        // RunWorkerAsync. WorkerSupportsCancellation is set so that its skip
                        // button can call CancelAsync.
                        RecentFilework = new BackgroundWorker();
                        if (!RecentFilework.IsBusy)
                        {

                            scantype = 6;

                            // The next category's counters are reset to "0" before its worker
                            // starts, because its own size label is parsed as a number.
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;

                            // The shared progress ring starts again from 0 for the next category.
                            maincircle.Value = 0;
                            string lblserchtype5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype5;

                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (errorfilecheck == "1")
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
                            string lblserchtype6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype6;

                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();

                        }
                    }
                    else if (thumbnailfilecheck == "1")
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
                            string lblserchtype7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype7;

                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();

                        }
                    }
                    else
                    {
                        // No further category is enabled, so the completion worker runs next.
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
                    // Single-category run: it ends here with either the "nothing to fix" panel or
                    // a summary of the items found.
                    if (Prefetchfilecount.Content == "0")
                    {
                        string lblscanFinish = this.Resources["btnscannSummary"] as string;
                        status.Text = lblscanFinish;
                        cleenresultall.Visibility = Visibility.Collapsed;

                        Finishpanel.Visibility = Visibility.Visible;
                        notfix.Visibility = Visibility.Visible;
                        totitem1.Text = "";
                    }
                    else
                    {
                        string lblFinishitems = this.Resources["txtitems"] as string;
                        string lblscanFinish = this.Resources["btnscannSummary"] as string;
                        status.Text = lblscanFinish;
                        // For example, with 12 files found this reads "12" followed by the
                        // txtitems resource text.
                        totitem.Text = Prefetchfilecount.Content.ToString() + " " + lblFinishitems;
                        Summarypanel.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                // scanstop 1 means the whole run was stopped. The step is only reset, with no skip
                // marker and no next category.
                if (scanstop == 1)
                {
                    PrefetchCircleload.Visibility = Visibility.Hidden;
                    Prefetchfilecount.Content = "0";
                }
                else
                {
                    // A user skip of this step: it is marked skipped, and a run of several
                    // categories continues with the next enabled scan.
                    Prefetchresult.Visibility = Visibility.Collapsed;

                    PrefetchSkip.Visibility = Visibility.Visible;
                    PrefetchCircleload.Visibility = Visibility.Hidden;
                    Prefetchfilecount.Content = "0";
                    // A skipped single-category run is closed by EndSkippedSubscan. The return
                    // keeps the chaining below from starting another category.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }

                    // Same chaining as in the finished path, so skipping this step still lets the
                    // next enabled category run.
                    RegistryKey scanfilecheck = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var recentfilecheck = scanfilecheck.GetValue("FileRecent").ToString();
                    var thumbnailfilecheck = scanfilecheck.GetValue("FileThumb").ToString();
                    var errorfilecheck = scanfilecheck.GetValue("FileError").ToString();

                    if (recentfilecheck == "1")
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
                            string lblserchtype5 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = lblserchtype5;

                            RecentFilework.DoWork += RecentFilework_DoWork;
                            RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (errorfilecheck == "1")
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
                            string lblserchtype6 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = lblserchtype6;

                            windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();

                        }
                    }
                    else if (thumbnailfilecheck == "1")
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
                            string lblserchtype7 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = lblserchtype7;

                            Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();

                        }
                    }
                    else
                    {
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
        /// Runs on the worker thread and touches no control directly. Every UI change is posted
        /// through tempfilecount's dispatcher, and cancellation is polled once per file.
        /// </summary>
        void PrefetchClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0;
                int safe = 0;
                int counttot = 0;


                int ListBox44res = 0;

                int TotalValue = 0;

                int rndat44 = 0;
                int tottemp221 = 0;
                int refer998 = 0;
                int counter = 0;

                // A missing folder posts nothing, so the completed handler sees the counter still
                // at "0".
                if (Directory.Exists(prefetch))
                {
                    // GetFiles also searches subfolders and throws on access errors; that
                    // exception is caught at the bottom and handled as an empty result.
                    IEnumerable<string> Files = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                    if (Files.Count() != 0)
                    {
                        int fileedd = Files.Count();
                        // refer998 starts as the number of files per percent, rounded down; for
                        // example, 500 files gives 5.
                        refer998 = fileedd / 100;

                        foreach (string @file in Files)
                        {
                            string f1 = Path.GetFileName(@file);
                            count++;
                            // The 10 ms pause per file paces the updates; for example, 500 files
                            // take at least five seconds.
                            System.Threading.Thread.Sleep(10);

                            // With 500 files the first pass past 5 raises progress to 1 and moves
                            // the threshold to 10. After that each pass adds TotalValue (5), so
                            // progress rises by one every 5 files and is capped at 100.
                            if (count > refer998)
                            {
                                if (safe == 1)
                                {
                                    refer998 = TotalValue + refer998;
                                    if (ListBox44res == 100)
                                    {
                                        ListBox44res = 100;
                                    }
                                    else
                                    {
                                        ListBox44res = ListBox44res + 1;
                                    }
                                }
                                else
                                {
                                    safe = 1;
                                    ListBox44res = ListBox44res + 1;
                                    refer998 = refer998 + refer998;

                                    TotalValue = fileedd / 100;
                                }



                            }
                            // For fewer than 100 files the threshold logic is overridden by a
                            // fixed integer step. With 30 files the step is 3, so progress reaches
                            // 90; with 7 files the step is 14, giving 98. The completed handler
                            // then sets the ring to 100.
                            if (fileedd < 100)
                            {
                                int reffer = 100 / fileedd;
                                counttot = counttot + reffer;
                                ListBox44res = counttot;
                            }

                            counter++;
                            // Checked before this file is posted, so files already sent to the
                            // list stay there after a skip or stop.
                            if (prefetchwork.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            PrefetchWorkerClean1 d = new PrefetchWorkerClean1(PrefetchWorkerClean113);

                            // Arguments map in order to the updater: the total file count, the
                            // full path, the file name, the percentage, rndat44, the running
                            // counter and tottemp221.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, fileedd, (object)file, (string)f1, ListBox44res, rndat44, counter, tottemp221);

                        }
                    }
                    else
                    {
                        // Empty folder: a no-op update is posted, and the completed handler does
                        // the "nothing found" work.
                        int cleenss1 = 1;
                        PrefetchWorkerClean1demo d = new PrefetchWorkerClean1demo(PrefetchWorkerClean1demo1);

                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, cleenss1);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure ends the worker normally instead of raising an error, so
                // RunWorkerCompleted sees neither Cancelled nor Error.
                int cleenss1 = 1;
                PrefetchWorkerClean1demo d = new PrefetchWorkerClean1demo(PrefetchWorkerClean1demo1);

                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, cleenss1);
            }
        }

        /// <summary>
        /// Runs on the UI thread, in the order DoWork posted, so the read-add-write of the running
        /// byte total below never overlaps itself.
        /// </summary>
        private void PrefetchWorkerClean113(int i, string file, string f1, int pro, int pro1, int filecount, double size)
        {
            var poss1 = Path.GetFileName(file);

            // i is the total file count, not the position of this file, so the label shows the
            // final count from the first update on.
            Prefetchfilecount.Content = i.ToString();
            maincircle.Value = pro;

            // The list keeps full paths, while searchFileName shows just the name of the file now
            // being handled.
            listBoxPrefetchresult.Items.Add(@file);
            searchFileName.Text = poss1;
            double filesize = 0;
            // A file that vanished or cannot be read after listing counts as 0 bytes, while it
            // still counts as a file.
            try
            {
                filesize = new System.IO.FileInfo(file).Length;
            }
            catch
            {
                filesize = 0;
            }
            // Prefetchtotmb.Text is parsed, increased and written back as the running byte total;
            // the completed handler later formats it with ToFileSize.
            double tottemp = Convert.ToDouble(filesize) + Convert.ToDouble(Prefetchtotmb.Text);
            Prefetchtotmb.Text = tottemp.ToString();
        }

        /// <summary>
        /// Target for the empty and failed cases; it changes nothing, so the labels keep their
        /// starting values.
        /// </summary>
        private void PrefetchWorkerClean1demo1(int i)
        {
        }
        #endregion

        #region Prefetch skip
        /// <summary>
        /// Marks the step skipped and only requests cancellation. DoWork stops at its next file
        /// check, and the completed handler then moves on to the next scan unless scanstop or
        /// subscan is 1.
        /// </summary>
        private void Prefetchskip_Click_1(object sender, RoutedEventArgs e)
        {
            // Set before cancellation so that the flag already marks the step as skipped when the
            // completed handler runs.
            prefetchskip1 = 1;
            // CancelAsync only sets CancellationPending; the worker stops at its next per-file
            // check, which can be up to one file and its pause later.
            prefetchwork.CancelAsync();
        }
        #endregion




    }
}
