/*
 * Part of the main window that fills the dashboard when it opens and keeps the notification list.
 * Window_Loaded_1 runs the set-up calls, starts a background worker, then opens the section the
 * registry value Passingvalues asks for. The worker counts files in eight cleanup folders and
 * works out the scan status. It copies new notices from a SQL Server table into a local SQLite
 * Notification table and reads the unread ones back. It hands every result to the UI thread
 * through Dispatcher.BeginInvoke, and the UpdateMyDelegate handlers write the labels, the list and
 * registry counters. The registry key under HKCU\SOFTWARE and the SQLite file are state shared by
 * all these methods.
 */
using CircularProgressBar;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Windows.Threading;
using System.Linq;
using System.ServiceProcess;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Security.AccessControl;
using System.Net.NetworkInformation;
using System.Data;
using System.Data.SQLite;
using System.Linq.Expressions;
using zenteVo.Customtool;
using System.Diagnostics;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Start-up work of the window: language, settings, user name, status texts and the
        /// notification worker. Then it opens the part the tray program asked for in
        /// Passingvalues (1 optimize, 2 browser cleaner, 3 registry cleaner) and puts the value
        /// back to "0", so a later start opens the dashboard.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // All seven set-up calls share one try, so an exception in any of them skips the calls
            // after it, and the window still opens.
            try
            {
                SetLanguageDictionary();
                settingcheck();
                startupcheck();
                usernameget();
                statusscan();
                dayfetch();
                lastscaning();
            }
            catch
            {
            }
            // DoWork runs on a thread-pool thread, not the UI thread, so every control change it
            // makes is posted through a Dispatcher instead of set directly.
            BackgroundWorker NotificationWorker = new BackgroundWorker();
            NotificationWorker.DoWork += NotificationWorker_DoWork;
            NotificationWorker.WorkerSupportsCancellation = true;
            NotificationWorker.RunWorkerAsync();
            try
            {
                // If the key or the value is missing, the null result makes the next line throw,
                // the empty catch ends the block, and the dashboard stays as it is.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string Passingvalues = key.GetValue("Passingvalues").ToString();
                // The value is reset before any section opens, so a failure inside that section
                // cannot make the same section open again on the next start.
                key.SetValue("Passingvalues", "0");
                if (Passingvalues == "1")
                {
                    optimizeallclick();
                }
                else if (Passingvalues == "2")
                {
                    browserclick21();
                }
                else if (Passingvalues == "3")
                {
                    regclick();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Background pass with four steps: count eight folders, derive the scan status, sync
        /// notices, then list unread notices. Each step posts its result to the UI thread. One
        /// outer empty catch covers the whole pass, so an exception stops all the later steps.
        /// </summary>
        private void NotificationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // k numbers the unread notices as they are read. j becomes 1 once any unread
                // notice is found. hours, mini and sec stay 0 until ScanTime1 is read, so the
                // per-folder posts always pass zeros for them.
                int k = 0;
                int j = 0;
                int hours = 0;
                int mini = 0;
                int sec = 0;
                int File01 = 0;
                int totalfiles1 = 0;
                int totalfiles = 0;
                // Each folder block has the same shape. File01 is reset to that folder's count,
                // and both totals grow by the same count. A type code from 1 to 8 tells
                // UpdateMyDelegateLabel123 which tile and registry value to update. A folder that
                // is missing or empty posts nothing, so its tile keeps its earlier text.
                if (Directory.Exists(temp_file_path))
                {
                    // A subfolder that cannot be read is passed over, so the pass goes on to
                    // the later folders, the status and notices.
                    IEnumerable<string> items = ListReadableFiles(temp_file_path, "*.*");
                    if (items != null && items.ToList().Count != 0)
                    {
                        // Only this first block checks items for null; the blocks after it call
                        // Count() directly, and the outer catch would end the pass if one were
                        // null.
                        File01 = 0;
                        File01 += items.ToList().Count;
                        totalfiles += items.ToList().Count;
                        totalfiles1 += items.ToList().Count;
                        // Type 1 is this folder. For example, 42 files gives ui1 the text "42"
                        // plus the txtitems resource string and stores 42 under tottemp.
                        int type = 1;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                // The matching totcache value and the ui2 tile are used for type 2.
                if (Directory.Exists(temp_file_path1))
                {
                    IEnumerable<string> items1 = ListReadableFiles(temp_file_path1, "*.*");
                    if (items1.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items1.ToList().Count;
                        totalfiles += items1.ToList().Count;
                        totalfiles1 += items1.ToList().Count;
                        int type = 2;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                if (Directory.Exists(Searchhistory))
                {
                    IEnumerable<string> items2 = ListReadableFiles(Searchhistory, "*.*");
                    if (items2.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items2.ToList().Count;
                        totalfiles1 += items2.ToList().Count;
                        totalfiles += items2.ToList().Count;
                        int type = 3;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }
                // Only files ending in .log are counted here, not every file in the folder.
                if (Directory.Exists(Log2))
                {
                    IEnumerable<string> items3 = ListReadableFiles(Log2, "*.log");
                    if (items3.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items3.ToList().Count;
                        totalfiles1 += items3.ToList().Count;
                        totalfiles += items3.ToList().Count;
                        int type = 4;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                // Only .pf files are counted in this folder.
                if (Directory.Exists(prefetch))
                {
                    IEnumerable<string> items4 = ListReadableFiles(prefetch, "*.pf");
                    if (items4.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items4.ToList().Count;
                        totalfiles1 += items4.ToList().Count;
                        totalfiles += items4.ToList().Count;
                        int type = 5;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }
                if (Directory.Exists(recent_path))
                {
                    IEnumerable<string> items5 = ListReadableFiles(recent_path, "*.*");
                    if (items5.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items5.ToList().Count;
                        totalfiles1 += items5.ToList().Count;
                        totalfiles += items5.ToList().Count;
                        int type = 6;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                if (Directory.Exists(windowsErrorReporting))
                {
                    IEnumerable<string> items6 = ListReadableFiles(windowsErrorReporting, "*.*");
                    if (items6.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items6.ToList().Count;
                        totalfiles1 += items6.ToList().Count;
                        totalfiles += items6.ToList().Count;
                        int type = 7;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                if (Directory.Exists(ThumbnailCache))
                {
                    IEnumerable<string> items7 = ListReadableFiles(ThumbnailCache, "*.*");
                    if (items7.Count() != 0)
                    {
                        File01 = 0;
                        File01 += items7.ToList().Count;
                        totalfiles1 += items7.ToList().Count;
                        totalfiles += items7.ToList().Count;
                        int type = 8;
                        UpdateMyDelegatedelegate123 d1 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                        this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d1, type, File01, hours, mini, sec);
                    }
                }

                // totalfiles and totalfiles1 always hold the same sum. This one is written to the
                // registry as totalfile only when it is non-zero, so an all-empty scan leaves the
                // old totalfile value in place.
                if (totalfiles != 0)
                {
                    UpdateMyDelegatedelegate123totalfile1 d21 = new UpdateMyDelegatedelegate123totalfile1(UpdateMyDelegateLabel123totalfile);
                    this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d21, totalfiles);
                }
                // The ScanTime1 value decides between status type 9 and type 10. If the key itself
                // is missing, OpenSubKey returns null, this line throws, and the outer catch ends
                // the pass before any notices are synced.
                var itemToFind = "ScanTime1";
                var item =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection")
                        .GetValue(itemToFind);
                if (item != null)
                {
                    RegistryKey RegistryCurrentUser = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);

                    DateTime ss = Convert.ToDateTime(RegistryCurrentUser.GetValue("ScanTime1").ToString());
                    DateTime sss = DateTime.Now;
                    // ScanTime1 minus now is positive only while the stored time is still ahead.
                    // The handler reads just the Hours, Minutes and Seconds parts, not the total
                    // span. For example, a time 1 day and 2 hours ahead gives hours = 2.
                    TimeSpan ts31 = ss - sss;
                    hours = ts31.Hours;
                    mini = ts31.Minutes;
                    sec = ts31.Seconds;
                    int type21 = 9;
                    UpdateMyDelegatedelegate123 d21 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                    // Type 9 passes the folder total so the handler can fall back to a file-count
                    // threshold once the stored time is no longer ahead.
                    this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d21, type21, totalfiles1, hours, mini, sec);
                }
                else
                {
                    // With no ScanTime1 value, type 10 always shows the txtstatus1 text.
                    int type2 = 10;
                    UpdateMyDelegatedelegate123 d21 = new UpdateMyDelegatedelegate123(UpdateMyDelegateLabel123);
                    this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d21, type2, totalfiles1, hours, mini, sec);
                }
                // This connection stays open while createTable and message open their own
                // connections to the same file. It is used afterwards to read the unread rows.
                SQLiteConnection sqlite_conn12 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                ConnectionState state3 = sqlite_conn12.State;
                if (state3 != ConnectionState.Open)
                    sqlite_conn12.Open();
                using (SQLiteCommand cmd6 = sqlite_conn12.CreateCommand())
                {
                    try
                    {
                        // The order matters. createTable makes sure the local table exists,
                        // message then inserts new server notices into it, and only after that are
                        // the unread rows read.
                        createTable();
                        message();
                        string str = "Unread";
                        // The filter value is a fixed literal, so only rows whose Status is
                        // exactly "Unread" are returned.
                        cmd6.CommandText = "SELECT Title,Message,Url,Status FROM Notification where Status='" + str + "'";
                        SQLiteDataReader dataReader1 = cmd6.ExecuteReader();
                        while (dataReader1.Read())
                        {
                            // Each unread row posts one UI update with k counting up, so three
                            // rows post badge values 1, 2 and 3, and the badge ends on the total.
                            j = 1;
                            checkvisible = 1;
                            var titel2 = (string)dataReader1["Title"];
                            var msg4 = (string)dataReader1["Message"];
                            var link2 = (string)dataReader1["Url"];
                            k++;
                            UpdateMyDelegatedelegate212 d21 = new UpdateMyDelegatedelegate212(UpdateMyDelegateLabel212);
                            this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d21, titel2, msg4, link2, k, j);
                        }
                        sqlite_conn12.Close();
                    }
                    finally
                    {
                        if (cmd6 != null)
                            cmd6.Dispose();
                    }
                }

                // When no unread row was read, a single post with j = 0 makes the handler show the
                // empty-list state instead of leaving the list as it was.
                if (j == 0)
                {
                    var titel2 = "0";
                    var msg = "0";
                    var link = "0";
                    j = 0;
                    k = 0;
                    UpdateMyDelegatedelegate212 d21 = new UpdateMyDelegatedelegate212(UpdateMyDelegateLabel212);
                    this.tempfilecount.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d21, titel2, msg, link, k, j);
                }
            }

            catch
            {
            }
        }
        /// <summary>
        /// Makes sure the local Notification table exists before rows are inserted or read.
        /// </summary>
        private void createTable()
        {
            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
            // Running the SELECT works as a check. If the table does not exist, SQLite raises an
            // error and the catch creates the table.
            try
            {
                ConnectionState state = sqlite_conn.State;
                if (state != ConnectionState.Open)
                    sqlite_conn.Open();
                string createQuery = "SELECT * FROM Notification";
                SQLiteCommand sqlite_cmd = new SQLiteCommand(createQuery, sqlite_conn);
                sqlite_cmd.ExecuteNonQuery();
                sqlite_conn.Close();
            }
            catch
            {
                // An exception inside this catch is not caught here and passes to the caller. In
                // the worker, that caller's finally runs and the outer catch ends the pass.
                ConnectionState state1 = sqlite_conn.State;
                if (state1 != ConnectionState.Open)
                    sqlite_conn.Open();
                // Every column, Slno included, is text, so Slno values are compared as strings by
                // both the insert and the later updates.
                var createQuery3 = ("create table  Notification(Slno VARCHAR(255),Title VARCHAR(255),Message VARCHAR(255),Url VARCHAR(255),Status VARCHAR(255))");
                SQLiteCommand sqlite_cmd3 = new SQLiteCommand(createQuery3, sqlite_conn);
                sqlite_cmd3.ExecuteNonQuery();
                sqlite_conn.Close();
            }
        }

        /// <summary>
        /// Pulls the notices meant for this machine from the SQL Server database named by the
        /// NotificationConstrg connection string and copies each one into the local SQLite table.
        /// It marks each copied notice on the server so later runs do not fetch it again. The empty
        /// catch drops any failure, leaving already copied rows in place.
        /// </summary>
        public void message()
        {
            try
            {
                //Get Mac address
                string macAddr2;
                // A stored Mac value wins over the network cards, so the same id is sent on every
                // run once it has been saved.
                RegistryKey MacAdd = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                var itemToFind3 = "Mac";
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(itemToFind3) != null)
                {
                    macAddr2 = MacAdd.GetValue(itemToFind3).ToString();
                }
                else
                {
                    IEnumerable<NetworkInterface> interfaces =
                    NetworkInterface.GetAllNetworkInterfaces();
                    string macAddr = string.Empty;
                    // The first interface whose physical address gives a non-empty string supplies
                    // the id; interfaces after it are skipped by the check. With no such interface
                    // the id stays empty.
                    foreach (NetworkInterface nic in interfaces)
                    {
                        if (macAddr == string.Empty)
                        {
                            macAddr = nic.GetPhysicalAddress().ToString();
                        }
                    }
                    macAddr2 = macAddr.ToString();
                }
                //Get Install Date
                string installdate = null;
                // The Install value is the cut-off date for notices. If it is absent, installdate
                // stays null, the ToString call on it throws, the empty catch ends the method, and
                // nothing is fetched.
                RegistryKey OurKey12 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                var itemToFind2 = "Install";
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(itemToFind2) != null)
                {
                    installdate = OurKey12.GetValue(itemToFind2).ToString();
                }

                // This step needs network access; an unreachable server throws on Open and the
                // empty catch ends the method with no change.
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                conn.Open();
                // The batch copies unsent rows (Service='0') for this machine into a temp table.
                // The nested REPLACE calls turn '-', '.', ' ' and ',' into '/' and fold doubled
                // slashes, so for example '05-03.2021' becomes '05/03/2021'. Style 103 then reads
                // both dates as dd/mm/yyyy, keeping notices dated on or after Install, and the
                // temp table is dropped at the end.
                var selectQuery = @"Select Slno,Title,Message,Url,Status,REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(mess_date, '-', '/'), '.','/'), ' ','/'),'//','/'), './','/'), '/,/','/'), ',','/'),'//','/')  as mess_date INTO #mess5612128908 FROM Notification where Receiver_Mac=@Mac" + " and Service='0' SELECT Slno,Title,Message,Url,Status,mess_date FROM #mess5612128908 where convert(datetime,mess_date,103) >= convert(datetime,@Install,103) DROP TABLE #mess5612128908";
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(selectQuery, conn);
                command.Parameters.AddWithValue("@Mac", macAddr2);
                // Both values are passed as parameters, so neither the id nor the date is spliced
                // into the SQL text.
                command.Parameters.AddWithValue("@Install", installdate.ToString());
                System.Data.SqlClient.SqlDataAdapter dataadapter = new System.Data.SqlClient.SqlDataAdapter(command);
                DataTable dt = new DataTable();
                dataadapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        var slno = dr["Slno"].ToString();
                        var titel1 = dr["Title"].ToString();
                        var msg = dr["Message"].ToString();
                        var link = dr["Url"].ToString();
                        var status = dr["Status"].ToString();

                        SQLiteConnection sqlite_conn13 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                        sqlite_conn13.Open();
                        string insertQuery = "insert into Notification(Slno,Title,Message,Url,Status) values(@Slno,@Title,@Message,@Url,@Status)";
                        SQLiteCommand sqlite_cmd3 = new SQLiteCommand(insertQuery, sqlite_conn13);
                        sqlite_cmd3.Parameters.AddWithValue("@Slno", slno);
                        sqlite_cmd3.Parameters.AddWithValue("@Title", titel1);
                        sqlite_cmd3.Parameters.AddWithValue("@Message", msg);
                        sqlite_cmd3.Parameters.AddWithValue("@Url", link);
                        sqlite_cmd3.Parameters.AddWithValue("@Status", status);

                        // The server row is marked Service = 1 only after its local insert reports
                        // a row, so a failed insert leaves it to be fetched on a later run. Each
                        // row opens and closes its own SQLite and server connections.
                        if (sqlite_cmd3.ExecuteNonQuery() > 0)
                        {
                            // Service '1' keeps this Slno out of the Service='0' filter from now
                            // on.
                            System.Data.SqlClient.SqlConnection conn16 = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                            conn16.Open();
                            System.Data.SqlClient.SqlCommand sqCmd18 = new System.Data.SqlClient.SqlCommand("Update Notification set Service=@Service where Slno=@Slno", conn16);
                            sqCmd18.Parameters.AddWithValue("@Service", "1").ToString();
                            sqCmd18.Parameters.AddWithValue("@Slno", slno);
                            sqCmd18.ExecuteNonQuery();
                            conn16.Close();
                        }
                        sqlite_conn13.Close();
                    }
                }
                conn.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread for each notice that the worker posts. count is the running number
        /// used as the badge text, and countall picks between adding a notice and showing the empty
        /// state.
        /// </summary>
        private void UpdateMyDelegateLabel212(string titel1, string message1, string url1, int count, int countall)
        {
            if (countall != 0)
            {
                var todoItem = new TodoItem { Title = titel1, Message = message1, Link = url1 };
                this.notinotfound.Visibility = System.Windows.Visibility.Collapsed;
                this.noti32.Text = count.ToString();
                noti32.UserImgRockVisibility = Visibility.Visible;
                this.messlist.Visibility = System.Windows.Visibility.Visible;
                this.listbox1.Items.Add(todoItem);
            }
            else
            {
                this.notinotfound.Visibility = System.Windows.Visibility.Visible;
                this.noti32.Text = "0";
                noti32.UserImgRockVisibility = Visibility.Hidden;
                this.messlist.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Stores the total file count of all folders in the registry value totalfile. Any registry
        /// failure is dropped by the empty catch.
        /// </summary>
        private void UpdateMyDelegateLabel123totalfile(int tot)
        {
            try
            {
                RegistryKey MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                // Passing false means a missing value does not throw. The value is then written
                // again through CreateSubKey, which also makes the key if it does not exist.
                MyReg.DeleteValue("totalfile", false);
                MyReg.Close();
                RegistryKey MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totalfile", tot);
                MyReg3.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread for each folder count and for the final status. Types 1 to 8 set
        /// one tile's text and replace one registry counter, types 9 and 10 set the status text,
        /// and any other type changes nothing. Unlike the other handlers it has no try, and a
        /// missing key throws inside the dispatched call.
        /// </summary>
        private void UpdateMyDelegateLabel123(int type, int count, int hou, int min, int sec)
        {
            // The count and the localized txtitems resource string make up the tile text; if the
            // resource is missing, str is null and only the number and a space are shown.
            string str = this.Resources["txtitems"] as string;
            int totalfilesun;
            RegistryKey MyReg;
            RegistryKey MyReg3;
            // Each branch deletes and then rewrites its own value, so the registry always holds
            // the latest count as a DWORD.
            if (type == 1)
            {
                this.ui1.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("tottemp", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("tottemp", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 2)
            {
                this.ui2.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totcache", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totcache", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 3)
            {
                this.ui3.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totSearch", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totSearch", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 4)
            {
                this.ui4.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totLog", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totLog", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 5)
            {
                this.ui5.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totprefetch", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totprefetch", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 6)
            {
                this.ui6.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totrecent", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totrecent", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 7)
            {
                this.ui7.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totwindowsError", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totwindowsError", totalfilesun);
                MyReg3.Close();
            }
            else if (type == 8)
            {
                this.ui8.DescriptionText = count.ToString() + " " + str;
                totalfilesun = count;
                MyReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                MyReg.DeleteValue("totThumbnail", false);
                MyReg.Close();
                MyReg3 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                MyReg3.SetValue("totThumbnail", totalfilesun);
                MyReg3.Close();
            }
            // With type 9, the checks go in order: any positive hour, minute or second part shows
            // the txtstatus text and icon. After that the file count decides.
            if (type == 9)
            {
                // Only the Hours part is checked, so a time exactly 1 day ahead gives 0 here and
                // falls through to the minute and second parts.
                if (hou > 0)
                {
                    Color color = (Color)ColorConverter.ConvertFromString("#FFFFFF");
                    this.txtstatus.Foreground = new SolidColorBrush(color);
                    string str1 = this.Resources["txtstatus"] as string;
                    this.txtstatus.Text = str1;
                    this.statusopti.Text = str1;
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("menuicon/KKSoldaVio_31032021_04.png", UriKind.Relative);
                    bitmapImage.EndInit();
                    this.statusimg.Source = bitmapImage;
                }
                else if (min > 0)
                {
                    Color color = (Color)ColorConverter.ConvertFromString("#FFFFFF");
                    this.txtstatus.Foreground = new SolidColorBrush(color);
                    string str1 = this.Resources["txtstatus"] as string;
                    this.txtstatus.Text = str1;
                    this.statusopti.Text = str1;
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("menuicon/KKSoldaVio_31032021_04.png", UriKind.Relative);
                    bitmapImage.EndInit();
                    this.statusimg.Source = bitmapImage;
                }
                else if (sec > 0)
                {
                    Color color = (Color)ColorConverter.ConvertFromString("#FFFFFF");
                    this.txtstatus.Foreground = new SolidColorBrush(color);
                    string str1 = this.Resources["txtstatus"] as string;
                    this.txtstatus.Text = str1;
                    this.statusopti.Text = str1;
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("menuicon/KKSoldaVio_31032021_04.png", UriKind.Relative);
                    bitmapImage.EndInit();
                    this.statusimg.Source = bitmapImage;
                }
                else if (count > 500)
                {
                    string str2 = this.Resources["txtstatus1"] as string;
                    this.txtstatus.Text = str2;
                    this.statusopti.Text = str2;
                }
                else if (count < 500)
                {
                    Color color = (Color)ColorConverter.ConvertFromString("#FFFFFF");
                    this.txtstatus.Foreground = new SolidColorBrush(color);
                    string str1 = this.Resources["txtstatus"] as string;
                    this.txtstatus.Text = str1;
                    this.statusopti.Text = str1;
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("menuicon/KKSoldaVio_31032021_04.png", UriKind.Relative);
                    bitmapImage.EndInit();
                    this.statusimg.Source = bitmapImage;
                }
                else
                {
                    string str2 = this.Resources["txtstatus1"] as string;
                    this.txtstatus.Text = str2;
                    this.statusopti.Text = str2;
                }
            }
            // Type 10 always shows txtstatus1, whatever the count.
            if (type == 10)
            {
                string str2 = this.Resources["txtstatus1"] as string;
                this.txtstatus.Text = str2;
                this.statusopti.Text = str2;
            }
        }

        /// <summary>
        /// Opens the link stored in the clicked button's Tag with the system's default handler.
        /// </summary>
        private void download_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var link = (sender as System.Windows.Controls.Button).Tag.ToString();
                Uri uri;
                // Only absolute http and https addresses are started; any other Tag value, or a
                // missing Tag that throws, opens nothing.
                if (Uri.TryCreate(link, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(uri.AbsoluteUri);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Marks every unread local notice as Read, so the next worker pass finds none and shows
        /// the empty state. Any database error is dropped by the empty catch.
        /// </summary>
        public void notificationupadte()
        {
            try
            {
                SQLiteConnection sqlite_conn2 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                ConnectionState state1 = sqlite_conn2.State;
                if (state1 != ConnectionState.Open)
                    sqlite_conn2.Open();
                using (SQLiteCommand cmd2 = sqlite_conn2.CreateCommand())
                {
                    var status1 = "Unread";
                    // Each Slno read here gets its own parameterised UPDATE on the same connection
                    // while the reader is still open.
                    cmd2.CommandText = "SELECT Slno FROM Notification where Status='" + status1 + "'";
                    SQLiteDataReader dataReader5 = cmd2.ExecuteReader();
                    while (dataReader5.Read())
                    {
                        var slno = (string)dataReader5["slno"];
                        var status = "Read";
                        // The status text is joined straight into the SQL, and only Slno is passed
                        // as a parameter.
                        var updateCommand = new SQLiteCommand(sqlite_conn2)
                        {
                            CommandText = "Update Notification set Status='" + status + "'where Slno=@Slno"
                        };
                        updateCommand.Parameters.AddWithValue("@Slno", slno);
                        updateCommand.ExecuteNonQuery();
                    }
                }
                sqlite_conn2.Close();
            }
            catch
            {
            }
        }
    }
}
