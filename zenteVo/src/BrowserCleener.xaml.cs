using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.Linq.Expressions;
using System.Data;
using System.Linq;
using System.Timers;
namespace zenteVo
{
    /// <summary>
    /// Interaction logic for BrowserCleener.xaml
    /// </summary>
    public partial class BrowserCleener : UserControl
    {
        public static string GooglePath = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default\Cache";
        public static string GooglePathExt = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default\Extensions";
        public static string GooglePathExtall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default";

        public static string Operacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Opera Software\Opera Stable\Cache";
        public static string Operaall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Roaming\Opera Software\Opera Stable";

        public static string Mozillacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Mozilla\Firefox\Profiles";
        public static string Mozillaall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Roaming\Mozilla\Firefox\Profiles";

        public static string InternetEx = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Microsoft\Windows\History";

        IEnumerable<string> filesListforBrowserCache = null;

        #region Check box check

        private bool goog = true;
        private bool goog1 = false;
        private bool goog2 = false;
        private bool goog3 = false;
        private bool goog4 = false;

        private bool Internet1 = true;
        private bool Internet2 = false;
        private bool Internet3 = false;
        private bool Internet4 = false;
        private bool Internet5 = false;

        private bool Firefox1 = true;
        private bool Firefox2 = false;
        private bool Firefox3 = false;
        private bool Firefox4 = false;
        private bool Firefox5 = false;

        private bool Opera1 = true;
        private bool Opera2 = false;
        private bool Opera3 = false;
        private bool Opera4 = false;
        private bool Opera5 = false;

        private bool Google = false;
        private bool Internet = false;
        private bool Firefox = false;
        private bool Opera = false;

        #endregion

        #region topleftnotfy
        private const double topOffset = 20;
        private const double leftOffset = 380;
        private readonly GrowlNotifiactions growlNotifications = new GrowlNotifiactions();
        #endregion
        private delegate void UpdateMyDelegatedelegate(int i, string file, int pro);
        private delegate void UpdateMyDelegatedelegate1(int i, string file, int pro1);
        private delegate void UpdateMyDelegatedelegate2(int i, string file, int pro2);
        private delegate void UpdateMyDelegatedelegate3(int i, string file, int pro3);

        private DispatcherTimer mytimer = new DispatcherTimer();
        private string[] theFiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.History), "*", SearchOption.AllDirectories);
        private BackgroundWorker MyWorker = new BackgroundWorker();
        private BackgroundWorker InternetexplWorker = new BackgroundWorker();
        private BackgroundWorker OperaWorker = new BackgroundWorker();
        private BackgroundWorker MozillaWorker = new BackgroundWorker();
        private BackgroundWorker lastscan = new BackgroundWorker();
        private BackgroundWorker googleClean = new BackgroundWorker();
        private BackgroundWorker InternetexplWorkerClean = new BackgroundWorker();
        private BackgroundWorker OperaWorkerClean = new BackgroundWorker();
        private BackgroundWorker MozillaWorkerClean = new BackgroundWorker();
        private BackgroundWorker browser1 = new BackgroundWorker();
        public class Test
        {
            private string _Test1;
            public string Test1
            {
                get { return _Test1; }
                set { _Test1 = value; }
            }
        }
        private StringBuilder builder = new StringBuilder();

        public BrowserCleener()
        {
            
            InitializeComponent();
            growlNotifications.Top = SystemParameters.WorkArea.Top + topOffset;
            growlNotifications.Left = SystemParameters.WorkArea.Left + SystemParameters.WorkArea.Width - leftOffset;
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            show();
        }
        public void show()
        {
            int Recentlyinstalledb = getbrowser("Google Chrome");

            if (Recentlyinstalledb == 1)
            {
                chkbox.IsChecked = true;
                Google = true;
            }
            else
            {
                stkChrome.Opacity = 0.3;
                pnlGoogle.Opacity = 0.5;
                pnlGoogle.IsEnabled = true;
                chkbox.IsEnabled = false;
                chkbox1.IsEnabled = false;
                chkbox2.IsEnabled = false;
                chkbox3.IsEnabled = false;
                chkbox4.IsEnabled = false;
            }
            int Recentlyinstalledb1 = getbrowser("Internet Explorer");

            if (Recentlyinstalledb1 == 1)
            {
                chkbox5.IsChecked = true;
                Internet = true;
            }
            else
            {
                stkInternetEx.Opacity = 0.3;
                InternetExplorer.Opacity = 0.5;
                InternetExplorer.IsEnabled = true;
                chkbox5.IsEnabled = false;
                chkbox6.IsEnabled = false;
                chkbox7.IsEnabled = false;
                chkbox8.IsEnabled = false;
                chkbox9.IsEnabled = false;
            }
            int Recentlyinstalledb4 = getbrowser("Mozilla Firefox");

            if (Recentlyinstalledb4 == 1)
            {
                Firefox = true;
                chkbox10.IsChecked = true;
            }
            else
            {
                stkFirefox.Opacity = 0.3;

                MozillaFirefox.Opacity = 0.5;
                MozillaFirefox.IsEnabled = true;
                chkbox10.IsEnabled = false;
                chkbox11.IsEnabled = false;
                chkbox12.IsEnabled = false;
                chkbox13.IsEnabled = false;
                chkbox14.IsEnabled = false;
            }
            int Recentlyinstalledb5 = getbrowser("Opera Stable");

            if (Recentlyinstalledb5 == 1)
            {
                chkbox15.IsChecked = true;
                Opera = true;
            }
            else
            {
                stkOpera.Opacity = 0.3;

                OperaStable.Opacity = 0.5;
                OperaStable.IsEnabled = true;
                chkbox15.IsEnabled = false;
                chkbox16.IsEnabled = false;
                chkbox17.IsEnabled = false;
                chkbox18.IsEnabled = false;
                chkbox19.IsEnabled = false;
            }
        }
        public static int getbrowser(string ProcessName)
        {
            int Value = 0;
            using (RegistryKey bKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                RegistryKey Browser = bKey.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet");
                if (Browser != null)
                {
                    string instance;
                    foreach (string var in Browser.GetSubKeyNames())
                    {
                        instance = var;
                        if (Object.Equals(Browser.OpenSubKey(instance), null)) continue;
                        if (Object.Equals(Browser.OpenSubKey(instance).OpenSubKey("shell"), null)) continue;
                        if (Object.Equals(Browser.OpenSubKey(instance).OpenSubKey("shell").OpenSubKey("open"), null)) continue;
                        if (Object.Equals(Browser.OpenSubKey(instance).OpenSubKey("shell").OpenSubKey("open").OpenSubKey("command"), null)) continue;
                        string path = (string)Browser.OpenSubKey(instance).OpenSubKey("shell").OpenSubKey("open").OpenSubKey("command").GetValue(null);
                        if (string.IsNullOrEmpty(path)) continue;
                        path = path.Trim('"');
                        string name = (string)Browser.OpenSubKey(instance).GetValue(null);

                        if (name == ProcessName)
                        {
                            Value = 1;
                        }
                    }
                }
            }
            return Value;
        }
        public static string ToFileSize(double value)
        {
            string[] suffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            for (int i = 0; i < suffixes.Length; i++)
            {
                if (value <= (Math.Pow(1024, i + 1)))
                {
                    return ThreeNonZeroDigits(value /
                        Math.Pow(1024, i)) + " " + suffixes[i];
                }
            }

            return ThreeNonZeroDigits(value /
                Math.Pow(1024, suffixes.Length - 1)) +
                " " + suffixes[suffixes.Length - 1];
        }
        private static string ThreeNonZeroDigits(double value)
        {
            if (value >= 100)
            {
                //     No digits after the decimal. 
                return value.ToString("0,0");
            }
            else if (value >= 10)
            {
                //     One digit after the decimal. 
                return value.ToString("0.0");
            }
            else
            {
                // Two digits after the decimal. 
                return value.ToString("0.00");
            }
        }

        private void UpdateMyDelegateLabel(int i, string file, int pro)
        {

            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            double y = Convert.ToDouble(length);
            double Q = Convert.ToDouble(Chrometotmb.Text);
            double J = y + Q;
            Chrometotmb.Text = J.ToString();
            double U = Convert.ToDouble(J);
            Chromefilemb.Text = ToFileSize(U).ToString();
            Chromefilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int D = int.Parse(Chromefilecount.Text) + 1;
            Chromefilecount.Text = D.ToString();
            Chromefilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            prgChromeScan.Value = (int)pro;
            scanfile.Content = file;
            Test Test1 = new Test(){ Test1 = file };
            listbox1.Items.Add(Test1);
        }

        private void MyWorker_RunWorkerCompleted(object Sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                
                scanfile.Content = "";
                stopbutton.Visibility = Visibility.Hidden;
                if (Google == true)
                {
                    if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                    {
                        prgChromeScan.Value = 100;
                    }
                }
                if (Internet == true)
                {
                    if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                    {
                        stopbuttoninternet.Visibility = Visibility.Visible;
                        tr.Content = "Scanning -Internet Explorer";
                    }
                    InternetexplWorker.DoWork += new DoWorkEventHandler(InternetexplWorker_DoWork);
                    InternetexplWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InternetexplWorker_RunWorkerCompleted);
                    InternetexplWorker.WorkerSupportsCancellation = true;
                    InternetexplWorker.RunWorkerAsync();
                }
                else if (Firefox == true)
                {
                    if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {

                        tr.Content = "Scanning -Mozilla Firefox";
                        stopbuttonMozilla.Visibility = Visibility.Visible;
                    }
                    MozillaWorker.DoWork += new DoWorkEventHandler(MozillaWorker_DoWork);
                    MozillaWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MozillaWorker_RunWorkerCompleted);
                    MozillaWorker.WorkerSupportsCancellation = true;
                    MozillaWorker.RunWorkerAsync();
                }
                else if (Opera == true)
                {
                    if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        tr.Content = "Scanning -Opera Stable";
                        stopbuttonopera.Visibility = Visibility.Visible;
                    }
                    OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                    OperaWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                    OperaWorker.WorkerSupportsCancellation = true;
                    OperaWorker.RunWorkerAsync();
                }
                else
                {
                    lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                    lastscan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                    lastscan.WorkerSupportsCancellation = true;
                    lastscan.RunWorkerAsync();
                }

            }
            else
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimeb", false);
                key.SetValue("Scantimeb", "off");
                scanfile.Content = "Sorry it's Stop";
                Home b = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(b);
            }
        }


        private void MyWorker_DoWork(object Sender, DoWorkEventArgs e)
        {

            int idx = 0;
            int Z = 0;
            int IIU = 0;


            if (Directory.Exists(GooglePath))
            {
                if (goog == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt != "Bookmarks" && noExt != "Login Data")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 100;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = IIU;
                                idx = 0;
                            }

                            if (kb < 100)
                            {
                                int KK = 100 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = IIU;
                            }

                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }
                          
                        }


                    }
                }
            }



            int idx1 = 0;
            int Z1 = 0;

            if (Directory.Exists(GooglePathExtall))
            {
                if (goog1 == true && goog2 == true && goog4 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History-journal" || noExt == "History Provider Cache" || noExt == "Bookmarks" || noExt == "Login Data" || noExt == "Login Data-journal")
                        {
                            Thread.Sleep(10);
                            idx1 += 1;
                            int kb = filesListforBrowserCache.Count();
                            Z1 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx1, new object[] { filepath, Z1 });
                            }

                        }


                    }
                }

                if (goog1 == true && !(goog2 == true && goog4 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History-journal" || noExt == "History Provider Cache")
                        {

                            idx1 = 1;
                            Z1 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx1, new object[] { filepath, Z1 });
                            }

                        }


                    }
                }
                if (goog2 == true && !(goog1 == true && goog4 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Bookmarks")
                        {

                            idx1 = 1;
                            Z1 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx1, new object[] { filepath, Z1 });
                            }

                        }


                    }
                }
                if (goog4 == true && !(goog1 == true && goog2 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Login Data" || noExt == "Login Data-journal")
                        {

                            idx1 = 1;
                            Z1 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx1, new object[] { filepath, Z1 });
                            }

                        }


                    }
                }
            }



            int idx3 = 0;
            int Z3 = 0;

            if (Directory.Exists(GooglePathExt))
            {
                if (goog3 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExt, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        {
                            idx3 = 1;
                            Z3 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate per = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx3, new object[] { filepath, Z3 });
                            }
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Scan Internet Explorer
        /// </summary>

        private void InternetexplWorker_DoWork(object Sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;
            if (Directory.Exists(InternetEx))
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(InternetEx, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        Thread.Sleep(50);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 100;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 100 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (InternetexplWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {

                            UpdateMyDelegatedelegate1 per = new UpdateMyDelegatedelegate1(UpdateMyDelegateLabel1);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { file, Z });
                        }


                    }
                }
            }
        }
        private void InternetexplWorker_RunWorkerCompleted(object Sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (Internet == true)
                {
                    if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                    {
                        prgInternetExScan.Value = 100;
                        stopbuttoninternet.Visibility = Visibility.Hidden;
                    }
                }
                if (Firefox == true)
                {
                    if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {
                        tr.Content = "Scanning -Mozilla Firefox";
                        stopbuttonMozilla.Visibility = Visibility.Visible;
                    }
                    MozillaWorker.DoWork += new DoWorkEventHandler(MozillaWorker_DoWork);
                    MozillaWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MozillaWorker_RunWorkerCompleted);
                    MozillaWorker.WorkerSupportsCancellation = true;
                    MozillaWorker.RunWorkerAsync();
                }
                else if (Opera == true)
                {
                    if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        tr.Content = "Scanning -Opera Stable";
                        stopbuttonopera.Visibility = Visibility.Visible;
                    }
                    OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                    OperaWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                    OperaWorker.WorkerSupportsCancellation = true;
                    OperaWorker.RunWorkerAsync();
                }
                else
                {
                    lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                    lastscan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                    lastscan.WorkerSupportsCancellation = true;
                    lastscan.RunWorkerAsync();
                }

            }
            else
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimeb", false);
                key.SetValue("Scantimeb", "off");
                Home b = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(b);
                scanfile.Content = "Sorry it's Stop";
            }
        }
        private void UpdateMyDelegateLabel1(int i, string file, int pro1)
        {
            if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
            {
                prgChromeScan.Value = 100;
            }
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            double y = Convert.ToDouble(length);
            double Q = Convert.ToDouble(InternetExtotmb.Text);
            double J = y + Q;
            InternetExtotmb.Text = J.ToString();
            double U = Convert.ToDouble(J);
            InternetExfilemb.Text = ToFileSize(U).ToString();
            InternetExfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int D = int.Parse(InternetExfilecount.Text) + 1;
            InternetExfilecount.Text = D.ToString();
            InternetExfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgInternetExScan.Value = (int)pro1;
            Test Test1 = new Test(){ Test1 = file };
            listbox1.Items.Add(Test1);
        }
        private void MozillaWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (Firefox == true)
                {
                    if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                    {

                        stopbuttonMozilla.Visibility = Visibility.Hidden;
                        prgFirefoxScan.Value = 100;
                    }
                }
                if (Opera == true)
                {
                    if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                    {
                        tr.Content = "Scanning -Opera Stable";
                        stopbuttonopera.Visibility = Visibility.Visible;
                    }
                    OperaWorker.DoWork += new DoWorkEventHandler(OperaWorker_DoWork);
                    OperaWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorker_RunWorkerCompleted);
                    OperaWorker.WorkerSupportsCancellation = true;
                    OperaWorker.RunWorkerAsync();
                }
                else
                {
                    lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                    lastscan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                    lastscan.WorkerSupportsCancellation = true;
                    lastscan.RunWorkerAsync();
                }

            }
            else
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimeb", false);
                key.SetValue("Scantimeb", "off");
                Home b = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(b);
            }
        }

        /// <summary>
        /// Firefox Browser
        /// </summary>

        private void MozillaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;


            if (Directory.Exists(Mozillacache))
            {
                if (Firefox1 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(10);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 50;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 50 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (MozillaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            UpdateMyDelegatedelegate3 per = new UpdateMyDelegatedelegate3(UpdateMyDelegateLabel3);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            
                        }
                       
                    }
                }

            }
            if (Directory.Exists(Mozillaall))
            {
                if (Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(10);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 50;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 50 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (MozillaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            UpdateMyDelegatedelegate3 per = new UpdateMyDelegatedelegate3(UpdateMyDelegateLabel3);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                        }
                    }
                }
            }
        }

        private void UpdateMyDelegateLabel3(int i, string file, int pro3)
        {
            if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
            {
                prgInternetExScan.Value = 100;
            }
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            double y = Convert.ToDouble(length);
            double Q = Convert.ToDouble(Firefoxtotmb.Text);
            double J = y + Q;
            Firefoxtotmb.Text = J.ToString();
            double U = Convert.ToDouble(J);
            Firefoxfilemb.Text = ToFileSize(U).ToString();
            Firefoxfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int D = int.Parse(Firefoxfilecount.Text) + 1;
            Firefoxfilecount.Text = D.ToString();
            Firefoxfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgFirefoxScan.Value = (int)pro3;
            Test Test1 = new Test(){ Test1 = file };
            listbox1.Items.Add(Test1);
        }

        /// <summary>
        /// Opera Browser
        /// </summary>

        private void OperaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;


            if (Directory.Exists(Operacache))
            {
                if (Opera1 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operacache, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(50);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 60;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 60)
                        {
                            int KK = 50 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (OperaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            UpdateMyDelegatedelegate2 per = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                           
                        }
                       
                    }
                }
            }

            if (Directory.Exists(Operaall))
            {
                if (Opera2 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History Provider Cache" || noExt == "History-journal")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 60 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 60 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate2 per = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                            }

                        }
                    }

                }

                if (Opera3 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Bookmarks" || noExt == "BookmarksExtras")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 70 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 70 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate2 per = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                            }

                        }
                    }

                }
                if (Opera4 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Cookies" || noExt == "Cookies-journal" || noExt == "Current Session")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 80 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 80 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate2 per = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                            }

                        }
                    }
                }
                if (Opera5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Login Data" || noExt == "Login Data-journal" || noExt == "Last Session")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 90 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 90 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                UpdateMyDelegatedelegate2 per = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                            }

                        }
                    }
                }
            }
        }



        private void OperaWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                lastscan.DoWork += new DoWorkEventHandler(lastscan_DoWork);
                lastscan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(lastscan_RunWorkerCompleted);
                lastscan.WorkerSupportsCancellation = true;
                lastscan.RunWorkerAsync();


            }
            else
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimeb", false);
                key.SetValue("Scantimeb", "off");
                scanfile.Content = "Sorry it's Stop";
                Home b = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(b);
            }

        }
        private void UpdateMyDelegateLabel2(int i, string file, int pro2)
        {
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            double y = Convert.ToDouble(length);
            double Q = Convert.ToDouble(Operatotmb.Text);
            double J = y + Q;
            Operatotmb.Text = J.ToString();
            double U = Convert.ToDouble(J);
            Operafilemb.Text = ToFileSize(U).ToString();
            Operafilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int D = int.Parse(Operafilecount.Text) + 1;
            Operafilecount.Text = D.ToString();
            Operafilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgOperaScan.Value = (int)pro2;
            Test Test1 = new Test(){ Test1 = file };
            listbox1.Items.Add(Test1);
        }

        private void lastscan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            key.DeleteValue("Scantimeb", false);
            key.SetValue("Scantimeb", "off");
            wornfile.Content = "Total File: " + listbox1.Items.Count;
            wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            double Q = Convert.ToDouble(Chrometotmb.Text) + Convert.ToDouble(InternetExtotmb.Text) + Convert.ToDouble(Firefoxtotmb.Text) + Convert.ToDouble(Operatotmb.Text);
            double U = Convert.ToDouble(Q);
            string newString = wornfile.Content + " Size: " + ToFileSize(U).ToString();
            wornfile.Content = newString;
            wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            growlNotifications.AddNotification(new Notification
            {
                Title = "Scan Completed Successfully",
                ImageUrl = "Notification/error43.png",
                Message = newString
            });
        }

        private delegate void lastscan13(int i);
        private void lastscan_DoWork(object sender, DoWorkEventArgs e)
        {
            int a = 1;
            lastscan13 per = new lastscan13(lastscan12);
            this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, a);
        }
        private void lastscan12(int i)
        {
            if (Google == true)
            {
                if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                {
                    prgChromeScan.Value = 100;
                }
            }
            if (Internet == true)
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    prgInternetExScan.Value = 100;
                }
            }
            if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    prgFirefoxScan.Value = 100;
                }
            }
            if (Opera == true)
            {

                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    prgOperaScan.Value = 100;
                }
            }

            stopbuttonopera.Visibility = Visibility.Hidden;
            wornfile.Visibility = Visibility.Visible;
            worningimg.Visibility = Visibility.Visible;
            tr.Content = "Attention";
            tr.Margin = new Thickness(86, -5, 394, 431);
            scanfile.Visibility = Visibility.Collapsed;
            scanfile.Foreground = Brushes.Green;
            CleanButton.Visibility = Visibility.Visible;
        }

        private void stopbutton_Click_1(object sender, RoutedEventArgs e)
        {
            MyWorker.CancelAsync();
        }

        private void stopbuttoninternet_Click_1(object sender, RoutedEventArgs e)
        {
            InternetexplWorker.CancelAsync();
        }

        private void Cancle_Click_1(object sender, RoutedEventArgs e)
        {
            messageclose.Visibility = Visibility.Hidden;
        }

        private void Ok_Click_1(object sender, RoutedEventArgs e)
        {
            messageclose.Visibility = Visibility.Hidden;
            cleen();
        }


        private void CleanButton_Click_1(object sender, RoutedEventArgs e)
        {
            messageclose.Visibility = Visibility.Visible;
        }
        public void cleen()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            string keyName = "Scantimecleanb";
            RegistryKey SoftwareKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection");
            if (SoftwareKey.GetValue(keyName) == null)
            {
                key.SetValue("Scantimecleanb", "on");
            }
            else
            {
                key.DeleteValue("Scantimecleanb", false);
                key.SetValue("Scantimecleanb", "on");
            }
            RegistryKey key2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            string data = key2.GetValue("Condition").ToString();
            if (data == "Trial")
            {

                String TrialExpireDate = key2.GetValue("Expire").ToString();
                String TimeOnComputer = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime ExpireDate = DateTime.ParseExact(TrialExpireDate, "dd/MM/yyyy", null);
                DateTime TodayDate = DateTime.ParseExact(TimeOnComputer, "dd-MM-yyyy", null);
                TimeSpan span = ExpireDate - TodayDate;
                string days = span.TotalDays.ToString();
                if (days == "1" || days == "2" || days == "3" || days == "4" || days == "5" || days == "6" || days == "7" || days == "8" || days == "9" || days == "10" || days == "11" || days == "12" || days == "13" || days == "14" || days == "15")
                {
                    KillProcess("FireFox");
                    KillProcess("Chrome");
                    KillProcess("iexplore");
                    KillProcess("Opera");
                    CleanButton.Visibility = Visibility.Hidden;
                    ViewList1.Visibility = Visibility.Hidden;
                    if (Google == true)
                    {
                        item.Content = "Fixed File";
                        iy.Content = "Space Released";
                        Chromefilecount.Text = "0";
                        Chromefilemb.Text = "0";
                        Chrometotmb1.Text = "0";
                        prgChromeScan.Value = 0;
                    }


                    if (Internet == true)
                    {
                        item1.Content = "Fixed File";
                        InternetExiy.Content = "Space Released";
                        InternetExfilecount.Text = "0";
                        InternetExfilemb.Text = "0";
                        InternetExtotmb12.Text = "0";
                        prgInternetExScan.Value = 0;
                    }

                    if (Firefox == true)
                    {
                        item1Firefox.Content = "Fixed File";
                        Firefoxiy.Content = "Space Released";
                        Firefoxfilecount.Text = "0";
                        Firefoxfilemb.Text = "0";
                        Firefoxtotmb12.Text = "0";
                        prgFirefoxScan.Value = 0;
                    }

                    if (Opera == true)
                    {
                        item1Opera.Content = "Fixed File";
                        Operaiy.Content = "Space Released";
                        Operafilecount.Text = "0";
                        Operafilemb.Text = "0";
                        Operatotmb12.Text = "0";
                        prgOperaScan.Value = 0;
                    }

                    if (Google == true)
                    {
                        if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                        {
                            Chromefileleft.Visibility = Visibility.Visible;
                        }
                    }
                    googleClean.DoWork += new DoWorkEventHandler(googleClean_DoWork);
                    googleClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(googleClean_RunWorkerCompleted);
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
            else if (data == "ACTIVATED")
            {
                String FTDA = key2.GetValue("Expire").ToString();
                String ODT = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime ND = DateTime.ParseExact(ODT, "dd-MM-yyyy", null);
                DateTime EDT = DateTime.ParseExact(FTDA, "dd/MM/yyyy", null);
                TimeSpan span = EDT - ND;
                string days = span.TotalDays.ToString();
                int sd = int.Parse(days);
                if (sd >= 0)
                {
                    KillProcess("FireFox");
                    KillProcess("Chrome");
                    KillProcess("iexplore");
                    KillProcess("Opera");
                    CleanButton.Visibility = Visibility.Hidden;
                    ViewList1.Visibility = Visibility.Hidden;
                    if (Google == true)
                    {
                        item.Content = "Fixed File";
                        iy.Content = "Space Released";
                        Chromefilecount.Text = "0";
                        Chromefilemb.Text = "0";
                        Chrometotmb1.Text = "0";
                        prgChromeScan.Value = 0;
                    }


                    if (Internet == true)
                    {
                        item1.Content = "Fixed File";
                        InternetExiy.Content = "Space Released";
                        InternetExfilecount.Text = "0";
                        InternetExfilemb.Text = "0";
                        InternetExtotmb12.Text = "0";
                        prgInternetExScan.Value = 0;
                    }

                    if (Firefox == true)
                    {
                        item1Firefox.Content = "Fixed File";
                        Firefoxiy.Content = "Space Released";
                        Firefoxfilecount.Text = "0";
                        Firefoxfilemb.Text = "0";
                        Firefoxtotmb12.Text = "0";
                        prgFirefoxScan.Value = 0;
                    }

                    if (Opera == true)
                    {
                        item1Opera.Content = "Fixed File";
                        Operaiy.Content = "Space Released";
                        Operafilecount.Text = "0";
                        Operafilemb.Text = "0";
                        Operatotmb12.Text = "0";
                        prgOperaScan.Value = 0;
                    }

                    if (Google == true)
                    {
                        if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                        {
                            Chromefileleft.Visibility = Visibility.Visible;
                        }
                    }
                    googleClean.DoWork += new DoWorkEventHandler(googleClean_DoWork);
                    googleClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(googleClean_RunWorkerCompleted);
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }



        }
        private void googleClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {



            if (Google == true)
            {
                if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                {
                    prgChromeScan.Value = 100;
                    prgChromeScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Internet == true)
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    InternetExfileleft.Visibility = Visibility.Visible;
                }
                InternetexplWorkerClean.DoWork += new DoWorkEventHandler(InternetexplWorkerClean_DoWork);
                InternetexplWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InternetexplWorkerClean_RunWorkerCompleted);
                InternetexplWorkerClean.WorkerSupportsCancellation = true;
                InternetexplWorkerClean.RunWorkerAsync();
            }
            else if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    Firefoxfileleft.Visibility = Visibility.Visible;
                }
                MozillaWorkerClean.DoWork += new DoWorkEventHandler(MozillaWorkerClean_DoWork);
                MozillaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MozillaWorkerClean_RunWorkerCompleted);
                MozillaWorkerClean.WorkerSupportsCancellation = true;
                MozillaWorkerClean.RunWorkerAsync();
            }
            else if (Opera == true)
            {
                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    Operafileleft.Visibility = Visibility.Visible;
                }
                OperaWorkerClean.DoWork += new DoWorkEventHandler(OperaWorkerClean_DoWork);
                OperaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorkerClean_RunWorkerCompleted);
                OperaWorkerClean.WorkerSupportsCancellation = true;
                OperaWorkerClean.RunWorkerAsync();
            }
            else
            {


                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimecleanb", false);
                key.SetValue("Scantimecleanb", "off");
                Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                wornfile.Visibility = Visibility.Hidden;

                worningimg.Visibility = Visibility.Hidden;
                worningimg1.Visibility = Visibility.Visible;
                tr.Content = "Your system is optimized";
                tr.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                tr.Margin = new Thickness(130, 10, 300, 431);
            }

        }
        private void googleClean_DoWork(object sender, DoWorkEventArgs e)
        {





            int idx = 0;
            int Z = 0;
            int IIU = 0;


            if (Directory.Exists(GooglePath))
            {
                if (goog == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt != "Bookmarks" && noExt != "Login Data")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 100;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = IIU;
                                idx = 0;
                            }

                            if (kb < 100)
                            {
                                int KK = 100 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = IIU;
                            }

                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }


                    }
                }
            }



            int idx1 = 0;
            int Z1 = 0;
            if (Directory.Exists(GooglePathExtall))
            {
                if (goog1 == true && goog2 == true && goog4 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History-journal" || noExt == "History Provider Cache" || noExt == "Bookmarks" || noExt == "Login Data" || noExt == "Login Data-journal")
                        {
                            Thread.Sleep(10);
                            idx1 += 1;
                            int kb = filesListforBrowserCache.Count();
                            Z = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }


                    }
                }

                if (goog1 == true && !(goog2 == true && goog4 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History-journal" || noExt == "History Provider Cache")
                        {

                            idx1 = 1;
                            Z = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }


                    }
                }
                if (goog2 == true && !(goog1 == true && goog4 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Bookmarks")
                        {

                            idx1 = 1;
                            Z = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }


                    }
                }
                if (goog4 == true && !(goog1 == true && goog2 == true))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExtall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {

                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Login Data" || noExt == "Login Data-journal")
                        {

                            idx1 = 1;
                            Z = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }


                    }
                }
            }



            int idx3 = 0;
            int Z3 = 0;

            if (Directory.Exists(GooglePathExt))
            {
                if (goog3 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePathExt, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        {
                            idx3 = 1;
                            Z3 = 100;
                            if (MyWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                googleClean1 per = new googleClean1(googleClean21);
                                this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z3 });
                            }
                        }
                    }
                }
            }



        }

        private delegate void googleClean1(int i, string file, int pro);
        private void googleClean21(int i, string file, int pro)
        {

            String folderName = Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            int FF = Convert.ToInt32(length) + int.Parse(Chrometotmb1.Text);
            Chrometotmb1.Text = FF.ToString();
            string hhh = file;

            int r = Quickscan.Filedelete(fileName, folderName);
            if (r == 0)
            {

                var result = System.Text.RegularExpressions.Regex.Replace(Chromefileleft.Text, "[^0-9]+", string.Empty);
                int bC = int.Parse(result) + 1;
                Chromefileleft.Text = "File in use: " + bC.ToString();
                Chromefileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            }
            else
            {

                iy.Content = "Space Released";
                double abc = Convert.ToDouble(Chrometotmb1.Text);
                Chromefilemb.Text = ToFileSize(abc).ToString();
                Chromefilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                item.Content = "Fixed File";
                int bC = int.Parse(Chromefilecount.Text) + 1;
                Chromefilecount.Text = bC.ToString();
                Chromefilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgChromeScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgChromeScan.Value = (int)pro;


        }

        private void InternetexplWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Internet == true)
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    prgInternetExScan.Value = 100;
                    prgInternetExScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    tr.Content = "Scanning -Mozilla Firefox";
                    Firefoxfileleft.Visibility = Visibility.Visible;
                }
                MozillaWorkerClean.DoWork += new DoWorkEventHandler(MozillaWorkerClean_DoWork);
                MozillaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MozillaWorkerClean_RunWorkerCompleted);
                MozillaWorkerClean.WorkerSupportsCancellation = true;
                MozillaWorkerClean.RunWorkerAsync();
            }
            else if (Opera == true)
            {
                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    tr.Content = "Scanning -Opera Stable";
                    Operafileleft.Visibility = Visibility.Visible;
                }
                OperaWorkerClean.DoWork += new DoWorkEventHandler(OperaWorkerClean_DoWork);
                OperaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorkerClean_RunWorkerCompleted);
                OperaWorkerClean.WorkerSupportsCancellation = true;
                OperaWorkerClean.RunWorkerAsync();
            }
            else
            {


                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimecleanb", false);
                key.SetValue("Scantimecleanb", "off");
                Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                wornfile.Visibility = Visibility.Hidden;

                worningimg.Visibility = Visibility.Hidden;
                worningimg1.Visibility = Visibility.Visible;
                tr.Content = "Your system is optimized";
                tr.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                tr.Margin = new Thickness(130, 10, 300, 431);
            }

        }

        private delegate void InternetexplWorkerClean1(int i, string file, int pro);

        private void InternetexplWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;
            if (Directory.Exists(InternetEx))
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(InternetEx, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        Thread.Sleep(50);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 100;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 100 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (InternetexplWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {

                            InternetexplWorkerClean1 per = new InternetexplWorkerClean1(InternetexplWorkerClean21);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { file, Z });
                        }


                    }
                }
            }
        }
        private void InternetexplWorkerClean21(int i, string file, int pro)
        {

            if (Google == true)
            {
                if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                {
                    prgChromeScan.Value = 100;
                    prgChromeScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }

            String folderName = Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            int FF = Convert.ToInt32(length) + int.Parse(InternetExtotmb12.Text);
            InternetExtotmb12.Text = FF.ToString();
            string hhh = file;

            int r = Quickscan.Filedelete(fileName, folderName);
            if (r == 0)
            {

                var result = System.Text.RegularExpressions.Regex.Replace(InternetExfileleft.Text, "[^0-9]+", string.Empty);
                int bC = int.Parse(result) + 1;
                InternetExfileleft.Text = "File in use: " + bC.ToString();
                InternetExfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            }
            else
            {

                InternetExiy.Content = "Space Released";
                double abc = Convert.ToDouble(InternetExtotmb12.Text);
                InternetExfilemb.Text = ToFileSize(abc).ToString();
                InternetExfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                InternetExiy.Content = "Fixed File";
                int bC = int.Parse(InternetExfilecount.Text) + 1;
                InternetExfilecount.Text = bC.ToString();
                InternetExfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgInternetExScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgInternetExScan.Value = (int)pro;

        }

        private delegate void MozillaWorkerClean1(int i, string file, int pro);
        private void MozillaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    prgFirefoxScan.Value = 100;
                    prgFirefoxScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Opera == true)
            {
                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    tr.Content = "Scanning -Opera Stable";
                    Operafileleft.Visibility = Visibility.Visible;
                }
                OperaWorkerClean.DoWork += new DoWorkEventHandler(OperaWorkerClean_DoWork);
                OperaWorkerClean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperaWorkerClean_RunWorkerCompleted);
                OperaWorkerClean.WorkerSupportsCancellation = true;
                OperaWorkerClean.RunWorkerAsync();
            }
            else
            {


                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimecleanb", false);
                key.SetValue("Scantimecleanb", "off");
                Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                wornfile.Visibility = Visibility.Hidden;

                worningimg.Visibility = Visibility.Hidden;
                worningimg1.Visibility = Visibility.Visible;
                tr.Content = "Your system is optimized";
                tr.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                tr.Margin = new Thickness(130, 10, 300, 431);
            }
        }


        private void MozillaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;

            if (Directory.Exists(Mozillacache))
            {
                if (Firefox1 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(50);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 100;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 100 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (MozillaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            MozillaWorkerClean1 per = new MozillaWorkerClean1(MozillaWorkerClean21);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                        }

                    }
                }
            }
            if (Directory.Exists(Mozillaall))
            {
                if (Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(10);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 50;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 100)
                        {
                            int KK = 50 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (MozillaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            MozillaWorkerClean1 per = new MozillaWorkerClean1(MozillaWorkerClean21);
                            this.listbox1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });

                        }
                    }
                }
            }
        }
        private void MozillaWorkerClean21(int i, string file, int pro)
        {
            if (Internet == true)
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    prgInternetExScan.Value = 100;
                    prgInternetExScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            String folderName = Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            int FF = Convert.ToInt32(length) + int.Parse(Firefoxtotmb12.Text);
            Firefoxtotmb12.Text = FF.ToString();
            string hhh = file;

            int r = Quickscan.Filedelete(fileName, folderName);
            if (r == 0)
            {

                var result = System.Text.RegularExpressions.Regex.Replace(Firefoxfileleft.Text, "[^0-9]+", string.Empty);
                int bC = int.Parse(result) + 1;
                Firefoxfileleft.Text = "File in use: " + bC.ToString();
                Firefoxfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            }
            else
            {

                Firefoxiy.Content = "Space Released";
                double abc = Convert.ToDouble(Firefoxtotmb12.Text);
                Firefoxfilemb.Text = ToFileSize(abc).ToString();
                Firefoxfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                item1Firefox.Content = "Fixed File";
                int bC = int.Parse(Firefoxfilecount.Text) + 1;
                Firefoxfilecount.Text = bC.ToString();
                Firefoxfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgFirefoxScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgFirefoxScan.Value = (int)pro;

        }
        private delegate void OperaWorkerClean1(int i, string file, int pro);

        private void OperaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (Opera == true)
            {
                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    prgOperaScan.Value = 100;
                    prgOperaScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                key.DeleteValue("Scantimecleanb", false);
                key.SetValue("Scantimecleanb", "off");
                Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                wornfile.Visibility = Visibility.Hidden;

                worningimg.Visibility = Visibility.Hidden;
                worningimg1.Visibility = Visibility.Visible;
                tr.Content = "Your system is optimized";
                tr.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                tr.Margin = new Thickness(130, 10, 300, 431);
            }
            browser1.DoWork += new DoWorkEventHandler(browser1_DoWork);
            browser1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(browser1_RunWorkerCompleted);
            browser1.WorkerSupportsCancellation = true;
            browser1.RunWorkerAsync();

        }


        private void OperaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            int idx = 0;
            int Z = 0;
            int IIU = 0;

            if (Directory.Exists(Operacache))
            {
                if (Opera1 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operacache, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        Thread.Sleep(50);
                        idx += 1;
                        int kb = filesListforBrowserCache.Count();
                        int KB = kb / 60;
                        if (KB == idx)
                        {
                            IIU = IIU + 1;
                            Z = IIU;
                            idx = 0;
                        }

                        if (kb < 60)
                        {
                            int KK = 50 / kb;
                            bool KKK = false;
                            IIU = IIU + KK;
                            Z = IIU;
                        }

                        if (OperaWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            OperaWorkerClean1 per = new OperaWorkerClean1(OperaWorkerClean21);
                            this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                        }
                    }
                }
            }

            if (Directory.Exists(Operaall))
            {
                if (Opera2 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "History" || noExt == "History Provider Cache" || noExt == "History-journal")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 60 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 60 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                OperaWorkerClean1 per = new OperaWorkerClean1(OperaWorkerClean21);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }
                    }

                }

                if (Opera3 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Bookmarks" || noExt == "BookmarksExtras")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 70 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 70 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                OperaWorkerClean1 per = new OperaWorkerClean1(OperaWorkerClean21);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }
                    }

                }
                if (Opera4 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Cookies" || noExt == "Cookies-journal" || noExt == "Current Session")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 80 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 80 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                OperaWorkerClean1 per = new OperaWorkerClean1(OperaWorkerClean21);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }
                    }
                }
                if (Opera5 == true)
                {
                    filesListforBrowserCache = Directory.GetFiles(Operaall, "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesListforBrowserCache)
                    {
                        string filepath = file;
                        string noExt = System.IO.Path.GetFileNameWithoutExtension(filepath);
                        if (noExt == "Login Data" || noExt == "Login Data-journal" || noExt == "Last Session")
                        {
                            Thread.Sleep(10);
                            idx += 1;
                            int kb = filesListforBrowserCache.Count();
                            int KB = kb / 10;
                            if (KB == idx)
                            {
                                IIU = IIU + 1;
                                Z = 90 + IIU;
                                idx = 0;
                            }

                            if (kb < 10)
                            {
                                int KK = 10 / kb;
                                bool KKK = false;
                                IIU = IIU + KK;
                                Z = 90 + IIU;
                            }

                            if (OperaWorker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                OperaWorkerClean1 per = new OperaWorkerClean1(OperaWorkerClean21);
                                this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, idx, new object[] { filepath, Z });
                            }

                        }
                    }
                }
            }
        }
        private void OperaWorkerClean21(int i, string file, int pro)
        {
            if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    prgFirefoxScan.Value = 100;
                    prgFirefoxScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            String folderName = Path.GetDirectoryName(file);
            string fileName = System.IO.Path.GetFileName(file);
            string originalString = fileName;
            // Get the size of the file in bytes (0 once it is gone).
            var length = File.Exists(file) ? new FileInfo(file).Length : 0;
            int FF = Convert.ToInt32(length) + int.Parse(Operatotmb12.Text);
            Operatotmb12.Text = FF.ToString();
            string hhh = file;

            int r = Quickscan.Filedelete(fileName, folderName);
            if (r == 0)
            {

                var result = System.Text.RegularExpressions.Regex.Replace(Operafileleft.Text, "[^0-9]+", string.Empty);
                int bC = int.Parse(result) + 1;
                Operafileleft.Text = "File in use: " + bC.ToString();
                Operafileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            }
            else
            {

                Operaiy.Content = "Space Released";
                double abc = Convert.ToDouble(Operatotmb12.Text);
                Operafilemb.Text = ToFileSize(abc).ToString();
                Operafilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                item1Opera.Content = "Fixed File";
                int bC = int.Parse(Operafilecount.Text) + 1;
                Operafilecount.Text = bC.ToString();
                Operafilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgOperaScan.Value = (int)pro;
            prgOperaScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void browser1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            key.DeleteValue("Scantimecleanb", false);
            key.SetValue("Scantimecleanb", "off");
            int Fixfilename = int.Parse(Chromefilecount.Text) + int.Parse(InternetExfilecount.Text) + int.Parse(Firefoxfilecount.Text) + int.Parse(Operafilecount.Text);
            var S = System.Text.RegularExpressions.Regex.Replace(Chromefileleft.Text, "[^0-9]+", string.Empty);
            var T = System.Text.RegularExpressions.Regex.Replace(InternetExfileleft.Text, "[^0-9]+", string.Empty);
            var U = System.Text.RegularExpressions.Regex.Replace(Firefoxfileleft.Text, "[^0-9]+", string.Empty);
            var V = System.Text.RegularExpressions.Regex.Replace(Operafileleft.Text, "[^0-9]+", string.Empty);
            var Y = int.Parse(S) + int.Parse(T) + int.Parse(U) + int.Parse(V);
            var Z = "Fix File :" + Fixfilename + "File in use :" + Y;
            growlNotifications.AddNotification(new Notification
            {
                Title = "Cleaned Successfully",
                ImageUrl = "Notification/ok.png",
                Message = Z
            });

        }

        private delegate void browser13(int i);
        private void browser1_DoWork(object sender, DoWorkEventArgs e)
        {
            int a = 1;
            browser13 per = new browser13(browser12);
            this.scanfile.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, per, a);
        }
        private void browser12(int i)
        {
            if (Google == true)
            {
                if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                {
                    prgChromeScan.Value = 100;
                    prgChromeScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Internet == true)
            {
                if (Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true)
                {
                    prgInternetExScan.Value = 100;
                    prgInternetExScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Firefox == true)
            {
                if (Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true)
                {
                    prgFirefoxScan.Value = 100;
                    prgFirefoxScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }
            if (Opera == true)
            {

                if (Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
                {
                    prgOperaScan.Value = 100;
                    prgOperaScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                }
            }


        }

        private void KillProcess(string ProcessName)
        {
            ProcessName = ProcessName.ToLower();
            Process proc;
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                proc = processes[i];
                if (proc.ProcessName.ToLower().StartsWith(ProcessName))
                    proc.Kill();
            }

        }

        private void stopbuttonopera_Click_1(object sender, RoutedEventArgs e)
        {
            OperaWorker.CancelAsync();
        }

        private void stopbuttonMozilla_Click_1(object sender, RoutedEventArgs e)
        {
            MozillaWorker.CancelAsync();
        }

        private void startScan_Click_1(object sender, RoutedEventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            string keyName = "Scantimeb";
            RegistryKey SoftwareKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection");
            if (SoftwareKey.GetValue(keyName) == null)
            {
                key.SetValue("Scantimeb", "on");
            }
            else
            {
                key.DeleteValue("Scantimeb", false);
                key.SetValue("Scantimeb", "on");
            }
            if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true || Internet1 == true || Internet2 == true || Internet3 == true || Internet4 == true || Internet5 == true || Firefox1 == true || Firefox2 == true || Firefox3 == true || Firefox4 == true || Firefox5 == true || Opera1 == true || Opera2 == true || Opera3 == true || Opera4 == true || Opera5 == true)
            {
                pnlmaincheck.Visibility = Visibility.Hidden;
                listbox1.Items.Clear();
                if (Google == true)
                {
                    if (goog == true || goog1 == true || goog2 == true || goog3 == true || goog4 == true)
                    {
                        tr.Content = "Scanning - Google Chrome";
                        stopbutton.Visibility = Visibility.Visible;
                    }
                }
                MyWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);
                MyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MyWorker_RunWorkerCompleted);
                MyWorker.WorkerSupportsCancellation = true;
                MyWorker.RunWorkerAsync();
            }
            else
            {
                growlNotifications.AddNotification(new Notification
                    {
                        Title = "Please tick the box",
                        ImageUrl = "Notification/error43.png",
                        Message = "please check the checkbox after started scan ....."
                    });
            }
        }

        private void chkbox_Unchecked_1(object sender, RoutedEventArgs e)
        {

            goog = false;
        }
        private void chkbox_Checked_1(object sender, RoutedEventArgs e)
        {
            goog = true;
        }

        private void chkbox1_Checked_1(object sender, RoutedEventArgs e)
        {
            goog1 = true;
        }
        private void chkbox1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            goog1 = false;
        }

        private void chkbox2_Checked_1(object sender, RoutedEventArgs e)
        {
            goog2 = true;
        }

        private void chkbox2_Unchecked_1(object sender, RoutedEventArgs e)
        {
            goog2 = false;
        }

        private void chkbox3_Checked_1(object sender, RoutedEventArgs e)
        {
            goog3 = true;
        }

        private void chkbox3_Unchecked_1(object sender, RoutedEventArgs e)
        {
            goog3 = false;
        }

        private void chkbox4_Checked_1(object sender, RoutedEventArgs e)
        {
            goog4 = true;
        }

        private void chkbox4_Unchecked_1(object sender, RoutedEventArgs e)
        {
            goog4 = false;
        }

        private void ViewList1_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            shadow.Visibility = Visibility.Visible;
            back.Visibility = Visibility.Visible;
            Popup.Visibility = Visibility.Visible;


        }

        private void back_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            shadow.Visibility = Visibility.Hidden;
            back.Visibility = Visibility.Hidden;
            Popup.Visibility = Visibility.Hidden;
        }

        private void chkbox5_Checked_1(object sender, RoutedEventArgs e)
        {
            Internet1 = true;
        }

        private void chkbox5_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Internet1 = false;
        }

        private void chkbox6_Checked_1(object sender, RoutedEventArgs e)
        {
            Internet2 = true;
        }

        private void chkbox6_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Internet2 = false;
        }

        private void chkbox7_Checked_1(object sender, RoutedEventArgs e)
        {
            Internet3 = true;
        }

        private void chkbox7_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Internet3 = false;
        }

        private void chkbox8_Checked_1(object sender, RoutedEventArgs e)
        {
            Internet4 = true;
        }

        private void chkbox8_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Internet4 = false;
        }

        private void chkbox9_Checked_1(object sender, RoutedEventArgs e)
        {
            Internet5 = true;
        }

        private void chkbox9_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Internet5 = false;
        }

        private void chkbox10_Checked_1(object sender, RoutedEventArgs e)
        {
            Firefox1 = true;
        }

        private void chkbox10_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Firefox1 = false;
        }

        private void chkbox11_Checked_1(object sender, RoutedEventArgs e)
        {
            Firefox2 = true;
        }

        private void chkbox11_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Firefox2 = false;
        }

        private void chkbox12_Checked_1(object sender, RoutedEventArgs e)
        {
            Firefox3 = true;
        }

        private void chkbox12_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Firefox3 = false;
        }

        private void chkbox13_Checked_1(object sender, RoutedEventArgs e)
        {
            Firefox4 = true;
        }

        private void chkbox13_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Firefox4 = false;
        }

        private void chkbox14_Checked_1(object sender, RoutedEventArgs e)
        {
            Firefox5 = true;
        }

        private void chkbox14_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Firefox5 = false;
        }

        private void chkbox15_Checked_1(object sender, RoutedEventArgs e)
        {
            Opera1 = true;
        }

        private void chkbox15_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Opera1 = false;
        }

        private void chkbox16_Checked_1(object sender, RoutedEventArgs e)
        {
            Opera2 = true;
        }

        private void chkbox16_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Opera2 = false;
        }

        private void chkbox17_Checked_1(object sender, RoutedEventArgs e)
        {
            Opera3 = true;
        }

        private void chkbox17_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Opera3 = false;
        }

        private void chkbox18_Checked_1(object sender, RoutedEventArgs e)
        {
            Opera4 = true;
        }

        private void chkbox18_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Opera4 = false;
        }

        private void chkbox19_Checked_1(object sender, RoutedEventArgs e)
        {
            Opera5 = true;
        }

        private void chkbox19_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Opera5 = false;
        }

        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {
            expiredmessage.Visibility = Visibility.Hidden;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.google.com");
        }
    }
}
