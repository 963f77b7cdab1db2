/*
 * Walks up to eight folders on a BackgroundWorker thread and sends each file it finds to the UI
 * thread, together with a running percentage. When subscan is not 1, the DoWork handler visits
 * every category whose skip flag is 0, in a fixed order; when subscan is 1, scantype picks a
 * single category. For each category it lists the files recursively, queues one Clenallworkdemo1
 * call per file with a category code from 1 to 8, and then queues one closing call with that code
 * plus 10 and a percentage of 100. An empty folder gets a single Clenallworkdemo2122 call instead.
 * The folder paths, skip flags, mode fields and the worker are MainWindow fields, and a
 * cancellation request ends the whole run at the next file.
 */
using System;
using System.Linq;
using System.Management;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Interop;
using Microsoft.Win32.TaskScheduler;
using Microsoft.Win32.SafeHandles;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
namespace zenteVo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region talking the cleaning file size

        /// <summary>
        /// Runs on the BackgroundWorker thread, since it reads Clenallwork.CancellationPending and
        /// sets e.Cancel. It therefore changes no UI element directly; every update is queued on
        /// tempfilecount's dispatcher. The method only lists and reports files: nothing here opens,
        /// sizes or removes a file. e.Result is never set, so a completion handler has only
        /// e.Cancel and any error to go on.
        /// </summary>
        private void Clenallwork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Mode switch. Any subscan other than 1 runs the multi-category sweep below. A subscan
            // of exactly 1 drops to the scantype chain, where a scantype outside 1 to 8 matches no
            // branch, so nothing is listed and no message of any kind is queued.
            if (subscan != 1)
            {
                // Category 1 reads temp_file_path and runs only when tempskip1 is exactly 0. Any
                // other value skips it silently, and the sweep goes on to category 2 without
                // sending anything for this folder.
                if (tempskip1 == 0)
                {


                    // Number of files reported so far in this category. It drives the percentage
                    // thresholds and is also the first argument of every Clenallworkdemo1 call.
                    int count = 0;
                    // Stays 0 until the first threshold crossing and is 1 afterwards. It decides
                    // whether the threshold advances by doubling (first time) or by adding df
                    // (every later time).
                    int input = 0;
                    // Percentage sent to the UI. The cap check keeps it at or below 100, and the
                    // closing message sets it to exactly 100.
                    int progressfroint = 0;
                    // Running sum used only when the folder holds fewer than 100 files; in that
                    // case it overwrites whatever the threshold logic produced.
                    int renewalnum = 0;
                    // Step between thresholds, set to totalfile / 100 at the first crossing. It
                    // stays 0 for folders under 100 files.
                    int df = 0;
                    // Value that count must exceed before the percentage gains one point.
                    int pg = 0;
                    // Category code sent with each file of temp_file_path. The closing message
                    // replaces it with 11.
                    int pi = 1;

                    // If the folder does not exist, no message of any kind is sent. This differs
                    // from an existing but empty folder, which is reported through
                    // Clenallworkdemo2122 further down.
                    if (Directory.Exists(temp_file_path))
                    {
                        // Collects full paths of every file in the folder and all its subfolders
                        // in one call, before any reporting starts, so files created during the
                        // loop are not seen. An exception from this call, such as an unreadable
                        // subfolder, ends DoWork, and BackgroundWorker passes it to the completion
                        // handler as Error.
                        IEnumerable<string> temp_files = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);

                        // This check guarantees that totalfile is at least 1, so the later
                        // divisions of 100 by totalfile cannot divide by zero.
                        if (temp_files.Count() != 0)
                        {
                            // Starting threshold from integer division: 250 files give pg 2, 100
                            // to 199 files give 1, and any folder under 100 files gives 0.
                            int totalfile = temp_files.Count();
                            pg = totalfile / 100;
                            // Each pass runs in a fixed order: update the percentage, check for
                            // cancellation, pause, bump count, then queue the report for this
                            // file.
                            foreach (var item in temp_files)
                            {
                                string files = item;
                                // Trace for 250 files (pg starts at 2, df becomes 2). Counts 0 to
                                // 2 do not cross. Count 3 crosses, giving 1 point and pg 4; count
                                // 5 gives 2 points and pg 6. In general count 2k+1 gives k points,
                                // so 100 is reached at count 201.
                                if (count > pg)
                                {
                                    // Every crossing after the first moves the threshold forward
                                    // by one step of df files and adds one point unless the cap
                                    // has been reached.
                                    if (input == 1)
                                    {
                                        pg = df + pg;

                                        // Cap at 100. It matters when the crossings outnumber 100:
                                        // with 250 files the percentage reaches 100 at count 201,
                                        // and files 202 to 250 all report 100.
                                        if (progressfroint == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint += 1;
                                        }

                                    }
                                    else
                                    {
                                        // First crossing. Because df and the starting pg are both
                                        // totalfile / 100, doubling pg here moves it exactly one
                                        // step, the same as every later crossing. With 150 files
                                        // pg goes from 1 to 2, then advances by 1 each time.
                                        input = 1;
                                        progressfroint += 1;
                                        pg = pg + pg;
                                        df = (totalfile / 100);
                                    }

                                }
                                // Folders under 100 files take this path on every pass. Since pg
                                // and df are 0, the threshold branch above also fires, but its
                                // value is replaced here. The percentage for the k-th file is
                                // therefore k times (100 / totalfile).
                                if (totalfile < 100)
                                {
                                    // Integer step size: 30 files give 3, so the files report 3,
                                    // 6, up to 90; 7 files give 14, ending at 98. The closing
                                    // message then jumps to 100.
                                    int pe = 100 / totalfile;
                                    renewalnum += pe;
                                    progressfroint = renewalnum;
                                }
                                // Checked once per file, after the percentage update but before
                                // the pause and the report, so the current file is not sent. The
                                // return leaves the whole method, so this category's closing
                                // message and all later categories are skipped, and e.Cancel tells
                                // the completion handler the run was cancelled.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Limits the sweep to at most one file every 5 ms; 1,000 files
                                // spend at least 5 seconds sleeping. The single-category branches
                                // further down pause 30 ms per file.
                                System.Threading.Thread.Sleep(5);
                                // Incremented before the report, so the first file's message
                                // carries 1 and the last carries totalfile.
                                count += 1;
                                // Only the name part is used as the display string; the full path
                                // travels in the next slot of the same message.
                                string filename = System.IO.Path.GetFileName(files);


                                // BeginInvoke queues the call on the UI thread and returns
                                // immediately, so the worker never waits for the screen. The
                                // dispatcher passes count first, then the array's four items:
                                // category code, file name, full path and percentage. count and
                                // the percentage are boxed at this point, so later changes on the
                                // worker thread do not alter a message already queued.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count,
                                    new object[] { pi, filename, files, progressfroint });

                            }
                            // The closing message keeps the per-file shape but carries the fixed
                            // text test in the name and path positions.
                            string tb = "test";
                            string jk = "test";
                            // Forced to 100 wherever the loop ended, for example 98 after a
                            // 100-file folder, 99 after a 200-file folder, or 90 after a 30-file
                            // folder.
                            progressfroint = 100;
                            // Code 11 marks the closing message for temp_file_path and is kept
                            // separate from the per-file code 1.
                            pi = 11;

                            // count now equals the number of files listed, so the closing call
                            // also carries the folder's total.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count,
                                    new object[] { pi, tb, jk, progressfroint });

                        }
                        else
                        {
                            // Empty-folder signal. The value passed is 1 in every category.
                            int y = 1;

                            // Uses a different delegate, Clenallworkdemo21, and passes no category
                            // code, so this call on its own does not say which folder was empty.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }

                }
                // Category 2 reads temp_file_path1 and is gated by cacheskip1. It runs the same
                // steps as category 1 but with its own fresh counters, so its percentage starts
                // again at 0.
                if (cacheskip1 == 0)
                {
                    int count1 = 0;
                    int input1 = 0;
                    int progressfroint1 = 0;
                    int renewalnum1 = 0;
                    int df1 = 0;
                    int pg1 = 0;
                    // Per-file code 2; the closing message uses 12.
                    int pi1 = 2;

                    // Checked only when the sweep reaches this point, that is after category 1 has
                    // finished or been skipped.
                    if (Directory.Exists(temp_file_path1))
                    {
                        // Recursive snapshot of every file under temp_file_path1, taken before any
                        // message for this category is sent.
                        IEnumerable<string> temp_files1 = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);

                        if (temp_files1.Count() != 0)
                        {
                            // With 150 files, totalfile1 / 100 is 1, so pg1 starts at 1 and df1
                            // will also be 1.
                            int totalfile1 = temp_files1.Count();
                            pg1 = totalfile1 / 100;
                            foreach (var item in temp_files1)
                            {
                                string files1 = item;
                                // Trace for 150 files: count1 2 is the first crossing (pg1 becomes
                                // 2), and every later count crosses too, so the percentage equals
                                // count1 minus 1 until the cap.
                                if (count1 > pg1)
                                {
                                    if (input1 == 1)
                                    {
                                        pg1 = df1 + pg1;

                                        // With 150 files the cap is reached at count1 101, and
                                        // files 102 to 150 all report 100.
                                        if (progressfroint1 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint1 += 1;
                                        }

                                    }
                                    else
                                    {
                                        // First crossing for temp_file_path1. input1 stays 1 for
                                        // the rest of this folder only, because the next category
                                        // has its own flag.
                                        input1 = 1;
                                        progressfroint1 += 1;
                                        pg1 = pg1 + pg1;
                                        df1 = (totalfile1 / 100);
                                    }

                                }
                                // Small-folder override: 40 files give a step of 2, so the last
                                // file reports 80 before the closing 100.
                                if (totalfile1 < 100)
                                {
                                    int pe1 = 100 / totalfile1;
                                    renewalnum1 += pe1;
                                    progressfroint1 = renewalnum1;
                                }
                                // A cancel here also prevents categories 3 to 8 of this sweep from
                                // starting.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Same 5 ms pause per file as category 1.
                                System.Threading.Thread.Sleep(5);
                                count1 += 1;
                                string filename1 = System.IO.Path.GetFileName(files1);



                                // Clenallworkdemo1 receives count1, code 2, the name, the full
                                // path and the percentage, in that order.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count1,
                                    new object[] { pi1, filename1, files1, progressfroint1 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint1 = 100;
                            // Closing code 12, returned after every file of temp_file_path1 has
                            // been queued without a cancel.
                            pi1 = 12;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count1,
                                    new object[] { pi1, tbg, jkg, progressfroint1 });
                        }
                        else
                        {
                            // An empty temp_file_path1 sends the same value 1 that an empty
                            // temp_file_path sends.
                            int y = 1;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 3 reads Searchhistory and is gated by searchskip1; the per-file code is
                // 3 and the closing code is 13.
                if (searchskip1 == 0)
                {
                    int count2 = 0;
                    int input2 = 0;
                    int progressfroint2 = 0;
                    int renewalnum2 = 0;
                    int df2 = 0;
                    int pg2 = 0;
                    int pi2 = 3;

                    // A missing Searchhistory folder is passed over silently, and the sweep
                    // continues with Log2.
                    if (Directory.Exists(Searchhistory))
                    {
                        // Lists every file under Searchhistory at any depth, with full paths.
                        IEnumerable<string> temp_files2 = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);

                        if (temp_files2.Count() != 0)
                        {
                            int totalfile2 = temp_files2.Count();
                            // With 500 files pg2 starts at 5, so the first point comes at count2 6
                            // and each later point five files on. The loop peaks at 99, and the
                            // closing message supplies 100.
                            pg2 = totalfile2 / 100;
                            foreach (var item in temp_files2)
                            {
                                string files2 = item;
                                // Crossing k happens at count2 = 5k + 1 for 500 files, which is
                                // why the last counts, up to 499, stop one point short of the cap.
                                if (count2 > pg2)
                                {
                                    if (input2 == 1)
                                    {
                                        pg2 = df2 + pg2;

                                        if (progressfroint2 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint2 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input2 = 1;
                                        progressfroint2 += 1;
                                        pg2 = pg2 + pg2;
                                        df2 = (totalfile2 / 100);
                                    }

                                }
                                // Search-history folders under 100 files: 12 files give a step of
                                // 8, so the reports read 8, 16, up to 96.
                                if (totalfile2 < 100)
                                {
                                    int pe1 = 100 / totalfile2;
                                    renewalnum2 += pe1;
                                    progressfroint2 = renewalnum2;
                                }
                                // Cancelling here returns before Log2, prefetch, recent_path,
                                // windowsErrorReporting and ThumbnailCache are listed.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                System.Threading.Thread.Sleep(5);
                                count2 += 1;
                                string filename2 = System.IO.Path.GetFileName(files2);



                                // Per-file message with code 3; count2 is boxed at queue time,
                                // like the other categories.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count2,
                                    new object[] { pi2, filename2, files2, progressfroint2 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint2 = 100;
                            // Closing code 13 for Searchhistory.
                            pi2 = 13;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count2,
                                    new object[] { pi2, tbg, jkg, progressfroint2 });
                        }
                        else
                        {
                            int y = 1;

                            // Empty Searchhistory: the same value-1 call as every other empty
                            // category.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 4 reads Log2 and is gated by Logskip1; the per-file code is 4 and the
                // closing code is 14.
                if (Logskip1 == 0)
                {
                    int count3 = 0;
                    int input3 = 0;
                    int progressfroint3 = 0;
                    int renewalnum3 = 0;
                    int df3 = 0;
                    int pg3 = 0;
                    int pi3 = 4;

                    if (Directory.Exists(Log2))
                    {
                        // Unlike the earlier categories, only files matching *.log are listed, at
                        // any depth. Other files under Log2 are neither counted nor reported, so
                        // totalfile3 and all percentages are based on the matching files alone.
                        IEnumerable<string> temp_files3 = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                        // A Log2 folder that exists but contains only non-matching files counts as
                        // empty here and takes the Clenallworkdemo2122 path.
                        if (temp_files3.Count() != 0)
                        {
                            int totalfile3 = temp_files3.Count();
                            // 1,000 matching files give pg3 10: the first point comes at count3 11
                            // and then one point every 10 files, peaking at 99.
                            pg3 = totalfile3 / 100;
                            foreach (var item in temp_files3)
                            {
                                string files3 = item;
                                if (count3 > pg3)
                                {
                                    if (input3 == 1)
                                    {
                                        pg3 = df3 + pg3;

                                        if (progressfroint3 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint3 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input3 = 1;
                                        progressfroint3 += 1;
                                        pg3 = pg3 + pg3;
                                        df3 = (totalfile3 / 100);
                                    }

                                }
                                // A single .log file gives a step of 100, so its one report
                                // already shows 100, the same as the closing message.
                                if (totalfile3 < 100)
                                {
                                    int pe1 = 100 / totalfile3;
                                    renewalnum3 += pe1;
                                    progressfroint3 = renewalnum3;
                                }
                                // Cancel check for Log2; the remaining categories of the sweep do
                                // not run after it.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Pause between .log files, the same 5 ms as in the other sweep
                                // categories.
                                System.Threading.Thread.Sleep(5);
                                count3 += 1;
                                string filename3 = System.IO.Path.GetFileName(files3);


                                // Per-file message with code 4 and the .log file's name and full
                                // path.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count3,
                                    new object[] { pi3, filename3, files3, progressfroint3 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint3 = 100;
                            // Closing code 14 for Log2.
                            pi3 = 14;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count3,
                                    new object[] { pi3, tbg, jkg, progressfroint3 });

                        }
                        else
                        {
                            int y = 1;

                            // No matching file under Log2: empty-folder signal with value 1.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 5 reads prefetch and is gated by prefetchskip1; the per-file code is 5
                // and the closing code is 15.
                if (prefetchskip1 == 0)
                {
                    int count4 = 0;
                    int input4 = 0;
                    int progressfroint4 = 0;
                    int renewalnum4 = 0;
                    int df4 = 0;
                    int pg4 = 0;
                    int pi4 = 5;

                    if (Directory.Exists(prefetch))
                    {
                        // Only files matching *.pf are listed, subfolders included; other files in
                        // prefetch do not count toward totalfile4.
                        IEnumerable<string> temp_files4 = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);

                        if (temp_files4.Count() != 0)
                        {
                            int totalfile4 = temp_files4.Count();
                            // 99 .pf files give pg4 0, so they take the small-folder path with a
                            // step of 1 and end at 99; 100 files instead take the threshold path
                            // and peak at 98.
                            pg4 = totalfile4 / 100;
                            foreach (var item in temp_files4)
                            {
                                string files4 = item;
                                // For 100 to 199 .pf files the step is 1 file per point after the
                                // first crossing at count4 2.
                                if (count4 > pg4)
                                {
                                    if (input4 == 1)
                                    {
                                        pg4 = df4 + pg4;

                                        if (progressfroint4 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint4 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input4 = 1;
                                        progressfroint4 += 1;
                                        pg4 = pg4 + pg4;
                                        df4 = (totalfile4 / 100);
                                    }

                                }
                                // Small-folder override for prefetch; 25 files give a step of 4
                                // and end exactly at 100 before the closing message.
                                if (totalfile4 < 100)
                                {
                                    int pe1 = 100 / totalfile4;
                                    renewalnum4 += pe1;
                                    progressfroint4 = renewalnum4;
                                }
                                // A cancel during prefetch leaves recent_path,
                                // windowsErrorReporting and ThumbnailCache unvisited.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                System.Threading.Thread.Sleep(5);
                                count4 += 1;
                                string filename4 = System.IO.Path.GetFileName(files4);


                                // Per-file message with code 5.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count4,
                                    new object[] { pi4, filename4, files4, progressfroint4 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint4 = 100;
                            // Closing code 15 for prefetch.
                            pi4 = 15;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count4,
                                    new object[] { pi4, tbg, jkg, progressfroint4 });

                        }
                        else
                        {
                            int y = 1;

                            // Empty prefetch, or no matching file, gives the same value-1 call.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 6 reads recent_path and is gated by RecentFileskip1; the per-file code
                // is 6 and the closing code is 16.
                if (RecentFileskip1 == 0)
                {
                    int count5 = 0;
                    int input5 = 0;
                    int progressfroint5 = 0;
                    int renewalnum5 = 0;
                    int df5 = 0;
                    int pg5 = 0;
                    int pi5 = 6;

                    if (Directory.Exists(recent_path))
                    {
                        // Recursive listing of every file under recent_path.
                        IEnumerable<string> temp_files5 = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                        if (temp_files5.Count() != 0)
                        {
                            int totalfile5 = temp_files5.Count();
                            // 2 files give pg5 0 and take the small-folder path with a step of 50,
                            // reporting 50 and then 100.
                            pg5 = totalfile5 / 100;
                            foreach (var item in temp_files5)
                            {
                                string files5 = item;
                                // Once the folder holds at least 100 entries, this threshold check
                                // decides the percentage instead of the override below.
                                if (count5 > pg5)
                                {
                                    if (input5 == 1)
                                    {
                                        pg5 = df5 + pg5;

                                        if (progressfroint5 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint5 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input5 = 1;
                                        progressfroint5 += 1;
                                        pg5 = pg5 + pg5;
                                        df5 = (totalfile5 / 100);
                                    }

                                }
                                // 300 files skip this branch: pg5 starts at 3, the first point
                                // comes at count5 4, and the peak is 99.
                                if (totalfile5 < 100)
                                {
                                    int pe1 = 100 / totalfile5;
                                    renewalnum5 += pe1;
                                    progressfroint5 = renewalnum5;
                                }
                                // Cancel check for recent_path; windowsErrorReporting and
                                // ThumbnailCache are then skipped as well.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                System.Threading.Thread.Sleep(5);
                                count5 += 1;
                                string filename5 = System.IO.Path.GetFileName(files5);


                                // Per-file message with code 6.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count5,
                                    new object[] { pi5, filename5, files5, progressfroint5 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint5 = 100;
                            // Closing code 16 for recent_path.
                            pi5 = 16;
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count5,
                                    new object[] { pi5, tbg, jkg, progressfroint5 });

                        }
                        else
                        {
                            int y = 1;

                            // Empty recent_path: value-1 signal through Clenallworkdemo21.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 7 reads windowsErrorReporting and is gated by ErrorReportingskip1; the
                // per-file code is 7 and the closing code is 17.
                if (ErrorReportingskip1 == 0)
                {
                    int count6 = 0;
                    int input6 = 0;
                    int progressfroint6 = 0;
                    int renewalnum6 = 0;
                    int df6 = 0;
                    int pg6 = 0;
                    int pi6 = 7;

                    if (Directory.Exists(windowsErrorReporting))
                    {
                        // Recursive listing of every file under windowsErrorReporting.
                        IEnumerable<string> temp_files6 = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                        if (temp_files6.Count() != 0)
                        {
                            int totalfile6 = temp_files6.Count();
                            // With 1,234 files pg6 starts at 12, so one point is added every 12
                            // files after the first crossing at count6 13.
                            pg6 = totalfile6 / 100;
                            foreach (var item in temp_files6)
                            {
                                string files6 = item;
                                // For the 1,234-file case, crossing k falls at count6 12k + 1, so
                                // 100 is reached at count6 1,201 and the last 33 files report 100.
                                if (count6 > pg6)
                                {
                                    if (input6 == 1)
                                    {
                                        pg6 = df6 + pg6;

                                        if (progressfroint6 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint6 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input6 = 1;
                                        progressfroint6 += 1;
                                        pg6 = pg6 + pg6;
                                        df6 = (totalfile6 / 100);
                                    }

                                }
                                // 3 files give a step of 33, so the reports read 33, 66 and 99
                                // before the closing 100.
                                if (totalfile6 < 100)
                                {
                                    int pe1 = 100 / totalfile6;
                                    renewalnum6 += pe1;
                                    progressfroint6 = renewalnum6;
                                }
                                // A cancel here means ThumbnailCache, the last category, is never
                                // listed.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                System.Threading.Thread.Sleep(5);
                                count6 += 1;
                                string filename6 = System.IO.Path.GetFileName(files6);

                                // Per-file message with code 7.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count6,
                                    new object[] { pi6, filename6, files6, progressfroint6 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint6 = 100;
                            // Closing code 17 for windowsErrorReporting.
                            pi6 = 17;

                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count6,
                                    new object[] { pi6, tbg, jkg, progressfroint6 });

                        }
                        else
                        {
                            int y = 1;

                            // Empty windowsErrorReporting: the same value-1 call.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }
                // Category 8 reads ThumbnailCache and is gated by Thumbnailskip1. It is the last
                // category of the sweep; the per-file code is 8 and the closing code is 18.
                if (Thumbnailskip1 == 0)
                {
                    int count7 = 0;
                    int input7 = 0;
                    int progressfroint7 = 0;
                    int renewalnum7 = 0;
                    int df7 = 0;
                    int pg7 = 0;
                    int pi7 = 8;

                    if (Directory.Exists(ThumbnailCache))
                    {
                        // Recursive listing of every file under ThumbnailCache.
                        IEnumerable<string> temp_files7 = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                        if (temp_files7.Count() != 0)
                        {
                            int totalfile7 = temp_files7.Count();
                            // 80 files give pg7 0 and a small-folder step of 1, so the reports run
                            // 1 to 80.
                            pg7 = totalfile7 / 100;
                            foreach (var item in temp_files7)
                            {
                                string files7 = item;
                                if (count7 > pg7)
                                {
                                    if (input7 == 1)
                                    {
                                        pg7 = df7 + pg7;

                                        if (progressfroint7 == 100)
                                        {
                                        }
                                        else
                                        {
                                            progressfroint7 += 1;
                                        }

                                    }
                                    else
                                    {
                                        input7 = 1;
                                        progressfroint7 += 1;
                                        pg7 = pg7 + pg7;
                                        df7 = (totalfile7 / 100);
                                    }

                                }
                                // The override divides 100 by totalfile7 once per pass; the result
                                // is the same each time because the folder count is fixed for the
                                // whole loop.
                                if (totalfile7 < 100)
                                {
                                    int pe1 = 100 / totalfile7;
                                    renewalnum7 += pe1;
                                    progressfroint7 = renewalnum7;
                                }
                                // The final cancel check of the sweep; without a cancel, the
                                // method runs to its end after this category.
                                if (Clenallwork.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                System.Threading.Thread.Sleep(5);
                                count7 += 1;
                                string filename7 = System.IO.Path.GetFileName(files7);


                                // Per-file message with code 8.
                                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count7,
                                    new object[] { pi7, filename7, files7, progressfroint7 });

                            }
                            string tbg = "test";
                            string jkg = "test";
                            progressfroint7 = 100;
                            // Closing code 18 for ThumbnailCache.
                            pi7 = 18;
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                    new Clenallworkdemo(Clenallworkdemo1), count7,
                                    new object[] { pi7, tbg, jkg, progressfroint7 });

                        }
                        else
                        {
                            int y = 1;

                            // Empty ThumbnailCache: the value-1 signal. After this the sweep is
                            // over and DoWork returns normally.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                            new Clenallworkdemo21(Clenallworkdemo2122), y);
                        }
                    }
                }

            }
            else if (scantype == 1)
            {
                // Single-category mode with scantype 1. This is the same temp_file_path pass, with
                // the same codes 1 and 11, as category 1 of the sweep. It ignores tempskip1, and
                // it pauses 30 ms per file instead of 5.
                int count = 0;
                int input = 0;
                int progressfroint = 0;
                int renewalnum = 0;
                int df = 0;
                int pg = 0;
                int pi = 1;

                if (Directory.Exists(temp_file_path))
                {
                    // Recursive listing of temp_file_path, as in the sweep.
                    IEnumerable<string> temp_files = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                    if (temp_files.Count() != 0)
                    {
                        int totalfile = temp_files.Count();
                        // Same starting threshold rule: for example, 250 files give 2 and reach
                        // 100 at count 201.
                        pg = totalfile / 100;
                        foreach (var item in temp_files)
                        {
                            string files = item;
                            if (count > pg)
                            {
                                if (input == 1)
                                {
                                    pg = df + pg;

                                    if (progressfroint == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint += 1;
                                    }

                                }
                                else
                                {
                                    input = 1;
                                    progressfroint += 1;
                                    pg = pg + pg;
                                    df = (totalfile / 100);
                                }

                            }
                            // Small-folder override, unchanged from the sweep: 20 files give a
                            // step of 5 and end at exactly 100.
                            if (totalfile < 100)
                            {
                                int pe = 100 / totalfile;
                                renewalnum += pe;
                                progressfroint = renewalnum;
                            }
                            // The cancel check returns immediately, and since this is the only
                            // category in this mode, nothing else is skipped.
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per file: 200 files spend at least 6 seconds sleeping, six
                            // times longer than the same folder in the sweep.
                            System.Threading.Thread.Sleep(30);
                            count += 1;
                            string filename = System.IO.Path.GetFileName(files);


                            // Per-file message with code 1, in the same argument order as the
                            // sweep.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count,
                                new object[] { pi, filename, files, progressfroint });

                        }
                        string tb = "test";
                        string jk = "test";
                        progressfroint = 100;
                        // Closing code 11, identical to the sweep's closing code for this folder.
                        pi = 11;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count,
                                new object[] { pi, tb, jk, progressfroint });
                    }
                    else
                    {
                        int y = 1;

                        // Empty temp_file_path in single mode: the same value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 2)
            {
                // scantype 2 runs only the temp_file_path1 pass, with codes 2 and 12, ignoring
                // cacheskip1 and pausing 30 ms per file.
                int count1 = 0;
                int input1 = 0;
                int progressfroint1 = 0;
                int renewalnum1 = 0;
                int df1 = 0;
                int pg1 = 0;
                int pi1 = 2;

                if (Directory.Exists(temp_file_path1))
                {
                    // Recursive listing of temp_file_path1.
                    IEnumerable<string> temp_files1 = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                    if (temp_files1.Count() != 0)
                    {
                        int totalfile1 = temp_files1.Count();
                        // With 150 files pg1 starts at 1, so the percentage tracks count1 minus 1
                        // from count1 2 until the cap.
                        pg1 = totalfile1 / 100;
                        foreach (var item in temp_files1)
                        {
                            string files1 = item;
                            if (count1 > pg1)
                            {
                                if (input1 == 1)
                                {
                                    pg1 = df1 + pg1;

                                    if (progressfroint1 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint1 += 1;
                                    }

                                }
                                else
                                {
                                    input1 = 1;
                                    progressfroint1 += 1;
                                    pg1 = pg1 + pg1;
                                    df1 = (totalfile1 / 100);
                                }

                            }
                            // Small-folder case: 9 files give a step of 11, ending at 99.
                            if (totalfile1 < 100)
                            {
                                int pe1 = 100 / totalfile1;
                                renewalnum1 += pe1;
                                progressfroint1 = renewalnum1;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // Each file of temp_file_path1 waits 30 ms here.
                            System.Threading.Thread.Sleep(30);
                            count1 += 1;
                            string filename1 = System.IO.Path.GetFileName(files1);

                            // Per-file message with code 2.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count1,
                                new object[] { pi1, filename1, files1, progressfroint1 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint1 = 100;
                        // Closing code 12.
                        pi1 = 12;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count1,
                                new object[] { pi1, tbg, jkg, progressfroint1 });
                    }
                    else
                    {
                        int y = 1;

                        // Empty temp_file_path1: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 3)
            {
                // scantype 3 runs only the Searchhistory pass, with codes 3 and 13, ignoring
                // searchskip1 and pausing 30 ms per file.
                int count2 = 0;
                int input2 = 0;
                int progressfroint2 = 0;
                int renewalnum2 = 0;
                int df2 = 0;
                int pg2 = 0;
                int pi2 = 3;

                if (Directory.Exists(Searchhistory))
                {
                    // Recursive listing of Searchhistory.
                    IEnumerable<string> temp_files2 = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                    if (temp_files2.Count() != 0)
                    {
                        int totalfile2 = temp_files2.Count();
                        // With 500 files pg2 starts at 5, and the pass peaks at 99 before the
                        // closing 100, exactly as in the sweep.
                        pg2 = totalfile2 / 100;
                        foreach (var item in temp_files2)
                        {
                            string files2 = item;
                            if (count2 > pg2)
                            {
                                if (input2 == 1)
                                {
                                    pg2 = df2 + pg2;

                                    if (progressfroint2 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint2 += 1;
                                    }

                                }
                                else
                                {
                                    input2 = 1;
                                    progressfroint2 += 1;
                                    pg2 = pg2 + pg2;
                                    df2 = (totalfile2 / 100);
                                }

                            }
                            // 50 files give a step of 2, reaching 100 on the last file.
                            if (totalfile2 < 100)
                            {
                                int pe1 = 100 / totalfile2;
                                renewalnum2 += pe1;
                                progressfroint2 = renewalnum2;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per search-history file.
                            System.Threading.Thread.Sleep(30);
                            count2 += 1;
                            string filename2 = System.IO.Path.GetFileName(files2);

                            // Per-file message with code 3.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count2,
                                new object[] { pi2, filename2, files2, progressfroint2 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint2 = 100;
                        // Closing code 13.
                        pi2 = 13;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count2,
                                new object[] { pi2, tbg, jkg, progressfroint2 });

                    }
                    else
                    {
                        int y = 1;

                        // Empty Searchhistory: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }

            else if (scantype == 4)
            {
                // scantype 4 runs only the Log2 pass, with codes 4 and 14, ignoring Logskip1 and
                // pausing 30 ms per file.
                int count3 = 0;
                int input3 = 0;
                int progressfroint3 = 0;
                int renewalnum3 = 0;
                int df3 = 0;
                int pg3 = 0;
                int pi3 = 4;

                if (Directory.Exists(Log2))
                {
                    // Still restricted to *.log files at any depth.
                    IEnumerable<string> temp_files3 = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                    if (temp_files3.Count() != 0)
                    {
                        int totalfile3 = temp_files3.Count();
                        // With 1,000 matching files pg3 starts at 10; with fewer than 100, the
                        // small-folder override applies.
                        pg3 = totalfile3 / 100;
                        foreach (var item in temp_files3)
                        {
                            string files3 = item;
                            if (count3 > pg3)
                            {
                                if (input3 == 1)
                                {
                                    pg3 = df3 + pg3;

                                    if (progressfroint3 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint3 += 1;
                                    }

                                }
                                else
                                {
                                    input3 = 1;
                                    progressfroint3 += 1;
                                    pg3 = pg3 + pg3;
                                    df3 = (totalfile3 / 100);
                                }

                            }
                            // 6 matching files give a step of 16, ending at 96.
                            if (totalfile3 < 100)
                            {
                                int pe1 = 100 / totalfile3;
                                renewalnum3 += pe1;
                                progressfroint3 = renewalnum3;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per .log file.
                            System.Threading.Thread.Sleep(30);
                            count3 += 1;
                            string filename3 = System.IO.Path.GetFileName(files3);
                            // Per-file message with code 4.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count3,
                                new object[] { pi3, filename3, files3, progressfroint3 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint3 = 100;
                        // Closing code 14.
                        pi3 = 14;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count3,
                                new object[] { pi3, tbg, jkg, progressfroint3 });
                    }
                    else
                    {
                        int y = 1;

                        // No .log file found: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 5)
            {
                // scantype 5 runs only the prefetch pass, with codes 5 and 15, ignoring
                // prefetchskip1 and pausing 30 ms per file.
                int count4 = 0;
                int input4 = 0;
                int progressfroint4 = 0;
                int renewalnum4 = 0;
                int df4 = 0;
                int pg4 = 0;
                int pi4 = 5;

                if (Directory.Exists(prefetch))
                {
                    // Still limited to *.pf files, including those in subfolders.
                    IEnumerable<string> temp_files4 = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                    if (temp_files4.Count() != 0)
                    {
                        int totalfile4 = temp_files4.Count();
                        // 99 matching files give pg4 0 and the small-folder path, ending at 99.
                        pg4 = totalfile4 / 100;
                        foreach (var item in temp_files4)
                        {
                            string files4 = item;
                            if (count4 > pg4)
                            {
                                if (input4 == 1)
                                {
                                    pg4 = df4 + pg4;

                                    if (progressfroint4 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint4 += 1;
                                    }

                                }
                                else
                                {
                                    input4 = 1;
                                    progressfroint4 += 1;
                                    pg4 = pg4 + pg4;
                                    df4 = (totalfile4 / 100);
                                }

                            }
                            // 4 files give a step of 25, reporting 25, 50, 75 and 100.
                            if (totalfile4 < 100)
                            {
                                int pe1 = 100 / totalfile4;
                                renewalnum4 += pe1;
                                progressfroint4 = renewalnum4;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per .pf file.
                            System.Threading.Thread.Sleep(30);
                            count4 += 1;
                            string filename4 = System.IO.Path.GetFileName(files4);
                            // Per-file message with code 5.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count4,
                                new object[] { pi4, filename4, files4, progressfroint4 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint4 = 100;
                        // Closing code 15.
                        pi4 = 15;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count4,
                                new object[] { pi4, tbg, jkg, progressfroint4 });

                    }
                    else
                    {
                        int y = 1;

                        // No .pf file found: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 6)
            {
                // scantype 6 runs only the recent_path pass, with codes 6 and 16, ignoring
                // RecentFileskip1 and pausing 30 ms per file.
                int count5 = 0;
                int input5 = 0;
                int progressfroint5 = 0;
                int renewalnum5 = 0;
                int df5 = 0;
                int pg5 = 0;
                int pi5 = 6;

                if (Directory.Exists(recent_path))
                {
                    // Recursive listing of recent_path.
                    IEnumerable<string> temp_files5 = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                    if (temp_files5.Count() != 0)
                    {
                        int totalfile5 = temp_files5.Count();
                        // 300 files give pg5 3, so the first point comes at count5 4 and the peak
                        // is 99.
                        pg5 = totalfile5 / 100;
                        foreach (var item in temp_files5)
                        {
                            string files5 = item;
                            if (count5 > pg5)
                            {
                                if (input5 == 1)
                                {
                                    pg5 = df5 + pg5;

                                    if (progressfroint5 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint5 += 1;
                                    }

                                }
                                else
                                {
                                    input5 = 1;
                                    progressfroint5 += 1;
                                    pg5 = pg5 + pg5;
                                    df5 = (totalfile5 / 100);
                                }

                            }
                            // 2 files give a step of 50, reporting 50 and 100.
                            if (totalfile5 < 100)
                            {
                                int pe1 = 100 / totalfile5;
                                renewalnum5 += pe1;
                                progressfroint5 = renewalnum5;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per recent_path file.
                            System.Threading.Thread.Sleep(30);
                            count5 += 1;
                            string filename5 = System.IO.Path.GetFileName(files5);

                            // Per-file message with code 6.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count5,
                                new object[] { pi5, filename5, files5, progressfroint5 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint5 = 100;
                        // Closing code 16.
                        pi5 = 16;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count5,
                                new object[] { pi5, tbg, jkg, progressfroint5 });

                    }
                    else
                    {
                        int y = 1;

                        // Empty recent_path: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 7)
            {
                // scantype 7 runs only the windowsErrorReporting pass, with codes 7 and 17,
                // ignoring ErrorReportingskip1 and pausing 30 ms per file.
                int count6 = 0;
                int input6 = 0;
                int progressfroint6 = 0;
                int renewalnum6 = 0;
                int df6 = 0;
                int pg6 = 0;
                int pi6 = 7;

                if (Directory.Exists(windowsErrorReporting))
                {
                    // Recursive listing of windowsErrorReporting.
                    IEnumerable<string> temp_files6 = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                    if (temp_files6.Count() != 0)
                    {
                        int totalfile6 = temp_files6.Count();
                        // 1,234 files give pg6 12, and the percentage reaches 100 at count6 1,201.
                        pg6 = totalfile6 / 100;
                        foreach (var item in temp_files6)
                        {
                            string files6 = item;
                            if (count6 > pg6)
                            {
                                if (input6 == 1)
                                {
                                    pg6 = df6 + pg6;

                                    if (progressfroint6 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint6 += 1;
                                    }

                                }
                                else
                                {
                                    input6 = 1;
                                    progressfroint6 += 1;
                                    pg6 = pg6 + pg6;
                                    df6 = (totalfile6 / 100);
                                }

                            }
                            // 3 files give a step of 33, ending at 99.
                            if (totalfile6 < 100)
                            {
                                int pe1 = 100 / totalfile6;
                                renewalnum6 += pe1;
                                progressfroint6 = renewalnum6;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per error-reporting file.
                            System.Threading.Thread.Sleep(30);
                            count6 += 1;
                            string filename6 = System.IO.Path.GetFileName(files6);
                            // Per-file message with code 7.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count6,
                                new object[] { pi6, filename6, files6, progressfroint6 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint6 = 100;
                        // Closing code 17.
                        pi6 = 17;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count6,
                                new object[] { pi6, tbg, jkg, progressfroint6 });

                    }
                    else
                    {
                        int y = 1;

                        // Empty windowsErrorReporting: value-1 signal.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
            else if (scantype == 8)
            {
                // scantype 8 runs only the ThumbnailCache pass, with codes 8 and 18, ignoring
                // Thumbnailskip1 and pausing 30 ms per file.
                int count7 = 0;
                int input7 = 0;
                int progressfroint7 = 0;
                int renewalnum7 = 0;
                int df7 = 0;
                int pg7 = 0;
                int pi7 = 8;

                if (Directory.Exists(ThumbnailCache))
                {
                    // Recursive listing of ThumbnailCache.
                    IEnumerable<string> temp_files7 = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                    if (temp_files7.Count() != 0)
                    {
                        int totalfile7 = temp_files7.Count();
                        // 80 files give pg7 0, so the small-folder override sets the percentage to
                        // the file number, 1 to 80.
                        pg7 = totalfile7 / 100;
                        foreach (var item in temp_files7)
                        {
                            string files7 = item;
                            if (count7 > pg7)
                            {
                                if (input7 == 1)
                                {
                                    pg7 = df7 + pg7;

                                    if (progressfroint7 == 100)
                                    {
                                    }
                                    else
                                    {
                                        progressfroint7 += 1;
                                    }

                                }
                                else
                                {
                                    input7 = 1;
                                    progressfroint7 += 1;
                                    pg7 = pg7 + pg7;
                                    df7 = (totalfile7 / 100);
                                }

                            }
                            // The step is recomputed on every pass but does not change, because
                            // totalfile7 is fixed once the listing is taken.
                            if (totalfile7 < 100)
                            {
                                int pe1 = 100 / totalfile7;
                                renewalnum7 += pe1;
                                progressfroint7 = renewalnum7;
                            }
                            if (Clenallwork.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // 30 ms per thumbnail-cache file.
                            System.Threading.Thread.Sleep(30);
                            count7 += 1;
                            string filename7 = System.IO.Path.GetFileName(files7);

                            // Per-file message with code 8.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count7,
                                new object[] { pi7, filename7, files7, progressfroint7 });

                        }
                        string tbg = "test";
                        string jkg = "test";
                        progressfroint7 = 100;
                        // Closing code 18. This is the last message of the method in this mode.
                        pi7 = 18;
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                new Clenallworkdemo(Clenallworkdemo1), count7,
                                new object[] { pi7, tbg, jkg, progressfroint7 });

                    }
                    else
                    {
                        int y = 1;

                        // Empty ThumbnailCache: value-1 signal, after which DoWork returns.
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                        new Clenallworkdemo21(Clenallworkdemo2122), y);
                    }
                }
            }
        }
        #endregion
    }
}
