/*
 * Lists the products that Windows Installer records for the Local System account and lets the user
 * uninstall one by clicking its button. On load, MyWorker reads each product's DisplayName from
 * the registry on a background thread and posts each name to the UI thread, where it becomes a
 * Test item in lst; the shadow overlay stays up until the worker completes. A click first reads a
 * licence state and an expiry date from the current-user registry and works out the whole days
 * left. If allowed, it finds the clicked product's UninstallString, rebuilds it as the executable
 * plus /X and the code in braces, runs it hidden and waits, then clears the list and reruns
 * MyWorker. Otherwise it shows expiredmessage, or a modal dialog when no command is found or any
 * step throws.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;
using System.Management;
using System.Security.Principal;
using Microsoft.Win32;
using System.ComponentModel;
using System.Diagnostics;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Uninstall.xaml
    /// </summary>
    public partial class Uninstall : UserControl
    {

        /// <summary>
        /// Fills lst; it is started on load and again after each uninstall, reusing the handlers
        /// attached in UserControl_Loaded_1.
        /// </summary>
        private BackgroundWorker MyWorker = new BackgroundWorker();
        private BackgroundWorker deleteWorker = new BackgroundWorker();
        private Uninstallpopup objwin2 = new Uninstallpopup();
        private Uninstallpopup2 objwin3 = new Uninstallpopup2();
        public Uninstall()
        {
            InitializeComponent();
            // Links ModalDialog to ModalDialogParent before the click handler can call
            // ShowHandlerDialog.
            this.ModalDialog.SetParent(ModalDialogParent);
        }

        /// <summary>
        /// Each list item is a Test holding one DisplayName; Button_Click_1 identifies the clicked
        /// product by finding a Test as the button's DataContext.
        /// </summary>
        public class Test
        {
            private string _test1;
            public string Test1
            {
                get { return this._test1; }
                set { this._test1 = value; }
            }
        }




        /// <summary>
        /// Signature used to hand one display name from the worker thread to UpdateMyDelegateLabel
        /// through the dispatcher.
        /// </summary>
        private delegate void UpdateMyDelegatedelegate(string a);

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
  
            // Clearing first keeps a repeated Loaded event from adding the same products twice.
            lst.Items.Clear();
            shadow.Visibility = Visibility.Visible;

            MyWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);
            MyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MyWorker_RunWorkerCompleted);
            MyWorker.WorkerSupportsCancellation = true;
            MyWorker.RunWorkerAsync();
        }

        private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. The shadow is hidden unless the run was cancelled, so a run
            // that ended in an exception also hides it.
            if (!e.Cancelled)
            {
                shadow.Visibility = Visibility.Hidden;
            }
            else { }
        }

        /// <summary>
        /// Runs on a worker thread, so it never touches lst directly; each name is queued through
        /// lst.Dispatcher instead.
        /// </summary>
        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {


            RegistryKey localKey = OpenLocalMachine();

            // S-1-5-18 is the Local System account, whose Products key lists per-machine Windows
            // Installer installs.
            string regKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products";
            RegistryKey objRegistryKey2 = localKey.OpenSubKey(regKey);


            // If the Products key is missing, objRegistryKey2 is null and this throws, ending the
            // run with an error.
            string[] SubKeyNames = objRegistryKey2.GetSubKeyNames();

            foreach (string Id in SubKeyNames)
            {
                RegistryKey objSubkey = objRegistryKey2.OpenSubKey(Id + @"\InstallProperties");
                // Product keys without an InstallProperties subkey are skipped.
                if (objSubkey != null)
                {
                    string Name = (string)objSubkey.GetValue("DisplayName");


                    UpdateMyDelegatedelegate del = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                    // BeginInvoke queues without waiting, so items arrive in enumeration order
                    // while the loop continues; a missing DisplayName is still posted as null.
                    lst.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, del, Name);
                }
            }
        }


        private void UpdateMyDelegateLabel(string a)
        {
            // Wraps the name so the item's button can carry it back as its DataContext.
            zenteVo.Uninstall.Test objtest = new zenteVo.Uninstall.Test { Test1 = a };
            lst.Items.Add(objtest);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The key and its Condition and Expire values are read outside any try block, so if
            // one is missing the exception is not caught here.
            RegistryKey key2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            string condition = key2.GetValue("Condition").ToString();
            // Only "Trial" and "ACTIVATED" are handled; any other state makes the click do
            // nothing.
            if (condition == "Trial")
            {
 var expvaldate = (key2.GetValue("Expire").ToString());
            // Today is formatted and parsed back with a date-only pattern, dropping the
            // time of day so the difference is whole days. Example: expiry three days ahead gives
            // TotalDays 3.
            var curdate = DateTime.Now.ToString("dd-MM-yyyy");
            // The stored expiry uses slashes and today's text uses dashes, so each ParseExact call
            // has its own pattern.
            var expdate = DateTime.ParseExact(expvaldate, "dd/MM/yyyy", null);
            var todaydate = DateTime.ParseExact(curdate, "dd-MM-yyyy", null);
            TimeSpan t = (expdate - todaydate);
            string day = (t.TotalDays).ToString();
            // A trial may uninstall only when the expiry is 1 to 15 whole days ahead. Example:
            // expiry 20 days away gives "20", and expiry today gives "0"; both fall to the expired
            // message.
            if (day == "1" || day == "2" || day == "3" || day == "4" || day == "5" || day == "6" || day == "7" || day == "8" || day == "9" || day == "10" || day == "11" || day == "12" || day == "13" || day == "14" || day == "15")
            {
                try
                {
                    Button objbutton = (Button)sender;
                    if (objbutton.DataContext is zenteVo.Uninstall.Test)
                    {
                        zenteVo.Uninstall.Test objtest = (zenteVo.Uninstall.Test)objbutton.DataContext;
                        // productName is matched exactly against each DisplayName below.
                        string productName = objtest.Test1.ToString();                       


                        // Walks the same Products path as MyWorker_DoWork one segment at a time; a
                        // missing segment throws and is caught below.
                        RegistryKey key = OpenLocalMachine().OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("Installer").OpenSubKey("UserData").OpenSubKey("S-1-5-18").OpenSubKey("Products");

                        string[] SubKeyNames = key.GetSubKeyNames();
                        string productvalue = "";
                        for (int c = 0; c < SubKeyNames.Length; c++)
                        {
                            RegistryKey key4 = key.OpenSubKey(SubKeyNames[c] + @"\InstallProperties");
                            // The first product whose DisplayName equals the clicked name wins.
                            if (key4 != null && Convert.ToString(key4.GetValue("DisplayName")) == productName)
                            {
                                var uncommand = key4.GetValue("UninstallString");
                                // A match without an UninstallString leaves productvalue empty,
                                // which leads to the control-panel message.
                                if (uncommand == null)
                                    productvalue = "";
                                else
                                    productvalue = uncommand.ToString();
                                // Setting c past the last index ends the loop after the first
                                // match.
                                c = SubKeyNames.Length;
                            }
                        }

                        if (productvalue != "")
                        {
                            Console.WriteLine(productvalue);

                            Process proc = new Process();
                            // Example: "MsiExec.exe /X{ABC}" splits into "MsiExec.exe /X" and
                            // "ABC}", giving FileName "MsiExec.exe" and Arguments "/X{ABC}". Text
                            // without "{" makes splitunsting[1] throw, and the catch shows the
                            // dialog.
                            var splitunsting = productvalue.Split(new string[] { "{" }, StringSplitOptions.None);
                            var productidlast = splitunsting[1].Split(new string[] { "}" }, StringSplitOptions.None);
                            string[] splitexe = null;
                            // An /I command is cut at /I, and the arguments are rebuilt with /X,
                            // so both forms end in an uninstall.
                            if (splitunsting[0].Contains("/X"))
                                splitexe = splitunsting[0].Split(new string[] { "/X" }, StringSplitOptions.None);
                            else
                                splitexe = splitunsting[0].Split(new string[] { "/I" }, StringSplitOptions.None);
                            proc.StartInfo.FileName = splitexe[0].Trim();
                            proc.StartInfo.Arguments = "/X{" + productidlast[0].Trim() + "}";
                            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            proc.StartInfo.UseShellExecute = false;
                            proc.Start();
                            Console.Read();
                            // Blocks the UI thread until the uninstaller exits, so the list is
                            // refreshed only after removal finishes.
                            proc.WaitForExit();
                            lst.Items.Clear();

                            MyWorker.WorkerSupportsCancellation = true;
                            // RunWorkerAsync throws if the previous listing run is still busy, and
                            // that exception reaches the catch below.
                            MyWorker.RunWorkerAsync();
                        }
                        else
                        {

                            var popup = @"Pls. use control panel to Uninstall this softawer";
                            Boolean confirmed = ModalDialog.ShowHandlerDialog(popup);
                           
                        }

                    }

                }
                catch
                {
                       // Any failure in lookup, command parsing or launching shows the same
                       // message.
                       var popup = @"Pls. use control panel to Uninstall this softawer";
                            Boolean confirmed = ModalDialog.ShowHandlerDialog(popup);
                }
            }
            else
            {
                // Shown when the trial day count is outside 1 to 15.
                this.expiredmessage.Visibility = Visibility.Visible;
            }
            }
            else if (condition == "ACTIVATED")
            {
                // Same date arithmetic as the trial branch, but the activated state allows any
                // non-negative day count, including 0 and counts above 15.
                var expvaldate = (key2.GetValue("Expire").ToString());
                var curdate = DateTime.Now.ToString("dd-MM-yyyy");
                var todaydate = DateTime.ParseExact(curdate, "dd-MM-yyyy", null);
                var expdate = DateTime.ParseExact(expvaldate, "dd/MM/yyyy", null);              
                TimeSpan t = (expdate - todaydate);
                string day = (t.TotalDays).ToString();

                // Both dates fall at midnight, so TotalDays is whole and its text parses as an
                // int. Example: expiry yesterday gives -1, which shows expiredmessage.
                int x = int.Parse(day);
                
                if (!(x < 0))
                {
                    try
                    {
                        Button objbutton = (Button)sender;
                        if (objbutton.DataContext is zenteVo.Uninstall.Test)
                        {
                            zenteVo.Uninstall.Test objtest = (zenteVo.Uninstall.Test)objbutton.DataContext;
                            string productName = objtest.Test1.ToString();

                            // Same lookup, command rebuild and refresh as the trial branch.
                            RegistryKey key = OpenLocalMachine().OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("Installer").OpenSubKey("UserData").OpenSubKey("S-1-5-18").OpenSubKey("Products");

                            string[] SubKeyNames = key.GetSubKeyNames();
                            string productvalue = "";
                            for (int c = 0; c < SubKeyNames.Length; c++)
                            {
                                RegistryKey key4 = key.OpenSubKey(SubKeyNames[c] + @"\InstallProperties");
                                if (key4 != null && Convert.ToString(key4.GetValue("DisplayName")) == productName)
                                {
                                    var uncommand = key4.GetValue("UninstallString");
                                    if (uncommand == null)
                                        productvalue = "";
                                    else
                                        productvalue = uncommand.ToString();
                                    c = SubKeyNames.Length;
                                }
                            }

                            if (productvalue != "")
                            {
                                Console.WriteLine(productvalue);

                                Process proc = new Process();
                                var splitunsting = productvalue.Split(new string[] { "{" }, StringSplitOptions.None);
                                var productidlast = splitunsting[1].Split(new string[] { "}" }, StringSplitOptions.None);
                                string[] splitexe = null;
                                if (splitunsting[0].Contains("/X"))
                                    splitexe = splitunsting[0].Split(new string[] { "/X" }, StringSplitOptions.None);
                                else
                                    splitexe = splitunsting[0].Split(new string[] { "/I" }, StringSplitOptions.None);
                                proc.StartInfo.FileName = splitexe[0].Trim();
                                proc.StartInfo.Arguments = "/X{" + productidlast[0].Trim() + "}";
                                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                proc.StartInfo.UseShellExecute = false;
                                proc.Start();
                                Console.Read();
                                proc.WaitForExit();
                                lst.Items.Clear();
                                MyWorker.WorkerSupportsCancellation = true;
                                MyWorker.RunWorkerAsync();
                            }
                            else
                            {

                                var popup = @"Pls. use control panel to Uninstall this softawer";
                                Boolean confirmed = ModalDialog.ShowHandlerDialog(popup);

                            }

                        }

                    }
                    catch
                    {
                        var popup = @"Pls. use control panel to Uninstall this softawer";
                        Boolean confirmed = ModalDialog.ShowHandlerDialog(popup);
                    }
                }
                else
                {
                    this.expiredmessage.Visibility = Visibility.Visible;
                }

            }
        }

        /// <summary>
        /// Opens the local machine registry view that both the listing and the uninstall lookup
        /// read. The presence of SysWOW64 marks a 64-bit Windows. The 64-bit view is then opened
        /// explicitly, so the native key is read whatever this process's bitness.
        /// </summary>
        private static RegistryKey OpenLocalMachine()
        {
            if (Directory.Exists(@"C:\Windows\SysWOW64"))
            {
                return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            return Registry.LocalMachine;
        }

        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {
            // Collapsed removes the expired message from layout until a later click shows it
            // again.
            this.expiredmessage.Visibility = Visibility.Collapsed;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {
            // Passing a URL to Process.Start lets the shell open it in the default browser.
            System.Diagnostics.Process.Start("http://www.google.com");
        }
    }


   

}
