/*
 * Scans two folders on background workers, the Windows error-reporting folder and the thumbnail
 * cache, then tallies the results of the whole scan. Each DoWork handler walks its folder
 * recursively off the UI thread and derives a 0–100 progress value. For each file it posts a UI
 * update through tempfilecount's dispatcher, which shows the file, moves maincircle and adds the
 * file's byte length to a running total kept as text in a text box. When the thumbnail worker
 * finishes, its completion handler fills the result panel and, outside quick-scan mode or after a
 * cancel not marked by scanstop, starts Completework. Completework's completion sums the
 * file-count labels of every scan category and updates registry values under the current user. The
 * skip buttons reach these handlers through flag fields and CancelAsync.
 */
using zenteVo.Customtool;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Shapes;
using System.Windows.Threading;
using ComboBox = System.Windows.Controls.ComboBox;
using Microsoft.Win32.TaskScheduler;
using System.ComponentModel.Design.Serialization;
using Point = System.Drawing.Point;
using Path = System.IO.Path;
using System.Diagnostics.CodeAnalysis;
using System.Security.Policy;

namespace zenteVo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        #region /////////////// windowswindowsErrorReportingClean 배경작업중 /////////
        /// <summary>
        /// Runs on the worker thread, so it touches no controls directly and sends each per-file
        /// result to the UI thread. When the folder is missing nothing is posted at all. An empty
        /// folder or any exception posts only the empty ErrorReportingWorkerClean1demo1 callback.
        /// </summary>
        private void ErrorReportingClean_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // temp counts files seen and add is the progress percent sent to the UI. sumpro is
                // the file count at which add next steps up, sumpro1 is the step width (one
                // hundredth of the total), and hu accumulates the small-folder percentage.
                int temp = 0;
                int add = 0;
                int i = 0;
                int sss = 0;
                int hu = 0;
                int sssu = 0;
                int aci = 0;
                int sumpro = 0;
                int sumpro1 = 0;
                if (Directory.Exists(windowsErrorReporting) == true)
                {
                    // GetFiles returns an array, so the Count calls below do not walk the disk
                    // again. A subfolder that cannot be read makes GetFiles throw, which ends in
                    // the catch below.
                    IEnumerable<string> files = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                    if (files.Count() != 0)
                    {
                        int filecount = files.Count();
                        // With 100 or more files, add rises by one each time temp passes another
                        // hundredth of the total. Example with 500 files: sumpro starts at 5, file
                        // 6 sets add to 1 and sumpro to 10, and file 11 sets add to 2 and sumpro
                        // to 15. So add reaches 99 by file 500.
                        sumpro = filecount / 100;

                        foreach (string file in files)
                        {

                            string fileName = Path.GetFileName(file);
                            temp = temp + 1;
                            // The 10 ms pause per file paces the loop, so 1,000 files spend at
                            // least ten seconds sleeping.
                            Thread.Sleep(10);
                            if (temp > sumpro)
                            {

                                if (sss == 1)
                                {
                                    sumpro = sumpro1 + sumpro;
                                    // add never goes above 100, however many steps remain.
                                    if (add == 100)
                                    {
                                    }
                                    else
                                    {
                                        add = add + 1;
                                    }

                                }
                                else
                                {
                                    sss = 1;
                                    add = add + 1;
                                    sumpro = sumpro + sumpro;
                                    sumpro1 = filecount / 100;
                                }
                            }
                            // Below 100 files sumpro is 0, so the stepping above fires on every
                            // file, and this block then overrides add with an even share per file.
                            // Example: 30 files each add 100 / 30 = 3, ending at 90; 7 files each
                            // add 14, ending at 98; a single file gives 100. filecount is at least
                            // 1 here, so the division is never by zero.
                            if (filecount < 100)
                            {
                                int aaa = 100 / filecount;
                                bool aaa1 = 100 == 0;
                                hu = hu + aaa;
                                add = hu;
                            }
                            i = (i + 1);
                            // Cancellation is checked before the file is posted, so the file in
                            // hand when CancelAsync is seen is not listed. Setting e.Cancel makes
                            // RunWorkerCompleted report Cancelled, and updates already queued
                            // still run.
                            if (windowsErrorReportingwork.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            ErrorReportingWorkerClean1Delegate d = new ErrorReportingWorkerClean1Delegate(ErrorReportingWorkerClean113);
                            // BeginInvoke passes filecount first and then the array items. The
                            // callback therefore receives the total as i, then the path, the name,
                            // add as pro, 0 as pro1, the running index as filecount and 0 as size.
                            // The call is queued and does not wait for the UI.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, filecount, new object[] { file, fileName, add, 0, i, 0 });

                        }
                    }
                    else
                    {
                        int filecount = 1;

                        ErrorReportingWorkerClean1demoDelegate e1 = new ErrorReportingWorkerClean1demoDelegate(ErrorReportingWorkerClean1demo1);
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount);
                    }



                }
            }
            catch
            {

                // Any exception during the scan ends it without setting e.Cancel, so the worker
                // completes as not cancelled.
                int filecount = 1;

                ErrorReportingWorkerClean1demoDelegate e1 = new ErrorReportingWorkerClean1demoDelegate(ErrorReportingWorkerClean1demo1);
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount);
            }




        }
        /// <summary>
        /// Parameter order must match the argument order built in ErrorReportingClean_DoWork, where
        /// pro1 and size are passed 0.
        /// </summary>
        private delegate void ErrorReportingWorkerClean1Delegate(int i, string file, string f1, int pro, int pro1, int filecount, double size);

        /// <summary>
        /// Runs on the UI thread once per file. Errorfilecount shows the first argument, which the
        /// worker fills with the total file count, while maincircle gets the percent. The file
        /// length is added to the number already in Errortotmb, which must therefore hold numeric
        /// text before the first call. A file that vanished or cannot be read counts as 0 bytes.
        /// </summary>
        private void ErrorReportingWorkerClean113(int i, string file, string f1, int pro, int pro1, int filecount, double size)
        {
            string filename = Path.GetFileName(file);
            string FileFullName = file.ToString();

            Errorfilecount.Content = i.ToString();
            maincircle.Value = pro;
            listBoxerrorresult.Items.Add(file);
            searchFileName.Text = filename;
            double asdadsad12 = 0;
            try
            {
                asdadsad12 = (new System.IO.FileInfo(file).Length);
            }
            catch
            {
                asdadsad12 = 0;
            }

            double asdadsad = Convert.ToDouble(asdadsad12) + Convert.ToDouble(Errortotmb.Text);
            Errortotmb.Text = asdadsad.ToString();

        }
        private delegate void ErrorReportingWorkerClean1demoDelegate(int i);
        private void ErrorReportingWorkerClean1demo1(int i)
        {
        }
        /// <summary>
        /// The worker stops only at its next per-file cancellation check, so files already queued
        /// for the UI are still listed after the click.
        /// </summary>
        private void Errorskip_Click_1(object sender, RoutedEventArgs e)
        {
            ErrorReportingskip1 = 1;
            windowsErrorReportingwork.CancelAsync();
        }

        #endregion
        #region /////////////// /////////// /Thumbnail 작업 ///////////////// /////////////
        /// <summary>
        /// Runs on the UI thread after Thumbnailwork ends and fills the thumbnail result panel.
        /// Three inputs decide the path: whether the worker was cancelled, whether the file-count
        /// label still holds "0", and subscan, where 1 selects the quick-scan branches.
        /// </summary>
        private void Thumbnailwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ThumbnailFile.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2A374B"));
            if (e.Cancelled == false)
            {
                string lbl1 = this.Resources["lblresulttext"] as string;
                string lbl2 = this.Resources["lblresulttext1"] as string;

                // Content is typed object, so == compares references here. The branch is taken
                // when the label holds the same interned "0" literal assigned in this class, as
                // the cancel path below does.
                if (Thumbnailfilecount.Content == "0")//파일이 없을때
                {
                    if (subscan == 1)//빠른스캔했을때
                    {
                        // The folder is listed again with ListReadableFiles, and both count and
                        // size come from that list rather than from the per-file labels.
                        IEnumerable<string> files = ListReadableFiles(ThumbnailCache, "*.*");
                        if (files.Count() != 0)
                        {
                            Thumbnailfilecount.Content = files.Count();
                            Thumbnailskip1 = 0;
                            ThumbnailCircleload.Visibility = Visibility.Hidden;
                            Thumbnailtotfile.Content = files.Count();
                            Thumbnailtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;

                            thumbnialresult.Visibility = Visibility.Visible;
                            double thumbsize = SumFileSizes(files);
                            string thumbsizetext = ToFileSize(thumbsize).ToString();
                            // In quick-scan mode SizeText holds only the formatted size, while the
                            // full-scan branch below puts the btnoptimize8 text in front of it.
                            thumbnialresult.SizeText = thumbsizetext.ToString();

                            thumbnialresult.Text = files.Count() + " " + lbl1 + thumbsizetext + " " + lbl2;

                            // Allcountscan is replaced with this count here, whereas the branch
                            // for a nonzero label adds to it.
                            Allcountscan = files.Count();
                        }
                        else// 해당 폴더에 파일이 없을때
                        {
                            thumbnialresult.Visibility = Visibility.Collapsed;
                            ThumbnailCircleload.Visibility = Visibility.Hidden;
                            Thumbnailok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            Thumbnailskip1 = 1;
                            Thumbnailfilecount.Content = "0";
                            ui8.DescriptionText = "";

                            int iss = 0;

                            // With nothing in the cache folder, totThumbnail is reset to 0 under
                            // the current user's Protection key. The old value is deleted, with no
                            // error if absent, then rewritten as an integer through CreateSubKey,
                            // which opens the key or creates it.
                            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            registryKey.DeleteValue("totThumbnail", false);
                            registryKey.Close();

                            RegistryKey DF = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            DF.SetValue("totThumbnail", iss);
                            DF.Close();
                        }

                    }
                    else//빠른스캔 안했을때
                    {

                        IEnumerable<string> files = ListReadableFiles(ThumbnailCache, "*.*");

                        if (files.Count() != 0)
                        {
                            Thumbnailfilecount.Content = files.Count();
                            Thumbnailskip1 = 0;
                            ThumbnailCircleload.Visibility = Visibility.Hidden;
                            Thumbnailtotfile.Content = files.Count();
                            Thumbnailtotfile.Visibility = Visibility.Visible;
                            maincircle.Value = 100;

                            string btnoptimize8 = this.Resources["btnoptimize8"] as string;
                            thumbnialresult.Visibility = Visibility.Visible;
                            double thumbsize = SumFileSizes(files);
                            string thumbsizetext = ToFileSize(thumbsize).ToString();
                            // The size text appears both inside the parentheses after btnoptimize8
                            // and after them. The nonzero-label branch puts the file count inside
                            // the parentheses instead.
                            thumbnialresult.SizeText = btnoptimize8 + " (" + thumbsizetext.ToString() + ") " + thumbsizetext.ToString();
                            thumbnialresult.Text = files.Count() + " " + lbl1 + thumbsizetext + " " + lbl2;

                            Allcountscan = files.Count();
                        }
                        else// 해당 폴더에 파일이 없을때
                        {
                            thumbnialresult.Visibility = Visibility.Collapsed;
                            ThumbnailCircleload.Visibility = Visibility.Hidden;
                            Thumbnailok.Visibility = Visibility.Visible;
                            maincircle.Value = 100;
                            Thumbnailskip1 = 1;
                            Thumbnailfilecount.Content = "0";
                            ui8.DescriptionText = "";

                            int iss = 0;

                            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            registryKey.DeleteValue("totThumbnail", false);
                            registryKey.Close();

                            RegistryKey DF = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            DF.SetValue("totThumbnail", iss);
                            DF.Close();
                        }

                    }
                }
                else //파일이 있을때
                {
                    // Per-file updates already ran, so the count comes from the label. The size
                    // comes from the byte total that ThumbnailworkDelegateLabel21 built up in
                    // Thumbnailtotmb.
                    Thumbnailskip1 = 0;
                    ThumbnailCircleload.Visibility = Visibility.Hidden;
                    Thumbnailtotfile.Content = Thumbnailfilecount.Content.ToString();
                    Thumbnailtotfile.Visibility = Visibility.Visible;
                    maincircle.Value = 100;
                    string btnoptimize8 = this.Resources["btnoptimize8"] as string;
                    thumbnialresult.Visibility = Visibility.Visible;
                    double thumbsize = Convert.ToDouble(Thumbnailtotmb.Text);
                    string thumbsizetext = ToFileSize(thumbsize).ToString();
                    thumbnialresult.SizeText = btnoptimize8 + " (" + Thumbnailfilecount.Content.ToString() + ") " + thumbsizetext.ToString();
                    thumbnialresult.Text = Thumbnailfilecount.Content.ToString() + " " + lbl1 + thumbsizetext + " " + lbl2;
                    // Adds to Allcountscan rather than replacing it, and the label must hold
                    // integer text for int.Parse.
                    Allcountscan = Allcountscan + int.Parse(Thumbnailfilecount.Content.ToString());
                }

                // Outside quick-scan mode the final tally runs in Completework. A fresh worker is
                // created each time, so IsBusy is false and each handler is attached once to that
                // instance.
                if (subscan != 1)
                {
                    Completework = new BackgroundWorker();
                    if (Completework.IsBusy != true)
                    {
                        Completework.DoWork += new DoWorkEventHandler(Completework_DoWork);
                        Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                        Completework.WorkerSupportsCancellation = true;
                        Completework.RunWorkerAsync();
                    }

                   
                }
                else
                {
                    // Quick scan ends here without Completework, so the summary covers only the
                    // thumbnail count.
                    if (Thumbnailfilecount.Content == "0")//파일이 없을때
                    {
                        string btnscann = this.Resources["btnscannSummary"] as string;

                        status.Text = btnscann;
                        cleenresultall.Visibility  = Visibility.Collapsed;
                        Finishpanel.Visibility  = Visibility.Visible;
                        notfix.Visibility = Visibility.Visible;
                        totitem1.Text  = "";
                    }
                    else
                    {


                        string txtitems = this.Resources["txtitems"] as string;
                        string btnscann = this.Resources["btnscannSummary"] as string;

                        status.Text = btnscann;
                        totitem.Text = Thumbnailfilecount.Content.ToString() + " " + txtitems;
                        Summarypanel.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                // A cancel with scanstop set to 1 only hides the loader and zeroes the count, and
                // no tally runs. Any other cancel, such as the skip button, shows ThumbnailSkip
                // and still starts Completework.
                if (scanstop == 1)
                {
                    ThumbnailCircleload.Visibility = Visibility.Hidden;
                    Thumbnailfilecount.Content = "0";
                }
                else
                {
                    thumbnialresult.Visibility = Visibility.Collapsed;
                    ThumbnailSkip.Visibility = Visibility.Visible;
                    ThumbnailCircleload.Visibility = Visibility.Hidden;
                    Thumbnailfilecount.Content = "0";


                    Completework = new BackgroundWorker();
                    if (Completework.IsBusy != true)
                    {
                        Completework.DoWork += new DoWorkEventHandler(Completework_DoWork);
                        Completework.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Completework_RunWorkerCompleted);
                        Completework.WorkerSupportsCancellation = true;
                        Completework.RunWorkerAsync();
                    }
                }

            }

        }
        /// <summary>
        /// Thumbnail counterpart of ErrorReportingClean_DoWork, with the same pacing, progress
        /// stepping and cancellation rules, reading ThumbnailCache and checking Thumbnailwork. A
        /// missing folder posts the empty callback with 1 and an exception posts it with 3; the
        /// callback ignores its argument.
        /// </summary>
        private void Thumbnailwork_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int temp = 0;
                int add = 0;
                int i = 0;
                int sss = 0;
                int hu = 0;
                int sssu = 0;
                int aci = 0;
                int sumpro = 0;
                int sumpro1 = 0;
                if (Directory.Exists(ThumbnailCache) == true)
                {
                    IEnumerable<string> files = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                    if (files.Count() != 0)
                    {
                        int filecount = files.Count();
                        sumpro = filecount / 100;

                        foreach (string file in files)
                        {

                            string fileName = Path.GetFileName(file);
                            temp = temp + 1;
                            Thread.Sleep(10);
                            if (temp > sumpro)
                            {

                                if (sss == 1)
                                {
                                    sumpro = sumpro1 + sumpro;
                                    if (add == 100)
                                    {
                                    }
                                    else
                                    {
                                        add = add + 1;
                                    }

                                }
                                else
                                {
                                    sss = 1;
                                    add = add + 1;
                                    sumpro = sumpro + sumpro;
                                    sumpro1 = filecount / 100;
                                }
                            }
                            if (filecount < 100)
                            {
                                int aaa = 100 / filecount;
                                bool aaa1 = 100 == 0;
                                hu = hu + aaa;
                                add = hu;
                            }
                            i = (i + 1);
                            if (Thumbnailwork.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            ThumbnailworkDelegatedelegate d = new ThumbnailworkDelegatedelegate(ThumbnailworkDelegateLabel21);
                            // Arguments reach ThumbnailworkDelegateLabel21 as total count, path,
                            // percent, 0, running index and 0. There is no file-name argument, so
                            // this delegate has one parameter fewer than the error-report one.
                            tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d, filecount, new object[] { file, add, 0, i, 0 });

                        }
                    }
                    else
                    {
                        int filecount = 1;

                        Thumbnailworkdemoelegate e1 = new Thumbnailworkdemoelegate(Thumbnailworkdemo1);
                        tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount);
                    }
                }
                else
                {
                    int filecount = 1;

                    Thumbnailworkdemoelegate e1 = new Thumbnailworkdemoelegate(Thumbnailworkdemo1);
                    tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount);
                }
            }
            catch
            {
                int filecount = 3;

                Thumbnailworkdemoelegate e1 = new Thumbnailworkdemoelegate(Thumbnailworkdemo1);
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount);
            }

        }
        /// <summary>
        /// Parameter order must match the arguments built in Thumbnailwork_DoWork.
        /// </summary>
        private delegate void ThumbnailworkDelegatedelegate(int i, string file, int pro, int pro1, int filecount, double size);

        /// <summary>
        /// Per-file UI update for the thumbnail scan. It shows the total in Thumbnailfilecount,
        /// lists the path and adds the file length to the byte total in Thumbnailtotmb, which the
        /// completion handler later formats with ToFileSize. Files that cannot be read add 0 bytes.
        /// </summary>
        private void ThumbnailworkDelegateLabel21(int i, string file, int pro, int pro1, int filecount, double size)
        {

            string filename = Path.GetFileName(file);
            string FileFullName = file.ToString();

            Thumbnailfilecount.Content = i.ToString();
            maincircle.Value = pro;
            listBoxthumbnialresult.Items.Add(file);
            searchFileName.Text = filename;
            double asdadsad12 = 0;
            try
            {
                asdadsad12 = (new System.IO.FileInfo(file).Length);
            }
            catch
            {
                asdadsad12 = 0;
            }

            double asdadsad = Convert.ToDouble(asdadsad12) + Convert.ToDouble(Thumbnailtotmb.Text);
            Thumbnailtotmb.Text = asdadsad.ToString();

        }
        private delegate void Thumbnailworkdemoelegate(int i);
        private void Thumbnailworkdemo1(int i)
        {
        }
        /// <summary>
        /// After this cancel, the completion handler still starts Completework unless scanstop is
        /// 1.
        /// </summary>
        private void Thumbnailskip_Click_1(object sender, RoutedEventArgs e)
        {
            Thumbnailskip1 = 1;
            Thumbnailwork.CancelAsync();
        }
        #endregion
        #region /////////////// Complete ////////////////////////////
        /// <summary>
        /// Runs on the UI thread once Completework ends and records ScanCheck as "off". It then
        /// adds up the file-count labels of all eight scan categories and shows either the
        /// no-issues state or the item total. When optimizescan is "1", a Notificationpopup shows
        /// that total too.
        /// </summary>
        private void Completework_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled == false)//끝나면
            {

                var dfkeyvalue1 = "ScanCheck";
                // GetValue returns null when ScanCheck is absent; an existing value is deleted
                // before being rewritten as the string "off".
                if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(dfkeyvalue1) == null)
                {

                }
                else
                {
                    RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    registryKey.DeleteValue("ScanCheck", false);
                }
                RegistryKey DF1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                DF1.SetValue("ScanCheck", "off");

                // Each label must hold integer text, or int.Parse throws on the UI thread.
                // Example: counts 12, 0, 3, 0, 5, 0, 2 and 40 give 62 items.
                int filecounttot = int.Parse(tempfilecount.Content.ToString()) + int.Parse(Cachefilecount.Content.ToString()) + int.Parse(Searchfilecount.Content.ToString()) + int.Parse(Logfilecount.Content.ToString()) + int.Parse(Prefetchfilecount.Content.ToString()) + int.Parse(Recentfilecount.Content.ToString()) + int.Parse(Errorfilecount.Content.ToString()) + int.Parse(Thumbnailfilecount.Content.ToString());
                if (filecounttot == 0)
                {
                    notfix.Visibility = Visibility.Visible;
                    totitem1.Text = "";
                }
                else
                {

                    string txtitems = this.Resources["txtitems"] as string;

                    string fasvzxcvzx232 = filecounttot.ToString() + " " + txtitems;
                    totitem.Text = filecounttot.ToString() + " " + txtitems;

                    RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection",true);
                    // optimizescan must exist under the key, since ToString is called on the value
                    // directly, and only the string "1" shows the popup.
                    string optimizescan = registryKey.GetValue("optimizescan").ToString();
                    if (optimizescan == "1")
                    {
                        
                        string testvalue = fasvzxcvzx232.ToString();
                        Notificationpopup popup = new Notificationpopup(testvalue);
                        popup.Show();
                    }
                }
            }
            else
            {

            }


        }

        /// <summary>
        /// Does no scanning: it only queues Completeworkdemo1 on the UI thread and returns, so the
        /// worker ends almost at once.
        /// </summary>
        private void Completework_DoWork(object sender, DoWorkEventArgs e)
        {
           
            try
            {
                int filecount1 = 1;
                Completeworkdemoelegate e1 = new Completeworkdemoelegate(Completeworkdemo1);
                tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, e1, filecount1);
            }
            catch
            {
               
            }
        }

        private delegate void Completeworkdemoelegate(int i);
        /// <summary>
        /// Sets maincircle to 100 and shows the summary panel with the btnscannSummary text;
        /// argument i is not used.
        /// </summary>
        private void Completeworkdemo1(int i)
        {
            maincircle.Value = 100;
            string btnscann = this.Resources["btnscannSummary"] as string;

            status.Text = btnscann;
            Summarypanel.Visibility = Visibility.Visible;
            

        }

        #endregion

       
    }
}
