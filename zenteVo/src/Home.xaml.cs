/*
 * Drives the home dashboard of a system-cleaning tool. On load it reads status values from a
 * per-user registry key to paint the activation panels, the last-scan label and the performance
 * panel, then counts files in temp, recent-items, prefetch and browser cache folders on a
 * BackgroundWorker. The worker sends running totals to the UI thread through a delegate and
 * Dispatcher.BeginInvoke, with an integer code noti that tells the UI method to update only the
 * counters, raise one-time popups, or pick an optimized or not-optimized status. After the count,
 * a 40-second DispatcherTimer may retry sending the stored Mac value to a SQL database until that
 * method reaches its end. Registry values such as Notification32, Installsend, LastScan and
 * ScanTime1 are the shared state linking these steps across runs, and the remaining handlers swap
 * tool views into gridsub.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace zenteVo
{
    public partial class Home : UserControl
    {
        #region Constructor and Field/Variable decleration

        /// <summary>
        /// Offsets in device-independent pixels, used by the constructor to place the notification
        /// window near the top-right corner of the work area.
        /// </summary>
        private const double topOffset = 20,
                             leftOffset = 380;

        /// <summary>
        /// Popup window that UpdateMyDelegateLabel21 feeds the two problem-count notifications
        /// into; the constructor positions it once.
        /// </summary>
        private readonly GrowlNotifiactions growlNotifications = new GrowlNotifiactions();
        /// <summary>
        /// Running total of every file counted in Notificationwoprk_DoWork, over both junk and
        /// browser folders. It is a field, so it keeps growing if DoWork runs again on the same
        /// instance, and its final value decides the status when the scan time has passed.
        /// </summary>
        private int t2 = 0;
        /// <summary>
        /// Components of the time left until ScanTime1. They stay 0 until DoWork finds that
        /// registry value, and they are passed along with every UI update.
        /// </summary>
        private int hours = 0;
        private int minutes = 0;
        private int seconds = 0;
        public static string temp_file_path1 = @"C:\Windows\Temp";
        /// <summary>
        /// Per-user temp folder, scanned first in DoWork; every file under it, recursively, counts
        /// toward the junk total.
        /// </summary>
        public string temp_file_path = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Temp";
        /// <summary>
        /// Recent-items folder, counted recursively into the junk total.
        /// </summary>
        private string recent_path = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        public string ThmbCache_Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Windows\\Explorer";
        /// <summary>
        /// This path and the next three are browser history and cache folders; DoWork counts their
        /// files into the browser total instead of the junk total, and the profiles path takes
        /// every file under all profiles.
        /// </summary>
        public static string InternetEx = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Microsoft\\Windows\\History";
        public static string GooglePath = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Google\\Chrome\\User Data\\Default\\Cache";
        public static string Operacache = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Opera Software\\Opera Stable\\Cache";
        public static string Mozillacache = Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Mozilla\\Firefox\\Profiles";
        /// <summary>
        /// Windows prefetch folder; only *.pf files under it are counted.
        /// </summary>
        public string prefetch = Environment.ExpandEnvironmentVariables("%SYSTEMROOT%") + "\\Prefetch";
        /// <summary>
        /// Started by Notificationwoprk_RunWorkerCompleted with a 40-second interval; each tick
        /// calls installdatasend again until that method reaches timer.Stop.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Runs the folder counting off the UI thread so the control stays responsive; every UI
        /// change goes back through Backwork.Dispatcher.
        /// </summary>
        private BackgroundWorker Notificationwoprk = new BackgroundWorker();
        protected static PerformanceCounter cpuCounter;
        protected static PerformanceCounter ramCounter;

        /// <summary>
        /// Signature used to marshal progress from the worker thread to UpdateMyDelegateLabel21.
        /// BeginInvoke passes its arguments by position, so each call must supply them in exactly
        /// this order: tot, brow, noti, hours, minutes, seconds, t2.
        /// </summary>
        private delegate void UpdateMyDelegatedelegate21(int tot, int brow, int noti, int hours, int minutes, int seconds, int t2);

        /// <summary>
        /// Places the notification window at the top right. Example: a work area starting at 0 that
        /// is 1920 wide gives Left 1920 - 380 = 1540 and Top 0 + 20 = 20.
        /// </summary>
        public Home()
        {
            InitializeComponent();

            // Making the notification to appear at the top right corner
            growlNotifications.Top = SystemParameters.WorkArea.Top + topOffset;
            growlNotifications.Left = SystemParameters.WorkArea.Left + SystemParameters.WorkArea.Width - leftOffset;
        }
        #endregion

        private void Activation_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Fills the status panels from the registry on the UI thread, then starts the background
        /// count. The registry reads here expect the Protection key and its Condition and
        /// Notification32 values to exist, because GetValue returns null for a missing value and
        /// calling ToString on it throws.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            onoff();
            lastscaning();
            pro();
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            string str1 = key.GetValue("Notification32").ToString();

            // Notification32 set to Off marks the first run. The pulsing Circle1 animation then
            // plays until UpdateMyDelegateLabel21 receives noti 1, stops it and sets the flag to
            // On.
            if (str1 == "Off")
            {
                Circle1.Visibility = Visibility.Visible;
                var sb = ((Storyboard)this.FindResource("main"));
                sb.Begin();
            }
           
              // Handlers are attached before RunWorkerAsync, so the completion handler runs on the
              // UI thread once DoWork finishes.
              Notificationwoprk.DoWork += new DoWorkEventHandler(Notificationwoprk_DoWork);
              Notificationwoprk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Notificationwoprk_RunWorkerCompleted);
              Notificationwoprk.WorkerSupportsCancellation = true;
             Notificationwoprk.RunWorkerAsync();
        }

        //worning Timer Condition
        public void installdatasend()
        {
            try
            {

                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                String str1 = "Installsend";
                string str2 = "Mac";
                string str3 = "off";

                String value = key.GetValue(str1).ToString();
                String macadress = key.GetValue(str2).ToString();
                // Any value other than exactly "off" skips the database work and goes straight to
                // timer.Stop.
                if (value == str3)
                {
                    // A newly constructed SqlConnection starts Closed, so this state check always
                    // leads to Open.
                    SqlConnection con = new SqlConnection();
                    con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
                    System.Data.ConnectionState c = con.State;
                    if (c == System.Data.ConnectionState.Open)
                    {

                    }
                    else
                    {
                        con.Open();
                    }
                    SqlCommand cmd1 = new SqlCommand("select * from UserDetails Where MAC_Address=@mac", con);
                    cmd1.Parameters.AddWithValue("@mac", macadress);
                    SqlDataAdapter da = new SqlDataAdapter(cmd1);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    // Three outcomes follow. An existing Active row copies its licence dates into
                    // the registry, a row with any other status only refreshes its installation
                    // timestamp, and no row at all inserts a new trial record.
                    if (dt.Rows.Count > 0)
                    {
                        string Macadd = dt.Rows[0]["MAC_Address"].ToString();
                        string status = dt.Rows[0]["Status"].ToString();
                        if (status == "Active")
                        {
                            string actdate = dt.Rows[0]["Activate_Date"].ToString();
                            string enddate = dt.Rows[0]["End_Date"].ToString();

                            String str = "Condition";
                            // The old Condition, Install and Expire values are removed before they
                            // are rewritten. DeleteValue with false does not throw when a value is
                            // absent.
                            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(str) != null)
                            {
                                Microsoft.Win32.RegistryKey key1;
                                key1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                key1.DeleteValue("Condition", false);
                                key1.DeleteValue("Install", false);
                                key1.DeleteValue("Expire", false);
                            }
                            Microsoft.Win32.RegistryKey key2;
                            key2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            // ACTIVATED is not "Trial", so on the next load onoff shows the other
                            // panel brushes.
                            key2.SetValue("Condition", "ACTIVATED");
                            key2.SetValue("Install", actdate);
                            key2.SetValue("Expire", enddate);
                            key2.DeleteValue("Installsend", false);
                            // Marks the send as done; RunWorkerCompleted compares this same value
                            // with "off" on later loads.
                            key2.SetValue("Installsend", "on");
                        }
                        else
                        {
                            SqlConnection con1 = new SqlConnection();
                            con1.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
                            System.Data.ConnectionState conenum = con1.State;
                            if (conenum == System.Data.ConnectionState.Open)
                            {

                            }
                            else
                            {
                                con1.Open();
                            }
                            // Date and time are written as text from the local clock, as
                            // day/month/year and 12-hour time, for example 3:07:09 PM under an
                            // English culture. The AM/PM designator depends on the current
                            // culture.
                            SqlCommand cmd = new SqlCommand("Update UserDetails Set Installation_Date=@Installation_Date,Installation_Time=@Installation_Time where MAC_Address=@mac", con1);
                            cmd.Parameters.AddWithValue("@Installation_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                            cmd.Parameters.AddWithValue("@Installation_Time", DateTime.Now.ToString("h:mm:ss tt"));
                            cmd.Parameters.AddWithValue("@mac", Macadd);
                            cmd.ExecuteNonQuery();

                            Microsoft.Win32.RegistryKey key1;
                            key1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            key1.DeleteValue("Installsend", false);
                            key1.SetValue("Installsend", "on");
                        }
                    }
                    else
                    {
                        SqlConnection con2 = new SqlConnection();
                        con2.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
                        System.Data.ConnectionState conenum = con2.State;
                        if (conenum == System.Data.ConnectionState.Open)
                        {

                        }
                        else
                        {
                            con2.Open();
                        }
                        // Inserts a placeholder row with Status Inactive, and every licence and
                        // profile column holds the literal "Trial". A machine first seen here
                        // therefore never reaches the Active branch within this method.
                        SqlCommand cmd = new SqlCommand("Insert into UserDetails(MAC_Address,Status,Installation_Date,Installation_Time,Activate_Date,Activate_Time,License,End_Date,PlanName,PlanPrice,Days,Name,Email)values(@MAC_Address,@Status,@Installation_Date,@Installation_Time,@Activate_Date,@Activate_Time,@License,@End_Date,@PlanName,@PlanPrice,@Days,@Name,@Email)", con2);
                        if (macadress != null) { cmd.Parameters.AddWithValue("@MAC_Address", macadress); }
                        else { cmd.Parameters.AddWithValue("@MAC_Address", macadress); }
                        cmd.Parameters.AddWithValue("@Status", "Inactive");
                        cmd.Parameters.AddWithValue("@Installation_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                        cmd.Parameters.AddWithValue("@Installation_Time", DateTime.Now.ToString("h:mm:ss tt"));
                        cmd.Parameters.AddWithValue("@Activate_Date", "Trial");
                        cmd.Parameters.AddWithValue("@Activate_Time", "Trial");
                        cmd.Parameters.AddWithValue("@License", "Trial");
                        cmd.Parameters.AddWithValue("@End_Date", "Trial");
                        cmd.Parameters.AddWithValue("@PlanName", "Trial");
                        cmd.Parameters.AddWithValue("@PlanPrice", "Trial");
                        cmd.Parameters.AddWithValue("@Days", "Trial");
                        cmd.Parameters.AddWithValue("@Name", "Trial");
                        cmd.Parameters.AddWithValue("@Email", "Trial");

                        cmd.ExecuteNonQuery();

                        // Writes through the key opened by CreateSubKey at the top of the method,
                        // which is writable.
                        key.DeleteValue("Installsend", false);
                        key.SetValue("Installsend", "on");
                        con2.Close();                      
                    }
                }
                // Reached after any branch, including the case where Installsend was not "off",
                // and this ends the retry loop.
                timer.Stop();
            }
            catch
            {
            }
        }

        //top profomance
        public void pro()
        {        
                try
                {
                    ProfomanceControl prof = new ProfomanceControl();
                    profomance.Children.Clear();
                    profomance.Children.Add(prof);
                }
                catch
                {
                    ProfomanceError prof1 = new ProfomanceError();
                    profomance.Children.Clear();
                    profomance.Children.Add(prof1);
                }            
        }

        //care and cross mark
        public void onoff()
        {
            var bc = new BrushConverter();
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            String val = key.GetValue("Condition").ToString();
            if (val == "Trial")
            {
                onpanel.Background = (Brush)bc.ConvertFrom("#108EB9");
                offpanel.Background = (Brush)bc.ConvertFrom("#495259");
            }
            else
            {
                onpanel.Background = (Brush)bc.ConvertFrom("#495259");
                offpanel.Background = (Brush)bc.ConvertFrom("#108EB9");
            }
        }

        //Last Scan For Scan date
        public void lastscaning()
        {
            string str1 = "LastScan";
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            // A missing LastScan means no quick scan has been recorded yet.
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(str1) != null)
            {
                string s = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime currentdate = DateTime.ParseExact(s, "dd-MM-yyyy", null);

                String value = key.GetValue("LastScan").ToString();
                DateTime LastScandate = DateTime.ParseExact(value, "dd-MM-yyyy", null);

                TimeSpan diffdate = currentdate - LastScandate;
                // TotalDays as text. A scan one day earlier gives exactly 1.0, which formats as
                // "1". A LastScan dated in the future gives a negative value and falls through to
                // the stored date.
                string result = diffdate.TotalDays.ToString();
                // Comparing the two strings directly catches today without using the numeric
                // difference.
                if (s == value)
                {
                    lbllastscan.Content = " Today";
                }
                else if (result == "1")
                {
                    lbllastscan.Content = "Yesterday";
                }
                else
                {
                    lbllastscan.Content = key.GetValue("LastScan");
                }
            }
            else
            {
                lbllastscan.Content = "First Time Scan";
            }
        }
        //worning For First time system worning before Quick SCan
        private void Notificationwoprk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String str1 = "Installsend";
            string str2 = "off";
            String value = key.GetValue(str1).ToString();
            if (value == str2)
            {
                timer.Interval = TimeSpan.FromSeconds(40);
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }
        }
        /// <summary>
        /// Fires every 40 seconds until installdatasend stops the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            installdatasend();
        }
        //Execution code for first worknig through id making
        private void Notificationwoprk_DoWork(object sender, DoWorkEventArgs e)
        {
            Microsoft.Win32.RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            String str1 = key.GetValue("Notification32").ToString();
            int j = 0;
            int br = 0;
            int noti = 0;
            // Sleeps only on a first run; later loads count as fast as the file system allows.
            if (str1 == "Off")
            {
                Thread.Sleep(1000);
            }
            if (Directory.Exists(temp_file_path))
            {
                IEnumerable<string> junkFiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                // An empty folder queues no update and leaves noti unchanged.
                if (junkFiles.ToList().Count != 0)
                {
                    // noti 2 tells UpdateMyDelegateLabel21 to refresh only the counters. It is set
                    // to 1 right after queuing, so the end of DoWork knows that at least one
                    // folder had files.
                    noti = 2;
                    j = j + junkFiles.ToList().Count;
                    t2 = t2 + junkFiles.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    // BeginInvoke queues the update and returns at once. The current values are
                    // captured as arguments, so later changes to j or noti do not affect this
                    // queued call.
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti = 1;
                }
            }
            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }
           
            if (Directory.Exists(recent_path))
            {
                IEnumerable<string> junkFiles1 = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                if (junkFiles1.ToList().Count != 0)
                {
                    noti = 2;
                    j = j + junkFiles1.ToList().Count;
                    t2 = t2 + junkFiles1.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti = 1;
                }
            }

            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }
            if (Directory.Exists(prefetch))
            {
                // Only prefetch files with the .pf extension are counted, while the other folders
                // take every file.
                IEnumerable<string> junkFiles2 = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                if (junkFiles2.ToList().Count != 0)
                {
                    noti = 2;
                    j = j + junkFiles2.ToList().Count;
                    t2 = t2 + junkFiles2.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti = 1;
                }
            }

            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }

            if (Directory.Exists(InternetEx))
            {
                // From here on the counts go into br, which is shown separately as browser files,
                // while j stays fixed.
                IEnumerable<string> bro1 = Directory.GetFiles(InternetEx, "*.*", SearchOption.AllDirectories);
                if (bro1.ToList().Count != 0)
                {
                    noti = 2;
                    br = br + bro1.ToList().Count;
                    t2 = t2 + bro1.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti = 1;
                }
            }

            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }

            if (Directory.Exists(GooglePath))
            {
                IEnumerable<string> bro2 = Directory.GetFiles(GooglePath, "*.*", SearchOption.AllDirectories);
                if (bro2.ToList().Count != 0)
                {
                    noti = 2;
                    br = br + bro2.ToList().Count;
                    t2 = t2 + bro2.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti = 1;
                }
            }

            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }

            if (Directory.Exists(Operacache))
            {
                IEnumerable<string> bro3 = Directory.GetFiles(Operacache, "*.*", SearchOption.AllDirectories);
                if (bro3.ToList().Count != 0)
                {
                    noti = 2;
                    br = br + bro3.ToList().Count;
                    t2 = t2 + bro3.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br,noti, hours, minutes, seconds, t2);
                    noti =1;
                }
            }

            if (str1 == "Off")
            {
                System.Threading.Thread.Sleep(300);
            }

            if (Directory.Exists(Mozillacache))
            {
                IEnumerable<string> bro4 = Directory.GetFiles(Mozillacache, "*.*", SearchOption.AllDirectories);
                if (bro4.ToList().Count != 0)
                {
                    noti = 2;
                    br = br + bro4.ToList().Count;
                    t2 = t2 + bro4.ToList().Count;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br, noti,hours, minutes, seconds, t2);
                    noti = 1;
                }
            }

            if (str1 == "Off")
            {
                // Final first-run pause before the status is decided.
                System.Threading.Thread.Sleep(5000);
            }

            // noti is 1 only if some folder had files. With every folder empty or missing it stays
            // 0, and neither this block nor the scan-time block runs, so the status labels keep
            // their XAML state.
            if (noti == 1)
            {
                noti = 1;
                UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                // noti 1 raises the one-time popups if Notification32 is still Off.
                Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br, noti, hours, minutes, seconds, t2);
                // Moves on to the scan-time check below.
                noti = 3;
            }
            
            if (noti == 3)
            {
                Microsoft.Win32.RegistryKey key1;
                key1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                String str11 = "Leftoverfile";

                DateTime date = DateTime.Now.AddHours(1);
                 DateTime date1 = System.DateTime.Now;
                TimeSpan diffdateleftover = date.Subtract(date1);

                int randomleftover = 0;
                // Leftoverfile is optional; without it the stored count is taken as 0.
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(str11) != null)
                {                    
                    String value = key.GetValue("Leftoverfile").ToString();
                    randomleftover = int.Parse(value); 
                }
              
                // Example: Leftoverfile 120 and t2 150 give -30, and removing the minus sign
                // yields "30", the absolute difference as text.
                int leanfinals = randomleftover - t2;
                string newvalue = leanfinals.ToString();
                Regex reAmp = new Regex("-+%*");             
                string newvalue1 = reAmp.Replace(newvalue, "");
                String str111 = "ScanTime1";
                // With ScanTime1 present, the UI gets noti 3 together with the time left. Without
                // it, noti 4 forces the not-optimized state.
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(str111) != null)
                {

                    Microsoft.Win32.RegistryKey key2;
                    key2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    // ScanTime1 is parsed with the current culture's date rules.
                    DateTime scantime = System.Convert.ToDateTime(key2.GetValue("ScanTime1").ToString());
                    DateTime date2 = System.DateTime.Now;
                    // Positive while ScanTime1 is in the future. Example: 2 hours 30 minutes ahead
                    // gives Hours 2 and Minutes 30; once it has passed, the components become zero
                    // or negative.
                    TimeSpan diffdate1 = scantime - date2;


                    // These are components of the span, not totals: a gap of 1 day 3 hours gives
                    // Hours 3, and a gap of exactly one day gives 0 for all three.
                    hours = diffdate1.Hours;
                    minutes = diffdate1.Minutes;
                    seconds = diffdate1.Seconds;
                    noti = 3;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br, noti, hours, minutes, seconds, t2);
                }
                else
                {
                    noti = 4;
                    UpdateMyDelegatedelegate21 UpdateMyDelegate121 = UpdateMyDelegateLabel21;
                    Backwork.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UpdateMyDelegate121, j, br, noti, hours, minutes, seconds, t2);
                }
            }		
        }

        /// <summary>
        /// Runs on the UI thread for every queued update. It always refreshes the junk counter and
        /// shows the browser counter only when it is not zero. Then it acts on noti: 1 raises the
        /// first-run popups, 3 picks the status from the remaining scan time or else from t2, and 4
        /// shows the not-optimized state; 0 and 2 change only the counters.
        /// </summary>
        private void UpdateMyDelegateLabel21(int tot, int brow, int noti, int hours, int minutes, int seconds, int t2)
        {
            // Shows the junk total in brackets, for example "[ 42 ]".
            mess1.Content = "[ " + tot + " ]";
            mess1.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F8CD05"));
            if (brow != 0)
            {
                Browserfile.Visibility = Visibility.Visible;
                Browserfile.Content = "[ " + brow + " ]";
                Browserfile.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F8CD05"));
            }
            else
            {
                Browserfile.Visibility = Visibility.Hidden;
            }
               
            // The registry flag is set to On here, so the popups and the Circle1 animation appear
            // only on the first run that finds files.
            if (noti == 1)
            {
                Microsoft.Win32.RegistryKey key;
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                String str1 = key.GetValue("Notification32").ToString();
                if (str1 == "Off")
                {
                    var sb = ((Storyboard)this.FindResource("main"));
                    sb.Stop();
                    Circle1.Visibility = Visibility.Hidden;
                    key.DeleteValue("Notification32", false);
                    Microsoft.Win32.RegistryKey key1;
                    key1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    key1.SetValue("Notification32", "On");

                    String strnotificationvalue = "Problem Found " + tot;
                    String strnotificationvalue1 = "Problem Found " + brow;
                    // Two popups: one with the junk count tot, one with the browser count brow.
                    growlNotifications.AddNotification(new Notification
                    {
                        Title = "Junk File ",
                        ImageUrl = "Notification/notification-icon.png",
                        Message = strnotificationvalue
                    });
                    growlNotifications.AddNotification(new Notification
                    {
                        Title = "Browser File ",
                        ImageUrl = "Notification/notification-icon.png",
                        Message = strnotificationvalue1
                    });
                }
            }

            // Any positive hours, minutes or seconds means ScanTime1 is still ahead, which gives
            // the optimized state whatever t2 is. Only when all three are zero or negative does t2
            // decide: above 500 is not optimized, below 500 is optimized, and exactly 500 falls to
            // the final else, also not optimized. Example: ScanTime1 passed and t2 800 shows the
            // warning.
            if (noti == 3)
            {
                if (hours > 0)
                {
                    mess1.Visibility = System.Windows.Visibility.Visible;
                    lbldanger.Visibility = System.Windows.Visibility.Hidden;
                    imgprog.Visibility = System.Windows.Visibility.Visible;
                    lblStatus.Content = "Your system is optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#7DB717");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    // The relative URI is resolved against the application's base location.
                    b2.UriSource = new Uri("Images/Quickscantoday.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;

                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/ok.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                }
                else if (minutes > 0)
                {
                    mess1.Visibility = System.Windows.Visibility.Visible;
                    lbldanger.Visibility = System.Windows.Visibility.Hidden;
                    imgprog.Visibility = System.Windows.Visibility.Visible;
                    lblStatus.Content = "Your system is optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#7DB717");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    b2.UriSource = new Uri("Images/Quickscantoday.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;

                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/ok.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                }
                else if (seconds > 0)
                {
                    mess1.Visibility = System.Windows.Visibility.Visible;
                    lbldanger.Visibility = System.Windows.Visibility.Hidden;
                    // Unlike the hours and minutes branches, this one also makes lblStatus
                    // visible.
                    lblStatus.Visibility = System.Windows.Visibility.Visible;
                    imgprog.Visibility = System.Windows.Visibility.Visible;
                    lblStatus.Content = "Your system is optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#7DB717");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    b2.UriSource = new Uri("Images/Quickscantoday.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;

                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/ok.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                }
                else if (t2 > 500)
                {
                    imgprog.Visibility = System.Windows.Visibility.Visible;
                    lblStatus.Content = "Your system is not optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#FBD62B");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    b2.UriSource = new Uri("Images/risk-icon.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;
                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/Worning.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                    lbldanger.Visibility = System.Windows.Visibility.Visible;
                    // The \r\n splits the label text over two lines.
                    lbldanger.Content = "Your system  \r\n is not safe";
                }
                else if (t2 < 500)
                {
                    mess1.Visibility = System.Windows.Visibility.Visible;
                    lbldanger.Visibility = System.Windows.Visibility.Hidden;
                    imgprog.Visibility = System.Windows.Visibility.Visible;
                    lblStatus.Content = "Your system is optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#7DB717");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    b2.UriSource = new Uri("Images/Quickscantoday.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;

                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/ok.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                }
                else
                {
                    imgprog.Visibility = Visibility.Visible;
                    lblStatus.Content = "Your system is not optimized";
                    lblStatus.FontWeight = FontWeights.SemiBold;
                    Color colorz = (Color)ColorConverter.ConvertFromString("#FBD62B");
                    lblStatus.Foreground = new SolidColorBrush(colorz);
                    BitmapImage b2 = new BitmapImage();
                    b2.BeginInit();
                    b2.UriSource = new Uri("Images/risk-icon.png", UriKind.Relative);
                    b2.EndInit();
                    quickscan.Source = b2;
                    BitmapImage imge = new BitmapImage();
                    imge.BeginInit();
                    imge.UriSource = new Uri("Images/Worning.png", UriKind.Relative);
                    imge.EndInit();
                    imgprog.Source = imge;
                    lbldanger.Visibility = Visibility.Visible;
                    lbldanger.Content = "Your system  \r\n is not safe";
                }
            }
            // Reached when ScanTime1 is absent, meaning no scan time is stored.
            if(noti == 4)
            {
                imgprog.Visibility = Visibility.Visible;
                lblStatus.Content = "Your system is not optimized";
                
                lblStatus.FontWeight = FontWeights.SemiBold;
                Color colorz = (Color)ColorConverter.ConvertFromString("#FBD62B");
                lblStatus.Foreground = new SolidColorBrush(colorz);

                BitmapImage b2 = new BitmapImage();
                b2.BeginInit();
                b2.UriSource = new Uri("Images/risk-icon.png", UriKind.Relative);
                b2.EndInit();
                quickscan.Source = b2;
                BitmapImage imge = new BitmapImage();
                imge.BeginInit();
                imge.UriSource = new Uri("Images/Worning.png", UriKind.Relative);
                imge.EndInit();
                imgprog.Source = imge;
                lbldanger.Visibility = Visibility.Visible;

                lbldanger.Content = "Your system  \r\n is not safe";
            }
        }

        /// <summary>
        /// Records the scan dates first, then swaps in the quick scan view.
        /// </summary>
        private void Quickscan_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            registry();
            QuickScan ck = new QuickScan();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(ck);

        }
        /// <summary>
        /// Writes LastScan as today and Scan as ten days later, both in dd-MM-yyyy, the format
        /// lastscaning parses; a scan on the 5th of a 30-day month stores Scan as the 15th. The
        /// deletes run only if the key exists, and CreateSubKey then opens or creates it.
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
        //For Browser cleaner   
        private void Browsercleaner_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Each navigation handler clears gridsub and adds a new instance, so only one tool
            // view is shown at a time and none is reused between clicks.
            BrowserCleener br = new BrowserCleener();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }

        private void Diskcleaner_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The disk cleaner button opens the WindowsService view.
            WindowsService br = new WindowsService();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }

        private void Websiteblock_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same swap pattern for the website block view.
            WebsiteBlock br = new WebsiteBlock();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }

        private void Uninstall_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same swap pattern for the Uninstall view.
            Uninstall br = new Uninstall();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }

        private void Regcleaner_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same swap pattern for the Regclean view.
            Regclean br = new Regclean();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }

        private void TaskManeger_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same swap pattern for the Taskmanager view.
            Taskmanager br = new Taskmanager();
            this.gridsub.Children.Clear();
            this.gridsub.Children.Add(br);
        }
    }
}
