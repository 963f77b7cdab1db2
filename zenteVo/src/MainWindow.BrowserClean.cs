/*
 * Runs a staged cleanup of browser data files on background workers, and also hosts several
 * side-menu click handlers. Each stage's DoWork lists files on the worker thread and computes a
 * 0–100 progress value. It then posts each path to the UI dispatcher, where the matching ...21
 * method deletes the file and increments that stage's counter text box. Each RunWorkerCompleted
 * shows its stage's result and starts the next stage: InternetexplWorkerClean first, then
 * MozillaWorkerClean and/or OperaWorkerClean depending on the Firefox and Opera flags, and always
 * browser1 last. browser1's completion adds up the four counter text boxes and resets them,
 * records a registry value, and switches to the finish panel, so the counters must always hold
 * integer text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.ServiceProcess;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using System.Management;
using Microsoft.Win32;
using System.Windows.Media.Imaging;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Path = System.IO.Path;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // Internet Explorer Clean

        private void InternetexplWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run stops the chain here: no result is shown and no later stage is
            // started.
            if (!e.Cancelled)
            {

                // The counter text is "0" when no file was deleted. In that case, a stage that ran
                // (internetskip1 == 0) shows the ok marker, while a skipped stage has its result
                // row collapsed so it leaves no empty row behind.
                if (internettotclen.Text == "0")
                {

                    internetCircleload.Visibility = Visibility.Hidden;

                    if (internetskip1 == 0)
                    {
                        internetok.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Explorerresult1.Visibility = Visibility.Collapsed;
                    }

                }
                else
                {
                    // When at least one file was deleted, the row shows the count followed by the
                    // localized "txtitemsfix" text. For example, a count of 12 becomes "12 " plus
                    // that resource string.
                    internetCircleload.Visibility = Visibility.Hidden;
                    internetok.Visibility = Visibility.Visible;

                    Explorerresult1.Visibility = Visibility.Visible;
                    // The "as" cast yields null if the resource is missing or is not a string, and
                    // concatenating null adds nothing, so the row then shows only the count and a
                    // space.
                    var resourceDictionary = Resources["txtitemsfix"] as String;
                    Explorerresult1.FixText = internettotclen.Text + " " + resourceDictionary;

                }

                // Picks the next stage. The Firefox flag takes priority over Opera, and each stage
                // starts only if at least one of its five sub-flags is set. If Firefox is set but
                // none of Firefox1..Firefox5 are, this handler starts no worker at all. With
                // neither browser flag set, it goes straight to browser1.
                if (Firefox == true)
                {
                    if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {
                        // A fresh worker is created on every run, so the handlers below are
                        // attached to exactly one instance and do not pile up across repeated
                        // runs.
                        MozillaWorkerClean = new BackgroundWorker();
                        if (!MozillaWorkerClean.IsBusy)
                        {
                            BrowseCleenstop = 3;
                            // Shows the result row and the spinner and hides the file total while
                            // the stage runs; the stage's completion handler hides the spinner
                            // again.
                            Firefoxresult1.Visibility = Visibility.Visible;
                            Firefoxtotfile.Visibility = Visibility.Hidden;
                            FirefoxCircleload.Visibility = Visibility.Visible;
                            MozillaWorkerClean.DoWork += new DoWorkEventHandler(MozillaWorkerClean_DoWork);
                            MozillaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MozillaWorkerClean_RunWorkerCompleted);
                            // Cancellation support is needed because DoWork polls
                            // CancellationPending once per file and returns early when it is set.
                            MozillaWorkerClean.WorkerSupportsCancellation = true;
                            MozillaWorkerClean.RunWorkerAsync();
                        }
                    }
                }
                else if (Opera == true)
                {
                    if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        OperaWorkerClean = new BackgroundWorker();
                        if (!OperaWorkerClean.IsBusy)
                        {
                            BrowseCleenstop = 4;
                            Operaresult1.Visibility = Visibility.Visible;
                            Operatotfile.Visibility = Visibility.Hidden;
                            OperaCircleload.Visibility = Visibility.Visible;
                            OperaWorkerClean.DoWork += new DoWorkEventHandler(OperaWorkerClean_DoWork);
                            OperaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorkerClean_RunWorkerCompleted);
                            OperaWorkerClean.WorkerSupportsCancellation = true;
                            OperaWorkerClean.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    // The final step: browser1's completion handler produces the combined summary
                    // and the finish panel.
                    browser1 = new BackgroundWorker();
                    if (!browser1.IsBusy)
                    {
                        browser1.DoWork += new DoWorkEventHandler(browser1_DoWork);
                        browser1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(browser1_RunWorkerCompleted);
                        browser1.WorkerSupportsCancellation = true;
                        browser1.RunWorkerAsync();
                    }
                }


            }

        }

        /// <summary>
        /// Runs on the worker thread and touches no UI directly; every label update and every file
        /// deletion is posted to the UI dispatcher instead.
        /// </summary>
        private void InternetexplWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            // ip counts files since the last progress step, ipx is the running progress value, and
            // ipz is the snapshot of ipx sent to the UI with each file.
            int ip = 0;
            int ipz = 0;
            int ipx = 0;
            // Nothing is listed unless the stage is not skipped, the InternetEx directory exists,
            // and at least one of Internet1..Internet5 is set.
            if (internetskip1 == 0)
            {
                if (System.IO.Directory.Exists(InternetEx))
                {
                    if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                    {
                        // Lists every file under the directory recursively. The list goes into the
                        // shared field filesListforBrowserCache, which the later stages overwrite;
                        // this works because the stages run one after another through the
                        // completion handlers.
                        filesListforBrowserCache = Directory.GetFiles(@InternetEx, "*.*", SearchOption.AllDirectories);
                        foreach (var getters1 in filesListforBrowserCache)
                        {

                            // The 50 ms pause per file paces the animation, so a folder with 200
                            // files takes about 10 seconds to work through.
                            Thread.Sleep(50);

                            ip = ip + 1;
                            // Progress steps. For p ≥ 100, pp2 = p / 100 is the number of files
                            // per step: with p = 200, ipx rises by 1 every 2 files and reaches
                            // 100. For p < 100, pp2 is 0 and never equals ip (which is at least
                            // 1), so only the branch below applies. p is at least 1 inside the
                            // loop.
                            int p = filesListforBrowserCache.Count();
                            int pp2 = p / 100;
                            if (pp2 == ip)
                            {
                                ipx = ipx + 1;
                                ipz = ipx;
                                ip = 0;
                            }
                            if (p < 100)
                            {
                                // Integer division: with p = 20, j = 5 and ipx reaches 100 after
                                // 20 files, but with p = 30, j = 3 and ipx ends at 90.
                                int j = 100 / p;
                                ipx = ipx + j;
                                ipz = ipx;
                            }

                            // Checked once per file before posting. Deletions already posted with
                            // BeginInvoke stay queued on the dispatcher and still run after
                            // cancellation.
                            if (InternetexplWorkerClean.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            InternetexplWorkerClean1 dg = new InternetexplWorkerClean1(InternetexplWorkerClean21);
                            // BeginInvoke queues the call without waiting, so the worker keeps
                            // listing files. The arguments ip, the path and ipz arrive as i, file
                            // and pro.
                            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters1, ipz);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Runs on the UI thread for one file: it updates the status labels and the progress
        /// circle, deletes the file, and increments the Internet Explorer counter when the delete
        /// succeeds.
        /// </summary>
        private void InternetexplWorkerClean21(int i, string file, int pro)
        {


            // The name and directory are split apart here and recombined below, giving back the
            // same full path.
            String filename1 = Path.GetFileName(file);
            string directoryName = Path.GetDirectoryName(file);


            var resourceDictionary = Resources["txtCleanfor"] as String;
            BrowserCleenFiletype.Text = resourceDictionary + " " + "Internet Explorer";
            BrowserCleenFileName.Text = filename1.ToString();
            // pro is the 0–100 value computed in DoWork.
            Browsermaincircle1.Value = pro;
            try
            {
                // The existence check skips paths that are already gone by the time this queued
                // call runs.
                if (System.IO.File.Exists(Path.Combine(directoryName, filename1)))
                {

                    try
                    {
                        // The counter is incremented only after Delete returns. Any exception from
                        // Delete, such as a file in use or access denied, is swallowed by the
                        // inner catch and leaves the counter unchanged.
                        System.IO.File.Delete(Path.Combine(directoryName, filename1));
                        // int.Parse requires the counter to hold integer text; it starts from "0"
                        // and is reset to "0" in browser1_RunWorkerCompleted.
                        int lookascsa3 = int.Parse(internettotclen.Text) + 1;
                        internettotclen.Text = lookascsa3.ToString();
                    }
                    catch { }
                }
            }
            catch (IOException)
            {
            }


        }


        // Mozilla Clean

        private void MozillaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same result logic as the Internet Explorer stage, applied to the Firefox counter,
            // skip flag and row.
            if (!e.Cancelled)
            {

                if (Firefoxtotclen.Text == "0")
                {

                    FirefoxCircleload.Visibility = Visibility.Hidden;

                    if (mozilaskip1 == 0)
                    {
                        Firefoxok.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Firefoxresult1.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    FirefoxCircleload.Visibility = Visibility.Hidden;
                    Firefoxok.Visibility = Visibility.Visible;

                    Firefoxresult1.Visibility = Visibility.Visible;
                    var resourceDictionary = Resources["txtitemsfix"] as String;
                    Firefoxresult1.FixText = Firefoxtotclen.Text + " " + resourceDictionary;

                }
                // After this stage, the Opera stage runs if Opera is set and any of Opera1..Opera5
                // is set; otherwise the chain goes to browser1. If Opera is set with none of its
                // sub-flags, no further worker starts.
                if (Opera == false)
                {
                    browser1 = new BackgroundWorker();
                    if (!browser1.IsBusy)
                    {
                        browser1.DoWork += new DoWorkEventHandler(browser1_DoWork);
                        browser1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(browser1_RunWorkerCompleted);
                        browser1.WorkerSupportsCancellation = true;
                        browser1.RunWorkerAsync();
                    }
                }
                else
                {
                    if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        OperaWorkerClean = new BackgroundWorker();
                        if (!OperaWorkerClean.IsBusy)
                        {
                            Operaresult1.Visibility = Visibility.Visible;
                            BrowseCleenstop = 4;
                            Operatotfile.Visibility = Visibility.Hidden;
                            OperaCircleload.Visibility = Visibility.Visible;
                            OperaWorkerClean.DoWork += new DoWorkEventHandler(OperaWorkerClean_DoWork);
                            OperaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorkerClean_RunWorkerCompleted);
                            OperaWorkerClean.WorkerSupportsCancellation = true;
                            OperaWorkerClean.RunWorkerAsync();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Works in two phases: the Mozillacache tree only when Firefox1 is set, then the whole
        /// Mozillaall tree when any of Firefox2..Firefox5 is set. Those four flags all lead to the
        /// same folder-wide deletion.
        /// </summary>
        private void MozillaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            int ip = 0;
            int ipz = 0;
            int ipx = 0;
            if (mozilaskip1 == 0)
            {
                if (System.IO.Directory.Exists(Mozillacache))
                {
                    if (Firefox1 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Mozillacache, "*.*", SearchOption.AllDirectories);
                        foreach (var getters1 in filesListforBrowserCache)
                        {

                            Thread.Sleep(50);
                            ip = ip + 1;
                            // Same progress arithmetic as the Internet Explorer stage, aiming for
                            // about 100 steps over this phase.
                            int p = filesListforBrowserCache.Count();
                            int pp2 = p / 100;
                            if (pp2 == ip)
                            {
                                ipx = ipx + 1;
                                ipz = ipx;
                                ip = 0;
                            }
                            if (p < 100)
                            {
                                int j = 100 / p;
                                ipx = ipx + j;
                                ipz = ipx;
                            }

                            if (MozillaWorkerClean.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            MozillaWorkerClean1 dg = new MozillaWorkerClean1(MozillaWorkerClean21);
                            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters1, ipz);

                        }
                    }

                }


                // The second phase does not reset ip, ipx or ipz, so its progress continues on
                // from the first phase's value.
                if (System.IO.Directory.Exists(Mozillaall))
                {
                    if (Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Mozillaall, "*.*", SearchOption.AllDirectories);
                        foreach (var getters1 in filesListforBrowserCache)
                        {

                            // The pause is shorter here, 10 ms per file.
                            Thread.Sleep(10);
                            ip = ip + 1;

                            int p = filesListforBrowserCache.Count();
                            // Aims for about 50 steps: with p = 10, j = 50 / 10 = 5, so ipx rises
                            // by 50 across this phase.
                            int pp2 = p / 50;
                            if (pp2 == ip)
                            {
                                ipx = ipx + 1;
                                ipz = ipx;
                                ip = 0;
                            }
                            if (p < 100)
                            {
                                int j = 50 / p;
                                ipx = ipx + j;
                                ipz = ipx;
                            }
                            if (MozillaWorkerClean.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }


                            MozillaWorkerClean1 dg = new MozillaWorkerClean1(MozillaWorkerClean21);
                            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters1, ipz);

                        }
                    }
                }
            }

        }
        /// <summary>
        /// UI-thread deletion for the Firefox stage; it works the same way as
        /// InternetexplWorkerClean21 but increments Firefoxtotclen.
        /// </summary>
        private void MozillaWorkerClean21(int i, string file, int pro)
        {


            String filename1 = Path.GetFileName(file);
            string directoryName = Path.GetDirectoryName(file);


            var resourceDictionary = Resources["txtCleanfor"] as String;
            BrowserCleenFiletype.Text = resourceDictionary + " " + "Firefox";
            BrowserCleenFileName.Text = filename1.ToString();
            Browsermaincircle1.Value = pro;
            try
            {
                if (System.IO.File.Exists(Path.Combine(directoryName, filename1)))
                {

                    try
                    {
                        // The counter increments only if the delete does not throw; failures are
                        // swallowed.
                        System.IO.File.Delete(Path.Combine(directoryName, filename1));
                        int lookascsa2 = int.Parse(Firefoxtotclen.Text) + 1;
                        Firefoxtotclen.Text = lookascsa2.ToString();
                    }
                    catch { }
                }
            }

            catch (IOException)
            {
            }



        }




        // Opera Clean

        private void OperaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same result logic for the Opera counter, skip flag and row. This stage always hands
            // over to browser1 when it is not cancelled.
            if (!e.Cancelled)
            {

                if (Operatotclen.Text == "0")
                {

                    OperaCircleload.Visibility = Visibility.Hidden;

                    if (operskip1 == 0)
                    {
                        Operaok.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Operaresult1.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    OperaCircleload.Visibility = Visibility.Hidden;
                    Operaok.Visibility = Visibility.Visible;

                    Operaresult1.Visibility = Visibility.Visible;
                    var resourceDictionary = Resources["txtitemsfix"] as String;
                    Operaresult1.FixText = Operatotclen.Text + " " + resourceDictionary;

                }
                browser1 = new BackgroundWorker();
                if (!browser1.IsBusy)
                {
                    browser1.DoWork += new DoWorkEventHandler(browser1_DoWork);
                    browser1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(browser1_RunWorkerCompleted);
                    browser1.WorkerSupportsCancellation = true;
                    browser1.RunWorkerAsync();
                }
            }



        }

        /// <summary>
        /// Can run up to five passes: the Operacache tree when Opera1 is set, then one pass over
        /// the Operaall tree for each of Opera2..Opera5. Each of those passes deletes only files
        /// whose base names match its own list.
        /// </summary>
        private void OperaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            int ip = 0;
            int ipz = 0;
            int ipx = 0;
            if (operskip1 == 0)
            {
                if (System.IO.Directory.Exists(Operacache))
                {
                    if (Opera1 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Operacache, "*.*", SearchOption.AllDirectories);
                        foreach (var getters1 in filesListforBrowserCache)
                        {

                            Thread.Sleep(50);
                            ip = ip + 1;
                            int p = filesListforBrowserCache.Count();
                            // The cache pass steps every p / 60 files. When p < 60 it adds 50 / p
                            // per file instead; for example, p = 10 gives 5 per file and 50 in
                            // total.
                            int pp2 = p / 60;
                            if (pp2 == ip)
                            {
                                ipx = ipx + 1;
                                ipz = ipx;
                                ip = 0;
                            }
                            if (p < 60)
                            {
                                int j = 50 / p;
                                ipx = ipx + j;
                                ipz = ipx;
                            }
                            if (OperaWorkerClean.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }


                            OperaWorkerClean1 dg = new OperaWorkerClean1(OperaWorkerClean21);
                            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters1, ipz);

                        }
                    }
                }


                // Each Operaall pass lists the tree again. Files posted for deletion by an earlier
                // pass may not be gone yet, which is why the UI side checks File.Exists first.
                if (System.IO.Directory.Exists(Operaall))
                {
                    if (Opera2 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Operaall, "*.*", SearchOption.AllDirectories);
                        foreach (var getters32 in filesListforBrowserCache)
                        {
                            string sap = getters32;
                            string ip1 = Path.GetFileNameWithoutExtension(sap);
                            // The comparison uses the name without its extension and is
                            // case-sensitive, so "History.bak" matches here but "history" does
                            // not.
                            if (ip1 == "History" || ip1 == "History Provider Cache" || ip1 == "History-journal")
                            {

                                Thread.Sleep(10);
                                ip = ip + 1;
                                // p is the total number of files in Operaall, not the number of
                                // matching files, so the step size depends on the size of the
                                // whole tree.
                                int p = filesListforBrowserCache.Count();
                                int pp2 = p / 10;
                                if (pp2 == ip)
                                {
                                    ipx = ipx + 1;
                                    // The band offsets 60, 70, 80 and 90 are added to the running
                                    // ipx, which carries over from the earlier passes and is not
                                    // reset.
                                    ipz = 60 + ipx;
                                    ip = 0;
                                }
                                if (p < 10)
                                {
                                    int j = 10 / p;
                                    ipx = ipx + j;
                                    ipz = 60 + ipx;
                                }
                                if (OperaWorkerClean.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                OperaWorkerClean1 dg = new OperaWorkerClean1(OperaWorkerClean21);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters32, ipz);
                            }
                        }
                    }
                    // Second name-filtered pass, covering the two bookmark base names.
                    if (Opera3 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Operaall, "*.*", SearchOption.AllDirectories);
                        foreach (var getters32 in filesListforBrowserCache)
                        {
                            string sap = getters32;
                            string ip1 = Path.GetFileNameWithoutExtension(sap);
                            if (ip1 == "Bookmarks" || ip1 == "BookmarksExtras")
                            {
                                Thread.Sleep(10);
                                ip = ip + 1;
                                int p = filesListforBrowserCache.Count();
                                int pp2 = p / 10;
                                if (pp2 == ip)
                                {
                                    ipx = ipx + 1;
                                    ipz = 70 + ipx;
                                    ip = 0;
                                }
                                if (p < 10)
                                {
                                    int j = 10 / p;
                                    ipx = ipx + j;
                                    ipz = 70 + ipx;
                                }
                                if (OperaWorkerClean.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                OperaWorkerClean1 dg = new OperaWorkerClean1(OperaWorkerClean21);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters32, ipz);
                            }
                        }
                    }
                    // Third name-filtered pass, covering the cookie and current-session base
                    // names.
                    if (Opera4 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Operaall, "*.*", SearchOption.AllDirectories);
                        foreach (var getters32 in filesListforBrowserCache)
                        {
                            string sap = getters32;
                            string ip1 = Path.GetFileNameWithoutExtension(sap);
                            if (ip1 == "Cookies" || ip1 == "Cookies-journal" || ip1 == "Current Session")
                            {

                                Thread.Sleep(10);
                                ip = ip + 1;
                                int p = filesListforBrowserCache.Count();
                                int pp2 = p / 10;
                                if (pp2 == ip)
                                {
                                    ipx = ipx + 1;
                                    ipz = 80 + ipx;
                                    ip = 0;
                                }
                                if (p < 10)
                                {
                                    int j = 10 / p;
                                    ipx = ipx + j;
                                    ipz = 80 + ipx;
                                }
                                if (OperaWorkerClean.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                OperaWorkerClean1 dg = new OperaWorkerClean1(OperaWorkerClean21);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters32, ipz);
                            }
                        }
                    }
                    // Fourth name-filtered pass, covering the login-data and last-session base
                    // names.
                    if (Opera5 == true)
                    {
                        filesListforBrowserCache = Directory.GetFiles(@Operaall, "*.*", SearchOption.AllDirectories);
                        foreach (var getters32 in filesListforBrowserCache)
                        {
                            string sap = getters32;
                            string ip1 = Path.GetFileNameWithoutExtension(sap);
                            if (ip1 == "Login Data" || ip1 == "Login Data-journal" || ip1 == "Last Session")

                            {

                                Thread.Sleep(10);
                                ip = ip + 1;
                                int p = filesListforBrowserCache.Count();
                                int pp2 = p / 10;
                                if (pp2 == ip)
                                {
                                    ipx = ipx + 1;
                                    ipz = 90 + ipx;
                                    ip = 0;
                                }
                                if (p < 10)
                                {
                                    int j = 10 / p;
                                    ipx = ipx + j;
                                    ipz = 90 + ipx;
                                }
                                if (OperaWorkerClean.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                OperaWorkerClean1 dg = new OperaWorkerClean1(OperaWorkerClean21);
                                allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg, ip, getters32, ipz);
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// UI-thread deletion for the Opera stage; it works the same way as the other ...21 methods
        /// but increments Operatotclen.
        /// </summary>
        private void OperaWorkerClean21(int i, string file, int pro)
        {


            String filename1 = Path.GetFileName(file);
            string directoryName = Path.GetDirectoryName(file);


            var resourceDictionary = Resources["txtCleanfor"] as String;
            BrowserCleenFiletype.Text = resourceDictionary + " " + "Opera";
            BrowserCleenFileName.Text = filename1.ToString();
            Browsermaincircle1.Value = pro;
            try
            {
                if (System.IO.File.Exists(Path.Combine(directoryName, filename1)))
                {

                    try
                    {
                        // Failed deletes are swallowed and are not counted.
                        System.IO.File.Delete(Path.Combine(directoryName, filename1));
                        int lookascsa3 = int.Parse(Operatotclen.Text) + 1;
                        Operatotclen.Text = lookascsa3.ToString();
                    }
                    catch { }
                }
            }
            catch (IOException)
            {
            }


        }


        /// <summary>
        /// Runs at the end of every chain that reaches browser1, and unlike the stage handlers it
        /// does not check e.Cancelled.
        /// </summary>
        private void browser1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string aga = "browserCheckFix";
            // Any existing browserCheckFix value is removed, then written as "off". CreateSubKey
            // opens the key if it exists and creates it otherwise.
            if ((Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection")).GetValue(aga) != null)
            {
                RegistryKey reg1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                reg1.DeleteValue("browserCheckFix", false);
            }
            var regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            regkey.SetValue("browserCheckFix", "off");
            // Adds up all four stage counters, each of which must parse as an integer. For
            // example, 3 + 0 + 5 + 0 = 8, which is nonzero, so the summary is shown.
            int lo1 = int.Parse(Chrometotclen.Text) + int.Parse(internettotclen.Text) + int.Parse(Firefoxtotclen.Text) + int.Parse(Operatotclen.Text);
            if (lo1 != 0)
            {
                browserresult.Visibility = Visibility.Visible;
                Browsernotfix.Visibility = Visibility.Hidden;
                var resourceDictionary = Resources["txtitemsfixcom"] as string;
                Browsertotitem1.Text = resourceDictionary;
                // The counters are reset here so the next run counts from zero; in the zero-total
                // branch they already read "0".
                Chrometotclen.Text = "0";
                internettotclen.Text = "0";
                Firefoxtotclen.Text = "0";
                Operatotclen.Text = "0";
                RegistryKey ce = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // A "Browserfix" value of "1" turns on the popup notification for a completed
                // cleanup.
                String Notibrowser1 = ce.GetValue("Browserfix").ToString();
                if (Notibrowser1 == "1")
                {
                    string txt = "Browser " + resourceDictionary;
                    Notificationpopup rk = new Notificationpopup(txt);
                    rk.Show();
                }
            }

            else
            {
                browserresult.Visibility = Visibility.Hidden;
                Browsernotfix.Visibility = Visibility.Visible;
                Browsertotitem1.Text = "";
            }


            // Both branches end by swapping the progress panel for the finish panel.
            BrowserCleenPanel.Visibility = Visibility.Hidden;
            BrowserFinishpanel.Visibility = Visibility.Visible;


        }



        /// <summary>
        /// Only posts browser12, which has an empty body, so this worker's only effect is to raise
        /// its completion handler on the UI thread after the earlier stages.
        /// </summary>
        private void browser1_DoWork(object sender, DoWorkEventArgs e)
        {

            int ip = 1;

            browser13 dg0 = new browser13(browser12);
            allsta.Dispatcher.BeginInvoke(DispatcherPriority.Normal, dg0, ip);

        }
        private void browser12(int i)
        { }



        /// <summary>
        /// Closes the side menu and fades the Language window in over 0.2 s, with the shadow
        /// overlay shown while it is open. ShowDialog blocks until the window closes, after which
        /// the language dictionary and the status values are refreshed. Any exception anywhere in
        /// the handler is discarded.
        /// </summary>
        private void uc4_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Storyboard openSidemenu = Resources["CloseSidemenu"] as Storyboard;
                openSidemenu.Begin();
                Language Language = new Language();
                DoubleAnimation anim = new DoubleAnimation();
                anim.From = 0;
                anim.To = 1;
                anim.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                Language.BeginAnimation(OpacityProperty, anim);
                shadow.Visibility = Visibility.Visible;
                Language.ShowDialog();
                SetLanguageDictionary();
                statusscan();
                dayfetch();
                lastscaning();
                // When prote is 1, an existing refreshValuse entry is replaced with 1 and a new
                // Home control replaces whatever mainload held.
                if (prote == 1)
                {

                    string aga = "refreshValuse";
                    if ((Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection")).GetValue(aga) != null)
                    {
                        RegistryKey reg1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        reg1.DeleteValue("refreshValuse", false);
                        reg1.SetValue("refreshValuse", 1);
                    }
                    Home paht = new Home();
                    mainload.Children.Clear();
                    mainload.Children.Add(paht);
                }
                shadow.Visibility = Visibility.Hidden;
            }
            catch { }
        }

        /// <summary>
        /// Same modal pattern as uc4, but it opens a systeminfo window (held in a variable named
        /// Language) and does no refreshing afterwards.
        /// </summary>
        private void uc_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Storyboard openSidemenu = Resources["CloseSidemenu"] as Storyboard;
                openSidemenu.Begin();
                systeminfo Language = new systeminfo();
                DoubleAnimation anim = new DoubleAnimation();
                anim.From = 0;
                anim.To = 1;
                anim.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                Language.BeginAnimation(OpacityProperty, anim);
                shadow.Visibility = Visibility.Visible;
                Language.ShowDialog();
                shadow.Visibility = Visibility.Hidden;
            }
            catch
            { }
        }
        /// <summary>
        /// Opens a fixed log folder through the shell; any failure is ignored.
        /// </summary>
        private void uc1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"C:\Windows\Soldavio\Logfile");
            }
            catch { }
        }

        /// <summary>
        /// Branches on the registry "Condition" value. "Trial" opens the Activation window.
        /// "ACTIVATED" compares the "Expire" date with today. Any other value does nothing.
        /// </summary>
        private void uc2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Storyboard openSidemenu = Resources["CloseSidemenu"] as Storyboard;
                openSidemenu.Begin();
                RegistryKey reg1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string applicon = reg1.GetValue("Condition").ToString();
                if (applicon == "Trial")
                {
                    Activation Language = new Activation();
                    DoubleAnimation anim = new DoubleAnimation();
                    anim.From = 0;
                    anim.To = 1;
                    anim.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                    Language.BeginAnimation(OpacityProperty, anim);

                    shadow.Visibility = Visibility.Visible;
                    Language.ShowDialog();
                    shadow.Visibility = Visibility.Hidden;
                }
                else if (applicon == "ACTIVATED")
                {
                    String taget = reg1.GetValue("Expire").ToString();
                    String start = System.DateTime.Now.ToString("dd/MM/yyyy");
                    // Both dates are parsed from dd/MM/yyyy text at midnight, so TotalDays is a
                    // whole number and int.Parse accepts its text. An expiry two days before today
                    // gives -2, which reopens the Activation window.
                    DateTime Datepart1 = DateTime.ParseExact(taget, "dd/MM/yyyy", null);
                    DateTime Datepart2 = DateTime.ParseExact(start, "dd/MM/yyyy", null);
                    TimeSpan difference = Datepart1 - Datepart2;
                    string months = difference.TotalDays.ToString();
                    int constinfo = int.Parse(months);
                    if (0 > constinfo)
                    {
                        Activation Language = new Activation();
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = 0;
                        anim.To = 1;
                        anim.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                        Language.BeginAnimation(OpacityProperty, anim);

                        shadow.Visibility = Visibility.Visible;
                        Language.ShowDialog();
                        shadow.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // A zero or positive day count means the activation is still current, so
                        // only a notice is shown.
                        string txt = "Your version already activated";
                        Notificationpopup rk = new Notificationpopup(txt);
                        rk.Show();
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the purchase web page through the shell's default handler; any exception is
        /// ignored.
        /// </summary>
        private void uc3_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.soldavio.example/secure-payment/buy-bravono-from-exe.php?utm_source=Buy_After_DL&utm_medium=Buy_From_EXE&utm_campaign=CO_EXE_Purchase");
            }
            catch { }
        }

        /// <summary>
        /// Opens the about page through the shell's default handler; exceptions are ignored.
        /// </summary>
        private void uc5_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.soldavio.example/about-us?utm_source=bravono&utm_campaign=bravono_users");
            }
            catch { }
        }

        /// <summary>
        /// Opens the contact page through the shell's default handler; exceptions are ignored.
        /// </summary>
        private void uc6_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.soldavio.example/contact-us?utm_source=bravono&utm_campaign=bravono_users");
            }
            catch { }
        }

        /// <summary>
        /// Opens a product page through the shell's default handler; exceptions are ignored.
        /// </summary>
        private void pro1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.soldavio.example/anti-ransomware");
            }
            catch { }
        }

        /// <summary>
        /// Opens a second product page the same way; exceptions are ignored.
        /// </summary>
        private void pro2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.soldavio.example/soldavio-privacy-shield");
            }
            catch { }
        }

        /// <summary>
        /// Hover swaps in the highlighted scan button image; because the relative URI is resolved
        /// against the application's base, the image file has to ship at that relative path.
        /// </summary>
        private void imgfirst_MouseEnter_1(object sender, MouseEventArgs e)
        {
            imgfirst.Source = new BitmapImage(new Uri(@"menuicon/scan/Defence-Byte_scan-button-with-icon2_25022021.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Leaving the button restores the normal scan button image.
        /// </summary>
        private void imgfirst_MouseLeave_1(object sender, MouseEventArgs e)
        {
            imgfirst.Source = new BitmapImage(new Uri(@"menuicon/scan/Defence-Byte_scan_Blue.png", UriKind.RelativeOrAbsolute));
           
        }


    }
}
