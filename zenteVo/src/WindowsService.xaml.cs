/*
 * Lists every Windows service that WMI reports and lets the user start or stop one after a
 * confirmation dialog. On load, a background worker queries Win32_Service and posts one row per
 * service to the UI thread, while an overlay stays visible until the query completes. A row button
 * reads a licence state and expiry date from the current user's registry and toggles the service
 * only when that date allows it. The change then reruns the same worker to rebuild the list, so
 * every rerun is guarded on that single worker not being busy.
 */
using zenteVo;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for WindowsService.xaml
    /// </summary>
    public partial class WindowsService : UserControl
    {
        /// <summary>
        /// One worker is shared by the initial load and every refresh after a service change;
        /// RunWorkerAsync on a busy worker throws, which is why refreshes check IsBusy first.
        /// </summary>
        private BackgroundWorker MyWorker = new BackgroundWorker();
        public WindowsService()
        {
            InitializeComponent();
            // This runs in the constructor so the dialog parent is set before any row button can
            // call ShowHandlerDialog.
            ModalDialog.SetParent(ModalDialogParent);

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Empties the list and shows the overlay before the query starts, so rows appear in a
            // fresh list behind it.
            lst.Items.Clear();
            shadow.Visibility = System.Windows.Visibility.Visible;
            MyWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);
            MyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MyWorker_RunWorkerCompleted);
            MyWorker.WorkerSupportsCancellation = true;
            // Runs MyWorker_DoWork on a thread-pool thread; MyWorker_RunWorkerCompleted then runs
            // back on the UI thread.
            MyWorker.RunWorkerAsync();
        }

        private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The overlay is hidden only on normal completion; a cancelled run leaves it visible.
            if (!e.Cancelled)
            {

                shadow.Visibility = System.Windows.Visibility.Collapsed;


            }
            else
            {

            }
        }

        /// <summary>
        /// This runs off the UI thread, so it never touches lst directly and hands each row to the
        /// dispatcher instead.
        /// </summary>
        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {



            // Enumerates all Win32_Service instances; each one becomes one list row.
            System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Service");

            foreach (System.Management.ManagementObject oReturn in query.Get())
            {

                string name = oReturn["Name"].ToString();
                string Mode = oReturn["StartMode"].ToString();
                string status;
                // Started comes back as a boxed bool, so Equals(true) maps true to "Run" and
                // anything else to "Stop".
                if (oReturn["Started"].Equals(true))
                {
                    status = "Run";
                }
                else
                {
                    status = "Stop";

                }
                UpdateMyDelegatedelegate delegateobj = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);

                // BeginInvoke queues the add without waiting, so the loop keeps reading services
                // while the UI thread adds rows in order.
                lst.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, delegateobj, name, Mode, status);
            }
        }



        /// <summary>
        /// Runs on the UI thread: it wraps the three values in a Test item, so the row button can
        /// later read the service name back from its DataContext.
        /// </summary>
        private void UpdateMyDelegateLabel(string name, string Mode, string status)
        {
            Test ts = new Test()
            {
                Test1 = name,
                Test2 = Mode,
                Test3 = status,


            };
            lst.Items.Add(ts);
        }
        private delegate void UpdateMyDelegatedelegate(string name, string Mode, string status);

        /// <summary>
        /// Reads the licence state from the registry and gates the start/stop on the days left
        /// until the stored expiry date; any state other than "Trial" or "ACTIVATED" does nothing.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.RegistryKey getcondition = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            string protection = getcondition.GetValue("Condition").ToString();

            if (protection == "Trial")
            {
                string expire = getcondition.GetValue("Expire").ToString();
                string currentdatetime = System.DateTime.Now.ToString("dd-MM-yyyy");
                // The stored expiry uses slashes while today is formatted with dashes; both parse
                // to midnight, so the difference is a whole number of days.
                DateTime exdatetime = DateTime.ParseExact(expire, "dd/MM/yyyy", null);
                DateTime cdatetime = DateTime.ParseExact(currentdatetime, "dd-MM-yyyy", null);
                TimeSpan t = exdatetime - cdatetime;

                // For an expiry three days after today, TotalDays is 3 and this string is "3".
                string Dayscondiguration = t.TotalDays.ToString();
                // Only a string from "1" to "15" passes, so a trial expiring today ("0") or
                // already past (for example "-2") shows the expired message.
                if (Dayscondiguration == "1" || Dayscondiguration == "2" || Dayscondiguration == "3" || Dayscondiguration == "4" || Dayscondiguration == "5" || Dayscondiguration == "6" || Dayscondiguration == "7" || Dayscondiguration == "8" || Dayscondiguration == "9" || Dayscondiguration == "10" || Dayscondiguration == "11" || Dayscondiguration == "12" || Dayscondiguration == "13" || Dayscondiguration == "14" || Dayscondiguration == "15")
                {
                    Button b = (Button)sender;
                    // The button's DataContext is the Test row it sits in; any other context is
                    // ignored.
                    if (b.DataContext is Test)
                    {
                        Test test = (Test)b.DataContext;
                        string servicename = test.Test1.ToString();
                        ServiceController ctl = new ServiceController(servicename);

                        if (ctl.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped) || ctl.Status.Equals(ServiceControllerStatus.StopPending))
                        {

                            string message = "Are you sure start service?";
                            // Both branches call servicestop, which re-reads the status and
                            // decides on its own whether to start or stop.
                            bool response = ModalDialog.ShowHandlerDialog(message);
                            if (response)
                            {
                                servicestop(servicename);
                            }
                            else
                            {
                            }


                        }
                        else
                        {

                            string message = "Are you sure stop service?";
                            bool response = ModalDialog.ShowHandlerDialog(message);
                            if (response)
                            {
                                servicestop(servicename);
                            }
                            else
                            {
                            }
                        }
                    }
                }
                else
                {
                    expiredmessage.Visibility = System.Windows.Visibility.Visible;
                }

            }
            else if (protection == "ACTIVATED")
            {
                // Same date arithmetic as the trial branch, but the whole-day result is parsed to
                // an int so any count of zero or more passes.
                string expire = getcondition.GetValue("Expire").ToString();
                string currentdatetime = System.DateTime.Now.ToString("dd-MM-yyyy");
                DateTime cdatetime = DateTime.ParseExact(currentdatetime, "dd-MM-yyyy", null);
                DateTime exdatetime = DateTime.ParseExact(expire, "dd/MM/yyyy", null);
                TimeSpan t = exdatetime - cdatetime;
                string Dayscondiguration = t.TotalDays.ToString();
                int remainingdays = int.Parse(Dayscondiguration);
                // Zero passes here, so an activated licence still works on its expiry day, and a
                // negative count shows the expired message.
                if (remainingdays >= 0)
                {
                    Button b = (Button)sender;
                    if (b.DataContext is Test)
                    {
                        Test test = (Test)b.DataContext;
                        string servicename = test.Test1.ToString();
                        ServiceController ctl = new ServiceController(servicename);

                        if (ctl.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped) || ctl.Status.Equals(ServiceControllerStatus.StopPending))
                        {

                            string message = "Are you sure start service?";
                            bool response = ModalDialog.ShowHandlerDialog(message);
                            if (response)
                            {
                                servicestop(servicename);
                            }
                            else
                            {
                            }


                        }
                        else
                        {

                            string message = "Are you sure stop service?";
                            bool response = ModalDialog.ShowHandlerDialog(message);
                            if (response)
                            {
                                servicestop(servicename);
                            }
                            else
                            {
                            }
                        }
                    }
                }
                else
                {
                    expiredmessage.Visibility = System.Windows.Visibility.Visible;
                }
            }

        }
        /// <summary>
        /// Reads the service status again and toggles it: Stopped or StopPending starts it, any
        /// other status stops it.
        /// </summary>
        public void servicestop(string servicename)
        {
            ServiceController ctl = new ServiceController(servicename);

            if (ctl.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped) || ctl.Status.Equals(ServiceControllerStatus.StopPending))
            {
                ctl.Start();
                // The list is rebuilt only if the shared worker is idle; if a load is already
                // running, this refresh is skipped.
                if (!MyWorker.IsBusy)
                {
                    lst.Items.Clear();
                    MyWorker.WorkerSupportsCancellation = true;
                    MyWorker.RunWorkerAsync();
                }
            }
            else
            {
                ctl.Stop();
                if (!MyWorker.IsBusy)
                {
                    lst.Items.Clear();
                    MyWorker.WorkerSupportsCancellation = true;
                    MyWorker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Hides the expired notice again after the Trial or ACTIVATED branch has shown it.
        /// </summary>
        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {

            expiredmessage.Visibility = System.Windows.Visibility.Hidden;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.google.com");
        }

        /// <summary>
        /// Row model bound to the list: Test1 holds the service name, Test2 its start mode and
        /// Test3 "Run" or "Stop".
        /// </summary>
        public class Test
        {
            /// <summary>
            /// The private auto-properties hold the values and the public Test1 to Test3 properties
            /// just pass through to them.
            /// </summary>
            private string Test1Test { get; set; }
            private string Test2Test { get; set; }
            private string Test3Test { get; set; }

            public string Test1
            {
                get { return Test1Test; }
                set { Test1Test = value; }
            }
            public string Test2
            {
                get { return Test2Test; }
                set { Test2Test = value; }
            }
            public string Test3
            {
                get { return Test3Test; }
                set { Test3Test = value; }
            }
        }
    }
}
