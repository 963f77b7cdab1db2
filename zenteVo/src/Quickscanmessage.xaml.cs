/*
 * Fills the filelode list with file paths from three folders, scanned one after another: the
 * user's temp folder, the Recent folder, then the .pf files under the Windows Prefetch folder.
 * Three BackgroundWorker objects form a chain: loading the control starts the temp scan, and each
 * worker's completed handler wires up and starts the next. Each scan walks its folder tree on a
 * worker thread, pausing 50 ms per listed file, and posts each path to the UI thread. There, the
 * path is wrapped in a Test object and added to the list.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Windows.Threading;
using System.IO;

namespace zenteVo
{
    public partial class Quickscanmessage : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it; this is the first folder scanned.
        /// </summary>
        public static string temp_file_path = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Temp";
        private string recent_path = System.Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        public string prefetch = Environment.ExpandEnvironmentVariables("%SYSTEMROOT%") + "\\Prefetch";

        /// <summary>
        /// Wraps one file path so it can be added as an item of filelode.
        /// </summary>
        public class Test
        {
            private string m_Test1;

            public string Test1
            {
                get { return m_Test1; }
                set { m_Test1 = value; }
            }
        }
       

        private BackgroundWorker tempWorker = new BackgroundWorker();
        private BackgroundWorker recentWorker = new BackgroundWorker();
        private BackgroundWorker prefetchWorker = new BackgroundWorker();

        public Quickscanmessage() 
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Starts only the first worker; the recent and prefetch workers are wired up later, in the
        /// completed handlers.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

            tempWorker.DoWork += new DoWorkEventHandler(tempWorker_DoWork);
            tempWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(tempWorker_RunWorkerCompleted);
            tempWorker.WorkerSupportsCancellation = true;
            tempWorker.RunWorkerAsync();
        }

        private void prefetchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void prefetchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // GetFiles collects the whole tree before the loop starts; if any folder cannot be
            // read it throws, and the worker ends with its completed event carrying the error.
            var Files = Directory.GetFiles(prefetch, "*.*", SearchOption.AllDirectories);
            int i = 0;
            foreach (string file in Files)
            {
                var ext = System.IO.Path.GetExtension(file);
                // The extension test is case-sensitive, and only matching files are delayed,
                // counted and listed; for example, the third .pf file gets i = 3 however many
                // other files come before it.
                if (ext == ".pf")
                {
                    Thread.Sleep(50);
                    i++;
                    if (prefetchWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // BeginInvoke queues the update without waiting, so the worker never blocks on
                    // the UI, and items at the same priority arrive in file order.
                    this.filelode.Dispatcher.BeginInvoke
                    (
                    DispatcherPriority.Normal,
                    new UpdateMyDelegatedelegate4(UpdateMyDelegateLabel4),
                      i, file
                    );
                };
            }
        }

        private delegate void UpdateMyDelegatedelegate4(int i, string file);

        /// <summary>
        /// Runs on the UI thread through the dispatcher, which is why it may touch filelode
        /// directly.
        /// </summary>
        private void UpdateMyDelegateLabel4(Int32 i, string file)
        {
            Test test = new Test()
            {
                Test1 = file

            };
            this.filelode.Items.Add(test);
        }


        /// <summary>
        /// Does not look at e, so the prefetch scan starts even if the recent scan was cancelled or
        /// failed.
        /// </summary>
        private void recentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            prefetchWorker.DoWork += new DoWorkEventHandler(prefetchWorker_DoWork);
            prefetchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(prefetchWorker_RunWorkerCompleted);
            prefetchWorker.WorkerSupportsCancellation = true;
            prefetchWorker.RunWorkerAsync();

        }

        private void recentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Unlike the prefetch scan, every file found here is listed, whatever its extension.
            var Files = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
            int i = 0;
            foreach (string file in Files)
            {
                Thread.Sleep(50);

                i++;
                if (recentWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }


                this.filelode.Dispatcher.BeginInvoke

                (
                DispatcherPriority.Normal,
                new UpdateMyDelegatedelegate1(UpdateMyDelegateLabel1),
                  i, file
                );
            }
        }


        private delegate void UpdateMyDelegatedelegate1(int i, string file);

        private void UpdateMyDelegateLabel1(Int32 i, string file)
        {
            Test test = new Test()
            {
                Test1 = file

            };
            this.filelode.Items.Add(test);
        }

        /// <summary>
        /// Also ignores e, so a cancelled or failed temp scan still moves the chain on to the
        /// Recent folder.
        /// </summary>
        private void tempWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            recentWorker.DoWork += new DoWorkEventHandler(recentWorker_DoWork);
            recentWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(recentWorker_RunWorkerCompleted);
            recentWorker.WorkerSupportsCancellation = true;
            recentWorker.RunWorkerAsync();
        }

        private void tempWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            // Counts every file, and cancellation is checked once per file, so a cancel takes
            // effect within about one 50 ms pause.
            int i = 0;

            var Files = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);

            foreach (string file in Files)
            {
                Thread.Sleep(50);

                i++;
                if (tempWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                this.filelode.Dispatcher.BeginInvoke

                (
                DispatcherPriority.Normal,
                new UpdateMyDelegatedelegate(UpdateMyDelegateLabel),
                  i, file
                );
            }

        }
        private delegate void UpdateMyDelegatedelegate(int i, string file);

        private void UpdateMyDelegateLabel(Int32 i, string file)
        {
            Test test = new Test()
            {
                Test1 = file

            };
            this.filelode.Items.Add(test);
        }
    }
}
