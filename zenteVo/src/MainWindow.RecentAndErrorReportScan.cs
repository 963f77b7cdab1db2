/*
 * Runs the recent-files scan step and finishes it and the Windows error-report step of a scan that
 * runs one step after another on BackgroundWorkers. RecentFilework_DoWork walks the folder on a
 * worker thread. For each file it posts an update to the UI thread, which adds the path to a list
 * box and adds the file's length to a byte total kept as label text. Each completion handler reads
 * those labels back, or recounts the folder when none arrived. It then stores a zero total in the
 * registry for an empty folder, updates Allcountscan and the result tile, and reads the FileError
 * and FileThumb registry flags to start the next enabled step or Completework. The subscan and
 * scanstop fields decide whether the chain goes on, shows a summary, or stops.
 */
#pragma warning disable CS0168

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows;

using Microsoft.Win32;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Collections;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using CircularProgressBar;
using zenteVo.Customtool;
using Microsoft.Win32.TaskScheduler;


namespace zenteVo
{
    public partial class MainWindow : Window
    {
        //\\1. OPTIMIZE
        #region OPTIMIZE
        private void RecentFilework_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the idle tile color. Each step starter below paints its own tile #454D73
            // while that step runs, so this marks the recent-files step as finished.
            RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));

            // A normal finish includes an empty or missing folder. A cancelled finish covers the
            // skip button, a stop, and any exception caught in DoWork, which sets e.Cancel.
            if (!e.Cancelled)
            {
                // Compares the label content with the string "0". That is the case when the worker
                // posted no per-file updates, so the handler recounts the folder itself instead of
                // using the worker's totals.
                if (Recentfilecount.Content == "0")
                {
                    // With subscan at 1 only this step runs. The two branches differ only in how
                    // SizeText is built, and later no next step is chained.
                    if (subscan == 1)
                    {
                        // This recount runs on the UI thread, so a missing recent_path counts as
                        // an empty folder.
                        var dire = ListReadableFiles(recent_path, "*.*");
                        // Count() is taken again for each use here, and every use must see the
                        // same number for the label, the text and Allcountscan to agree.
                        if (dire.Count() != 0)
                        {

                            Recentfilecount.Content = dire.Count();
                            RecentFileskip1 = 0;

                            var t = Resources["lblresulttext"] as string;
                            var t1 = Resources["lblresulttext1"] as string;

                            recentresult.Visibility = System.Windows.Visibility.Visible;
                            // SumFileSizes totals the listed files' sizes and ToFileSize turns the
                            // number into display text. No Recenttotmb value is used on this path.
                            double s = SumFileSizes(dire);
                            String text = ToFileSize(s).ToString();
                            recentresult.SizeText = text.ToString();
                            // Builds the line as count, space, lblresulttext, size, space,
                            // lblresulttext1. There is no space between the first resource text
                            // and the size, so 12 files of "3 MB" read "12 " + t + "3 MB " + t1.
                            recentresult.Text = dire.Count() + " " + t + text + " " + t1;

                            RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Recenttotfile.Content = dire.Count();
                            Recenttotfile.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            // This assigns Allcountscan rather than adding to it, unlike the
                            // branch that uses the worker's labels.
                            Allcountscan = dire.Count();
                        }
                        else
                        {
                            // Nothing found: shows the Recentok mark and sets RecentFileskip1 to
                            // 1, the same flag the skip button and the worker's catch set.
                            recentresult.Visibility = System.Windows.Visibility.Collapsed;
                            RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Recentok.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            RecentFileskip1 = 1;
                            Recentfilecount.Content = "0";
                            ui6.DescriptionText = "";
                            // The zero is typed Int32, so SetValue stores it as a REG_DWORD under
                            // totrecent.
                            Int32 count1;
                            count1 = 0;
                            // OpenSubKey returns null when the key is missing, so
                            // SOFTWARE\Soldavio\Protection must already exist. DeleteValue with
                            // false does not throw if totrecent is absent.
                            RegistryKey key3 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key3.DeleteValue("totrecent", false);
                            key3.Close();
                            // CreateSubKey opens the key for writing if it exists or creates it,
                            // so the rewrite of totrecent does not depend on the earlier handle.
                            var registryKey1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            registryKey1.SetValue("totrecent", count1);
                            registryKey1.Close();
                        }
                    }
                    else
                    {
                        // Same recount as the subscan branch. Only the wording of SizeText
                        // differs.
                        var dire = ListReadableFiles(recent_path, "*.*");
                        if (dire.Count() != 0)
                        {
                            Recentfilecount.Content = dire.Count();
                            RecentFileskip1 = 0;
                            var t = Resources["lblresulttext"] as string;
                            var t1 = Resources["lblresulttext1"] as string;
                            var selectfiletype = Resources["btnoptimize6"] as string;

                            recentresult.Visibility = System.Windows.Visibility.Visible;
                            double s = SumFileSizes(dire);
                            String text = ToFileSize(s).ToString();
                            // Prefixes the size with the btnoptimize6 resource text and puts the
                            // size both in parentheses and after them.
                            recentresult.SizeText = selectfiletype + " (" + text.ToString() + ") " + text.ToString();
                            recentresult.Text = dire.Count() + " " + t + text + " " + t1;
                            RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Recenttotfile.Content = dire.Count();
                            Recenttotfile.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            Allcountscan = dire.Count();
                        }
                        else
                        {
                            recentresult.Visibility = System.Windows.Visibility.Collapsed;
                            RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Recentok.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            RecentFileskip1 = 1;
                            Recentfilecount.Content = "0";
                            ui6.DescriptionText = "";
                            Int32 count;
                            count = 0;
                            RegistryKey key4 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key4.DeleteValue("totrecent", false);
                            key4.Close();
                            var registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            registryKey.SetValue("totrecent", count);
                            registryKey.Close();
                        }
                    }
                }
                else
                {
                    // The worker did report files, so the totals come from the labels the per-file
                    // updates filled, with no second pass over the disk.
                    RecentFileskip1 = 0;
                    var t = Resources["lblresulttext"] as string;
                    var t1 = Resources["lblresulttext1"] as string;
                    var selectfiletype = Resources["btnoptimize6"] as string;

                    recentresult.Visibility = System.Windows.Visibility.Visible;
                    double s = System.Convert.ToDouble(Recenttotmb.Text);
                    String text = ToFileSize(s).ToString();
                    // Here the parentheses hold the file count, not the size as in the recount
                    // branches.
                    recentresult.SizeText = selectfiletype + " (" + Recentfilecount.Content.ToString() + ") " + text.ToString();
                    recentresult.Text = Recentfilecount.Content.ToString() + " " + t + text + " " + t1;
                    // int.Parse needs the label to hold a plain integer.
                    // RecentFileworkDelegateLabel21 writes it with Int32.ToString, which gives
                    // one.
                    Allcountscan += int.Parse(Recentfilecount.Content.ToString());

                    RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Recenttotfile.Content = Recentfilecount.Content.ToString();
                    Recenttotfile.Visibility = System.Windows.Visibility.Visible;
                    maincircle.Value = 100;
                }

                //
                //Error reporting
                //
                if (!(subscan == 1))
                {
                    var registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var key = registryKey.GetValue("FileError").ToString();
                    var key2 = registryKey.GetValue("FileThumb").ToString();


                    // FileError is checked first and only one next step is started. The thumbnail
                    // step is reached from here only when the error step is off. Otherwise the
                    // error step's own completion handler checks FileThumb later.
                    if (key == "1")
                    {
                        // Handlers must be attached before RunWorkerAsync so that the scan and its
                        // completion are wired when the worker starts.
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {
                            // scantype 7 marks the error-report step as current, and the thumbnail
                            // starter uses 8.
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = System.Windows.Visibility.Visible;
                            Errorskip.Visibility = System.Windows.Visibility.Visible;
                            // Resets the shared progress ring for the new step. The previous step
                            // left it at 100.
                            maincircle.Value = 0;
                            var txterror6 = Resources["lblserchtype6"] as string;
                            searchFiletype.Text = txterror6;
                            windowsErrorReportingwork.DoWork += this.ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += this.ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (key2 == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 0;
                            var txterror7 = Resources["lblserchtype7"] as string;
                            searchFiletype.Text = txterror7;
                            Thumbnailwork.DoWork += this.Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += this.Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // Neither optional step is enabled, so the scan goes straight to
                        // Completework.
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
                        {
                            Completework.DoWork += this.Completework_DoWork;
                            Completework.RunWorkerCompleted += this.Completework_RunWorkerCompleted;
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }
                }
                else if (Recentfilecount.Content == "0")
                {
                    // Zero files: shows the finish panel with the notfix element and clears
                    // totitem1.
                    string text2 = Resources["btnscannSummary"] as string;
                    status.Text = text2;
                    cleenresultall.Visibility = Visibility.Collapsed;
                    Finishpanel.Visibility = Visibility.Visible;
                    notfix.Visibility = Visibility.Visible;
                    totitem1.Text = "";
                }
                else
                {
                    // Files found: shows the summary panel with the count followed by the txtitems
                    // text, for example "12 items".
                    string text1 = Resources["txtitems"] as string;
                    var text2 = Resources["btnscannSummary"] as string;
                    status.Text = text2;
                    totitem.Text = Recentfilecount.Content.ToString() + " " + text1;
                    Summarypanel.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // scanstop at 1 means the whole scan was stopped. The tile is only tidied and no
                // further step is started.
                if (scanstop == 1)
                {
                    RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Recentfilecount.Content = "0";
                }
                else
                {
                    // Skip or worker failure: shows the RecentSkip mark and zeroes the count so
                    // later code sees nothing found for this step.
                    recentresult.Visibility = System.Windows.Visibility.Collapsed;
                    RecentSkip.Visibility = System.Windows.Visibility.Visible;
                    RecentCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Recentfilecount.Content = "0";
                    // A skipped subscan ends through EndSkippedSubscan, and the return keeps the
                    // registry-driven chain from running.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }

                    // Same chain as the normal finish. Each starter returns once its worker is
                    // running, so only one next step begins.
                    var registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var key = registryKey.GetValue("FileError").ToString();
                    var key2 = registryKey.GetValue("FileThumb").ToString();


                    if (key == "1")
                    {
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = System.Windows.Visibility.Visible;
                            Errorskip.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 0;
                            var txterror6 = Resources["lblserchtype6"] as string;
                            searchFiletype.Text = txterror6;
                            windowsErrorReportingwork.DoWork += this.ErrorReportingClean_DoWork;
                            windowsErrorReportingwork.RunWorkerCompleted += this.ErrorReportingWorkerClean_RunWorkerCompleted;
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                            return;
                        }
                    }
                    // Reached only when the error step is off, because the branch above returns
                    // after starting it.
                    if (key2 == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 0;
                            var txterror7 = Resources["lblserchtype7"] as string;
                            searchFiletype.Text = txterror7;
                            Thumbnailwork.DoWork += this.Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += this.Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                            return;
                        }
                    }

                    // Fallback when neither optional step is enabled: the scan moves on to
                    // Completework.
                    Completework = new BackgroundWorker();
                    if (!Completework.IsBusy)
                    {
                        Completework.DoWork += this.Completework_DoWork;
                        Completework.RunWorkerCompleted += this.Completework_RunWorkerCompleted;
                        Completework.WorkerSupportsCancellation = true;
                        Completework.RunWorkerAsync();
                        return;
                    }

                }
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. Every UI change goes through tempfilecount's Dispatcher.
        /// The worker reads recent_path and RecentFilework.CancellationPending directly.
        /// </summary>
        private void RecentFilework_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The local Recentfilecount hides the window's label of the same name and holds
                // the total file count. listcc and filecount1 stay 0 and are passed on as they
                // are.
                int scancounting, progressb, schc, listcc, filecount1, filecount2, Recentfilecount, pro, num, count;
                scancounting = 0;//move to another file
                progressb = 0;//apply to circle bar
                schc = 0;//apply to current scanning file count (another file)
                listcc = 0;
                filecount1 = 0;
                filecount2 = 0;
                pro = 0;
                num = 0;
                count = 0;

                if (Directory.Exists(recent_path))
                {
                    // GetFiles throws on a subfolder it cannot read. The catch below takes it, so
                    // the worker completes as cancelled.
                    IEnumerable<string> dire = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);

                    if (dire.Count() != 0)
                    {

                        // The total is fixed before the loop. Every update posts this value, not
                        // the position reached so far.
                        Recentfilecount = dire.Count();
                        // First threshold for moving the ring, about one hundredth of the files.
                        // Integer division makes it 0 when there are fewer than 100 files.
                        count = Recentfilecount / 100;
                        foreach (var path in dire)
                        {
                            var fileName = System.IO.Path.GetFileName(path);

                            scancounting++;
                            // Pauses 10 ms per file, so the scan takes at least N × 10 ms. For
                            // example, 500 files take at least 5 s.
                            System.Threading.Thread.Sleep(10);

                            // Ring steps for N = 250: count starts at 2. At file 3 pro becomes 1,
                            // progressb becomes 1, count becomes 4 and num becomes 2. Then at
                            // files 5, 7 and so on count grows by num and progressb by 1, and
                            // progressb stops rising at 100, reached at file 201.
                            if (scancounting > count)
                            {
                                if (pro == 1)
                                {
                                    count = num + count;
                                    if (progressb == 100)
                                    {

                                    }
                                    else
                                    {
                                        progressb++;
                                    }
                                }
                                else
                                {
                                    pro = 1;
                                    progressb++;
                                    count = count + count;
                                    num = Recentfilecount / 100;
                                }
                            }
                            // Under 100 files the step is 100/N in integer math and replaces the
                            // value set above. For N = 30 it adds 3 per file and ends at 90. For N
                            // = 7 it adds 14 per file and ends at 98.
                            if (Recentfilecount < 100)
                            {
                                int test = 100 / Recentfilecount;
                                filecount2 += test;
                                progressb = filecount2;
                            }
                            schc++;



                            // Cancellation is checked once per file after the pause, so a skip or
                            // stop takes effect within about one file's time.
                            if (RecentFilework.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                RecentFileworkDelegatedelegate delObj = new RecentFileworkDelegatedelegate(RecentFileworkDelegateLabel21);
                                // BeginInvoke queues the update without waiting. The arguments go
                                // in order as total, path, ring value, listcc, schc and
                                // filecount1. RecentFileworkDelegateLabel21 uses only the first
                                // three.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, delObj, Recentfilecount, path, progressb, listcc, schc, filecount1);
                            }
                        }

                    }
                    else
                    {
                        // An empty folder posts to RecentFileworkdemo1 instead of per-file
                        // updates. No count reaches the label, which leads the completion handler
                        // to recount.
                        int pro1 = 1;
                        RecentFileworkdemo delObj1 = new RecentFileworkdemo(RecentFileworkdemo1);
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, delObj1, pro1);
                    }
                }else
                        {
                            // A missing folder takes the same route, and the completion handler
                            // then counts it as empty.
                            int pro1 = 1;
                            RecentFileworkdemo delObj1 = new RecentFileworkdemo(RecentFileworkdemo1);
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, delObj1, pro1);
                        }
            }
            catch
            {
                // Any exception in the scan ends the worker as cancelled, so the completion
                // handler treats the step as skipped.
                RecentFileskip1 = 1;
                // Setting e.Cancel inside the catch makes RunWorkerCompleted see Cancelled, and
                // RecentFileskip1 is written here from the worker thread.
                e.Cancel = true;
                int pro1 = 3;
                RecentFileworkdemo delObj1 = new RecentFileworkdemo(RecentFileworkdemo1);
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, delObj1, pro1);
            }
        }

        /// <summary>
        /// Runs on the UI thread once per file. i is the total file count, so the count label shows
        /// the full total from the first update.
        /// </summary>
        private void RecentFileworkDelegateLabel21(Int32 i, String file, int pro, int pro1, int filecount, double size)
        {
            var name = System.IO.Path.GetFileName(file);
            var path = file.ToString();
            Recentfilecount.Content = i.ToString();
            maincircle.Value = pro;
            // Every scanned path is appended to the list box in the order the worker found it.
            listBoxrecentresult.Items.Add(file);
            searchFileName.Text = name;
            double filesize1 = 0;
            // FileInfo.Length throws if the file is gone or cannot be read. Such a file adds 0 to
            // the total.
            try
            {

                System.IO.FileInfo file1 = new System.IO.FileInfo(file);
                filesize1 = file1.Length;
            }
            catch
            {
                filesize1 = 0;
            }
            // The running total lives only as label text. For example, "1024" plus a 2048-byte
            // file becomes "3072", which the completion handler parses later.
            double filesize = Convert.ToDouble(filesize1) + Convert.ToDouble(Recenttotmb.Text);
            Recenttotmb.Text = filesize.ToString();

        }

        private void RecentFileworkdemo1(Int32 i)
        {
        }

        /// <summary>
        /// Marks the step as skipped before cancelling. The completion handler then takes the
        /// cancelled path and, unless scanstop or subscan is 1, starts the next enabled step.
        /// </summary>
        private void Recentskip_Click_1(object sender, RoutedEventArgs e)
        {
            RecentFileskip1 = 1;
            // CancelAsync only sets CancellationPending. The worker stops at its next per-file
            // check, and its updates already queued still reach the screen.
            RecentFilework.CancelAsync();
        }
        #endregion
        //\\6. WINDOWS ERROR REPORTING CLEAN

        #region windows ERROR_REPORTING SCAN CLEAN
        private void ErrorReportingWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error-report counterpart of the recent-files handler. It uses the
            // windowsErrorReporting folder, the Error labels, errorresult, the btnoptimize7 text
            // and the totwindowsError registry value.
            ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            if (!e.Cancelled)
            {
                // Compares the label text here, so both a numeric 0 and the string "0" take the
                // recount path.
                if (Errorfilecount.Content.ToString() == "0")
                {
                    if (subscan == 1)
                    {
                        // No per-file totals came from the error worker, so the folder is listed
                        // again here.
                        var dire = ListReadableFiles(windowsErrorReporting, "*.*");

                        if (dire.Count() != 0)
                        {

                            Errorfilecount.Content = dire.Count();
                            ErrorReportingskip1 = 0;

                            ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Errortotfile.Content = dire.Count();
                            Errortotfile.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;

                            var t = Resources["lblresulttext"] as string;
                            var t1 = Resources["lblresulttext1"] as string;

                            errorresult.Visibility = System.Windows.Visibility.Visible;
                            // SumFileSizes totals the listed files, and ToFileSize turns the total
                            // into the display text used in both SizeText and Text.
                            double s = SumFileSizes(dire);
                            String text = ToFileSize(s).ToString();
                            errorresult.SizeText = text.ToString();
                            errorresult.Text = dire.Count() + " " + t + text + " " + t1;

                            // Allcountscan is assigned, not added to, just as in the recent-files
                            // recount.
                            Allcountscan = dire.Count();
                        }
                        else
                        {
                            errorresult.Visibility = System.Windows.Visibility.Collapsed;
                            ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Errorok.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            // Empty folder: shows the Errorok mark and sets ErrorReportingskip1 to
                            // 1 for this step.
                            ErrorReportingskip1 = 1;
                            Errorfilecount.Content = "0";
                            ui7.DescriptionText = "";
                            Int32 count2;
                            count2 = 0;
                            // Stores a zero Int32 under totwindowsError. The delete with false and
                            // then the set leave it at 0 whether or not it existed.
                            RegistryKey key3 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key3.DeleteValue("totwindowsError", false);
                            key3.Close();
                            var registryKey1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            registryKey1.SetValue("totwindowsError", count2);
                            registryKey1.Close();
                        }
                    }
                    else
                    {
                        // Full-scan recount. Only SizeText wording differs from the subscan
                        // branch.
                        var dire = ListReadableFiles(windowsErrorReporting, "*.*");
                        if (dire.Count() != 0)
                        {

                            Errorfilecount.Content = dire.Count();
                            ErrorReportingskip1 = 0;

                            ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Errortotfile.Content = dire.Count();
                            Errortotfile.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;

                            var t = Resources["lblresulttext"] as string;
                            var t1 = Resources["lblresulttext1"] as string;
                            var selectfiletype = Resources["btnoptimize7"] as string;

                            errorresult.Visibility = System.Windows.Visibility.Visible;
                            double s = SumFileSizes(dire);
                            String text = ToFileSize(s).ToString();
                            // Prefixes the size with the btnoptimize7 text and repeats the size
                            // inside and after the parentheses.
                            errorresult.SizeText = selectfiletype + " (" + text.ToString() + ") " + text.ToString();
                            errorresult.Text = dire.Count() + " " + t + text + " " + t1;


                            Allcountscan = dire.Count();
                        }
                        else
                        {
                            errorresult.Visibility = System.Windows.Visibility.Collapsed;
                            ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                            Errorok.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 100;
                            ErrorReportingskip1 = 1;
                            Errorfilecount.Content = "0";
                            ui7.DescriptionText = "";
                            Int32 count2;
                            count2 = 0;
                            RegistryKey key4 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            key4.DeleteValue("totwindowsError", false);
                            key4.Close();
                            var registryKey1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            registryKey1.SetValue("totwindowsError", count2);
                            registryKey1.Close();
                        }
                    }
                }
                else
                {
                    // The worker reported files, so the totals come from Errorfilecount and
                    // Errortotmb rather than from a new listing.
                    ErrorReportingskip1 = 0;
                    ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Errortotfile.Content = Errorfilecount.Content.ToString();
                    Errortotfile.Visibility = System.Windows.Visibility.Visible;
                    maincircle.Value = 100;

                    var t = Resources["lblresulttext"] as string;
                    var t1 = Resources["lblresulttext1"] as string;
                    var selectfiletype = Resources["btnoptimize7"] as string;

                    errorresult.Visibility = System.Windows.Visibility.Visible;
                    // Errortotmb.Text must hold a number in the current culture, because it is
                    // parsed as the byte total.
                    double s = System.Convert.ToDouble(Errortotmb.Text);
                    String text = ToFileSize(s).ToString();
                    errorresult.SizeText = selectfiletype + " (" + Errorfilecount.Content.ToString() + ") " + text.ToString();
                    errorresult.Text = Errorfilecount.Content.ToString() + " " + t + text + " " + t1;
                    // Adds to the totals of earlier steps. int.Parse needs the count label to be a
                    // plain integer.
                    Allcountscan += int.Parse(Errorfilecount.Content.ToString());
                }
                //--------------
                //Thumbnail
                //-------------
                if (!(subscan == 1))
                {
                    var registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var key = registryKey.GetValue("FileThumb").ToString();
                    if (key == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            // scantype 8 marks the thumbnail step as current while its worker
                            // runs.
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 0;
                            var txterror7 = Resources["lblserchtype7"] as string;
                            searchFiletype.Text = txterror7;
                            Thumbnailwork.DoWork += this.Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += this.Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
                        {
                            Completework.DoWork += this.Completework_DoWork;
                            Completework.RunWorkerCompleted += this.Completework_RunWorkerCompleted;
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }
                }
                else if (Errorfilecount.Content == "0")
                {
                    string text2 = Resources["btnscannSummary"] as string;
                    status.Text = text2;
                    cleenresultall.Visibility = Visibility.Collapsed;
                    Finishpanel.Visibility = Visibility.Visible;
                    notfix.Visibility = Visibility.Visible;
                    totitem1.Text = "";
                }
                else
                {
                    // Shows the error file count followed by the txtitems text in the summary
                    // panel.
                    string text = Resources["txtitems"] as string;
                    var text2 = Resources["btnscannSummary"] as string;
                    status.Text = text2;
                    totitem.Text = Errorfilecount.Content.ToString() + " " + text;
                    Summarypanel.Visibility = Visibility.Visible;

                }
            }
            else
            {
                // A stopped scan only tidies this tile and starts nothing further.
                if (scanstop == 1)
                {
                    ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Errorfilecount.Content = "0";
                }
                else
                {
                    errorresult.Visibility = System.Windows.Visibility.Collapsed;
                    // Skip or failure: shows ErrorSkip and zeroes the count so this step reports
                    // nothing found.
                    ErrorSkip.Visibility = System.Windows.Visibility.Visible;
                    ErrorCircleload.Visibility = System.Windows.Visibility.Hidden;
                    Errorfilecount.Content = "0";
                    // A skipped subscan ends through EndSkippedSubscan, and the return skips the
                    // chain below.
                    if (subscan == 1)
                    {
                        EndSkippedSubscan();
                        return;
                    }
                    // FileThumb must exist under the key, since ToString() is called on the value
                    // read.
                    var registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var key = registryKey.GetValue("FileThumb").ToString();
                    if (key == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = System.Windows.Visibility.Visible;
                            Thumbnailskip.Visibility = System.Windows.Visibility.Visible;
                            maincircle.Value = 0;
                            var txterror7 = Resources["lblserchtype7"] as string;
                            searchFiletype.Text = txterror7;
                            Thumbnailwork.DoWork += this.Thumbnailwork_DoWork;
                            Thumbnailwork.RunWorkerCompleted += this.Thumbnailwork_RunWorkerCompleted;
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                            // Returns so that Completework is not started while the thumbnail step
                            // runs.
                            return;
                        }
                    }
                    // Thumbnail step off, so the chain ends with Completework.
                    Completework = new BackgroundWorker();
                    if (!Completework.IsBusy)
                    {
                        Completework.DoWork += this.Completework_DoWork;
                        Completework.RunWorkerCompleted += this.Completework_RunWorkerCompleted;
                        Completework.WorkerSupportsCancellation = true;
                        Completework.RunWorkerAsync();
                        return;
                    }
                }


            }
        }




        #endregion
    }
}
