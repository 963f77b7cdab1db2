using CircularProgressBar;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for QuickScan.xaml
    /// </summary>
    public partial class QuickScan : UserControl
    {
        public class Test
        {
            private string _test1;
            public string Test1
            {
                get { return _test1; }
                set{ _test1 = value; }
            }
        }

        private delegate void InternetexplWorkerClean1(int i, string file, string f1, int pro, int filecount, double size);
        private delegate void InternetexplWorkerClean1demo(int i);
        private delegate void InternetexplWorkerdemo(int i);
        private delegate void MozillaWorkerClean1(int i, string file, string f1, int pro, int filecount, double size);
        private delegate void MozillaWorkerClean1demo(int i);
        private delegate void MozillaWorkerdemo(int i);
        private delegate void OperaWorkerClean1(int i, string file, string f1, int pro, int filecount, double size);
        private delegate void OperaWorkerClean1demo(int i);
        private delegate void OperaWorkerdemo(int i);
        private delegate void RegworkClean1(int i);
        private delegate void RegworkClean12(int i, string u, int pro1, int filecount, int yt);
        private delegate void UpdateMyDelegatedelegate(int i, string file, int pro, int pro1, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate1(int i, string file, int pro1, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate11(int i, string file, int pro1, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate2(int i, string file, int pro2, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate21(int i, string file, int pro, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate3(int i, string file, int pro3, int filecount, double size);
        private delegate void UpdateMyDelegatedelegate31(int i, string file, int pro3, int filecount);
        private delegate void UpdateMyDelegatedelegate4(int i, string file, int pro2, int pro1, int filecount, double size);
        private delegate void browser13(int i);
        private delegate void googleClean1(int i, string file, string f1, int pro, int filecount, double size);
        private delegate void googleClean1demo(int i);
        private delegate void google_RunWorkerdemo(int i);
        private delegate void message123(int i);
        private delegate void prefetchWorkerClean1(int i, string file, string f1, int pro, int pro1, int filecount, double size);
        private delegate void prefetchWorkerCleandemo(int i);
        private delegate void prefetchWorkerCleandemo1(string i);
        private delegate void recentWorkerClean1(int i, string file, string f1, int pro, double pro1, int filecount, double size);
        private delegate void recentWorkerClean1demo(int i);
        private delegate void recentWorkerdemo(int i);
        private delegate void tempWorkerClean1(int i, string file, string f1, int pro, int pro1, int filecount, double size);
        private delegate void tempWorkerClean1demo(int i);
        private delegate void tempWorkerdemo(int i);

        public static string temp_file_path = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Temp";
        public static string temp_file_path1 = @"C:\Windows\Temp";
        public static string GooglePath = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default\Cache";
        public static string Operacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Opera Software\Opera Stable\Cache";

        public static string Mozillacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Mozilla\Firefox\Profiles";


        public static string InternetEx = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Microsoft\Windows\History";


        DispatcherTimer mytimer1 = new DispatcherTimer();
        private int re = 0;
        private int re1 = 0;
        private bool tempfile = true;
        private bool Recent = true;
        private bool Pfx = true;
        private bool browser = true;
        private bool Reg = true;
        private int tempfilestop = 0;
        private bool Recentstop = false;
        private bool Pfxstop = false;
        private bool browserstop = false;
        private bool Regstop = false;
        const double topOffset = 20;
        const double leftOffset = 380;
        private readonly GrowlNotifiactions growlNotifications = new GrowlNotifiactions();
        private string recent_path = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        public string prefetch = Environment.ExpandEnvironmentVariables(@"%SYSTEMROOT%\Prefetch");
        string regfile;
        private IEnumerable<string> filesListforBrowserCache;
        private int deleted = 0;
        private int total = 0;
        BackgroundWorker google = new BackgroundWorker();
        BackgroundWorker InternetexplWorker = new BackgroundWorker();
        BackgroundWorker OperaWorker = new BackgroundWorker();
        BackgroundWorker MozillaWorker = new BackgroundWorker();
        BackgroundWorker tempWorker = new BackgroundWorker();
        BackgroundWorker recentWorker = new BackgroundWorker();
        BackgroundWorker prefetchWorker = new BackgroundWorker();
        BackgroundWorker Regwork = new BackgroundWorker();
        BackgroundWorker allclen = new BackgroundWorker();
        BackgroundWorker googleClean = new BackgroundWorker();
        BackgroundWorker InternetexplWorkerClean = new BackgroundWorker();
        BackgroundWorker OperaWorkerClean = new BackgroundWorker();
        BackgroundWorker MozillaWorkerClean = new BackgroundWorker();
        BackgroundWorker tempWorkerClean = new BackgroundWorker();
        BackgroundWorker recentWorkerClean = new BackgroundWorker();
        BackgroundWorker prefetchWorkerClean = new BackgroundWorker();
        BackgroundWorker RegworkClean = new BackgroundWorker();
        BackgroundWorker browser1 = new BackgroundWorker();
        BackgroundWorker message1 = new BackgroundWorker();
        DBCON conDB;

        public QuickScan()
        {
            this.InitializeComponent();
            DateTime timeParts = DateTime.Now;
            string somts = timeParts.ToString("dd-MM-yyyy-HH-mm-ss");
            conDB = new DBCON();
            string path = @"C:\Windows\Soldavio\Logfile\" + "" + somts + ".text";
            conDB.Path = path;

            growlNotifications.Top = SystemParameters.WorkArea.Top + topOffset;
            growlNotifications.Left = SystemParameters.WorkArea.Left + SystemParameters.WorkArea.Width - leftOffset;
        }

        private void Tempcheck_Checked_1(object sender, RoutedEventArgs e)
        {
            tempfile = true;
        }

        private void Tempcheck_Unchecked_1(object sender, RoutedEventArgs e)
        {
            tempfile = false;
        }

        private void Recentcheck_Checked_1(object sender, RoutedEventArgs e)
        {
            Recent = true;
        }

        private void Recentcheck_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Recent = false;
        }

        private void Prefetchcheck_Checked_1(object sender, RoutedEventArgs e)
        {
            Pfx = true;
        }

        private void Prefetchcheck_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Pfx = false;
        }

        private void Browsercheck_Checked_1(object sender, RoutedEventArgs e)
        {
            browser = true;
        }

        private void Browsercheck_Unchecked_1(object sender, RoutedEventArgs e)
        {
            browser = false;
        }

        private void Registrycheck_Checked_1(object sender, RoutedEventArgs e)
        {
            Reg = true;
        }

        private void Registrycheck_Unchecked_1(object sender, RoutedEventArgs e)
        {
            Reg = false;
        }

        private void StartButtonn_Click_1(object sender, RoutedEventArgs e)
        {
            tr.Visibility = Visibility.Visible;
            scanfile.Visibility = Visibility.Visible;
            StartButton.Visibility = Visibility.Hidden;
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            string key55 = "Scantime";
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(key55) == null)
            {
                regKey.SetValue("Scantime", "on");
                nullcheck();
            }
            else
            {
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "on");
                nullcheck();
            }
        }

        private void Backbutton_Click_1(object sender, RoutedEventArgs e)
        {
            Home home = new Home();
            load.Children.Clear();
            load.Children.Add(home);
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            Tempcheck.IsChecked = true; Recentcheck.IsChecked = true; Prefetch21.IsChecked = true; Browsercheck.IsChecked = true; Registrycheck.IsChecked = true;
            tr.Visibility = Visibility.Hidden; scanfile.Visibility = Visibility.Hidden;
        }

        static long DirectorySize(DirectoryInfo dInfo, bool includeSubDir)
        {
            // Enumerate all the files
            long totalSize = dInfo.EnumerateFiles().Sum(file => file.Length);
            // If Subdirectories are to be included
            if (includeSubDir)
            {
                // Enumerate all sub-directories
                totalSize += dInfo.EnumerateDirectories().Sum(dir => DirectorySize(dir, true));
            }

            return totalSize;
        }

        private void nullcheck()
        {
            var tempFiles = MainWindow.ListReadableFiles(temp_file_path, "*.*");
            var recentFiles = MainWindow.ListReadableFiles(recent_path, "*.*");
            var prefetchFiles = MainWindow.ListReadableFiles(prefetch, "*.*");
            if (tempFiles.ToList().Count > 0)
            {
                if (tempfile)
                {
                    tr.Content = "Scanning - Temp File";
                    Tempstopbutton.Visibility = Visibility.Visible;
                    tempWorker.DoWork += tempWorker_DoWork;
                    tempWorker.RunWorkerCompleted += tempWorker_RunWorkerCompleted;
                    tempWorker.WorkerSupportsCancellation = true;
                    tempWorker.RunWorkerAsync();
                }
                else if (Recent)
                {
                    tr.Content = "Scanning - Recent File";
                    Recentstopbutton.Visibility = Visibility.Visible;
                    recentWorker.DoWork += recentWorker_DoWork;
                    recentWorker.RunWorkerCompleted += recentWorker_RunWorkerCompleted;
                    recentWorker.WorkerSupportsCancellation = true;
                    recentWorker.RunWorkerAsync();
                }
                else if (Pfx)
                {
                    tr.Content = "Scanning - Prefetch File";
                    prefetchstopbutton.Visibility = Visibility.Visible;
                    prefetchWorker.DoWork += prefetchWorker_DoWork;
                    prefetchWorker.RunWorkerCompleted += prefetchWorker_RunWorkerCompleted;
                    prefetchWorker.WorkerSupportsCancellation = true;
                    prefetchWorker.RunWorkerAsync();
                }
                else if (browser)
                {
                    tr.Content = "Scanning - Browser File";
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    tr.Content = "Scanning - Registry File";
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
            }
            else if (recentFiles.ToList().Count > 0)
            {
                if (Recent)
                {
                    tr.Content = "Scanning - Recent File";
                    Recentstopbutton.Visibility = Visibility.Visible;
                    recentWorker.DoWork += recentWorker_DoWork;
                    recentWorker.RunWorkerCompleted += recentWorker_RunWorkerCompleted;
                    recentWorker.WorkerSupportsCancellation = true;
                    recentWorker.RunWorkerAsync();
                }
                else if (Pfx)
                {
                    tr.Content = "Scanning - Prefetch File";
                    prefetchstopbutton.Visibility = Visibility.Visible;
                    prefetchWorker.DoWork += prefetchWorker_DoWork;
                    prefetchWorker.RunWorkerCompleted += prefetchWorker_RunWorkerCompleted;
                    prefetchWorker.WorkerSupportsCancellation = true;
                    prefetchWorker.RunWorkerAsync();
                }
                else if (browser)
                {
                    tr.Content = "Scanning - Browser File";
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    tr.Content = "Scanning - Registry File";
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
            }
            else if (prefetchFiles.ToList().Count > 0)
            {
                if (Pfx)
                {
                    tr.Content = "Scanning - Prefetch File";
                    prefetchstopbutton.Visibility = Visibility.Visible;
                    prefetchWorker.DoWork += prefetchWorker_DoWork;
                    prefetchWorker.RunWorkerCompleted += prefetchWorker_RunWorkerCompleted;
                    prefetchWorker.WorkerSupportsCancellation = true;
                    prefetchWorker.RunWorkerAsync();
                }
                else if (browser)
                {
                    tr.Content = "Scanning - Browser File";
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    tr.Content = "Scanning - Registry File";
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
            }
            else if (browser)
            {
                tr.Content = "Scanning - Browser File";
                stopbutton.Visibility = Visibility.Visible;
                google.DoWork += google_DoWork;
                google.RunWorkerCompleted += google_RunWorkerCompleted;
                google.WorkerSupportsCancellation = true;
                google.RunWorkerAsync();
            }
            else if (Reg)
            {
                tr.Content = "Scanning - Registry File";
                Regwork.DoWork += Regwork_DoWork;
                Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                Regwork.WorkerSupportsCancellation = true;
                Regwork.RunWorkerAsync();
            }
        }

        private void google_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int j = 0, k = 0, l = 0, m = 0;
                if (Directory.Exists(GooglePath))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            re = 1;
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            if (fileName != "Bookmarks" && fileName != "Login Data")
                            {
                                System.Threading.Thread.Sleep(5);
                                m++; j++;
                                int count = filesListforBrowserCache.Count();
                                int cou = count / 25;

                                if (cou == j)
                                {
                                    l++;
                                    k = l;
                                    j = 0;
                                }



                                if (google.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                UpdateMyDelegatedelegate21 UpdateMyDelegate21 = new UpdateMyDelegatedelegate21(UpdateMyDelegateLabel21);
                                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate21, j, file, k, m, fileSize);
                            }
                            m = 0;

                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 20; ++i)
                        {
                            google_RunWorkerdemo demo = new google_RunWorkerdemo(google_RunWorkerdemo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {
                        google_RunWorkerdemo demo = new google_RunWorkerdemo(google_RunWorkerdemo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 20; ++i)
                {
                    google_RunWorkerdemo demo = new google_RunWorkerdemo(google_RunWorkerdemo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void google_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prgBrowserScan.Value = 25;
            if (!e.Cancelled)
            {
                scanfile.Content = "";
                stopbutton.Visibility = Visibility.Hidden;
                stopbuttoninternet.Visibility = Visibility.Visible;
                InternetexplWorker.DoWork += InternetexplWorker_DoWork;
                InternetexplWorker.RunWorkerCompleted += InternetexplWorker_RunWorkerCompleted;
                InternetexplWorker.WorkerSupportsCancellation = true;
                InternetexplWorker.RunWorkerAsync();
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                scanfile.Content = "Sorry it's Stop";
                Home home = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(home);
            }
        }
        private void UpdateMyDelegateLabel21(int i, String file, int pro, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = size;

            double v1 = Convert.ToDouble(Browsertotmb.Text);
            double Size1 = (filesize + v1);
            Browsertotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            Browserfilemb.Text = ToFileSize(Size2).ToString();
            Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int filecou = Int32.Parse(Browserfilecount.Text) + 1;
            Browserfilecount.Text = filecou.ToString();
            Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgBrowserScan.Value = pro;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);

        }
        private void google_RunWorkerdemo1(int i)
        {
            prgBrowserScan.Value = 25;
        }

        private void prefetchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (browser)
                {
                    tr.Content = "Scanning - Browser File";
                    prefetchstopbutton.Visibility = Visibility.Hidden;
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    prefetchstopbutton.Visibility = Visibility.Hidden;
                    tr.Content = "Scanning - Registry File";
                    Recentstopbutton.Visibility = Visibility.Hidden;
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
                else
                {
                    prefetchstopbutton.Visibility = Visibility.Hidden;
                    Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108EB9"));
                    wornfile.Content = "Total File: " + filelode.Items.Count;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    double s1 =
                        Convert.ToDouble(totmb.Text) + Convert.ToDouble(recenttotmb.Text) + Convert.ToDouble(Prefetchtotmb.Text)
                        + Convert.ToDouble(Browsertotmb.Text) + Convert.ToDouble(regtotmb.Text);
                    double Size3 = Convert.ToDouble(s1);
                    string s = wornfile.Content + " Size: " + ToFileSize(Size3).ToString();
                    wornfile.Content = s;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    empity();
                    CleanButton.Visibility = Visibility.Visible;

                    growlNotifications.AddNotification(new Notification { Title = "Scan Completed Successfully", ImageUrl = "Notification/error43.png", Message = s });

                    RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey.DeleteValue("Scantime", false);
                    regKey.SetValue("Scantime", "off");
                }
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                load.Children.Clear();
                load.Children.Add(home);
            }
        }

        private void prefetchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var currentDirectory = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                int count1 = 0, p1 = 0, p = 0, filecount = 0, p4 = 0, p6 = 0, p5 = 0;
                if (currentDirectory.ToList().Count != 0)
                {
                    foreach (string file in currentDirectory)
                    {
                        var extension = Path.GetExtension(file);
                        if (extension == ".pf")
                        {
                            System.Threading.Thread.Sleep(5);
                            filecount += 1;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            count1 += 1;
                            int lb = currentDirectory.Count();
                            int lb1 = lb / 20;
                            if (lb1 == count1)
                            {
                                p += 1;
                                p1 = p;
                                count1 = 0;
                            }

                            p4 += 1;
                            int lb2 = lb / 100;
                            if (lb2 == p4)
                            {
                                p5 += 1;
                                p6 = p5; p4 = 0;
                            }
                            if (lb == p4)
                            {
                                p6 = 100;
                            }
                            if (prefetchWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            UpdateMyDelegatedelegate4 UpdateMyDelegate4 = new UpdateMyDelegatedelegate4(UpdateMyDelegateLabel4);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate4, count1, file, p1, p6, filecount, fileSize);

                        }
                    }
                }
                else
                {
                    string str = "No";
                    prefetchWorkerCleandemo1 prefetchWorkerCleandemo2 = new prefetchWorkerCleandemo1(prefetchWorkerdemo22);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, prefetchWorkerCleandemo2, str);
                }
            }
            catch
            {
                string str = "No";
                prefetchWorkerCleandemo1 prefetchWorkerCleandemo2 = new prefetchWorkerCleandemo1(prefetchWorkerdemo22);
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, prefetchWorkerCleandemo2, str);
            }
        }

        private void UpdateMyDelegateLabel4(int i, String file, int pro2, int pro1, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = 0; double filesize1 = 0;
            filesize1 = size;


            double v1 = Convert.ToDouble(Prefetchtotmb.Text);
            double Size1 = (filesize1 + v1);
            Prefetchtotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            Prefetchfilemb.Text = ToFileSize(Size2).ToString();
            Prefetchfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            Prefetchfilecount.Text = filecount.ToString();
            Prefetchfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            prgPrefetchScan.Value = pro1;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);

        }
        private void prefetchWorkerdemo22(string i)
        {
            prgPrefetchScan.Value = 100;
        }
        public static string ToFileSize(double value)
        {
            string[] suffixes = new string[] { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            for (int i = 0; i < suffixes.Length; i++)
            {
                if (value <= (Math.Pow(1024, i + 1)))
                {
                    return ThreeNonZeroDigits(value / Math.Pow(1024, i)) +
                        " " + suffixes[i];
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
                // No digits after the decimal.
                return value.ToString("0,0");
            }
            else if (value >= 10)
            {
                // One digit after the decimal.
                return value.ToString("0.0");
            }
            else
            {
                // Two digits after the decimal.
                return value.ToString("0.00");
            }
        }
        public void tempcomplete()
        {
            prgTempScan.Value = 100;

        }
        private void recentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tr.Content = "Scanning - Prefetch File";
            prgrecentScan.Value = 100;

            if (!e.Cancelled)
            {
                if (Pfx)
                {
                    Recentstopbutton.Visibility = Visibility.Hidden;
                    tr.Content = "Scanning - Prefetch File";
                    prefetchstopbutton.Visibility = Visibility.Visible;
                    prefetchWorker.DoWork += prefetchWorker_DoWork;
                    prefetchWorker.RunWorkerCompleted += prefetchWorker_RunWorkerCompleted;
                    prefetchWorker.WorkerSupportsCancellation = true;
                    prefetchWorker.RunWorkerAsync();
                }
                else if (browser)
                {
                    tr.Content = "Scanning - Browser File";
                    Recentstopbutton.Visibility = Visibility.Hidden;
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    tr.Content = "Scanning - Registry File";
                    Recentstopbutton.Visibility = Visibility.Hidden;
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
                else
                {

                    Recentstopbutton.Visibility = Visibility.Hidden;
                    Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108EB9"));
                    wornfile.Content = "Total File: " + filelode.Items.Count;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    double s1 =
                        Convert.ToDouble(totmb.Text) + Convert.ToDouble(recenttotmb.Text) + Convert.ToDouble(Prefetchtotmb.Text)
                        + Convert.ToDouble(Browsertotmb.Text) + Convert.ToDouble(regtotmb.Text);
                    double Size3 = Convert.ToDouble(s1);
                    string s = wornfile.Content + " Size: " + ToFileSize(Size3).ToString();
                    wornfile.Content = s;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    empity();
                    CleanButton.Visibility = Visibility.Visible;

                    growlNotifications.AddNotification(new Notification { Title = "Scan Completed Successfully", ImageUrl = "Notification/error43.png", Message = s });

                    RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey.DeleteValue("Scantime", false);
                    regKey.SetValue("Scantime", "off");
                }
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                load.Children.Clear();
                load.Children.Add(home);
            }
        }

        private void recentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var fileList = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                int i1 = 0, k1 = 0, k = 0, filecount = 0, k4 = 0, k6 = 0, k5 = 0;
                if (fileList.Count() != 0)
                {
                    foreach (var file in fileList)
                    {
                        System.Threading.Thread.Sleep(5);
                        i1 += 1; filecount += 1;
                        FileInfo info = new FileInfo(file);
                        double fileSize = info.Length;
                        int a = fileList.Count();
                        int countt = a / 100;
                        if (countt == i1)
                        {
                            k1 += 1;
                            k = k1;
                            i1 = 0;
                        }
                        k4 += 1;
                        int a1 = 100 / a;
                        if (a1 == k4)
                        {
                            k5 += 1;
                            k6 = k5;

                            k4 = 0;
                        }
                        if (a == i1)
                        {
                            k = 100;
                        }
                        if (recentWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        UpdateMyDelegatedelegate1 UpdateMyDelegate1 = new UpdateMyDelegatedelegate1(UpdateMyDelegateLabel1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate1, i1, file, k, filecount, fileSize);

                    }
                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {
                        recentWorkerdemo demo = new recentWorkerdemo(recentWorkerdemo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }



            }
            catch
            {
                for (int i = 1; i <= 20; ++i)
                {
                    recentWorkerdemo demo = new recentWorkerdemo(recentWorkerdemo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void UpdateMyDelegateLabel1(int i, String file, int pro1, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = 0; double filesize1 = 0;
            filesize1 = size;

            double v1 = Convert.ToDouble(recenttotmb.Text);
            double Size1 = (filesize1 + v1);
            recenttotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            recentfilemb.Text = ToFileSize(Size2).ToString();
            recentfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            recentfilecount.Text = filecount.ToString();
            int filecou = filecount;
            recentfilecount.Text = filecou.ToString();
            recentfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            prgrecentScan.Value = pro1;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);

        }
        private void recentWorkerdemo1(int i)
        {
            prgrecentScan.Value = 100;
        }

        private void tempWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tr.Content = "Scanning - Recent File";
            if (!e.Cancelled)
            {

                if (Recent)
                {
                    prgTempScan.Value = 100;
                    tr.Content = "Scanning - Recent File";
                    Tempstopbutton.Visibility = Visibility.Hidden;
                    Recentstopbutton.Visibility = Visibility.Visible;
                    recentWorker.DoWork += recentWorker_DoWork;
                    recentWorker.RunWorkerCompleted += recentWorker_RunWorkerCompleted;
                    recentWorker.WorkerSupportsCancellation = true;
                    recentWorker.RunWorkerAsync();
                }
                else if (Pfx)
                {
                    prgTempScan.Value = 100;
                    Tempstopbutton.Visibility = Visibility.Hidden;
                    tr.Content = "Scanning - Prefetch File";
                    prefetchstopbutton.Visibility = Visibility.Visible;
                    prefetchWorker.DoWork += prefetchWorker_DoWork;
                    prefetchWorker.RunWorkerCompleted += prefetchWorker_RunWorkerCompleted;
                    prefetchWorker.WorkerSupportsCancellation = true;
                    prefetchWorker.RunWorkerAsync();
                }
                else if (browser)
                {
                    prgTempScan.Value = 100;
                    tr.Content = "Scanning - Browser File";
                    Tempstopbutton.Visibility = Visibility.Hidden;
                    stopbutton.Visibility = Visibility.Visible;
                    google.DoWork += google_DoWork;
                    google.RunWorkerCompleted += google_RunWorkerCompleted;
                    google.WorkerSupportsCancellation = true;
                    google.RunWorkerAsync();
                }
                else if (Reg)
                {
                    prgTempScan.Value = 100;
                    tr.Content = "Scanning - Registry File";
                    Tempstopbutton.Visibility = Visibility.Hidden;
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
                else
                {
                    prgTempScan.Value = 100;
                    Tempstopbutton.Visibility = Visibility.Hidden;
                    Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108EB9"));
                    wornfile.Content = "Total File: " + filelode.Items.Count;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    double s1 =
                        Convert.ToDouble(totmb.Text) + Convert.ToDouble(recenttotmb.Text) + Convert.ToDouble(Prefetchtotmb.Text)
                        + Convert.ToDouble(Browsertotmb.Text) + Convert.ToDouble(regtotmb.Text);
                    double Size3 = Convert.ToDouble(s1);
                    string s = wornfile.Content + " Size: " + ToFileSize(Size3).ToString();
                    wornfile.Content = s;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    empity();
                    CleanButton.Visibility = Visibility.Visible;

                    growlNotifications.AddNotification(new Notification { Title = "Scan Completed Successfully", ImageUrl = "Notification/error43.png", Message = s });

                    RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey.DeleteValue("Scantime", false);
                    regKey.SetValue("Scantime", "off");
                }
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                load.Children.Clear();
                load.Children.Add(home);
            }
        }

        private void tempWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, count1 = 0, x = 0, somefiles = 0;
                int tem4 = 0, tem5 = 0, tem6 = 0;
                if (System.IO.Directory.Exists(temp_file_path))
                {
                    var currentDirectory = System.IO.Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                    if (currentDirectory.Count() != 0)
                    {
                        foreach (string str in currentDirectory)
                        {
                            string fileFullName = str;
                            total += fileFullName.Length;
                            deleted /= 1024;
                            System.Threading.Thread.Sleep(5);
                            somefiles += 1;
                            int a = currentDirectory.Count();
                            int countt = a / 100;
                            if (countt == count)
                            {
                                x += 1;
                                count1 = x;
                                count = 0;

                            }
                            FileInfo info = new FileInfo(fileFullName);
                            double fileSize = info.Length;
                            tem4 += 1;
                            int a1 = a / 100;
                            if (a1 == tem4)
                            {
                                tem5 += 1;
                                tem6 = tem5;
                                tem4 = 0;
                            }
                            if (a == tem4)
                            {
                                tem6 = 100;
                            }
                            if (tempWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            UpdateMyDelegatedelegate UpdateMyDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel21);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate, count, fileFullName, count1, tem6, somefiles, fileSize);

                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 20; ++i)
                        {

                            tempWorkerdemo demo = new tempWorkerdemo(tempWorkerdemo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }


                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {

                        tempWorkerdemo demo = new tempWorkerdemo(tempWorkerdemo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
                if (System.IO.Directory.Exists(temp_file_path1))
                {
                    var currentDirectory = System.IO.Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                    foreach (string str in currentDirectory)
                    {
                        string fileFullName = str;
                        total += fileFullName.Length;
                        deleted /= 1024;
                        System.Threading.Thread.Sleep(5);
                        somefiles += 1;
                        FileInfo info = new FileInfo(fileFullName);
                        double fileSize = info.Length;
                        int a = currentDirectory.Count();
                        int countt = a / 20;
                        if (countt == count)
                        {
                            x += 1;
                            count1 = x;
                            count = 0;
                        }
                        tem4 += 1;
                        int a1 = a / 100;
                        if (a1 == tem4)
                        {
                            tem5 += 1;
                            tem6 = tem5;
                            tem4 = 0;
                        }
                        if (a == tem4)
                        {
                            tem6 = 100;
                        }

                        if (tempWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        UpdateMyDelegatedelegate UpdateMyDelegate = new UpdateMyDelegatedelegate(UpdateMyDelegateLabel21);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate, count, fileFullName, count1, tem6, somefiles, fileSize);
                    }
                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {

                        tempWorkerdemo demo = new tempWorkerdemo(tempWorkerdemo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }

            }
            catch
            {
                for (int i = 1; i <= 20; ++i)
                {

                    tempWorkerdemo demo = new tempWorkerdemo(tempWorkerdemo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }


        private void UpdateMyDelegateLabel21(int i, String file, int pro, int pro1, int filecount, double size)
        {
            double filesize = 0;
            filesize = size;

            double v1 = Convert.ToDouble(totmb.Text);
            double Size1 = (filesize + v1);
            totmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            tempfilemb.Text = ToFileSize(Size2).ToString();
            tempfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            tempfilecount.Text = filecount.ToString();
            tempfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgTempScan.Value = pro1;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);

        }
        private void tempWorkerdemo1(int i)
        {
            prgTempScan.Value = 100;
        }

        private void InternetexplWorker_DoWork(object Sender, DoWorkEventArgs e)
        {
            try
            {
                int j = 0, k = 0, l = 0, m = 0;
                if (Directory.Exists(InternetEx))
                {
                    filesListforBrowserCache = Directory.GetFiles(InternetEx, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            m++;
                            re = 1;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            System.Threading.Thread.Sleep(5);
                            j++;
                            int count = filesListforBrowserCache.Count();
                            int cou = count / 25;

                            if (cou == j)
                            {
                                l++;
                                k = l;
                                j = 0;
                            }

                            if (InternetexplWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            UpdateMyDelegatedelegate11 UpdateMyDelegate11 = new UpdateMyDelegatedelegate11(UpdateMyDelegateLabel11);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate11, j, file, k, m, fileSize);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 20; ++i)
                        {
                            InternetexplWorkerdemo demo = new InternetexplWorkerdemo(InternetexplWorkerdemo1);
                            scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {
                        InternetexplWorkerdemo demo = new InternetexplWorkerdemo(InternetexplWorkerdemo1);
                        scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 20; ++i)
                {
                    InternetexplWorkerdemo demo = new InternetexplWorkerdemo(InternetexplWorkerdemo1);
                    scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void InternetexplWorker_RunWorkerCompleted(object Sender, RunWorkerCompletedEventArgs e)
        {
            prgBrowserScan.Value = 50;
            if (!e.Cancelled)
            {
                stopbuttoninternet.Visibility = Visibility.Hidden;
                stopbuttonopera.Visibility = Visibility.Visible;
                OperaWorker.DoWork += OperaWorker_DoWork;
                OperaWorker.RunWorkerCompleted += OperaWorker_RunWorkerCompleted;
                OperaWorker.WorkerSupportsCancellation = true;
                OperaWorker.RunWorkerAsync();
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(home);
                scanfile.Content = "Sorry it's Stop";
            }
        }

        private void UpdateMyDelegateLabel11(int i, String file, int pro1, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = size;

            double v1 = Convert.ToDouble(Browsertotmb.Text);
            double Size1 = (filesize + v1);
            Browsertotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            Browserfilemb.Text = ToFileSize(Size2).ToString();
            Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int filecou = Int32.Parse(Browserfilecount.Text) + 1;
            Browserfilecount.Text = filecou.ToString();
            Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgBrowserScan.Value = 25 + pro1;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);
        }

        private void InternetexplWorkerdemo1(int i)
        {
            prgBrowserScan.Value = 50;
        }

        private void OperaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int j = 0, k = 0, l = 0, m = 0;
                if (Directory.Exists(Operacache))
                {
                    filesListforBrowserCache = Directory.GetFiles(Operacache, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re = 1;
                            System.Threading.Thread.Sleep(5);
                            j++; m++;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            int count = filesListforBrowserCache.Count();
                            int cou = count / 25;

                            if (cou == j)
                            {
                                l++;
                                k = l;
                                j = 0;
                            }

                            if (OperaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            UpdateMyDelegatedelegate2 UpdateMyDelegate2 = new UpdateMyDelegatedelegate2(UpdateMyDelegateLabel2);
                            scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate2, j, file, k, m, fileSize);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 20; ++i)
                        {
                            OperaWorkerdemo demo = new OperaWorkerdemo(OperaWorkerdemo1);
                            scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 20; ++i)
                    {
                        OperaWorkerdemo demo = new OperaWorkerdemo(OperaWorkerdemo1);
                        scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 20; ++i)
                {
                    OperaWorkerdemo demo = new OperaWorkerdemo(OperaWorkerdemo1);
                    scanfile.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void OperaWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prgBrowserScan.Value = 75;
            if (!e.Cancelled)
            {
                stopbuttonopera.Visibility = Visibility.Hidden;
                stopbuttonMozilla.Visibility = Visibility.Visible;
                MozillaWorker.DoWork += MozillaWorker_DoWork;
                MozillaWorker.RunWorkerCompleted += MozillaWorker_RunWorkerCompleted;
                MozillaWorker.WorkerSupportsCancellation = true;
                MozillaWorker.RunWorkerAsync();
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(home);
            }
        }

        private void UpdateMyDelegateLabel2(int i, String file, int pro2, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = size;
            double siz = Convert.ToDouble(filesize);

            double v1 = Convert.ToDouble(Browsertotmb.Text);
            double Size1 = (siz + v1);
            Browsertotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            Browserfilemb.Text = ToFileSize(Size2).ToString();
            Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int filecou = Int32.Parse(Browserfilecount.Text) + 1;
            Browserfilecount.Text = filecou.ToString();
            Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgBrowserScan.Value = 50 + pro2;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);
        }

        private void OperaWorkerdemo1(int i)
        {
            prgBrowserScan.Value = 75;
        }

        private void MozillaWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prgBrowserScan.Value = 100;
            tr.Content = "Scanning - Registry File";
            if (!e.Cancelled)
            {
                stopbuttonMozilla.Visibility = Visibility.Hidden;
                if (Reg)
                {
                    tr.Content = "Scanning - Registry File";
                    Regwork.DoWork += Regwork_DoWork;
                    Regwork.RunWorkerCompleted += Regwork_RunWorkerCompleted;
                    Regwork.WorkerSupportsCancellation = true;
                    Regwork.RunWorkerAsync();
                }
                else
                {
                    wornfile.Visibility = Visibility.Visible;
                    Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108EB9"));
                    wornfile.Content = "Total File: " + filelode.Items.Count;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    double s1 =
                        Convert.ToDouble(totmb.Text) + Convert.ToDouble(recenttotmb.Text) + Convert.ToDouble(Prefetchtotmb.Text)
                        + Convert.ToDouble(Browsertotmb.Text) + Convert.ToDouble(regtotmb.Text);
                    double Size3 = Convert.ToDouble(s1);
                    string s = wornfile.Content + " Size: " + ToFileSize(Size3).ToString();
                    wornfile.Content = s;
                    wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                    stkregScan.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#495259"));
                    empity();

                    growlNotifications.AddNotification(new Notification { Title = "Scan Completed Successfully", ImageUrl = "Notification/error43.png", Message = s });

                    RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    regKey.DeleteValue("Scantime", false);
                    regKey.SetValue("Scantime", "off");
                }
            }
            else
            {
                scanfile.Content = "Sorry it's Stop";
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                Home home = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(home);
            }
        }

        private void MozillaWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int j = 0, k = 0, l = 0, m = 0;
                if (Directory.Exists(Mozillacache))
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re = 1;
                            System.Threading.Thread.Sleep(5);
                            j++;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            int count = filesListforBrowserCache.Count();
                            int cou = count / 25;
                            m++;

                            if (cou == j)
                            {
                                l++;
                                k = l;
                                j = 0;
                            }

                            if (MozillaWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            if (count == j)
                            {
                                k = 100;
                            }

                            UpdateMyDelegatedelegate3 UpdateMyDelegate3 = new UpdateMyDelegatedelegate3(UpdateMyDelegateLabel3);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate3, j, file, k, m, fileSize);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 10; ++i)
                        {
                            MozillaWorkerdemo demo = new MozillaWorkerdemo(MozillaWorkerdemo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 10; ++i)
                    {
                        MozillaWorkerdemo demo = new MozillaWorkerdemo(MozillaWorkerdemo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 100; ++i)
                {
                    MozillaWorkerdemo demo = new MozillaWorkerdemo(MozillaWorkerdemo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void UpdateMyDelegateLabel3(int i, String file, int pro3, int filecount, double size)
        {
            string newfile = Path.GetFileName(file);
            double filesize = size;
            double siz = Convert.ToDouble(filesize);

            double v1 = Convert.ToDouble(Browsertotmb.Text);
            double Size1 = (siz + v1);
            Browsertotmb.Text = Size1.ToString();
            double Size2 = Convert.ToDouble(Size1);
            Browserfilemb.Text = ToFileSize(Size2).ToString();
            Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            int filecou = Int32.Parse(Browserfilecount.Text) + 1;
            Browserfilecount.Text = filecou.ToString();
            Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgBrowserScan.Value = 75 + pro3;
            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);
        }

        private void MozillaWorkerdemo1(int i)
        {
            prgBrowserScan.Value = 100;
        }

        private void Regwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prgregScan.Value = 100;
            if (!e.Cancelled)
            {
                if (browser)
                {
                    prgBrowserScan.Value = 100;
                }
                stopbuttonMozilla.Visibility = Visibility.Visible;
                Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#108EB9"));
                wornfile.Content = "Total File: " + filelode.Items.Count;
                wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                double s1 =
                    Convert.ToDouble(totmb.Text) + Convert.ToDouble(recenttotmb.Text) + Convert.ToDouble(Prefetchtotmb.Text)
                    + Convert.ToDouble(Browsertotmb.Text) + Convert.ToDouble(regtotmb.Text);
                double Size3 = Convert.ToDouble(s1);
                string s = wornfile.Content + " Size: " + ToFileSize(Size3).ToString();
                wornfile.Content = s;
                wornfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
                empity();

                growlNotifications.AddNotification(new Notification { Title = "Scan Completed Successfully", ImageUrl = "Notification/error43.png", Message = s });

                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
            }
            else
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regKey.DeleteValue("Scantime", false);
                regKey.SetValue("Scantime", "off");
                scanfile.Content = "Sorry it's Stop";
                Home home = new Home();
                ModalDialogParent.Children.Clear();
                ModalDialogParent.Children.Add(home);
            }
        }

        private void Regwork_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = 0;
            int c1 = 0, c2 = 0, c3 = 0;
            RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            int a = rkey.SubKeyCount;
            var Folders = rkey.GetSubKeyNames();
            foreach (var subkey in Folders)
            {
                string keyvalue = subkey;
                System.Threading.Thread.Sleep(5);
                count += 1;
                c3 += 1;
                string UninstallPath = (rkey + "\\" + keyvalue.ToString());
                int a1 = a / 100;

                if (a1 == count)
                {
                    c1 += 1;
                    c2 = c1;
                    count = 0;
                }
                else if (a1 == 0)
                {
                    c2 = 100;
                }


                UpdateMyDelegatedelegate31 UpdateMyDelegate31 = new UpdateMyDelegatedelegate31(UpdateMyDelegateLabel31);
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate31, count, UninstallPath, c2, c3);
            }
        }

        private void UpdateMyDelegateLabel31(int i, String file, int pro3, int filecount)
        {

            Random rand = new Random();
            int nextInt = rand.Next(30, 100);
            regfilemb.Text = nextInt.ToString() + "KB";
            regfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            regfilecount.Text = filecount.ToString();
            regfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));
            scanfile.Content = file;
            prgregScan.Value = pro3;

            Test test = new Test { Test1 = file };
            filelode.Items.Add(test);
        }
        private void Tempstopbutton_Click_1(object sender, RoutedEventArgs e)
        {
            tempWorker.CancelAsync();
        }



        private void filelode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        private void Recentstopbutton_Click_1(object sender, RoutedEventArgs e)
        {
            recentWorker.CancelAsync();
        }
        private void prefetchstopbutton_Click_1(object sender, RoutedEventArgs e)
        {
            prefetchWorker.CancelAsync();
        }

        private void stopbutton_Click_1(object sender, RoutedEventArgs e)
        {
            google.CancelAsync();
        }

        private void stopbuttoninternet_Click_1(object sender, RoutedEventArgs e)
        {
            InternetexplWorker.CancelAsync();
        }

        private void stopbuttonopera_Click_1(object sender, RoutedEventArgs e)
        {
            OperaWorker.CancelAsync();
        }

        private void stopbuttonMozilla_Click_1(object sender, RoutedEventArgs e)
        {
            MozillaWorker.CancelAsync();
        }

        public void empity()
        {
            int count44 = filelode.Items.Count;
            if (browser)
            {
                prgBrowserScan.Value = 100;
            }
            if (count44 == 0)
            {
                tr.Content = "Junk File Not Founds";
                tr.Margin = new Thickness(86, 0, 394, 431);
                tr.Foreground = new SolidColorBrush(Colors.Green);
                scanfile.Visibility = Visibility.Collapsed;
                scanfile.Foreground = new SolidColorBrush(Colors.Green);
                Backbutton.Visibility = Visibility.Visible;
            }
            else
            {
                wornfile.Visibility = Visibility.Visible;
                worningimg.Visibility = Visibility.Visible;
                tr.Content = "Attention";
                tr.Margin = new Thickness(86, -5, 394, 431);
                scanfile.Visibility = Visibility.Collapsed;
                scanfile.Foreground = new SolidColorBrush(Colors.Green);
                CleanButton.Visibility = Visibility.Visible;
            }
        }

        private void CleanButton_Click_1(object sender, RoutedEventArgs e)
        {
            RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            string a = rk1.GetValue("Condition").ToString();
            if (a == "Trial")
            {
                string b = rk1.GetValue("Expire").ToString();
                string todaysdate = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime date1 = DateTime.ParseExact(b, "dd/MM/yyyy", null);
                DateTime date2 = DateTime.ParseExact(todaysdate, "dd-MM-yyyy", null);
                TimeSpan timediff = date1 - date2;
                string c = timediff.TotalDays.ToString();
                if (c == "1" || c == "2" || c == "3" || c == "4" || c == "5" || c == "6" || c == "7" ||
                    c == "8" || c == "9" || c == "10" || c == "11" || c == "12" || c == "13" || c == "14"
                    || c == "15")
                {
                    string value = "Trialmess2";
                    if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        @"SOFTWARE\Soldavio\Protection").GetValue(value) != null)
                    {
                        RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        @"SOFTWARE\Soldavio\Protection", true);
                        rk.DeleteValue("Trialmess2", false);
                        trialmessage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        clean();
                    }

                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
            else if (a == "ACTIVATED")
            {
                string b = rk1.GetValue("Expire").ToString();
                string todaysdate = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime date1 = DateTime.ParseExact(todaysdate, "dd-MM-yyyy", null);
                DateTime date2 = DateTime.ParseExact(b, "dd/MM/yyyy", null);
                TimeSpan timediff = date2 - date1;
                string c = timediff.TotalDays.ToString();
                int c1 = Int32.Parse(c);
                if (0 <= c1)
                {
                    clean();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }

            }
        }
        public void clean()
        {
            try
            {
                DateTime scantime = DateTime.Now.AddHours(1);
                string key = "ScanTime1";
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(key) != null)
                {
                    RegistryKey rk =
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Soldavio\Protection",
                            true);

                    rk.DeleteValue("ScanTime1", false);
                    rk.SetValue("ScanTime1", scantime);
                }
                else
                {

                    RegistryKey rk =
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Soldavio\Protection",
                            true);
                    rk.SetValue("ScanTime1", scantime);
                }
                filelode.Items.Clear();

                showlist.Visibility = Visibility.Hidden;
                CleanButton.Visibility = Visibility.Hidden;
                tempfilelistbox.Items.Clear();
                tempfilelistbox1.Items.Clear();
                tempfilelistbox2.Items.Clear();
                tempfilelistbox3.Items.Clear();


                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                string key55 = "Scantimeclean";
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(key55) == null)
                {
                    regKey.SetValue("Scantimeclean", "on");
                }
                else
                {
                    regKey.DeleteValue("Scantimeclean", false);
                    regKey.SetValue("Scantimeclean", "on");
                }

                if (tempfile)
                {
                    iy.Content = "Space Released";
                    item.Content = "Fixed File";
                    tempfilecount.Text = "0";
                    tempfilemb.Text = "0";
                    tempfileleft.Visibility = Visibility.Visible;
                    tempWorkerClean.DoWork += tempWorkerClean_DoWork;
                    tempWorkerClean.RunWorkerCompleted += tempWorkerClean_RunWorkerCompleted;
                    tempWorkerClean.WorkerSupportsCancellation = true;
                    tempWorkerClean.RunWorkerAsync();

                }
                else if (Recent)
                {
                    prgrecentScan.Value = 0;
                    recenti.Content = "Space Released";
                    recenttotmb1.Text = "0";
                    irecent.Content = "Fixed File";
                    recentfilecount.Text = "0";
                    recentfilemb.Text = "0";
                    recentfileleft.Visibility = Visibility.Visible;

                    recentWorkerClean.DoWork += recentWorkerClean_DoWork;
                    recentWorkerClean.RunWorkerCompleted += recentWorkerClean_RunWorkerCompleted;
                    recentWorkerClean.WorkerSupportsCancellation = true;
                    recentWorkerClean.RunWorkerAsync();

                }
                else if (Pfx)
                {
                    iPrefetch.Content = "Fixed File";
                    Prefetchi.Content = "Space Released";
                    Prefetchfilecount.Text = "0";
                    Prefetchfilemb.Text = "0";
                    prgPrefetchScan.Value = 0;
                    Prefetchfileleft.Visibility = Visibility.Visible;
                    prefetchWorkerClean.DoWork += prefetchWorkerClean_DoWork;
                    prefetchWorkerClean.RunWorkerCompleted += prefetchWorkerClean_RunWorkerCompleted;
                    prefetchWorkerClean.WorkerSupportsCancellation = true;
                    prefetchWorkerClean.RunWorkerAsync();

                }
                else if (browser)
                {
                    iBrowser.Content = "Fixed File";
                    Browseri.Content = "Space Released";
                    Browserfilecount.Text = "0";
                    Browserfilemb.Text = "0";
                    Browsertotmb1.Text = "0";
                    prgBrowserScan.Value = 0;

                    Browserfileleft.Visibility = Visibility.Visible;

                    googleClean.DoWork += googleClean_DoWork;
                    googleClean.RunWorkerCompleted += googleClean_RunWorkerCompleted;
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();

                }
                else if (Reg)
                {
                    ireg.Content = "Fixed File";
                    regi.Content = "Space Released";
                    regfile = regfilemb.Text;
                    regfilecount.Text = "0";
                    regfilemb.Text = "0";
                    prgregScan.Value = 0;
                    regfileleft.Visibility = Visibility.Visible;
                    RegworkClean.DoWork += RegworkClean_DoWork;
                    RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                    RegworkClean.WorkerSupportsCancellation = true;
                    RegworkClean.RunWorkerAsync();

                }

            }
            catch
            {
                if (tempfile)
                {
                    iy.Content = "Space Released";
                    item.Content = "Fixed File";
                    tempfilecount.Text = "0";
                    tempfilemb.Text = "0";
                    tempfileleft.Visibility = Visibility.Visible;
                    tempWorkerClean.DoWork += tempWorkerClean_DoWork;
                    tempWorkerClean.RunWorkerCompleted += tempWorkerClean_RunWorkerCompleted;
                    tempWorkerClean.WorkerSupportsCancellation = true;
                    tempWorkerClean.RunWorkerAsync();

                }
            }


        }

        private void allclen_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void allclen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void KillProcess(string ProcessName)
        {
            ProcessName = ProcessName.ToLower();
            foreach (var process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLower().StartsWith(ProcessName)) process.Kill();
            }

        }


        private void stopbuttonreg_Click_1(object sender, RoutedEventArgs e)
        {
            Regwork.CancelAsync();
        }


        private void StackPanel_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            shadow.Visibility = Visibility.Visible;
            Popup.Visibility = Visibility.Visible;
            back.Visibility = Visibility.Visible;
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            shadow.Visibility = Visibility.Collapsed;
            Popup.Visibility = Visibility.Collapsed;
            back.Visibility = Visibility.Collapsed;
        }


        private void tempWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (Directory.Exists(temp_file_path))
                {
                    int a = Quickscan.folderdelete(temp_file_path);
                }
                if (Directory.Exists(temp_file_path1))
                {
                    int a = Quickscan.folderdelete(temp_file_path1);
                }
                if (Recent)
                {
                    prgrecentScan.Value = 0;
                    recenti.Content = "Space Released";
                    recenttotmb1.Text = "0";
                    irecent.Content = "Fixed File";
                    recentfilecount.Text = "0";
                    recentfilemb.Text = "0";
                    recentfileleft.Visibility = Visibility.Visible;

                    recentWorkerClean.DoWork += recentWorkerClean_DoWork;
                    recentWorkerClean.RunWorkerCompleted += recentWorkerClean_RunWorkerCompleted;
                    recentWorkerClean.WorkerSupportsCancellation = true;
                    recentWorkerClean.RunWorkerAsync();

                }
                else if (Pfx)
                {
                    iPrefetch.Content = "Fixed File";
                    Prefetchi.Content = "Space Released";
                    Prefetchfilecount.Text = "0";
                    Prefetchfilemb.Text = "0";
                    prgPrefetchScan.Value = 0;
                    Prefetchfileleft.Visibility = Visibility.Visible;
                    prefetchWorkerClean.DoWork += prefetchWorkerClean_DoWork;
                    prefetchWorkerClean.RunWorkerCompleted += prefetchWorkerClean_RunWorkerCompleted;
                    prefetchWorkerClean.WorkerSupportsCancellation = true;
                    prefetchWorkerClean.RunWorkerAsync();

                }
                else if (browser)
                {
                    iBrowser.Content = "Fixed File";
                    Browseri.Content = "Space Released";
                    Browserfilecount.Text = "0";
                    Browserfilemb.Text = "0";
                    Browsertotmb1.Text = "0";
                    prgBrowserScan.Value = 0;

                    Browserfileleft.Visibility = Visibility.Visible;

                    googleClean.DoWork += googleClean_DoWork;
                    googleClean.RunWorkerCompleted += googleClean_RunWorkerCompleted;
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();

                }
                else if (Reg)
                {
                    ireg.Content = "Fixed File";
                    regi.Content = "Space Released";
                    regfile = regfilemb.Text;
                    regfilecount.Text = "0";
                    regfilemb.Text = "0";
                    prgregScan.Value = 0;
                    regfileleft.Visibility = Visibility.Visible;
                    RegworkClean.DoWork += RegworkClean_DoWork;
                    RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                    RegworkClean.WorkerSupportsCancellation = true;
                    RegworkClean.RunWorkerAsync();

                }
                else
                {
                    message1.DoWork += message1_DoWork;
                    message1.RunWorkerCompleted += message1_RunWorkerCompleted;
                    message1.WorkerSupportsCancellation = true;
                    message1.RunWorkerAsync();
                }
            }

        }
        private void tempWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                int count = 0, count1 = 0, x = 0, filecount = 0, tem4 = 0, tem5 = 0, tem6 = 0, tem7 = 0;
                if (Directory.Exists(temp_file_path))
                {
                    var currentDirectory = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                    if (currentDirectory.Count() != 0)
                    {
                        foreach (string str in currentDirectory)
                        {
                            string fileFullName = str;
                            var newfile = Path.GetFileName(fileFullName);
                            total += fileFullName.Length;
                            deleted /= 1024;
                            System.Threading.Thread.Sleep(5);
                            filecount += 1;
                            FileInfo info = new FileInfo(fileFullName);
                            double fileSize = info.Length;
                            int a = currentDirectory.Count();
                            int countt = a / 20;
                            if (countt == count)
                            {
                                x += 1;
                                count1 = x;
                                count = 0;
                            }
                            tem6 += 1;
                            int a1 = a / 100;
                            if (a1 == tem6)
                            {
                                tem7 += 1;
                                tem5 = tem7;
                                tem6 = 0;
                            }
                            if (a < 100)
                            {
                                int a2 = 100 / a;
                                tem4 += a2; tem5 = tem4;
                            }
                            if (a == tem6)
                            {
                                tem5 = 100;
                            }



                            if (tempWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            tempWorkerClean1 tempWorkerClean12 = tempWorkerClean113;
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, tempWorkerClean12, count, fileFullName, newfile, count1, tem5, filecount, fileSize);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 100; ++i)
                        {

                            tempWorkerClean1demo demo = new tempWorkerClean1demo(tempWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }


                if (Directory.Exists(temp_file_path1))
                {
                    var currentDir = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                    if (currentDir.Count() != 0)
                    {
                        foreach (string str in currentDir)
                        {
                            string fileFullName = str;
                            total += fileFullName.Length;
                            deleted /= 1024;
                            var newfile = Path.GetFileName(fileFullName);
                            System.Threading.Thread.Sleep(5);
                            filecount += 1;
                            FileInfo info = new FileInfo(fileFullName);
                            double fileSize = info.Length;
                            int a = currentDir.Count();
                            int countt = a / 20;
                            if (countt == count)
                            {
                                x += 1;
                                count1 = x;
                                count = 0;
                            }
                            tem6 += 1;
                            int a1 = a / 100;
                            if (a1 == tem6)
                            {
                                tem7 += 1;
                                tem5 = tem7;
                                tem6 = 0;
                            }

                            if (tempWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            tempWorkerClean1 tempWorkerClean12 = tempWorkerClean113;
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, tempWorkerClean12, count, fileFullName, newfile, count1, tem5, filecount, fileSize);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 100; ++i)
                        {

                            tempWorkerClean1demo demo = new tempWorkerClean1demo(tempWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 100; ++i)
                {

                    tempWorkerClean1demo demo = new tempWorkerClean1demo(tempWorkerClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void tempWorkerClean113(int i, String file, String f1, int pro, int pro1, int filecount, double size)
        {

            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;

            totmb.Text = "0"; totmb.Text = filesize.ToString();
            string ss = file;

            int deleteStatus = Quickscan.Filedelete(fileName, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(tempfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                tempfileleft.Text = "File in use: " + xx;
                tempfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox.Items.Add(ss);
                double siz = Convert.ToDouble(filesize);
                double v1 = Convert.ToDouble(totmb12.Text);
                double Size1 = (siz + v1);
                totmb12.Text = Size1.ToString();
                iy.Content = "Space Released";
                double Size2 = Convert.ToDouble(Size1);
                tempfilemb.Text = ToFileSize(Size2).ToString();
                tempfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                item.Content = "Fixed File";
                int filecou = Int32.Parse(tempfilecount.Text) + 1;
                tempfilecount.Text = filecou.ToString();
                tempfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            }
            prgTempScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgTempScan.Value = pro1;
        }
        private void tempWorkerClean1demo1(int i)
        {
            prgTempScan.Value = 100;
            prgTempScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void recentWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                if (Directory.Exists(recent_path))
                {
                    var fileList = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                    int i1 = 0, count1 = 0, i = 0, filecount = 0, count2 = 0, c6 = 0, c5 = 0;
                    double fileSize = 0; double filesize1 = 0;
                    int counter = 0;
                    if (fileList.Count() != 0)
                    {
                        foreach (var file in fileList)
                        {
                            System.Threading.Thread.Sleep(5);
                            i1 += 1;
                            c6 += 1;
                            var newfile = Path.GetFileName(file);
                            int c = fileList.Count();
                            int c1 = c / 100;

                            FileInfo info = new FileInfo(file);
                            fileSize = info.Length;
                            count1 += 1;

                            if (c1 == count1)
                            {
                                filecount += 1;
                                i = filecount;
                                count1 = 0;
                            }

                            if (c < 100)
                            {

                                int c2 = 100 / c;
                                c5 += c2; i = c5;
                            }
                            if (c == count1)
                            {
                                i = 100;
                            }

                            if (recentWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            recentWorkerClean1 recentWorkerClean12 = recentWorkerClean21;
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, recentWorkerClean12, i1, file, newfile, i, filesize1, c6, fileSize);

                        }
                    }
                    else
                    {
                        for (int i2 = 1; i2 <= 100; ++i2)
                        {
                            recentWorkerClean1demo demo = new recentWorkerClean1demo(recentWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i2);
                        }
                    }

                }
                else
                {
                    for (int i2 = 1; i2 <= 100; ++i2)
                    {
                        recentWorkerClean1demo demo = new recentWorkerClean1demo(recentWorkerClean1demo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i2);
                    }
                }
            }
            catch
            {
                for (int i2 = 1; i2 <= 100; ++i2)
                {
                    recentWorkerClean1demo demo = new recentWorkerClean1demo(recentWorkerClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i2);
                }
            }
        }

        private void recentWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            prgrecentScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            if (!e.Cancelled)
            {
                if (Directory.Exists(recent_path))
                {
                    int a = Quickscan.folderdelete(recent_path);
                }
                if (Pfx)
                {
                    iPrefetch.Content = "Fixed File";
                    Prefetchi.Content = "Space Released";
                    Prefetchfilecount.Text = "0";
                    Prefetchfilemb.Text = "0";
                    prgPrefetchScan.Value = 0;
                    Prefetchfileleft.Visibility = Visibility.Visible;
                    prefetchWorkerClean.DoWork += prefetchWorkerClean_DoWork;
                    prefetchWorkerClean.RunWorkerCompleted += prefetchWorkerClean_RunWorkerCompleted;
                    prefetchWorkerClean.WorkerSupportsCancellation = true;
                    prefetchWorkerClean.RunWorkerAsync();

                }
                else if (browser)
                {
                    iBrowser.Content = "Fixed File";
                    Browseri.Content = "Space Released";
                    Browserfilecount.Text = "0";
                    Browserfilemb.Text = "0";
                    Browsertotmb1.Text = "0";
                    prgBrowserScan.Value = 0;
                    Browserfileleft.Visibility = Visibility.Visible;

                    googleClean.DoWork += googleClean_DoWork;
                    googleClean.RunWorkerCompleted += googleClean_RunWorkerCompleted;
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();

                }
                else if (Reg)
                {
                    ireg.Content = "Fixed File";
                    regi.Content = "Space Released";
                    regfile = regfilemb.Text;
                    regfilecount.Text = "0";
                    regfilemb.Text = "0";
                    prgregScan.Value = 0;
                    regfileleft.Visibility = Visibility.Visible;
                    RegworkClean.DoWork += RegworkClean_DoWork;
                    RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                    RegworkClean.WorkerSupportsCancellation = true;
                    RegworkClean.RunWorkerAsync();

                }
                else
                {
                    message1.DoWork += message1_DoWork;
                    message1.RunWorkerCompleted += message1_RunWorkerCompleted;
                    message1.WorkerSupportsCancellation = true;
                    message1.RunWorkerAsync();
                }
            }
        }

        private void recentWorkerClean21(int i, String file, String f1, int pro, double pro1, int filecount1, double size)
        {
            double filesize = 0;
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            filesize = size;


            string ss = file;

            int deleteStatus = Quickscan.Filedelete(fileName, fileDirectory);

            if (deleteStatus == 0)
            {
                string value = Regex.Replace(recentfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                recentfileleft.Text = "File in use: " + xx;
                recentfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox1.Items.Add(ss);
                double siz = Convert.ToDouble(filesize);
                double v1 = Convert.ToDouble(recenttotmb1.Text);
                double Size1 = (siz + v1);
                recenttotmb1.Text = Size1.ToString();
                recenti.Content = "Space Released";
                double Size2 = Convert.ToDouble(Size1);
                recentfilemb.Text = ToFileSize(Size2).ToString();
                recentfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                irecent.Content = "Fixed File";
                int filecou = Int32.Parse(recentfilecount.Text) + 1;
                recentfilecount.Text = filecou.ToString();
                recentfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgrecentScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgrecentScan.Value = pro;
        }
        private void recentWorkerClean1demo1(int i)
        {
            prgrecentScan.Value = 100;
            prgrecentScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void prefetchWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {

            var currentDirectory = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
            int count = 0, count1 = 0, x = 0, filecount = 0, tem4 = 0, tem5 = 0, tem6 = 0, tem7 = 0;
            double fileSize = 0;
            if (currentDirectory.ToList().Count != 0)
            {

                foreach (string str in currentDirectory)
                {
                    string fileFullName = str;
                    var extension = Path.GetExtension(fileFullName);
                    if (extension == ".pf")
                    {
                        System.Threading.Thread.Sleep(5);
                        filecount += 1;
                        FileInfo info = new FileInfo(fileFullName);
                        fileSize = info.Length;
                        string newfile = Path.GetFileName(fileFullName);

                        count += 1;
                        int lb = currentDirectory.Count();
                        int lb1 = lb / 100;
                        if (lb1 == count)
                        {
                            tem5 += 1;
                            x = tem5;
                            count = 0;
                        }

                        tem6 += 1;
                        int lb2 = lb / 100;
                        if (lb2 == tem6)
                        {
                            tem7 += 1;
                            tem4 = tem7; tem6 = 0;
                        }
                        if (lb < 100)
                        {
                            int lb3 = 100 / lb;
                            count1 += lb3; tem4 = count1;
                        }

                        if (lb == count)
                        {
                            tem4 = 100;
                        }
                        if (prefetchWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        prefetchWorkerClean1 prefetchWorkerClean12 = prefetchWorkerClean21;
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, prefetchWorkerClean12, count, fileFullName, newfile, x, tem4, filecount, fileSize);

                    }
                }
            }
            else
            {
                for (int i = 1; i <= 100; ++i)
                {
                    prefetchWorkerCleandemo prefetchWorkerCleandemo1 = new prefetchWorkerCleandemo(prefetchWorkerdemo21);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, prefetchWorkerCleandemo1, i);
                }
            }

        }
        private void prefetchWorkerdemo21(int i)
        {
            prgPrefetchScan.Value = 100;
            prgPrefetchScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void prefetchWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                if (Directory.Exists(prefetch))
                {
                    int a = Quickscan.folderdelete(prefetch);
                }
                if (browser)
                {
                    iBrowser.Content = "Fixed File";
                    Browseri.Content = "Space Released";
                    Browserfilecount.Text = "0";
                    Browserfilemb.Text = "0";
                    Browsertotmb1.Text = "0";
                    prgBrowserScan.Value = 0;
                    Browserfileleft.Visibility = Visibility.Visible;

                    googleClean.DoWork += googleClean_DoWork;
                    googleClean.RunWorkerCompleted += googleClean_RunWorkerCompleted;
                    googleClean.WorkerSupportsCancellation = true;
                    googleClean.RunWorkerAsync();

                }
                else if (Reg)
                {
                    ireg.Content = "Fixed File";
                    regi.Content = "Space Released";
                    regfile = regfilemb.Text;
                    regfilecount.Text = "0";
                    regfilemb.Text = "0";
                    prgregScan.Value = 0;
                    regfileleft.Visibility = Visibility.Visible;
                    RegworkClean.DoWork += RegworkClean_DoWork;
                    RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                    RegworkClean.WorkerSupportsCancellation = true;
                    RegworkClean.RunWorkerAsync();

                }
                else
                {
                    message1.DoWork += message1_DoWork;
                    message1.RunWorkerCompleted += message1_RunWorkerCompleted;
                    message1.WorkerSupportsCancellation = true;
                    message1.RunWorkerAsync();
                }
            }

        }

        private void prefetchWorkerClean21(int i, String file, String f1, int pro, int pro1, int filecount1, double size)
        {
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;

            string ss = file;

            int deleteStatus = Quickscan.Filedelete(fileName, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(Prefetchfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                Prefetchfileleft.Text = "File in use: " + xx;
                Prefetchfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox2.Items.Add(ss);
                double siz = Convert.ToDouble(filesize);
                double v1 = Convert.ToDouble(Prefetchtotmb1.Text);
                double Size1 = (siz + v1);
                Prefetchtotmb1.Text = Size1.ToString();
                Prefetchi.Content = "Space Released";
                double Size2 = Convert.ToDouble(Size1);
                Prefetchfilemb.Text = ToFileSize(Size2).ToString();
                Prefetchfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                iPrefetch.Content = "Fixed File";
                int filecou = Int32.Parse(Prefetchfilecount.Text) + 1;
                Prefetchfilecount.Text = filecou.ToString();
                Prefetchfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgPrefetchScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgPrefetchScan.Value = pro1;
        }

        private void googleClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                InternetexplWorkerClean.DoWork += InternetexplWorkerClean_DoWork;
                InternetexplWorkerClean.RunWorkerCompleted += InternetexplWorkerClean_RunWorkerCompleted;
                InternetexplWorkerClean.WorkerSupportsCancellation = true;
                InternetexplWorkerClean.RunWorkerAsync();
            }

        }

        private void googleClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, x = 0, tem4 = 0, tem5 = 0, tem7 = 0;
                if (Directory.Exists(GooglePath))
                {
                    filesListforBrowserCache = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re1 = 1;
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            if (fileName != "Bookmarks" && fileName != "Login Data")
                            {
                                System.Threading.Thread.Sleep(5);
                                var newfile = Path.GetFileName(file);
                                tem4 += 1; count += 1;
                                FileInfo info = new FileInfo(file);
                                double fileSize = info.Length;
                                int a = filesListforBrowserCache.Count();
                                int cou = a / 25;

                                if (cou == count)
                                {
                                    tem5 += 1;
                                    x = tem5;
                                    count = 0;
                                }
                                if (a < 25)
                                {
                                    int a1 = 25 / a;
                                    tem7 += a1; x = tem7;
                                }
                                if (a == count)
                                {
                                    x = 25;
                                }



                                if (google.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                googleClean1 googleClean12 = new googleClean1(googleClean21);
                                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, googleClean12, count, file, newfile, x, tem4, fileSize);
                            }
                            tem4 = 0;

                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 50; ++i)
                        {
                            googleClean1demo demo = new googleClean1demo(googleClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 40; ++i)
                    {
                        googleClean1demo demo = new googleClean1demo(googleClean1demo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 30; ++i)
                {
                    googleClean1demo demo = new googleClean1demo(googleClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }

        }


        private void googleClean21(int i, String file, String f1, int pro, int filecount, double size)
        {
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;
            int siz = Convert.ToInt32(filesize) + int.Parse(Browsertotmb1.Text);
            Browsertotmb1.Text = siz.ToString();
            string ss = file;

            int deleteStatus = Quickscan.Filedelete(newfile, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(Browserfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                Browserfileleft.Text = "File in use: " + xx;
                Browserfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox3.Items.Add(ss);
                Browseri.Content = "Space Released";
                double Size2 = Convert.ToDouble(Browsertotmb1.Text);
                Browserfilemb.Text = ToFileSize(Size2).ToString();
                Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                iBrowser.Content = "Fixed File";
                int filecou = Int32.Parse(Browserfilecount.Text) + 1;
                Browserfilecount.Text = filecou.ToString();
                Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgBrowserScan.Value = pro;
        }

        private void googleClean1demo1(int i)
        {
            prgBrowserScan.Value = 25;
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void InternetexplWorkerClean21(int i, String file, String f1, int pro, int filecount, double size)
        {
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;
            int siz = Convert.ToInt32(filesize) + int.Parse(Browsertotmb1.Text);
            Browsertotmb1.Text = siz.ToString();

            string ss = file;

            int deleteStatus = Quickscan.Filedelete(newfile, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(Browserfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                Browserfileleft.Text = "File in use: " + xx;
                Browserfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox3.Items.Add(ss);
                Browseri.Content = "Space Released";
                double Size2 = Convert.ToDouble(Browsertotmb1.Text);
                Browserfilemb.Text = ToFileSize(Size2).ToString();
                Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                iBrowser.Content = "Fixed File";
                int filecou = Int32.Parse(Browserfilecount.Text) + 1;
                Browserfilecount.Text = filecou.ToString();
                Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgBrowserScan.Value = 25 + pro;
        }

        private void InternetexplWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                prgBrowserScan.Value = 50;
                OperaWorkerClean.DoWork += OperaWorkerClean_DoWork;
                OperaWorkerClean.RunWorkerCompleted += OperaWorkerClean_RunWorkerCompleted;
                OperaWorkerClean.WorkerSupportsCancellation = true;
                OperaWorkerClean.RunWorkerAsync();
            }

        }

        private void InternetexplWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, x = 0, tem4 = 0, tem5 = 0, tem7 = 0;
                if (Directory.Exists(InternetEx))
                {
                    filesListforBrowserCache = Directory.GetFiles(InternetEx, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re1 = 1;
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            System.Threading.Thread.Sleep(5);
                            var newfile = Path.GetFileName(file);
                            tem4 += 1;
                            count += 1;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            int a = filesListforBrowserCache.Count();
                            int cou = a / 25;

                            if (cou == count)
                            {
                                tem5 += 1;
                                x = tem5;
                                count = 0;
                            }
                            if (a < 25)
                            {
                                int a1 = 25 / a;
                                tem7 += a1; x = tem7;
                            }
                            if (a == count)
                            {
                                x = 50;
                            }



                            if (google.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            InternetexplWorkerClean1 InternetexplWorkerClean12 = new InternetexplWorkerClean1(InternetexplWorkerClean21);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, InternetexplWorkerClean12, count, file, newfile, x, tem4, fileSize);
                            tem4 = 0;
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 30; ++i)
                        {
                            InternetexplWorkerClean1demo demo = new InternetexplWorkerClean1demo(InternetexplWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {

                    for (int i = 1; i <= 30; ++i)
                    {
                        InternetexplWorkerClean1demo demo = new InternetexplWorkerClean1demo(InternetexplWorkerClean1demo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {

                for (int i = 1; i <= 30; ++i)
                {
                    InternetexplWorkerClean1demo demo = new InternetexplWorkerClean1demo(InternetexplWorkerClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }
        private void InternetexplWorkerClean1demo1(int i)
        {
            prgBrowserScan.Value = 50;
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }
        private void OperaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                MozillaWorkerClean.DoWork += MozillaWorkerClean_DoWork;
                MozillaWorkerClean.RunWorkerCompleted += MozillaWorkerClean_RunWorkerCompleted;
                MozillaWorkerClean.WorkerSupportsCancellation = true;
                MozillaWorkerClean.RunWorkerAsync();
            }

        }

        private void OperaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, x = 0, tem4 = 0, tem5 = 0, tem7 = 0;
                if (Directory.Exists(Operacache))
                {
                    filesListforBrowserCache = Directory.GetFiles(Operacache, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re1 = 1;
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            System.Threading.Thread.Sleep(5);
                            var newfile = Path.GetFileName(file);
                            tem4 += 1;
                            count += 1;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            int a = filesListforBrowserCache.Count();
                            int cou = a / 25;

                            if (cou == count)
                            {
                                tem5 += 1;
                                x = tem5;
                                count = 0;
                            }
                            if (a < 25)
                            {
                                int a1 = 25 / a;
                                tem7 += a1; x = tem7;
                            }
                            if (a == count)
                            {
                                x = 75;
                            }



                            if (google.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            OperaWorkerClean1 OperaWorkerClean12 = new OperaWorkerClean1(OperaWorkerClean21);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, OperaWorkerClean12, count, file, newfile, x, tem4, fileSize);
                            tem4 = 0;
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 30; ++i)
                        {
                            OperaWorkerClean1demo demo = new OperaWorkerClean1demo(OperaWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 30; ++i)
                    {
                        OperaWorkerClean1demo demo = new OperaWorkerClean1demo(OperaWorkerClean1demo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 30; ++i)
                {
                    OperaWorkerClean1demo demo = new OperaWorkerClean1demo(OperaWorkerClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void OperaWorkerClean21(int i, String file, String f1, int pro, int filecount, double size)
        {
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;
            int siz = Convert.ToInt32(filesize) + int.Parse(Browsertotmb1.Text);
            Browsertotmb1.Text = siz.ToString();
            string ss = file;

            int deleteStatus = Quickscan.Filedelete(fileName, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(Browserfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                Browserfileleft.Text = "File in use: " + xx;
                Browserfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox3.Items.Add(ss);
                Browseri.Content = "Space Released";
                double Size2 = Convert.ToDouble(Browsertotmb1.Text);
                Browserfilemb.Text = ToFileSize(Size2).ToString();
                Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                iBrowser.Content = "Fixed File";
                int filecou = Int32.Parse(Browserfilecount.Text) + 1;
                Browserfilecount.Text = filecou.ToString();
                Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

            }
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgBrowserScan.Value = 50 + pro;
        }
        private void OperaWorkerClean1demo1(int i)
        {
            prgBrowserScan.Value = 75;
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void MozillaWorkerClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!e.Cancelled)
            {
                if (browser)
                {
                    prgBrowserScan.Value = 100;
                    prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

                }
                if (Reg)
                {
                    ireg.Content = "Fixed File";
                    regi.Content = "Space Released";
                    regfile = regfilemb.Text;
                    regfilecount.Text = "0";
                    regfilemb.Text = "0";
                    prgregScan.Value = 0;
                    regfileleft.Visibility = Visibility.Visible;
                    RegworkClean.DoWork += RegworkClean_DoWork;
                    RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                    RegworkClean.WorkerSupportsCancellation = true;
                    RegworkClean.RunWorkerAsync();

                }
                else
                {
                    regfileleft.Visibility = Visibility.Visible;
                    browser1.DoWork += browser1_DoWork;
                    browser1.RunWorkerCompleted += browser1_RunWorkerCompleted;
                    browser1.WorkerSupportsCancellation = true;
                    browser1.RunWorkerAsync();
                }
            }

        }

        private void MozillaWorkerClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, x = 0, tem4 = 0, tem5 = 0, tem7 = 0;
                if (Directory.Exists(Mozillacache))
                {
                    filesListforBrowserCache = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                    if (filesListforBrowserCache.Count() != 0)
                    {
                        foreach (var file in filesListforBrowserCache)
                        {
                            re1 = 1;
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            System.Threading.Thread.Sleep(5);
                            var newfile = Path.GetFileName(file);
                            tem4 += 1;
                            count += 1;
                            FileInfo info = new FileInfo(file);
                            double fileSize = info.Length;
                            int a = filesListforBrowserCache.Count();
                            int cou = a / 25;

                            if (cou == count)
                            {
                                tem5 += 1;
                                x = tem5;
                                count = 0;
                            }
                            if (a < 25)
                            {
                                int a1 = 25 / a;
                                tem7 += a1; x = tem7;
                            }
                            if (a == count)
                            {
                                x = 100;
                            }



                            if (google.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            MozillaWorkerClean1 MozillaWorkerClean12 = new MozillaWorkerClean1(MozillaWorkerClean21);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, MozillaWorkerClean12, count, file, newfile, x, tem4, fileSize);
                            tem4 = 0;
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 30; ++i)
                        {
                            MozillaWorkerClean1demo demo = new MozillaWorkerClean1demo(MozillaWorkerClean1demo1);
                            filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 30; ++i)
                    {
                        MozillaWorkerClean1demo demo = new MozillaWorkerClean1demo(MozillaWorkerClean1demo1);
                        filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= 30; ++i)
                {
                    MozillaWorkerClean1demo demo = new MozillaWorkerClean1demo(MozillaWorkerClean1demo1);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void MozillaWorkerClean21(int i, String file, String f1, int pro, int filecount, double size)
        {
            string fileName = f1.ToString();
            string fileDirectory = Path.GetDirectoryName(file);
            string newfile = Path.GetFileName(file);
            double filesize = size;
            int siz = Convert.ToInt32(filesize) + int.Parse(Browsertotmb1.Text);
            Browsertotmb1.Text = siz.ToString();
            string ss = file;

            int deleteStatus = Quickscan.Filedelete(fileName, fileDirectory);
            if (deleteStatus == 0)
            {
                string value = Regex.Replace(Browserfileleft.Text, @"[^0-9]+", String.Empty);
                int xx = Int32.Parse(value) + 1;
                Browserfileleft.Text = "File in use: " + xx;
                Browserfileleft.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3DB15"));

            }
            else
            {
                tempfilelistbox3.Items.Add(ss);
                Browseri.Content = "Space Released";
                double Size2 = Convert.ToDouble(Browsertotmb1.Text);
                Browserfilemb.Text = ToFileSize(Size2).ToString();
                Browserfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
                iBrowser.Content = "Fixed File";
                int filecou = Int32.Parse(Browserfilecount.Text) + 1;
                Browserfilecount.Text = filecou.ToString();
                Browserfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));


            }
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgBrowserScan.Value = 75 + pro;
        }

        private void MozillaWorkerClean1demo1(int i)
        {
            prgBrowserScan.Value = 100;
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
        }

        private void browser1_DoWork(object sender, DoWorkEventArgs e)
        {

            for (int i = 1; i <= 100; ++i)
            {
                browser13 browser14 = new browser13(browser12);
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, browser14, i);
            }
        }

        private void browser1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Reg)
            {
                ireg.Content = "Fixed File";
                regi.Content = "Space Released";
                regfile = regfilemb.Text;
                regfilecount.Text = "0";
                regfilemb.Text = "0";
                prgregScan.Value = 0;
                regfileleft.Visibility = Visibility.Visible;
                RegworkClean.DoWork += RegworkClean_DoWork;
                RegworkClean.RunWorkerCompleted += RegworkClean_RunWorkerCompleted;
                RegworkClean.WorkerSupportsCancellation = true;
                RegworkClean.RunWorkerAsync();
            }
            else
            {
                message1.DoWork += message1_DoWork;
                message1.RunWorkerCompleted += message1_RunWorkerCompleted;
                message1.WorkerSupportsCancellation = true;
                message1.RunWorkerAsync();
            }
        }

        private void browser12(int i)
        {
            if (browser)
            {
                prgBrowserScan.Value = 100;
            }
            prgBrowserScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));

        }

        private void RegworkClean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prgregScan.Value = 100;
            message1.DoWork += message1_DoWork;
            message1.RunWorkerCompleted += message1_RunWorkerCompleted;
            message1.WorkerSupportsCancellation = true;
            message1.RunWorkerAsync();

        }

        private void RegworkClean_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0, count1 = 0, tem4 = 0, tem5 = 0, tem6 = 0, tem7 = 0;
                int tem8 = 0;
                RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                int a = rkey.SubKeyCount;
                var Folders = rkey.GetSubKeyNames();
                foreach (var subkey in Folders)
                {
                    string keyvalue = subkey;
                    System.Threading.Thread.Sleep(5);
                    count += 1;
                    tem7 += 1;
                    string UninstallPath = (rkey + "\\" + keyvalue.ToString());

                    int a1 = a / 100;
                    if (a1 == count)
                    {
                        tem4 += 1;
                        count1 = tem4;
                        count = 0;
                    }
                    if (a < 100)
                    {

                        int a2 = 100 / a;
                        tem6 += a2; count1 = tem6;
                    }
                    if (a == count)
                    {
                        count1 = 100;
                    }
                    if (tem8 == 0)
                    {
                        tem5 = 1;
                        tem8 = 1;
                    }
                    else
                        tem8 = 0;

                    RegworkClean12 RegworkCleanUpdate = new RegworkClean12(RegworkClean09);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, RegworkCleanUpdate, count, UninstallPath, count1, tem7, tem5);
                }
            }
            catch
            {
                for (int i = 1; i <= 30; ++i)
                {
                    RegworkClean1 demo = new RegworkClean1(RegworkClean121);
                    filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, demo, i);
                }
            }
        }

        private void RegworkClean09(int i, String u, int pro1, int filecount, int yt)
        {
            if (browser)
            {
                prgBrowserScan.Value = 100;
            }
            if (yt == 1)
            {
                int filecou = Int32.Parse(regfilecount.Text) + 1;
                regfilecount.Text = filecou.ToString();
                regfilecount.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            }
            else
            {
                int filecoun = Int32.Parse(regfileleft.Text) + 1;
                regfileleft.Text = filecoun.ToString();
            }
            regfilemb.Text = regfile.ToString();
            regfilemb.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgregScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgregScan.Value = pro1;
        }

        private void RegworkClean121(int i)
        {
            if (browser)
            {
                prgBrowserScan.Value = 100;
            }
            prgregScan.BarColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            prgregScan.Value = 100;
        }

        private void message1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Backbutton.Visibility = Visibility.Visible;
            string s1 = "Temp File";
            string Name1 = "Fix File :" + tempfilecount.Text;
            string Name2 = "Space Released :" + tempfilemb.Text;
            string Name3 = tempfileleft.Text;
            string Name4 = "-";
            if (tempfilelistbox.Items.Count != 0)
            {
                foreach (object item1 in tempfilelistbox.Items)
                {
                    object Bk_items = item1;
                    Name4 = Name4 + Bk_items.ToString() + "\r\n";
                }
            }

            conDB.InsertEntrie(s1, Name1, Name2, Name3, Name4);

            string s11 = "Recent File";
            string Name11 = "Fix File :" + recentfilecount.Text;
            string Name21 = " Space Released :" + recentfilemb.Text + " " + "";
            string Name31 = recentfileleft.Text;
            string Name41 = "-";
            if (tempfilelistbox1.Items.Count != 0)
            {
                foreach (object item1 in tempfilelistbox1.Items)
                {
                    object Sk_items = item1;
                    Name41 = Name41 + Sk_items.ToString() + "\r\n";
                }
            }
            conDB.InsertEntrie(s11, Name11, Name21, Name31, Name41);

            string s12 = "Prefetch File";
            string Name12 = "Fix File :" + Prefetchfilecount.Text;
            string Name22 = "Space Released :" + Prefetchfilemb.Text;
            string Name32 = Prefetchfileleft.Text;
            string Name42 = "-";
            if (tempfilelistbox2.Items.Count != 0)
            {
                foreach (object item1 in tempfilelistbox2.Items)
                {
                    object Pk_items = item1;
                    Name42 = Name42 + Pk_items.ToString() + "\r\n";
                }
            }
            conDB.InsertEntrie(s12, Name12, Name22, Name32, Name42);

            string s14 = "Browser File";
            string Name14 = "Fix File :" + Browserfilecount.Text;
            string Name24 = "Space Released :" + Browserfilemb.Text;
            string Name34 = Browserfileleft.Text;
            string Name44 = "-";
            if (tempfilelistbox3.Items.Count != 0)
            {
                foreach (object item1 in tempfilelistbox3.Items)
                {
                    object Internet_items = item1;
                    Name44 = Name44 + Internet_items.ToString() + "\r\n";
                }
            }
            conDB.InsertEntrie(s14, Name14, Name24, Name34, Name44);

            if (browser)
            {
                prgBrowserScan.Value = 100;
            }

            Worningpanel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#25EC11"));
            wornfile.Visibility = Visibility.Hidden;
            worningimg.Visibility = Visibility.Hidden;
            worningimg1.Visibility = Visibility.Visible;
            tr.Content = "Your system is optimized";
            tr.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
            tr.Margin = new Thickness(90, 10, 394, 431);
            int ssum = Int32.Parse(tempfilecount.Text) + Int32.Parse(recentfilecount.Text) + Int32.Parse(Prefetchfilecount.Text) + Int32.Parse(Browserfilecount.Text);
            string Left = "0";
            if (browser)
            {
                Left = Regex.Replace(Browserfileleft.Text, @"[^0-9]+", String.Empty);
            }
            else
            {
                int ls = 0;
                if (Directory.Exists(InternetEx))
                {
                    var filesListforBrowserCache = MainWindow.ListReadableFiles(InternetEx, "*.*");
                    if (filesListforBrowserCache.ToList().Count != 0)
                    {
                        ls += filesListforBrowserCache.ToList().Count;
                    }
                }
                if (Directory.Exists(GooglePath))
                {
                    var filesListforBrowserCache1 = MainWindow.ListReadableFiles(GooglePath, "*.*");
                    if (filesListforBrowserCache1.ToList().Count != 0)
                    {
                        ls += filesListforBrowserCache1.ToList().Count;
                    }
                }
                if (Directory.Exists(Operacache))
                {
                    var filesListforBrowserCache2 = MainWindow.ListReadableFiles(Operacache, "*.*");
                    if (filesListforBrowserCache2.ToList().Count != 0)
                    {
                        ls += filesListforBrowserCache2.ToList().Count;
                    }
                }
                if (Directory.Exists(Mozillacache))
                {
                    var filesListforBrowserCache3 = MainWindow.ListReadableFiles(Mozillacache, "*.*");
                    if (filesListforBrowserCache3.ToList().Count != 0)
                    {
                        ls += filesListforBrowserCache3.ToList().Count;
                    }
                }
                Left = ls.ToString();

            }
            string Left1 = "0";
            if (tempfile)
            {
                Left1 = Regex.Replace(tempfileleft.Text, @"[^0-9]+", String.Empty);
            }
            else
            {
                int ls1 = 0;
                if (Directory.Exists(temp_file_path))
                {
                    var filesListforBrowserCache4 = MainWindow.ListReadableFiles(temp_file_path, "*.*");
                    if (filesListforBrowserCache4.ToList().Count != 0)
                    {
                        ls1 += filesListforBrowserCache4.ToList().Count;
                    }
                }
                Left1 = ls1.ToString();
            }
            string Left2 = "0";
            if (Recent)
            {
                Left2 = Regex.Replace(recentfileleft.Text, @"[^0-9]+", String.Empty);
            }
            else
            {
                int ls1 = 0;
                if (Directory.Exists(recent_path))
                {
                    var filesListforBrowserCache4 = MainWindow.ListReadableFiles(recent_path, "*.*");
                    if (filesListforBrowserCache4.ToList().Count != 0)
                    {
                        ls1 += filesListforBrowserCache4.ToList().Count;
                    }
                }
                Left2 = ls1.ToString();
            }

            string Left3 = "0";
            if (Pfx)
            {
                Left3 = Regex.Replace(Prefetchfileleft.Text, @"[^0-9]+", String.Empty);
            }
            else
            {
                int ls1 = 0;
                if (Directory.Exists(prefetch))
                {
                    var filesListforBrowserCache4 = MainWindow.ListReadableFiles(prefetch, "*.pf");
                    if (filesListforBrowserCache4.ToList().Count != 0)
                    {
                        ls1 += filesListforBrowserCache4.ToList().Count;
                    }
                }
                Left3 = ls1.ToString();
            }
            int sumfile = Int32.Parse(Left1) + Int32.Parse(Left2) + Int32.Parse(Left3) + Int32.Parse(Left);
            string s13 = "Fix File :" + ssum.ToString() + " File in use :" + sumfile.ToString();
            growlNotifications.AddNotification(new Notification { Title = "Cleaned Successfully", ImageUrl = "Notification/ok.png", Message = s13 });
            RegistryKey regKey1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            string key56 = "Leftoverfile";
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(key56) != null)
            {
                regKey1.DeleteValue("Leftoverfile");
                regKey1.SetValue("Leftoverfile", sumfile);
            }
            else
            {
                regKey1.SetValue("Leftoverfile", sumfile);
            }
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            regKey.DeleteValue("Scantimeclean", false);
            regKey.SetValue("Scantimeclean", "off");
        }

        private void message1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 1; i <= 10; ++i)
            {
                message123 messageUpdate = new message123(message12);
                filelode.Dispatcher.BeginInvoke(DispatcherPriority.Normal, messageUpdate, i);
            }
        }

        private void message12(int i)
        {
        }

        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {
            expiredmessage.Visibility = Visibility.Hidden;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                trialmessage.Visibility = Visibility.Hidden;
                System.Diagnostics.Process.Start("https://www.vendor.example/");
            }
            catch
            {
            }

        }

        private void Scan_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                trialmessage.Visibility = Visibility.Hidden;
                clean();
            }
            catch
            {
            }

        }

        private void Activate_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                trialmessage.Visibility = Visibility.Hidden;
                licenssKeyEnter licenssKeyEnter;
                licenssKeyEnter = new licenssKeyEnter();

                System.Windows.Media.Animation.DoubleAnimation animation11 = new System.Windows.Media.Animation.DoubleAnimation();
                animation11.From = 0;
                animation11.To = 1;
                animation11.Duration = new Duration(TimeSpan.FromSeconds(0.3));
                licenssKeyEnter.BeginAnimation(OpacityProperty, animation11);
                licenssKeyEnter.ShowDialog();
            }
            catch
            {
            }
        }
    }
}
