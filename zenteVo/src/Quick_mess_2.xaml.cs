/*
 * Scans three folders one after another on background threads and lists every path it finds in the
 * filelode list box. The order is the user's Temp folder, then the Recent folder, then the .pf
 * files under the Windows Prefetch folder. Loading the control starts the Temp scan, and each
 * scan's completion handler wires up and starts the next, so no two scans run at once. Each worker
 * posts its paths to the UI thread, where every path is wrapped in a Test item and added to
 * filelode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace zenteVo

{
    public partial class Quickmess2 : UserControl
    {
        private string recent_path = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        /// <summary>
        /// Built from USERPROFILE, so it points at the current user's local Temp folder; it is
        /// static, so all instances share it.
        /// </summary>
        public static string temp_file_path = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Temp";
        public string prefetch = Environment.ExpandEnvironmentVariables("%SYSTEMROOT%") + "\\Prefetch";
        BackgroundWorker tempWorker = new BackgroundWorker();
        BackgroundWorker recentWorker = new BackgroundWorker();
        BackgroundWorker prefetchWorker = new BackgroundWorker();
        public class Test { public string Test1 { get; set; } }
        private delegate void UpdateMyDelegatedelegate(int i, string file);
        private delegate void UpdateMyDelegatedelegate1(int i, string file);
        private delegate void UpdateMyDelegatedelegate4(int i, string file);
        public Quickmess2()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.tempWorker.DoWork += this.tempWorker_DoWork;
            this.tempWorker.RunWorkerCompleted += this.tempWorker_RunWorkerCompleted;
            tempWorker.WorkerSupportsCancellation = true;
            // RunWorkerAsync returns at once, so the Loaded event does not block while the Temp
            // folder is scanned.
            tempWorker.RunWorkerAsync();

        }

        private void prefetchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// This runs on the UI thread after the Temp scan ends, whether it finished, was cancelled
        /// or threw. An exception in DoWork is handed to RunWorkerCompleted instead of being
        /// raised, so the Recent scan starts even if the Temp scan failed.
        /// </summary>
        void tempWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.recentWorker.DoWork += this.recentWorker_DoWork;
            this.recentWorker.RunWorkerCompleted += this.recentWorker_RunWorkerCompleted;
            recentWorker.WorkerSupportsCancellation = true;
            recentWorker.RunWorkerAsync();
        }
        private void prefetchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // GetFiles builds the whole array before the loop starts. With AllDirectories it
            // throws if any subfolder cannot be read, which ends this scan with no items added.
            IEnumerable<string> files = Directory.GetFiles(prefetch, "*.*", SearchOption.AllDirectories);
            var i = 0;
            foreach (var file in files)
            {
                var fileType = Path.GetExtension(file);
                // GetExtension includes the dot and the comparison is case-sensitive, so "APP.pf"
                // matches but "APP.PF" does not.
                if (fileType == ".pf")
                {
                    // The 50 ms pause for each listed file paces the scan: 200 files take at least
                    // 10 seconds.
                    System.Threading.Thread.Sleep(50);
                    i++;
                    if (this.prefetchWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                  
                    // BeginInvoke queues the add on the UI thread, because filelode may only be
                    // changed from there, and returns without waiting.
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateMyDelegatedelegate4(UpdateMyDelegateLabel4), i, file);
                }
            }
        }
        void UpdateMyDelegateLabel4(int i, string file)
        {
            var itemSource = new Test { Test1 = file };

            this.filelode.Items.Add(itemSource);
        }

        void recentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.prefetchWorker.DoWork += this.prefetchWorker_DoWork;
            this.prefetchWorker.RunWorkerCompleted += this.prefetchWorker_RunWorkerCompleted;
            prefetchWorker.WorkerSupportsCancellation = true;
            prefetchWorker.RunWorkerAsync();
        }
        void recentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IEnumerable<string> files = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
            var i = 0;
            foreach (var file in files)
            {

                System.Threading.Thread.Sleep(50);
                i++;
                // Cancellation is checked only between files, after each pause.
                if (this.recentWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateMyDelegatedelegate1(UpdateMyDelegateLabel1), i, file);
            }
        }
        void UpdateMyDelegateLabel1(int i, string file)
        {
            var itemSource = new Test { Test1 = file };

            this.filelode.Items.Add(itemSource);
        }
        void tempWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var i = 0;
            IEnumerable<string> files = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                System.Threading.Thread.Sleep(50);
                i++;
                if (this.tempWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateMyDelegatedelegate(UpdateMyDelegateLabel), i, file);
            }

        }
        void UpdateMyDelegateLabel(int i, string file)
        {
            var itemSource = new Test { Test1 = file };

            this.filelode.Items.Add(itemSource);
        }
   
    }
}
