/*
 * Runs the first step of a multi-category file scan in the main window. A background worker walks
 * every file under temp_file_path and posts each one back to the UI thread. There the file is
 * listed, its name shown, the progress ring moved and its length added to a running byte total
 * kept as text in temptotmb. When the worker ends, the completion handler turns the count label
 * and byte total into a result line and updates the Allcountscan tally. Unless subscan is 1, it
 * then reads seven on/off flags from the HKCU settings key and starts the worker for the first
 * enabled category, or Completework when none is on. stopskip_Click_1 cancels the walk, which the
 * handler treats as a skip and still moves on unless scanstop is 1.
 */
using zenteVo.Customtool;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Threading;
using Microsoft.Win32.TaskScheduler;
using System.Windows.Media;
using Microsoft.Win32;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Threading;
using System.Security.Cryptography;
using System.ServiceProcess;
using static System.Windows.Threading.DispatcherTimer;
using System.Media;
using Win32MessageBox = System.Windows.Forms.MessageBox;
using System.CodeDom.Compiler;
using System.Data.SQLite;
using Microsoft.Win32.SafeHandles;
using System.Security.AccessControl;
using System.Runtime.ConstrainedExecution;

namespace zenteVo
{
    public partial class MainWindow : Window
    {


        //ontemp workerclean runw orker completed

        private void tempWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once tempWorkerClean finishes, whether cancelled or not. The
            // temp tile's background is reset to one fixed colour before any branch, so every
            // outcome starts from the same look. There are three outcomes. A finished walk shows
            // its result and then either chains to another category or shows the summary. A cancel
            // with scanstop at 1 just clears the tile. Any other cancel counts as a skip and still
            // chains on.
            tempback.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            if (!e.Cancelled)
            {
                var countto = tempfilecount.Content.ToString();

                // A "0" here means no per-file update raised the count label, which is the case
                // when the folder was empty or the walk threw and only the empty
                // tempWorkerClean1demo1 callback was posted. The result then comes from listing
                // the folder again through ListReadableFiles rather than from the per-file
                // updates.
                if (tempfilecount.Content == "0")
                {
                    // The subscan 1 path and the other path differ in two ways. With 1, the found
                    // count replaces Allcountscan instead of being added to it. SizeText also
                    // holds only the formatted size, without the btnoptimize1 label.
                    if (subscan == 1)
                    {
                        var missfiles = ListReadableFiles(temp_file_path, "*.*");
                        if (missfiles.Count() != 0)
                        {
                            // Sizes come from SumFileSizes here because no per-file update ran to
                            // fill temptotmb.
                            var size = SumFileSizes(missfiles);
                            // Content now holds an int rather than a string; the int.Parse further
                            // down still works because it reads the label through ToString.
                            tempfilecount.Content = missfiles.Count();
                            tempCircleload.Visibility = Visibility.Hidden;
                            temptotfile.Content = missfiles.Count();
                            temptotfile.Visibility = Visibility.Visible;
                            // The ring is set full regardless of where the walk's posted
                            // percentages left it.
                            maincircle.Value = 100;
                            // tempskip1 is 0 when temp has files to show and 1 when the folder
                            // turned out empty or stopskip_Click_1 stopped the walk.
                            tempskip1 = 0;

                            // Both lookups use 'as string', so a missing resource key gives null,
                            // and null joins into the text below as an empty string rather than
                            // throwing.
                            string lblresult7 = this.Resources["lblresulttext"] as string;
                            string lblresult6 = this.Resources["lblresulttext1"] as string;



                            tempresult.Visibility = Visibility.Visible;
                            var send = Convert.ToDouble(size);
                            var tempsize = ToFileSize(send).ToString();
                            tempresult.SizeText = tempsize.ToString();
                            // The text is count, lblresulttext, formatted size, lblresulttext1.
                            // For example, 12 files totalling 2048 bytes give "12 " +
                            // lblresulttext + ToFileSize(2048) + " " + lblresulttext1.
                            tempresult.Text = missfiles.Count() + " " + lblresult7 + tempsize + " " + lblresult6;

                            // Plain assignment, not +=, so with subscan at 1 the tally restarts
                            // from the temp count alone.
                            Allcountscan = int.Parse(tempfilecount.Content.ToString());
                        }
                        else
                        {

                            // Nothing found on the second listing either: the result line and
                            // loader are hidden, the ok mark is shown and the description text is
                            // cleared.
                            tempresult.Visibility = Visibility.Hidden;
                            tempCircleload.Visibility = Visibility.Hidden;
                            tempok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            tempskip1 = 1;
                            tempfilecount.Content = "0";
                            ui1.DescriptionText = "";
                            int demotoscan = 0;
                            // The stored tottemp value is reset to 0 by deleting it and writing it
                            // again. DeleteValue with false does not throw when the value is
                            // already absent. OpenSubKey's result is used directly, so the key
                            // must already exist when this runs.
                            var keytottemp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            keytottemp.DeleteValue("tottemp", false);
                            keytottemp.Close();
                            // CreateSubKey opens the same key again, writable, for the new value.
                            Microsoft.Win32.RegistryKey Keyvalue1temp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            Keyvalue1temp.SetValue("tottemp", demotoscan);
                            Keyvalue1temp.Close();
                        }

                    }
                    else
                    {
                        // Same relisting as the subscan 1 path. Only the SizeText format and the
                        // += on Allcountscan differ.
                        var missfiles = ListReadableFiles(temp_file_path, "*.*");
                        if (missfiles.Count() != 0)
                        {
                            var size = SumFileSizes(missfiles);
                            tempfilecount.Content = missfiles.Count();
                            tempCircleload.Visibility = Visibility.Hidden;
                            temptotfile.Content = missfiles.Count();
                            temptotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            tempskip1 = 0;

                            string lblresult7 = this.Resources["lblresulttext"] as string;
                            string lblresult6 = this.Resources["lblresulttext1"] as string;
                            string strResource1 = this.Resources["btnoptimize1"] as string;



                            tempresult.Visibility = Visibility.Visible;
                            var send = Convert.ToDouble(size);
                            var tempsize = ToFileSize(send).ToString();
                            // SizeText puts the btnoptimize1 label first, then the formatted size
                            // inside brackets and once more after them.
                            tempresult.SizeText = strResource1 + " (" + tempsize.ToString() + ") " + tempsize.ToString();
                            tempresult.Text = missfiles.Count() + " " + lblresult7 + tempsize + " " + lblresult6;

                            // += adds temp's count onto the tally carried across the categories of
                            // a full scan.
                            Allcountscan += int.Parse(tempfilecount.Content.ToString());
                        }
                        else
                        {

                            // Empty folder on a full scan: same handling as the subscan 1 path,
                            // including the registry reset of tottemp to 0.
                            tempresult.Visibility = Visibility.Hidden;
                            tempCircleload.Visibility = Visibility.Hidden;
                            tempok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            tempskip1 = 1;
                            tempfilecount.Content = "0";
                            ui1.DescriptionText = "";
                            int demotoscan = 0;
                            var keytottemp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            keytottemp.DeleteValue("tottemp", false);
                            keytottemp.Close();
                            Microsoft.Win32.RegistryKey Keyvalue1temp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            Keyvalue1temp.SetValue("tottemp", demotoscan);
                            Keyvalue1temp.Close();
                        }
                    }

                }
                else
                {

                    // The count came from the per-file updates. The byte total that
                    // tempWorkerClean113 built up in temptotmb, one FileInfo length at a time, is
                    // therefore used instead of a second listing.
                    tempCircleload.Visibility = Visibility.Hidden;
                    temptotfile.Content = tempfilecount.Content.ToString();
                    temptotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;
                    tempskip1 = 0;
                    string lblresult7 = this.Resources["lblresulttext"] as string;
                    string lblresult6 = this.Resources["lblresulttext1"] as string;
                    string strResource1 = this.Resources["btnoptimize1"] as string;


                    tempresult.Visibility = Visibility.Visible;
                    var send = Convert.ToDouble(temptotmb.Text);
                    var tempsize = ToFileSize(send).ToString();
                    // Unlike the relisting branch, the bracket holds the file count. For example,
                    // label L, 40 files and 1000000 bytes give L + " (40) " + ToFileSize(1000000).
                    tempresult.SizeText = strResource1 + " (" + tempfilecount.Content.ToString() + ") " + tempsize.ToString();
                    tempresult.Text = tempfilecount.Content.ToString() + " " + lblresult7 + tempsize + " " + lblresult6;

                    Allcountscan += int.Parse(tempfilecount.Content.ToString());
                }


                // Only when subscan is not 1 does the scan chain on to further categories. With
                // subscan at 1, the else branch below shows the summary and nothing more starts.
                if (subscan != 1)
                {

                    // Each of the seven flags is read with GetValue(...).ToString(), so every
                    // value must exist under the key or the call throws before any worker starts.
                    // Only the exact string "1" counts as enabled.
                    RegistryKey regscan = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var scancache = regscan.GetValue("FileCache").ToString();
                    var scansearch = regscan.GetValue("FileSearch").ToString();
                    var scanlog = regscan.GetValue("FileLog").ToString();
                    var scanpre = regscan.GetValue("FilePrefetch").ToString();
                    var scanrecent = regscan.GetValue("FileRecent").ToString();
                    var scanerror = regscan.GetValue("FileError").ToString();
                    var scanthumb = regscan.GetValue("FileThumb").ToString();

                    // The checks form one if/else chain in a fixed order: cache, search history,
                    // log, prefetch, recent, error reporting, thumbnail. Only the first enabled
                    // category is started from here, with scantype set to 2 through 8 to match.
                    // When every flag is off, Completework runs instead.
                    if (scancache == "1")
                    {
                        // A new worker is created on each call, so IsBusy is always false and the
                        // block always runs. Because the handlers are attached to this fresh
                        // instance, they are not added twice to one worker.
                        Cachework = new BackgroundWorker();
                        if (!Cachework.IsBusy)
                        {
                            // Before starting, the category's count and byte total are zeroed, its
                            // tile highlighted, its loader and skip control shown and the ring
                            // reset to 0. searchFiletype then shows that category's label.
                            scantype = 2;
                            Cachefilecount.Content = "0";
                            Cachetotmb.Text = "0";
                            cache.Background = new SolidColorBrush((Color)
                              ColorConverter.ConvertFromString("#454D73"));
                            CacheCircleload.Visibility = Visibility.Visible;
                            Cacheskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype1"] as string;
                            searchFiletype.Text = strResource1;
                            // Handlers and WorkerSupportsCancellation must be set before
                            // RunWorkerAsync. CancelAsync on a worker without cancellation support
                            // throws InvalidOperationException.
                            Cachework.DoWork += new DoWorkEventHandler(Cachework_DoWork);
                            Cachework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Cachework_RunWorkerCompleted);
                            Cachework.WorkerSupportsCancellation = true;
                            Cachework.RunWorkerAsync();
                        }

                    }
                    else if (scansearch == "1")
                    {
                        // Search history branch: same start-up sequence as cache, with scantype 3
                        // and the lblserchtype2 label.
                        SearchHistorywork = new BackgroundWorker();
                        if (!SearchHistorywork.IsBusy)
                        {
                            scantype = 3;
                            Searchfilecount.Content = "0";
                            Searchtotmb.Text = "0";
                            SearchFile.Background = new SolidColorBrush((Color)
                             ColorConverter.ConvertFromString("#454D73"));
                            SearchCircleload.Visibility = Visibility.Visible;
                            Searchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype2"] as string;
                            searchFiletype.Text = strResource1;

                            SearchHistorywork.DoWork += new DoWorkEventHandler(SearchHistorywork_DoWork);
                            SearchHistorywork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchHistorywork_RunWorkerCompleted);
                            SearchHistorywork.WorkerSupportsCancellation = true;
                            SearchHistorywork.RunWorkerAsync();
                        }

                    }
                    else if (scanlog == "1")
                    {
                        // Log branch, scantype 4. The worker is stored in the Log field, which the
                        // later cancel or completion code reaches by that name.
                        Log = new BackgroundWorker();
                        if (!Log.IsBusy)
                        {
                            scantype = 4;
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)
                             ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = strResource1;
                            Log.DoWork += new DoWorkEventHandler(Log_DoWork);
                            Log.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Log_RunWorkerCompleted);
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();
                        }
                    }
                    else if (scanpre == "1")
                    {
                        // Prefetch branch, scantype 5. Its handlers are PrefetchClean_DoWork and
                        // PrefetchWorkerClean_RunWorkerCompleted.
                        prefetchwork = new BackgroundWorker();
                        if (!prefetchwork.IsBusy)
                        {
                            scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = strResource1;
                            prefetchwork.DoWork += new DoWorkEventHandler(PrefetchClean_DoWork);
                            prefetchwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrefetchWorkerClean_RunWorkerCompleted);
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (scanrecent == "1")
                    {
                        // Recent files branch, scantype 6, label lblserchtype5.
                        RecentFilework = new BackgroundWorker();
                        if (!RecentFilework.IsBusy)
                        {
                            scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = strResource1;
                            RecentFilework.DoWork += new DoWorkEventHandler(RecentFilework_DoWork);
                            RecentFilework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RecentFilework_RunWorkerCompleted);
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (scanerror == "1")
                    {
                        // Error reporting branch, scantype 7. Its handlers are
                        // ErrorReportingClean_DoWork and
                        // ErrorReportingWorkerClean_RunWorkerCompleted.
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = strResource1;
                            windowsErrorReportingwork.DoWork += new DoWorkEventHandler(ErrorReportingClean_DoWork);
                            windowsErrorReportingwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ErrorReportingWorkerClean_RunWorkerCompleted);
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (scanthumb == "1")
                    {
                        // Thumbnail branch, scantype 8, the last category checked before falling
                        // through to Completework.
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;

                            string strResource1 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = strResource1;
                            Thumbnailwork.DoWork += new DoWorkEventHandler(Thumbnailwork_DoWork);
                            Thumbnailwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thumbnailwork_RunWorkerCompleted);
                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }

                    }
                    else
                    {
                        // No category is enabled. Completework starts with no tile, label or
                        // scantype change.
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
                        {
                            Completework.DoWork += new DoWorkEventHandler(Completework_DoWork);
                            Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }

                }
                else
                {
                    // subscan at 1 ends the scan after temp. A "0" count hides the clean-result
                    // area and shows Finishpanel with notfix. Otherwise totitem shows the count
                    // plus txtitems and Summarypanel opens.
                    if (tempfilecount.Content == "0")
                    {

                        string strResource7 = this.Resources["btnscannSummary"] as string;

                        status.Text = strResource7;

                        cleenresultall.Visibility = Visibility.Hidden;
                        Finishpanel.Visibility = Visibility.Visible;
                        notfix.Visibility = Visibility.Visible;
                        // totitem1 is cleared so no count from an earlier scan stays on screen.
                        totitem1.Text = "";
                    }
                    else
                    {
                        string strResource4 = this.Resources["txtitems"] as string;
                        totitem.Text = tempfilecount.Content.ToString() + " " + strResource4;
                        string strResource2 = this.Resources["btnscannSummary"] as string;
                        status.Text = strResource2;
                        
                        Summarypanel.Visibility = Visibility.Visible;

                    }
                }
            }
            else
            {
                // Cancelled. scanstop at 1 ends the whole scan: the loader is hidden, the count is
                // reset and no further worker starts.
                if (scanstop == 1)
                {
                    tempCircleload.Visibility = Visibility.Hidden;
                    tempfilecount.Content = "0";

                }
                else
                {
                    // Any other cancel, such as one from stopskip_Click_1, counts as a skip.
                    // Temp's result is hidden and its skip marker shown. The same category chain
                    // as a finished full scan then runs, without checking subscan.
                    tempresult.Visibility = Visibility.Hidden;
                    tempSkip.Visibility = Visibility.Visible;
                    tempCircleload.Visibility = Visibility.Hidden;
                    tempfilecount.Content = "0";
                    // Same seven-flag read as the finished path, with the same rule that every
                    // value must exist under the key.
                    RegistryKey regscan = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    var scancache = regscan.GetValue("FileCache").ToString();
                    var scansearch = regscan.GetValue("FileSearch").ToString();
                    var scanlog = regscan.GetValue("FileLog").ToString();
                    var scanpre = regscan.GetValue("FilePrefetch").ToString();
                    var scanrecent = regscan.GetValue("FileRecent").ToString();
                    var scanerror = regscan.GetValue("FileError").ToString();
                    var scanthumb = regscan.GetValue("FileThumb").ToString();

                    if (scancache == "1")
                    {
                        // From here each branch repeats the finished path's start-up for its
                        // category, so a change to one copy needs the same change in the other.
                        Cachework = new BackgroundWorker();
                        if (!Cachework.IsBusy)
                        {
                            scantype = 2;
                            Cachefilecount.Content = "0";
                            Cachetotmb.Text = "0";
                            cache.Background = new SolidColorBrush((Color)
                              ColorConverter.ConvertFromString("#454D73"));
                            CacheCircleload.Visibility = Visibility.Visible;
                            Cacheskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype1"] as string;
                            searchFiletype.Text = strResource1;
                            Cachework.DoWork += new DoWorkEventHandler(Cachework_DoWork);
                            Cachework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Cachework_RunWorkerCompleted);
                            Cachework.WorkerSupportsCancellation = true;
                            Cachework.RunWorkerAsync();
                        }

                    }
                    else if (scansearch == "1")
                    {
                        SearchHistorywork = new BackgroundWorker();
                        if (!SearchHistorywork.IsBusy)
                        {
                            scantype = 3;
                            Searchfilecount.Content = "0";
                            Searchtotmb.Text = "0";
                            SearchFile.Background = new SolidColorBrush((Color)
                             ColorConverter.ConvertFromString("#454D73"));
                            SearchCircleload.Visibility = Visibility.Visible;
                            Searchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype2"] as string;
                            searchFiletype.Text = strResource1;
                            SearchHistorywork.DoWork += new DoWorkEventHandler(SearchHistorywork_DoWork);
                            SearchHistorywork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchHistorywork_RunWorkerCompleted);
                            SearchHistorywork.WorkerSupportsCancellation = true;
                            SearchHistorywork.RunWorkerAsync();
                        }

                    }
                    else if (scanlog == "1")
                    {
                        Log = new BackgroundWorker();
                        if (!Log.IsBusy)
                        {
                            scantype = 4;
                            Logfilecount.Content = "0";
                            Logtotmb.Text = "0";
                            LogFile.Background = new SolidColorBrush((Color)
                             ColorConverter.ConvertFromString("#454D73"));
                            LogCircleload.Visibility = Visibility.Visible;
                            Logskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype3"] as string;
                            searchFiletype.Text = strResource1;
                            Log.DoWork += new DoWorkEventHandler(Log_DoWork);
                            Log.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Log_RunWorkerCompleted);
                            Log.WorkerSupportsCancellation = true;
                            Log.RunWorkerAsync();
                        }
                    }
                    else if (scanpre == "1")
                    {
                        prefetchwork = new BackgroundWorker();
                        if (!prefetchwork.IsBusy)
                        {
                            scantype = 5;
                            Prefetchfilecount.Content = "0";
                            Prefetchtotmb.Text = "0";
                            PrefetchFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            PrefetchCircleload.Visibility = Visibility.Visible;
                            Prefetchskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype4"] as string;
                            searchFiletype.Text = strResource1;
                            prefetchwork.DoWork += new DoWorkEventHandler(PrefetchClean_DoWork);
                            prefetchwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrefetchWorkerClean_RunWorkerCompleted);
                            prefetchwork.WorkerSupportsCancellation = true;
                            prefetchwork.RunWorkerAsync();
                        }
                    }
                    else if (scanrecent == "1")
                    {
                        RecentFilework = new BackgroundWorker();
                        if (!RecentFilework.IsBusy)
                        {
                            scantype = 6;
                            Recentfilecount.Content = "0";
                            Recenttotmb.Text = "0";
                            RecentFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            RecentCircleload.Visibility = Visibility.Visible;
                            Recentskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype5"] as string;
                            searchFiletype.Text = strResource1;
                            RecentFilework.DoWork += new DoWorkEventHandler(RecentFilework_DoWork);
                            RecentFilework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RecentFilework_RunWorkerCompleted);
                            RecentFilework.WorkerSupportsCancellation = true;
                            RecentFilework.RunWorkerAsync();
                        }
                    }
                    else if (scanerror == "1")
                    {
                        windowsErrorReportingwork = new BackgroundWorker();
                        if (!windowsErrorReportingwork.IsBusy)
                        {
                            scantype = 7;
                            Errorfilecount.Content = "0";
                            Errortotmb.Text = "0";
                            ErrorFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            ErrorCircleload.Visibility = Visibility.Visible;
                            Errorskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype6"] as string;
                            searchFiletype.Text = strResource1;
                            windowsErrorReportingwork.DoWork += new DoWorkEventHandler(ErrorReportingClean_DoWork);
                            windowsErrorReportingwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ErrorReportingWorkerClean_RunWorkerCompleted);
                            windowsErrorReportingwork.WorkerSupportsCancellation = true;
                            windowsErrorReportingwork.RunWorkerAsync();
                        }
                    }
                    else if (scanthumb == "1")
                    {
                        Thumbnailwork = new BackgroundWorker();
                        if (!Thumbnailwork.IsBusy)
                        {
                            scantype = 8;
                            Thumbnailfilecount.Content = "0";
                            Thumbnailtotmb.Text = "0";
                            ThumbnailFile.Background = new SolidColorBrush((Color)
                               ColorConverter.ConvertFromString("#454D73"));
                            ThumbnailCircleload.Visibility = Visibility.Visible;
                            Thumbnailskip.Visibility = Visibility.Visible;
                            maincircle.Value = 0;
                            string strResource1 = this.Resources["lblserchtype7"] as string;
                            searchFiletype.Text = strResource1;
                            Thumbnailwork.DoWork += new DoWorkEventHandler(Thumbnailwork_DoWork);
                            Thumbnailwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Thumbnailwork_RunWorkerCompleted);

                            Thumbnailwork.WorkerSupportsCancellation = true;
                            Thumbnailwork.RunWorkerAsync();
                        }

                    }
                    else
                    {
                        // All flags are off, so the skip goes straight to Completework.
                        Completework = new BackgroundWorker();
                        if (!Completework.IsBusy)
                        {
                            Completework.DoWork += new DoWorkEventHandler(Completework_DoWork);
                            Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                            Completework.WorkerSupportsCancellation = true;
                            Completework.RunWorkerAsync();
                        }
                    }
                }

            }
         }



        /// <summary>
        /// Runs off the UI thread and so touches no control directly; every UI change is posted
        /// through tempfilecount.Dispatcher.BeginInvoke. If temp_file_path does not exist, nothing
        /// is posted and the worker ends as finished.
        /// </summary>
        private void tempWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Percentage is the ring value posted per file. democount is the file index at
                // which it next rises, demoper is the step between rises and demo marks that the
                // first rise happened. increpercentage counts the files seen.
                var Percentage = 0;
                var stoppercentage = 0;
                var increpercentage = 0;
                int demostop = 0;
                int demo = 0;
                var x = 0;
                var demoper = 0;
                var democount = 0;
                if (Directory.Exists(temp_file_path))
                {
                    // GetFiles with AllDirectories builds the whole list before the loop starts,
                    // so an access error in any subfolder throws here and lands in the catch
                    // below.
                    var missfiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                    if (missfiles.Count() != 0)
                    {
                        var countfile = missfiles.Count();
                        // Integer division: 500 files give 5, so the first rise comes at file 6
                        // and one more every 5 files (11, 16, ...), reaching 99 by the last file.
                        // With fewer than 100 files democount is 0.
                        democount = countfile / 100;

                        foreach (var file1 in missfiles)
                        {
                            var f1 = Path.GetFileName(file1);
                            x += 1;
                            if (x > democount)
                            {
                                if (demo == 1)
                                {
                                    democount = demoper + democount;
                                    // Once Percentage reaches 100 it stays there; only democount
                                    // keeps moving.
                                    if (Percentage == 100)
                                    {

                                    }
                                    else
                                    {
                                        Percentage += 1;

                                    }

                                }
                                else
                                {
                                    // First rise: Percentage goes to 1, democount doubles to
                                    // 2*(N/100) and demoper is set to N/100 for every later step.
                                    demo = 1;
                                    Percentage += 1;
                                    democount += democount;
                                    demoper = countfile / 100;
                                }
                            }

                            // With fewer than 100 files, each file adds 100/N (integer) to
                            // stoppercentage, which overrides the stepping above. For example, 30
                            // files add 3 each and end at 90, and 7 files add 14 each and end at
                            // 98.
                            if (countfile < 100)
                            {
                                var dropcount = 100 / countfile;
                                demostop = 0;

                                stoppercentage = stoppercentage + dropcount;
                                Percentage = stoppercentage;

                            }


                            // Sleeping 1 ms per file means a walk of N files takes at least N ms.
                            System.Threading.Thread.Sleep(1);
                            increpercentage += 1;
                            // size is always 0 here; tempWorkerClean113 reads each file's length
                            // itself on the UI thread.
                            double size = 0;


                            // Cancellation is checked once per file, so a stop request takes
                            // effect before the next file is posted. Setting e.Cancel makes the
                            // completion handler see Cancelled as true.
                            if (tempWorkerClean.CancellationPending == true)
                            {
                                e.Cancel = true;
                                break;
                            }
                            else
                            {
                                // Arguments map by position to tempWorkerClean113. countfile goes
                                // to i, so the count label shows the total number of files from
                                // the first update on, not a running count. Percentage goes to pro
                                // and increpercentage to filecount. BeginInvoke returns without
                                // waiting for the UI.
                                tempfilecount.Dispatcher.BeginInvoke(
                                 System.Windows.Threading.DispatcherPriority.Normal,
                                 new tempWorkerClean11(this.tempWorkerClean113), countfile, file1, f1, Percentage, demostop, increpercentage, size);
                            }

                        }
                    }
                    else
                    {
                        // An empty folder posts only the no-op tempWorkerClean1demo1. The count
                        // label keeps its value, and the completion handler's relisting path
                        // decides the result.
                        int demoblank = 1;
                        tempfilecount.Dispatcher.BeginInvoke(
                                 System.Windows.Threading.DispatcherPriority.Normal,
                                 new tempWorkerClean1demo(this.tempWorkerClean1demo1), demoblank);
                    }
                }
            }
            catch
            {
                // Any exception in the walk, including one from GetFiles, takes the same path as
                // an empty folder. Because it is caught and e.Cancel is not set, the completion
                // handler treats the walk as finished.
                int demoblank = 1;
                tempfilecount.Dispatcher.BeginInvoke(
                                 System.Windows.Threading.DispatcherPriority.Normal,
                                 new tempWorkerClean1demo(this.tempWorkerClean1demo1), demoblank);
            }

        }
        /// <summary>
        /// Runs on the UI thread once for each file tempWorkerClean_DoWork posts. It sets the count
        /// and ring, appends the path to listBoxtemp, shows the file name and adds the file's
        /// length to the byte total.
        /// </summary>
        private void tempWorkerClean113(int i, string file, string f1, int pro, int pro1, int filecount, double size)
        {
            var f = Path.GetFileName(file);
            var f2 = file.ToString();
            tempfilecount.Content = i.ToString();
            maincircle.Value = pro;

            listBoxtemp.Items.Add(file);
            searchFileName.Text = f;

            double tempsiz = 0;


            // The length is read at display time. A file that vanished or cannot be read adds 0
            // instead of throwing on the UI thread.
            try
            {
                tempsiz = new FileInfo(file).Length;
            }
            catch
            {
                tempsiz = 0;
            }

            // temptotmb holds raw bytes as text. Each call parses it, adds this file and writes it
            // back, so "1000" plus a 24-byte file becomes "1024".
            var totsize1 = Convert.ToDouble(tempsiz) + Convert.ToDouble(temptotmb.Text);
            temptotmb.Text = totsize1.ToString();

        }
        /// <summary>
        /// Receives the flag posted for an empty or failed walk and changes nothing, leaving the
        /// labels as they were.
        /// </summary>
        private void tempWorkerClean1demo1(int i)
        {

        }

        /// <summary>
        /// Sums the lengths in bytes of the given files; a file that is gone or unreadable
        /// counts as 0 bytes.
        /// </summary>
        private long SumFileSizes(IEnumerable<string> files)
        {
            // A long total lets the sum pass 2147483647 bytes without overflowing.
            long total = 0;
            foreach (var file in files)
            {
                try
                {
                    total += new FileInfo(file).Length;
                }
                catch
                {
                }
            }
            return total;
        }

        /// <summary>
        /// Sets tempskip1 to 1, then asks tempWorkerClean to cancel. The walk stops at its next
        /// per-file check. The completion handler, seeing Cancelled, treats temp as skipped and
        /// starts the next enabled category unless scanstop is 1.
        /// </summary>
        private void stopskip_Click_1(object sender, RoutedEventArgs e)
        {
            tempskip1 = 1;
            tempWorkerClean.CancelAsync();
        }
    }
}
