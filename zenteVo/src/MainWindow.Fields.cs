using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Microsoft.Win32;

namespace zenteVo
{
    /// <summary>
    /// Members the other MainWindow pieces use: workers, flags, folders, helpers and the delegate
    /// types their dispatcher calls name. Most are taken from Home, BrowserCleener, QuickScan and
    /// App.
    /// </summary>
    public partial class MainWindow
    {
        #region Workers and flags
        private BackgroundWorker FirstWorker = new BackgroundWorker();
        private BackgroundWorker MyWorker = new BackgroundWorker();
        private BackgroundWorker InternetexplWorker = new BackgroundWorker();
        private BackgroundWorker MozillaWorker = new BackgroundWorker();
        private BackgroundWorker OperaWorker = new BackgroundWorker();
        private BackgroundWorker lastscan = new BackgroundWorker();
        private BackgroundWorker browser1 = new BackgroundWorker();
        private BackgroundWorker Clentextallwork;

        /// <summary>
        /// Skip flags of the one-click scan (0 takes part, 1 skipped or empty) and of the browser
        /// scan.
        /// </summary>
        private int tempskip1, cacheskip1, prefetchskip1, RecentFileskip1, ErrorReportingskip1, Thumbnailskip1;
        private int Chormskip1, internetskip1, mozilaskip1, operskip1;
        /// <summary>
        /// Browsescanstop is 1 after Stop All; Browsescantype is the running browser scan, 11 Chrome,
        /// 12 Internet Explorer, 13 Firefox, 14 Opera.
        /// </summary>
        private int Browsescanstop, Browsescantype;
        private int checkvisible;
        /// <summary>
        /// Handed to the Browser2 panel: 1 optimized, 2 not; the date of the last browser clean or
        /// "0".
        /// </summary>
        private int browsertotpass;
        private string browserlastscan;
        #endregion

        #region Browser choices (BrowserCleener)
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

        #region Paths (Home, QuickScan, BrowserCleener)
        public static string temp_file_path = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Temp";
        public static string temp_file_path1 = @"C:\Windows\Temp";
        private string recent_path = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        public string prefetch = Environment.ExpandEnvironmentVariables(@"%SYSTEMROOT%\Prefetch");
        public string windowsErrorReporting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Windows\WER";
        public string ThumbnailCache = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Windows\Explorer";

        public static string GooglePath = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default\Cache";
        public static string GooglePathExt = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default\Extensions";
        public static string GooglePathExtall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Google\Chrome\User Data\Default";
        public static string Operacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Opera Software\Opera Stable\Cache";
        public static string Operaall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Roaming\Opera Software\Opera Stable";
        public static string Mozillacache = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Mozilla\Firefox\Profiles";
        public static string Mozillaall = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Roaming\Mozilla\Firefox\Profiles";
        public static string InternetEx = Environment.GetEnvironmentVariable("USERPROFILE") + @"\AppData\Local\Microsoft\Windows\History";

        private IEnumerable<string> filesListforBrowserCache;

        /// <summary>
        /// Log2 is scanned for *.log files, Searchhistory for every file; both are declared with
        /// the scan code. The completion handlers list them without checking that they exist, so
        /// both name folders every Windows profile has.
        /// </summary>
        static MainWindow()
        {
            Log2 = Environment.ExpandEnvironmentVariables(@"%SYSTEMROOT%\Logs");
            Searchhistory = Environment.GetEnvironmentVariable("USERPROFILE") + @"\Searches";
        }
        #endregion

        #region Delegates named by the dispatcher calls
        private delegate void Clenallworkdemo(int i, int clentype, string filename, string filepath, int pro);
        private delegate void Clenallworkdemo21(int i);
        private delegate void FirstWorker11(int i);
        private delegate void tempWorkerClean11(int i, string file, string f1, int pro, int pro1, int filecount, double size);
        private delegate void tempWorkerClean1demo(int i);
        private delegate void SearchHistoryworkDelegatedelegate(int i, string file1, string file, int pro, int pro1, int filecount, double size);
        private delegate void SearchHistoryworkdemo(int i);
        private delegate void LogDelegatedelegate(int i, string file, int pro, int pro1, int filecount, double size);
        private delegate void Logdemo(int i);
        private delegate void PrefetchWorkerClean1(int i, string file, string f1, int pro, int pro1, int filecount, double size);
        private delegate void PrefetchWorkerClean1demo(int i);
        private delegate void RecentFileworkDelegatedelegate(int i, string file, int pro, int pro1, int filecount, double size);
        private delegate void RecentFileworkdemo(int i);
        private delegate void UpdateMyDelegatedelegate(int i, string file, int pro);
        private delegate void UpdateMyDelegatedelegate1(int i, string file, int pro1, int tot);
        private delegate void UpdateMyDelegatedelegate2(int i, string file, int pro2);
        private delegate void UpdateMyDelegatedelegate3(int i, string file, int pro3);
        private delegate void UpdateMyDelegatedelegate123(int type, int count, int hou, int min, int sec);
        private delegate void UpdateMyDelegatedelegate123totalfile1(int tot);
        private delegate void UpdateMyDelegatedelegate212(string titel1, string message1, string url1, int count, int countall);
        private delegate void googleClean1(int i, string file, int pro);
        private delegate void InternetexplWorkerClean1(int i, string file, int pro);
        private delegate void MozillaWorkerClean1(int i, string file, int pro);
        private delegate void OperaWorkerClean1(int i, string file, int pro);
        private delegate void lastscan13(int i);
        private delegate void browser13(int i);

        /// <summary>
        /// Scan categories after temp (1), cache (2) and search history (3).
        /// </summary>
        private static class Enumexe
        {
            public enum Scantype { Log = 4, Prefetch, Recent, Error, Thumbnail }
        }
        #endregion

        #region Helpers (BrowserCleener, App, Home)
        private static string ToFileSize(double value)
        {
            return BrowserCleener.ToFileSize(value);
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

        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                RegistryKey Language = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                switch (Language.GetValue("Language").ToString())
                {
                    case "US":
                        dict.Source = new Uri("..\\Resources\\StringResources.en-GB.xaml", UriKind.Relative);
                        break;
                    case "ZH":
                        dict.Source = new Uri("..\\Resources\\StringResources.zh-CN.xaml", UriKind.Relative);
                        break;
                    case "RU":
                        dict.Source = new Uri("..\\Resources\\StringResources.ru-RU.xaml", UriKind.Relative);
                        break;
                    case "ES":
                        dict.Source = new Uri("..\\Resources\\StringResources.es-ES.xaml", UriKind.Relative);
                        break;
                    case "FR":
                        dict.Source = new Uri("..\\Resources\\StringResources.fr-FR.xaml", UriKind.Relative);
                        break;
                    case "JP":
                        dict.Source = new Uri("..\\Resources\\StringResources.ja-JP.xaml", UriKind.Relative);
                        break;
                    case "AE":
                        dict.Source = new Uri("..\\Resources\\StringResources.ar-AE.xaml", UriKind.Relative);
                        break;
                    case "DE":
                        dict.Source = new Uri("..\\Resources\\StringResources.de-DE.xaml", UriKind.Relative);
                        break;
                    default:
                        dict.Source = new Uri("..\\Resources\\StringResources.en-GB.xaml", UriKind.Relative);
                        break;
                }
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch { }
        }

        /// <summary>
        /// Records the start of a one-click scan: LastScan is today and Scan is ten days later, both
        /// as dd-MM-yyyy.
        /// </summary>
        public void registry()
        {
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            if (key != null)
            {
                key.DeleteValue("LastScan", false);
                key.DeleteValue("Scan", false);
            }
            Microsoft.Win32.RegistryKey key1;
            key1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String date;
            date = DateTime.Now.ToString("dd-MM-yyyy");

            String date1;
            date1 = DateTime.Now.AddDays(10).ToString("dd-MM-yyyy");

            key1.SetValue("LastScan", date);
            key1.SetValue("Scan", date1);
        }

        /// <summary>
        /// Shows the LastScan date written by registry(): Today, Yesterday, the date itself, or
        /// First Time Scan when none is stored.
        /// </summary>
        public void lastscaning()
        {
            string str1 = "LastScan";
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(str1) != null)
            {
                string s = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime currentdate = DateTime.ParseExact(s, "dd-MM-yyyy", null);

                String value = key.GetValue("LastScan").ToString();
                DateTime LastScandate = DateTime.ParseExact(value, "dd-MM-yyyy", null);

                TimeSpan diffdate = currentdate - LastScandate;
                string result = diffdate.TotalDays.ToString();
                if (s == value)
                {
                    lbllastscan.Text = " Today";
                }
                else if (result == "1")
                {
                    lbllastscan.Text = "Yesterday";
                }
                else
                {
                    lbllastscan.Text = value;
                }
            }
            else
            {
                lbllastscan.Text = "First Time Scan";
            }
        }
        #endregion

        #region Start-up and status texts
        /// <summary>
        /// Status line from the counts each category stored under the Protection key, with the
        /// same rules as the start-up pass (types 9 and 10 of UpdateMyDelegateLabel123).
        /// </summary>
        private void statusscan()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection");
                int total = 0;
                foreach (string name in new[] { "tottemp", "totcache", "totSearch", "totLog", "totprefetch", "totrecent", "totwindowsError", "totThumbnail" })
                {
                    total += Convert.ToInt32(key.GetValue(name, 0));
                }
                object scantime = key.GetValue("ScanTime1");
                if (scantime != null)
                {
                    TimeSpan left = Convert.ToDateTime(scantime.ToString()) - DateTime.Now;
                    UpdateMyDelegateLabel123(9, total, left.Hours, left.Minutes, left.Seconds);
                }
                else
                {
                    UpdateMyDelegateLabel123(10, total, 0, 0, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Days left until Expire (dd/MM/yyyy, as the fix and activation checks read it), never
        /// below 0, in the footer and the side menu.
        /// </summary>
        private void dayfetch()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection");
                DateTime expire = DateTime.ParseExact(key.GetValue("Expire").ToString(), "dd/MM/yyyy", null);
                int days = Math.Max(0, (int)(expire - DateTime.Today).TotalDays);
                lblday.Content = days.ToString();
                sidemenuday.Text = days + " days left";
            }
            catch { }
        }

        /// <summary>
        /// The side menu shows the UserName value that registration and the editor write.
        /// </summary>
        private void usernameget()
        {
            try
            {
                object name = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue("UserName");
                if (name != null)
                {
                    txtusername.Text = name.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads the notification badge and list from the Unread rows of the local notification
        /// table, as the start-up pass does after fetching.
        /// </summary>
        private void notification()
        {
            try
            {
                listbox1.Items.Clear();
                int k = 0;
                SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                sqlite_conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("SELECT Title,Message,Url FROM Notification where Status=@Status", sqlite_conn);
                cmd.Parameters.AddWithValue("@Status", "Unread");
                SQLiteDataReader dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    k++;
                    UpdateMyDelegateLabel212((string)dataReader["Title"], (string)dataReader["Message"], (string)dataReader["Url"], k, 1);
                }
                dataReader.Close();
                sqlite_conn.Close();
                if (k == 0)
                {
                    UpdateMyDelegateLabel212("0", "0", "0", 0, 0);
                }
            }
            catch { }
        }
        #endregion

        #region Browser cleaner
        /// <summary>
        /// Marks which browsers are installed, with the detection the Browser2 cards use.
        /// </summary>
        public void show()
        {
            Google = Browser2.getbrowser("Google Chrome") == 1;
            Internet = Browser2.getbrowser("Internet Explorer") == 1;
            Firefox = Browser2.getbrowser("Mozilla Firefox") == 1;
            Opera = Browser2.getbrowser1("Opera Stable") == 1;
        }

        /// <summary>
        /// Puts every browser row back to its idle state before a new browser scan, as hide() does
        /// for the one-click rows.
        /// </summary>
        public void browsehide()
        {
            Chromefilecount.Content = "0";
            ChromeSkip.Visibility = Visibility.Hidden;
            Chrometotfile.Visibility = Visibility.Hidden;
            Chromeok.Visibility = Visibility.Hidden;
            ChromeCircleload.Visibility = Visibility.Hidden;
            Chromeskip.Visibility = Visibility.Hidden;

            internetfilecount.Content = "0";
            internetSkip.Visibility = Visibility.Hidden;
            internettotfile.Visibility = Visibility.Hidden;
            internetok.Visibility = Visibility.Hidden;
            internetCircleload.Visibility = Visibility.Hidden;
            Explorerskip.Visibility = Visibility.Hidden;

            Firefoxfilecount.Content = "0";
            FirefoxSkip.Visibility = Visibility.Hidden;
            Firefoxtotfile.Visibility = Visibility.Hidden;
            Firefoxok.Visibility = Visibility.Hidden;
            FirefoxCircleload.Visibility = Visibility.Hidden;
            Firefoxskip.Visibility = Visibility.Hidden;

            Operafilecount.Content = "0";
            OperaSkip.Visibility = Visibility.Hidden;
            Operatotfile.Visibility = Visibility.Hidden;
            Operaok.Visibility = Visibility.Hidden;
            OperaCircleload.Visibility = Visibility.Hidden;
            Operaskip.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Records the browser clean as registry() records the one-click scan: BrowserLastScan is
        /// today as dd-MM-yyyy.
        /// </summary>
        public void registrybrowser()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            key.SetValue("BrowserLastScan", DateTime.Now.ToString("dd-MM-yyyy"));
        }

        /// <summary>
        /// Values for the Browser2 panel: optimized (1) for ten days after a browser clean, as the
        /// Scan date registry() sets; otherwise 2. The date is "0" before the first clean.
        /// </summary>
        public void browserstatus()
        {
            object last = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue("BrowserLastScan");
            if (last == null)
            {
                browsertotpass = 2;
                browserlastscan = "0";
                return;
            }
            browserlastscan = last.ToString();
            DateTime cleaned = DateTime.ParseExact(browserlastscan, "dd-MM-yyyy", null);
            browsertotpass = (DateTime.Today - cleaned).TotalDays < 10 ? 1 : 2;
        }
        #endregion

        #region Clean-all follow-up
        /// <summary>
        /// An empty folder during the clean pass needs no step of its own; its category closes in
        /// the completion handler.
        /// </summary>
        private void Clenallworkdemo2122(int i)
        {
        }

        /// <summary>
        /// After a clean that fixed something: marks the system optimized for an hour (ScanTime1,
        /// as QuickScan's clean does) and writes the cleaned paths, one a line, to a log in
        /// C:\Windows\Soldavio\Logfile, the folder QuickScan logs its cleans to.
        /// </summary>
        private void Clentextallwork_DoWork(object sender, DoWorkEventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            rk.SetValue("ScanTime1", DateTime.Now.AddHours(1));
            rk.Close();

            string[] files = logfilelist.Dispatcher.Invoke(() => logfilelist.Items.Cast<object>().Select(item => item.ToString()).ToArray());
            DBCON log = new DBCON();
            log.Path = @"C:\Windows\Soldavio\Logfile\" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".text";
            foreach (string file in files)
            {
                log.Insertlist(file);
            }
        }

        private void Clentextallwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            statusscan();
        }
        #endregion
    }
}
