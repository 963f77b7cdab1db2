/*
 * Runs the scan and clean flow in the main window. subclick resets the scan panels and result
 * lists, shows the section for one category and starts that category's background scan.
 * Fix_Click_1 checks the Condition and Expire values under the Protection registry key before
 * calling allfix. allfix records ScanTime1 and ScanCheckFix "on", resets the clean panel and
 * starts the clean-all worker. The back, finish and stop handlers hide the scan pages, set scan
 * back to 0 and run the Scanhide storyboard; the stop handler also cancels the clean-all worker
 * and writes ScanCheckFix "off".
 */
using System;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using zenteVo.Customtool;
using System.Management.Instrumentation;
using System.Windows.Data;
using System.ComponentModel;

using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using System.Windows.Shapes;
using System.Windows.Forms;
using System.Data.OleDb;
using Application = System.Windows.Application;




using System.Net.Mail;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using Clipboard = System.Windows.Clipboard;
using ContextMenu = System.Windows.Controls.ContextMenu;
using DataFormats = System.Windows.DataFormats;
using DataObject = System.Windows.DataObject;
using Grid = System.Windows.Controls.Grid;
using MessageBox = System.Windows.MessageBox;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using Path = System.Windows.Shapes.Path;
using ProgressBar = System.Windows.Controls.ProgressBar;
using Size = System.Windows.Size;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window

    {
        #region background worker

        #region SubControl
        /// <summary>
        /// Starts a scan of one category picked by t, which must be one of eight exact strings,
        /// from "Temp File" to "Thumb File". Each branch shows that category's header and result
        /// row, makes a new BackgroundWorker, sets scantype from 1 to 8 and starts the worker. Any
        /// other string still resets the page and plays Scanopen but starts no worker.
        /// </summary>
        public void subclick(string t)
        { 
            // Every exception is swallowed. If one control or resource throws partway through, the
            // steps after it are skipped and the page is left half reset, with no message.
            try
            {
                // The running count goes back to zero before any worker starts, so each scan
                // counts from zero.
                Allcountscan = 0;
                // The result panels are shown, and the item list and back panel are hidden, before
                // the per-category header and row for t are made visible further down.
                panelres1244.Visibility = Visibility.Visible;
                panelres123.Visibility = Visibility.Visible;
                panelitemlist.Visibility = Visibility.Collapsed;
                backpanel.Visibility = Visibility.Collapsed;
                this.listBoxtemp.Visibility = Visibility.Collapsed;
                this.listBoxcacheresult.Visibility = Visibility.Collapsed;
                this.listBoxsearchresult.Visibility = Visibility.Collapsed;
                this.listBoxlogresult.Visibility = Visibility.Collapsed;
                this.listBoxPrefetchresult.Visibility = Visibility.Collapsed;
                this.listBoxrecentresult.Visibility = Visibility.Collapsed;
                this.listBoxerrorresult.Visibility = Visibility.Collapsed;
                this.listBoxthumbnialresult.Visibility = Visibility.Collapsed;
                // The category headers and result rows for all eight categories are collapsed
                // first; the chosen branch below shows only its own pair again.
                totitem2.Visibility = Visibility.Collapsed;
                maincircle.Value = 0;
                useditemmess.Text = "";
                panelres123.Visibility = Visibility.Visible;
                this.cleenresultall.Visibility = Visibility.Visible;
                Stopsub.Visibility = Visibility.Visible;
                Stop.Visibility = Visibility.Hidden;
                tempback.Visibility = Visibility.Collapsed;
                cache.Visibility = Visibility.Collapsed;
                SearchFile.Visibility = Visibility.Collapsed;
                LogFile.Visibility = Visibility.Collapsed;
                PrefetchFile.Visibility = Visibility.Collapsed;
                RecentFile.Visibility = Visibility.Collapsed;
                ErrorFile.Visibility = Visibility.Collapsed;
                ThumbnailFile.Visibility = Visibility.Collapsed;
                tempresult.Visibility = Visibility.Collapsed;
                cacheresult.Visibility = Visibility.Collapsed;
                searchresult.Visibility = Visibility.Collapsed;
                logresult.Visibility = Visibility.Collapsed;
                Prefetchresult.Visibility = Visibility.Collapsed;
                recentresult.Visibility = Visibility.Collapsed;
                errorresult.Visibility = Visibility.Collapsed;
                thumbnialresult.Visibility = Visibility.Collapsed;
                // The finish, clean and summary panels are hidden so only the scan view is visible
                // while the worker runs.
                this.Finishpanel.Visibility = Visibility.Hidden;
                CleenPanel.Visibility = Visibility.Hidden;
                Summarypanel.Visibility = Visibility.Hidden;
                panelitemlist.Visibility = Visibility.Collapsed;
                backpanel.Visibility = Visibility.Collapsed;
                this.listBoxtemp.Visibility = Visibility.Collapsed;
                this.listBoxcacheresult.Visibility = Visibility.Collapsed;
                this.listBoxsearchresult.Visibility = Visibility.Collapsed;
                this.listBoxlogresult.Visibility = Visibility.Collapsed;
                this.listBoxPrefetchresult.Visibility = Visibility.Collapsed;
                this.listBoxrecentresult.Visibility = Visibility.Collapsed;
                this.listBoxerrorresult.Visibility = Visibility.Collapsed;
                this.listBoxthumbnialresult.Visibility = Visibility.Collapsed;
                // Each list is emptied so a new scan never shows items left over from an earlier
                // scan or clean.
                this.listBoxtemp.Items.Clear();
                this.listBoxcacheresult.Items.Clear();
                this.listBoxsearchresult.Items.Clear();
                this.listBoxlogresult.Items.Clear();
                this.listBoxPrefetchresult.Items.Clear();
                this.listBoxrecentresult.Items.Clear();
                this.listBoxerrorresult.Items.Clear();
                this.listBoxthumbnialresult.Items.Clear();

                // The second set of lists, whose names end in 1, and the panel that holds them are
                // also collapsed and emptied. allfix clears the same lists before cleaning.
                this.usedpanelitemlist.Visibility = Visibility.Collapsed;
                this.listBoxtemp1.Visibility = Visibility.Collapsed;
                this.listBoxcacheresult1.Visibility = Visibility.Collapsed;
                this.listBoxsearchresult1.Visibility = Visibility.Collapsed;
                this.listBoxlogresult1.Visibility = Visibility.Collapsed;
                this.listBoxPrefetchresult1.Visibility = Visibility.Collapsed;
                this.listBoxrecentresult1.Visibility = Visibility.Collapsed;
                this.listBoxerrorresult1.Visibility = Visibility.Collapsed;
                this.listBoxthumbnialresult1.Visibility = Visibility.Collapsed;
                this.listBoxtemp1.Items.Clear();
                this.listBoxcacheresult1.Items.Clear();
                this.listBoxsearchresult1.Items.Clear();
                this.listBoxlogresult1.Items.Clear();
                this.listBoxPrefetchresult1.Items.Clear();
                this.listBoxrecentresult1.Items.Clear();
                this.listBoxerrorresult1.Items.Clear();
                this.listBoxthumbnialresult1.Items.Clear();

                // Both flags are set to 1 here. The back, finish and stop handlers set scan back
                // to 0 but leave subscan unchanged.
                this.scan = 1;
                this.subscan = 1;
                // The storyboard is looked up by key. If the resource is missing, sb is null,
                // Begin throws and the catch ends the method before any worker is started.
                Storyboard sb = Resources["Scanopen"] as Storyboard;
                sb.Begin();
                scanresult.Visibility = Visibility.Visible;

                // Only one branch can match, because t is compared with each of the eight exact,
                // case-sensitive strings in turn.
                Summarypanel.Visibility = Visibility.Hidden;
                if (t == "Temp File")
                {

                    // The temp branch is the only one that also sets scanstop to 0 and hides the
                    // skip, total and ok markers; the other branches show their skip marker
                    // instead.
                    tempback.Visibility = Visibility.Visible;
                    tempresult.Visibility = Visibility.Visible;
                    // A freshly made BackgroundWorker is never busy, so this block runs on every
                    // call. Each call makes and starts a new worker object.
                    tempWorkerClean = new BackgroundWorker();
                    if (tempWorkerClean.IsBusy != true)
                    {
                        // scantype 1 marks the temp category; the later branches set 2 to 8 in the
                        // order their strings are tested.
                        this.scantype = 1;
                        this.scanstop = 0;
                        this.temptotmb.Text = "0";
                        tempSkip.Visibility = Visibility.Hidden;
                        temptotfile.Visibility = Visibility.Hidden;
                        tempok.Visibility = Visibility.Hidden;
                        tempfilecount.Content = "0";
                        tempCircleload.Visibility = Visibility.Visible;

                        // The search label text comes from a resource keyed per category
                        // (lblserchtype for temp, lblserchtype1 to lblserchtype7 for the rest). A
                        // missing key gives null text.
                        string serchfiletype = Resources["lblserchtype"] as string;
                        searchFiletype.Text = serchfiletype;
                        // The handlers are attached before RunWorkerAsync, so the worker cannot
                        // finish before its completion handler is in place.
                        tempWorkerClean.DoWork += tempWorkerClean_DoWork;
                        tempWorkerClean.RunWorkerCompleted += tempWorkerClean_RunWorkerCompleted;
                        // Cancellation has to be enabled before the run starts; otherwise
                        // CancelAsync on this worker throws InvalidOperationException.
                        tempWorkerClean.WorkerSupportsCancellation = true;
                        tempWorkerClean.RunWorkerAsync();
                    }

                }
                else if (t == "Cache File")
                {
                    cache.Visibility = Visibility.Visible;
                    cacheresult.Visibility = Visibility.Visible;
                    Cachework = new BackgroundWorker();
                    if (Cachework.IsBusy != true)
                    {
                        this.scantype = 2;
                        Cachefilecount.Content = "0";
                        Cachetotmb.Text = "0";
                        // Only the seven branches after temp paint their header with this fixed
                        // colour and set maincircle to 0 again. The temp branch relies on the
                        // reset near the top of the method.
                        cache.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        CacheCircleload.Visibility = Visibility.Visible;
                        Cacheskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;
                        string serchfiletype = Resources["lblserchtype1"] as string;
                        searchFiletype.Text = serchfiletype;

                        Cachework.DoWork += Cachework_DoWork;
                        Cachework.RunWorkerCompleted += Cachework_RunWorkerCompleted;
                        Cachework.WorkerSupportsCancellation = true;
                        Cachework.RunWorkerAsync();
                    }

                }
                else if (t == "Search File")
                {
                    SearchFile.Visibility = Visibility.Visible;
                    searchresult.Visibility = Visibility.Visible;
                    SearchHistorywork = new BackgroundWorker();
                    if (SearchHistorywork.IsBusy != true)
                    {
                        // The search branch follows the same pattern as cache, with scantype 3.
                        this.scantype = 3;
                        Searchfilecount.Content = "0";
                        Searchtotmb.Text = "0";
                        SearchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        SearchCircleload.Visibility = Visibility.Visible;
                        Searchskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;
                        string serchfiletype = Resources["lblserchtype2"] as string;
                        searchFiletype.Text = serchfiletype;

                        SearchHistorywork.DoWork += SearchHistorywork_DoWork;
                        SearchHistorywork.RunWorkerCompleted += SearchHistorywork_RunWorkerCompleted;
                        SearchHistorywork.WorkerSupportsCancellation = true;
                        SearchHistorywork.RunWorkerAsync();
                    }

                }
                else if (t == "Log File")
                {
                    LogFile.Visibility = Visibility.Visible;
                    logresult.Visibility = Visibility.Visible;
                    Log = new BackgroundWorker();
                    if (Log.IsBusy != true)
                    {
                        // The log, prefetch, recent, error and thumbnail branches below repeat
                        // this pattern and set scantype 4 to 8.
                        this.scantype = 4;
                        Logfilecount.Content = "0";
                        Logtotmb.Text = "0";

                        LogFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        LogCircleload.Visibility = Visibility.Visible;
                        Logskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;

                        string serchfiletype = Resources["lblserchtype3"] as string;
                        searchFiletype.Text = serchfiletype;

                        Log.DoWork += Log_DoWork;
                        Log.RunWorkerCompleted += Log_RunWorkerCompleted;
                        Log.WorkerSupportsCancellation = true;
                        Log.RunWorkerAsync();
                    }

                }
                else if (t == "Prefetch File")
                {
                    PrefetchFile.Visibility = Visibility.Visible;
                    Prefetchresult.Visibility = Visibility.Visible;
                    prefetchwork = new BackgroundWorker();
                    if (prefetchwork.IsBusy != true)
                    {
                        // Prefetch uses handlers whose names differ from its worker field's name:
                        // PrefetchClean_DoWork and PrefetchWorkerClean_RunWorkerCompleted.
                        this.scantype = 5;
                        Prefetchfilecount.Content = "0";
                        Prefetchtotmb.Text = "0";

                        PrefetchFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        PrefetchCircleload.Visibility = Visibility.Visible;
                        Prefetchskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;

                        string serchfiletype = Resources["lblserchtype4"] as string;
                        searchFiletype.Text = serchfiletype;

                        prefetchwork.DoWork += PrefetchClean_DoWork;
                        prefetchwork.RunWorkerCompleted += PrefetchWorkerClean_RunWorkerCompleted;
                        prefetchwork.WorkerSupportsCancellation = true;
                        prefetchwork.RunWorkerAsync();
                    }


                }
                else if (t == "Recent File")
                {
                    RecentFile.Visibility = Visibility.Visible;
                    recentresult.Visibility = Visibility.Visible;
                    RecentFilework = new BackgroundWorker();
                    if (RecentFilework.IsBusy != true)
                    {
                        this.scantype = 6;
                        Recentfilecount.Content = "0";
                        Recenttotmb.Text = "0";

                        RecentFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        RecentCircleload.Visibility = Visibility.Visible;
                        Recentskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;

                        string serchfiletype = Resources["lblserchtype5"] as string;
                        searchFiletype.Text = serchfiletype;

                        RecentFilework.DoWork += RecentFilework_DoWork;
                        RecentFilework.RunWorkerCompleted += RecentFilework_RunWorkerCompleted;
                        RecentFilework.WorkerSupportsCancellation = true;
                        RecentFilework.RunWorkerAsync();
                    }

                }
                else if (t == "Error File")
                {
                    ErrorFile.Visibility = Visibility.Visible;
                    errorresult.Visibility = Visibility.Visible;
                    windowsErrorReportingwork = new BackgroundWorker();
                    if (windowsErrorReportingwork.IsBusy != true)
                    {
                        // The error branch is wired to ErrorReportingClean_DoWork and
                        // ErrorReportingWorkerClean_RunWorkerCompleted.
                        this.scantype = 7;
                        Errorfilecount.Content = "0";
                        Errortotmb.Text = "0";

                        ErrorFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        ErrorCircleload.Visibility = Visibility.Visible;
                        Errorskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;

                        string serchfiletype = Resources["lblserchtype6"] as string;
                        searchFiletype.Text = serchfiletype;

                        windowsErrorReportingwork.DoWork += ErrorReportingClean_DoWork;
                        windowsErrorReportingwork.RunWorkerCompleted += ErrorReportingWorkerClean_RunWorkerCompleted;
                        windowsErrorReportingwork.WorkerSupportsCancellation = true;
                        windowsErrorReportingwork.RunWorkerAsync();
                    }

                }
                else if (t == "Thumb File")
                {
                    ThumbnailFile.Visibility = Visibility.Visible;
                    thumbnialresult.Visibility = Visibility.Visible;
                    Thumbnailwork = new BackgroundWorker();
                    if (Thumbnailwork.IsBusy != true)
                    {
                        // The thumbnail branch matches the string "Thumb File", not "Thumbnail
                        // File".
                        this.scantype = 8;
                        Thumbnailfilecount.Content = "0";
                        Thumbnailtotmb.Text = "0";

                        ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#454D73"));
                        ThumbnailCircleload.Visibility = Visibility.Visible;
                        Thumbnailskip.Visibility = Visibility.Visible;
                        maincircle.Value = 0;

                        string serchfiletype = Resources["lblserchtype7"] as string;
                        searchFiletype.Text = serchfiletype;

                        Thumbnailwork.DoWork += Thumbnailwork_DoWork;
                        Thumbnailwork.RunWorkerCompleted += Thumbnailwork_RunWorkerCompleted;
                        Thumbnailwork.WorkerSupportsCancellation = true;
                        Thumbnailwork.RunWorkerAsync();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Back only shows the overlay and the confirm panel. Leaving the scan happens in
        /// optimizeback_Click_2, and closing the panel happens in optimizeCancel_Click_2.
        /// </summary>
        private void Back_Click_1(object sender, RoutedEventArgs e)
        {
            rectanglenoti.Visibility = Visibility.Visible;
            optimizebackpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Cancel hides the overlay and panel again and leaves the scan state as it was.
        /// </summary>
        private void optimizeCancel_Click_2(object sender, RoutedEventArgs e)
        {
            rectanglenoti.Visibility = Visibility.Hidden;
            optimizebackpanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The overlay and panel are hidden before hide() runs, then scan is cleared and Scanhide
        /// plays, in the same order as the finish and stop handlers.
        /// </summary>
        private void optimizeback_Click_2(object sender, RoutedEventArgs e)
        {
            rectanglenoti.Visibility = Visibility.Hidden;
            optimizebackpanel.Visibility = Visibility.Hidden;
            hide();
            this.scan = 0;
            // The storyboard is cast from a resource. A missing key makes sb2 null, and Begin then
            // throws, so onclick would not be reached.
            Storyboard sb2 = Resources["Scanhide"] as Storyboard;
            sb2.Begin();
            onclick();
        }

        /// <summary>
        /// Leaves the finish panel the way optimizeback_Click_2 leaves the scan.
        /// </summary>
        private void Finish_Click_1(object sender, RoutedEventArgs e)
        {
            // There is no try/catch here, unlike the stop handler, so an exception from hide, the
            // storyboard or onclick propagates out of the click handler.
            hide();
            this.scan = 0;
            Storyboard sb2 = Resources["Scanhide"] as Storyboard;
            sb2.Begin();
            onclick();
        }
        #endregion
        #region Fixitem
        /// <summary>
        /// Clean-up runs only when Condition is "Trial" or "ACTIVATED" and Expire falls on or after
        /// today. Any other Condition value does nothing. A missing key or value, or an Expire
        /// string that does not parse, ends in the empty catch.
        /// </summary>
        private void Fix_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // OpenSubKey returns null if the key does not exist. Then key.GetValue throws and
                // the catch ends the click silently.
                RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                // The Condition value is compared case-sensitively, so "Trial" and "ACTIVATED"
                // must match exactly.
                string Activetionadvance = key.GetValue("Condition").ToString();
                if (Activetionadvance == "Trial")
                {
                    string regdata = key.GetValue("Expire").ToString();
                    // Today is formatted and parsed back with the same pattern, which drops the
                    // time of day. Both dates then fall at midnight and their difference is a
                    // whole number of days.
                    string custLocalTime = DateTime.Now.ToString("dd/MM/yyyy");
                    // With a null provider, the "/" in the pattern stands for the current
                    // culture's date separator. The stored Expire string must use that separator,
                    // or ParseExact throws.
                    DateTime dt2 = DateTime.ParseExact(regdata, "dd/MM/yyyy", null);
                    DateTime dt3 = DateTime.ParseExact(custLocalTime, "dd/MM/yyyy", null);
                    // For example, an Expire three days after today gives 3 and the clean runs. An
                    // Expire equal to today gives 0 and is still allowed. The day before today
                    // gives -1 and shows the popup.
                    TimeSpan diff = dt2 - dt3;
                    // TotalDays is whole here, so its string form is a plain integer such as "3"
                    // or "-1", which int.Parse accepts.
                    string day = diff.TotalDays.ToString();
                    int dayvalue = int.Parse(day);


                    if (0 <= dayvalue)
                    {
                        allfix();
                    }
                    else
                    {

                        // An expired date shows the lbllastday5 message in a Notificationpopup,
                        // and allfix is not called.
                        string lastdaytrial = Resources["lbllastday5"] as string;
                        Notificationpopup n1 = new Notificationpopup(lastdaytrial);
                        n1.Show();

                    }

                }
                else if (Activetionadvance == "ACTIVATED")
                {
                    // The ACTIVATED branch uses the same date test as the trial branch, so an
                    // activated licence also stops at its Expire date.
                    string regdata = key.GetValue("Expire").ToString();
                    string custLocalTime = DateTime.Now.ToString("dd/MM/yyyy");
                    DateTime dt2 = DateTime.ParseExact(regdata, "dd/MM/yyyy", null);
                    DateTime dt3 = DateTime.ParseExact(custLocalTime, "dd/MM/yyyy", null);
                    TimeSpan diff = dt2 - dt3;
                    string day = diff.TotalDays.ToString();
                    int dayvalue = int.Parse(day);


                    if (0 <= dayvalue)
                    {

                        allfix();
                    }
                    else
                    {
                        string lastdaytrial = Resources["lbllastday5"] as string;
                        Notificationpopup n1 = new Notificationpopup(lastdaytrial);
                        n1.Show();
                    }

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Starts the clean of everything found. The registry writes come first, so if the
        /// Protection key is missing, the exception is caught before any list, panel or worker is
        /// touched.
        /// </summary>
        public void allfix()
        {
            try
            {

                // ScanTime1 is stored as now plus one hour. SetValue with a DateTime stores its
                // string form, which uses the current culture.
                DateTime todate = DateTime.Now.AddHours(1);
                string thabalue = "ScanTime1";
                // The test opens the key read-only. The key is then opened again with write
                // access, because the read-only handle cannot change values.
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(thabalue) != null)
                {
                    // DeleteValue with false does not throw when the value is absent. The SetValue
                    // that follows would overwrite it in either case.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    //delete
                    key.DeleteValue("ScanTime1", false);
                    key.SetValue("ScanTime1", todate);
                }
                else
                {
                    // With no earlier ScanTime1, the value is simply written.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    key.SetValue("ScanTime1", todate);
                }

                // ScanCheckFix is removed if present, then written as "on" through CreateSubKey,
                // which opens the key for writing and creates it when it is missing.
                string thabalue1 = "ScanCheckFix";
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(thabalue1) != null)
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    //delete
                    key.DeleteValue("ScanCheckFix", false);
                }
                RegistryKey key1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                key1.SetValue("ScanCheckFix", "on");

                // Both the scan lists and the second set of lists are emptied and hidden, so the
                // clean view starts with no items from the scan.
                listBoxtemp1.Items.Clear();
                listBoxcacheresult1.Items.Clear();
                listBoxsearchresult1.Items.Clear();
                listBoxlogresult1.Items.Clear();
                listBoxPrefetchresult1.Items.Clear();
                listBoxrecentresult1.Items.Clear();
                listBoxerrorresult1.Items.Clear();
                listBoxthumbnialresult1.Items.Clear();


                usedpanelitemlist.Visibility = Visibility.Collapsed;
                listBoxtemp1.Visibility = Visibility.Collapsed;
                listBoxcacheresult1.Visibility = Visibility.Collapsed;
                listBoxsearchresult1.Visibility = Visibility.Collapsed;
                listBoxlogresult1.Visibility = Visibility.Collapsed;
                listBoxPrefetchresult1.Visibility = Visibility.Collapsed;
                listBoxrecentresult1.Visibility = Visibility.Collapsed;
                listBoxerrorresult1.Visibility = Visibility.Collapsed;
                listBoxthumbnialresult1.Visibility = Visibility.Collapsed;

                listBoxtemp.Items.Clear();
                listBoxcacheresult.Items.Clear();
                listBoxsearchresult.Items.Clear();
                listBoxlogresult.Items.Clear();
                listBoxPrefetchresult.Items.Clear();
                listBoxrecentresult.Items.Clear();
                listBoxerrorresult.Items.Clear();
                listBoxthumbnialresult.Items.Clear();
                // The clean panel replaces the summary and scan result views while the clean-all
                // worker runs.
                CleenPanel.Visibility = Visibility.Visible;
                Summarypanel.Visibility = Visibility.Hidden;
                scanresult.Visibility = Visibility.Hidden;
                notfix.Visibility = Visibility.Collapsed;
                // The second progress circle and every per-category total of used and cleaned
                // space are reset to "0", so the clean counts from zero.
                maincircle1.Value = 0;
                totalfileSize.Text = "0";
                ThumbnailtotUsed.Text = "0";
                temptotUsed.Text = "0";
                CachetotUsed.Text = "0";
                SearchtotUsed.Text = "0";
                LogtotUsed.Text = "0";
                PrefetchtotUsed.Text = "0";
                RecenttotUsed.Text = "0";
                ErrortotUsed.Text = "0";
                Thumbnailtotclen.Text = "0";
                temptotclen.Text = "0";
                Cachetotclen.Text = "0";
                Searchtotclen.Text = "0";
                Logtotclen.Text = "0";
                Prefetchtotclen.Text = "0";
                Recenttotclen.Text = "0";
                Errortotclen.Text = "0";
                useditemmess.Text = "";
                this.Finishpanel.Visibility = Visibility.Collapsed;

                // The per-category result rows of the clean view are collapsed before the worker
                // starts.
                tempresult1.Visibility = Visibility.Collapsed;
                cacheresult1.Visibility = Visibility.Collapsed;
                searchresult1.Visibility = Visibility.Collapsed;
                logresult1.Visibility = Visibility.Collapsed;
                Prefetchresult1.Visibility = Visibility.Collapsed;
                recentresult1.Visibility = Visibility.Collapsed;
                errorresult1.Visibility = Visibility.Collapsed;
                thumbnialresult1.Visibility = Visibility.Collapsed;

                // As in subclick, a new worker is never busy, so the block always runs and a new
                // Clenallwork replaces the field on each call.
                Clenallwork = new BackgroundWorker();
                if (Clenallwork.IsBusy != true)
                {
                    // Cancellation is enabled here; CleenStop_Click_1 depends on it when it calls
                    // CancelAsync.
                    Clenallwork.DoWork += Clenallwork_DoWork;
                    Clenallwork.RunWorkerCompleted += Clenallwork_RunWorkerCompleted;
                    Clenallwork.WorkerSupportsCancellation = true;
                    Clenallwork.RunWorkerAsync();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stops the clean-all worker and writes ScanCheckFix "off", as the side-menu button does
        /// for a running fix, then goes back to the optimize page.
        /// </summary>
        private void CleenStop_Click_1(object sender, RoutedEventArgs e)
        {
            // If no fix has started yet, Clenallwork is null and CancelAsync throws. The catch
            // then skips the registry write and the page change.
            try
            {
                // CancelAsync only sets CancellationPending. The worker stops only if
                // Clenallwork_DoWork checks that flag.
                Clenallwork.CancelAsync();
                // The value is removed and then written again as "off", in the same way allfix
                // writes "on", through a key that CreateSubKey opens for writing.
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue("ScanCheckFix") != null)
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    key.DeleteValue("ScanCheckFix", false);
                }
                RegistryKey key1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                key1.SetValue("ScanCheckFix", "off");
                // After the registry write, the page leaves the clean view the same way the finish
                // and back handlers do: hide, scan set to 0, Scanhide, then onclick.
                hide();
                scan = 0;
                Storyboard Scanhide = Resources["Scanhide"] as Storyboard;
                Scanhide.Begin();
                onclick();
            }
            catch
            {

            }
        }
        #endregion
        #endregion
    }
}
