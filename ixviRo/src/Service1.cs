/*
 * Runs as a Windows service that mirrors rows from a remote SQL Server database into a local
 * SQLite file at a fixed path. The constructor makes sure the file and its two local tables exist
 * before the service starts. OnStart then runs timer1_Elapsed every 100 ms. Each tick picks a
 * machine identifier (the MAC value from the registry, or else the first network adapter's
 * address). It then syncs phone rows by country, and copies this machine's pending notifications
 * into the local Notification table, marking each one as delivered on the server. The timer object
 * also serves as a lock so that ticks never overlap, and nearly every failure is swallowed so the
 * next tick simply tries again.
 */
using Microsoft.Win32;
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Timers;

namespace ixviRo
{
    public partial class Service1 : ServiceBase
    {
        /// <summary>
        /// Fires Elapsed on thread-pool threads, so ticks can run at the same time; timer1_Elapsed
        /// also locks on this same object to skip a tick while the previous one is still running.
        /// </summary>
        private System.Timers.Timer timer1 = new System.Timers.Timer();

        public Service1()
        {
            InitializeComponent();
            // The constructor has no catch, so a failure to create the file or either table
            // escapes here and the service object is never built.
            createNewDatabase();
            createTable();
            createTable1();
        }
        private void createNewDatabase()
        {
            // The file is created only when it is missing, so notifications and phone rows stored
            // earlier survive a restart.
            if (!File.Exists("C:\\Windows\\Soldavio\\Database.sqlite"))
            {
                SQLiteConnection.CreateFile("C:\\Windows\\Soldavio\\Database.sqlite");   
            }
        }
        private void createTable()
        {

            SQLiteConnection sql_con = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
            // Uses the SELECT as a probe: if it throws, most likely because the table is absent,
            // the catch creates the table. If the probe fails after Open, the connection is still
            // open, which is why the catch checks State before opening again.
            try
            {
                if (sql_con.State != ConnectionState.Open)
                {
                    sql_con.Open();
                }
                string query = "SELECT * FROM Notification";
                SQLiteCommand createCommand = new SQLiteCommand(query, sql_con);
                createCommand.ExecuteNonQuery();
                sql_con.Close();
            }
            catch
            {
                if (sql_con.State != ConnectionState.Open)
                {
                    sql_con.Open();
                }
                // All five columns are text and there is no key or unique constraint, so the table
                // accepts duplicate Slno values.
                string query1 = "create table  Notification(Slno VARCHAR(255),Title VARCHAR(255),Message VARCHAR(255),Url VARCHAR(255),Status VARCHAR(255))";
                SQLiteCommand CreateCommand = new SQLiteCommand(query1, sql_con);
                CreateCommand.ExecuteNonQuery();
                sql_con.Close();
            }


        }
        /// <summary>
        /// Same probe-then-create pattern as createTable, applied to the local phoneDetails table.
        /// </summary>
        private void createTable1()
        {
            SQLiteConnection sql_con = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
            try
            {
                if (sql_con.State != ConnectionState.Open)
                {
                    sql_con.Open();
                }
                string query = "SELECT * FROM phoneDetails";
                SQLiteCommand createCommand = new SQLiteCommand(query, sql_con);
                createCommand.ExecuteNonQuery();
                sql_con.Close();


            }
            catch
            {
                if (sql_con.State != ConnectionState.Open)
                {
                    sql_con.Open();
                }
                string query1 = "create table  phoneDetails(Slno VARCHAR(255),phoneNumber VARCHAR(255),country VARCHAR(255))";
                SQLiteCommand CreateCommand = new SQLiteCommand(query1, sql_con);
                CreateCommand.ExecuteNonQuery();
                sql_con.Close();


            }
        }
        protected override void OnStart(string[] args)
        {

            this.timer1.Elapsed += new ElapsedEventHandler(this.timer1_Elapsed);
            // An interval of 100 ms is short compared with several remote round trips, so many
            // ticks arrive while one is still working; the TryEnter check in the handler drops
            // those.
            this.timer1.Interval = 100; //Milliseconds - Schedule here to run your service at specific interval - 1000ms = 1sec
            this.timer1.Enabled = true;
            this.timer1.Start();
        }

        private void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {

            // TryEnter does not block, so an overlapping tick returns at once. The return comes
            // before the try, so the finally's Monitor.Exit runs only for a tick that actually
            // took the lock.
            if (!System.Threading.Monitor.TryEnter(timer1)) return; // the last tick is still copying
            try
            {
                String mac_id1;
                /// To get Mac Id
                RegistryKey Mac = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                string nameMac = "Mac";
                if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(nameMac) != null)
                {
                    mac_id1 = Mac.GetValue(nameMac).ToString();
                }
                else
                {
                    // The `frstMacAdr == String.Empty` test keeps scanning until some adapter
                    // yields a non-empty address string. For example, a first adapter whose
                    // physical address prints as "" is passed over and the next one is used. If no
                    // adapter has an address, mac_id1 ends up empty. The value found is not
                    // written back to the registry.
                    NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                    string frstMacAdr = String.Empty;
                    foreach (NetworkInterface adapter in nics)
                    {
                        if (frstMacAdr == String.Empty)
                        {
                            IPInterfaceProperties properties = adapter.GetIPProperties();
                            frstMacAdr = adapter.GetPhysicalAddress().ToString();
                        }
                    }
                    mac_id1 = frstMacAdr.ToString();

                }
                /// saving
                try
                {
                    // Opens the remote database named by the NotificationConstrg connection
                    // string; every remote query in the tick uses that same entry.
                    SqlConnection conn1 = new SqlConnection(ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                    conn1.Open();
                    SqlCommand cmd1 = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1", conn1);
                    SqlDataAdapter ad1 = new SqlDataAdapter(cmd1);
                    DataTable dt1 = new DataTable();
                    ad1.Fill(dt1);
                    if (dt1.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt1.Rows)
                        {
                            string Slno = dr["slno"].ToString();
                            string phoneNumber = dr["phoneNumber"].ToString();
                            string country = dr["country"].ToString();
                            SQLiteConnection sql_con1 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                            if (sql_con1.State != ConnectionState.Open)
                            {
                                sql_con1.Open();
                            }
                            SQLiteCommand cmd2 = new SQLiteCommand(sql_con1);
                            // Country is the match key. A count above zero means at least one
                            // local row already exists for this country, so the branch below
                            // updates instead of inserting.
                            cmd2.CommandText = "select count(slno) from phoneDetails where country=@country;";
                            cmd2.CommandType = CommandType.Text;
                            cmd2.Parameters.AddWithValue("@country", country.ToString());
                            int t12 = 0;
                            t12 = Convert.ToInt32(cmd2.ExecuteScalar());
                            if (t12 > 0)
                            {

                                SQLiteConnection sql_con = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                if (sql_con.State != ConnectionState.Open)
                                {
                                    sql_con.Open();
                                }
                                using (SQLiteCommand command = sql_con.CreateCommand())
                                {
                                    command.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                    command.Parameters.AddWithValue("@country", country.ToString());
                                    SQLiteDataReader reader = command.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        string phoneNumber1 = (string)reader["phoneNumber"];
                                        // Each local row for the country whose number differs
                                        // triggers an update keyed on the remote row's Slno, so
                                        // only local rows with that slno change. For example,
                                        // remote (3, "555", "IN") and local (3, "444", "IN") set
                                        // local row 3 to "555".
                                        if (phoneNumber != phoneNumber1)
                                        {
                                            SQLiteCommand cmd = new SQLiteCommand(sql_con);
                                            cmd.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                            cmd.Parameters.AddWithValue("@phoneNumber", phoneNumber);
                                            cmd.Parameters.AddWithValue("@slno", Slno);
                                            cmd.ExecuteNonQuery();
                                        }

                                    }
                                }
                                sql_con.Close();
                            }
                            else
                            {
                                // No local row has this country yet, so the remote row is inserted
                                // as is.
                                SQLiteConnection sqlite_conn1 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                if (sqlite_conn1.State != ConnectionState.Open)
                                {
                                    sqlite_conn1.Open();
                                }
                                string insertsql1 = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                SQLiteCommand sqlite_cmd1 = new SQLiteCommand(insertsql1, sqlite_conn1);
                                sqlite_cmd1.Parameters.AddWithValue("@slno", Slno);
                                sqlite_cmd1.Parameters.AddWithValue("@phoneNumber", phoneNumber);
                                sqlite_cmd1.Parameters.AddWithValue("@country", country);
                                sqlite_cmd1.ExecuteNonQuery();
                                sqlite_conn1.Close();
                            }
                            sql_con1.Close();                          

                        }
                    }
                    conn1.Close();
                }
                catch
                {

                }

                try
                {
                    // Reads the installation date from the registry when present. Otherwise it
                    // looks the date up on the server by MAC. If several rows match, the loop
                    // keeps the last one, and with no match install stays null.
                    string install = null;
                    RegistryKey install1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    String install2 = "Install";
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(install2) != null)
                    {
                        install = install1.GetValue(install2).ToString();
                    }
                    else
                    {
                        SqlConnection conn2 = new SqlConnection(ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                        conn2.Open();
                        SqlCommand cmd2 = new SqlCommand("Select Installation_Date from UserDetails where MAC_Address=@mac", conn2);
                        cmd2.Parameters.AddWithValue("@mac", mac_id1);
                        SqlDataAdapter ad2 = new SqlDataAdapter(cmd2);
                        DataTable dt2 = new DataTable();
                        ad2.Fill(dt2);
                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt2.Rows)
                            {
                                install = dr["Installation_Date"].ToString();
                            }
                        }
                        conn2.Close();
                    }
                    //notification information
                    try
                    {
                        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                        conn.Open();
                        // Service='0' marks notifications not yet taken by this service. Only rows
                        // for this machine's MAC that are dated on or after the install date are
                        // fetched.
                        SqlCommand cmd = new SqlCommand("Select Slno,Title,Message,Url,Status from Notification where Receiver_Mac=@mac and Service='0' and mess_date>=@install", conn);
                        cmd.Parameters.AddWithValue("@mac", mac_id1);
                        // A null install date is sent as an empty string, because AddWithValue
                        // with a null value would leave the parameter without a usable value.
                        cmd.Parameters.AddWithValue("@install", install ?? string.Empty);
                        SqlDataAdapter ad = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        ad.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                string Slno = dr["Slno"].ToString();
                                string Title = dr["Title"].ToString();
                                string Message = dr["Message"].ToString();
                                string Url = dr["Url"].ToString();
                                string Status = dr["Status"].ToString();
                                SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                if (sqlite_conn.State != ConnectionState.Open)
                                {
                                    sqlite_conn.Open();
                                }

                                string insertsql = "insert into Notification(Slno,Title,Message,Url,Status) values(@Slno,@Title,@Message,@Url,@Status)";
                                SQLiteCommand sqlite_cmd = new SQLiteCommand(insertsql, sqlite_conn);
                                sqlite_cmd.Parameters.AddWithValue("@Slno", Slno);
                                sqlite_cmd.Parameters.AddWithValue("@Title", Title);
                                sqlite_cmd.Parameters.AddWithValue("@Message", Message);
                                sqlite_cmd.Parameters.AddWithValue("@Url", Url);
                                sqlite_cmd.Parameters.AddWithValue("@Status", Status);
                                // The server row is flagged Service='1' only after the local
                                // insert reports a row written, so a failed local insert leaves it
                                // at '0' to be fetched again next tick. If the update itself
                                // fails, the next tick fetches the row again and inserts a second
                                // local copy.
                                if (sqlite_cmd.ExecuteNonQuery() > 0)
                                {
                                    SqlConnection conn2 = new SqlConnection(ConfigurationManager.ConnectionStrings["NotificationConstrg"].ConnectionString);
                                    if (conn2.State != ConnectionState.Open)
                                    {
                                        conn2.Open();
                                    }
                                    SqlCommand cmd1 = new SqlCommand("Update Notification set Service=@Service where Slno=@Slno", conn2);
                                    cmd1.Parameters.AddWithValue("@Service", "1");
                                    cmd1.Parameters.AddWithValue("@Slno", Slno);
                                    cmd1.ExecuteNonQuery();
                                    conn2.Close();
                                }
                                sqlite_conn.Close();
                            }
                        }
                        conn.Close();
                    }
                    catch { }

                }
                catch
                {

                }
            }
            catch { }
            finally { System.Threading.Monitor.Exit(timer1); }


        }
        protected override void OnStop()
        {
            // Disabling the timer stops new ticks but does not wait for a tick that is already
            // running.
            timer1.Enabled = false;
            base.OnStop();
        }
        protected override void OnShutdown()
        {
            // Same as OnStop: the timer stops on system shutdown and any tick in progress is not
            // awaited.
            timer1.Enabled = false;
            base.OnShutdown();
        }
    }
}
