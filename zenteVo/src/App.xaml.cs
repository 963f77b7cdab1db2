using System;
using System.Data;
using System.Linq;
using System.Windows.Threading;
using System.Windows;
using System.Threading;
using System.ServiceProcess;
using System.Management;
using System.Reflection;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Net;
using System.IO;
using System.Data.SQLite;
using zenteVo;
using zenteVo.SetupScreens;
using zenteVo.Class;
using Microsoft.Win32;
using Newtonsoft.Json;
using Microsoft.Win32.TaskScheduler;
using System.Diagnostics;
using System.Windows.Forms;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        public static int a = 0;
        private static Mutex mutex = new Mutex(true, "{8F6F0AC4-B9A1-45fd-A8CF-72F04E6BDE8F}");
        private System.Windows.Forms.NotifyIcon _notifyIcon;
        private bool _isExit;
        private string paths;
        static Mutex _mutex = null;
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
             
               
                registry1();
                treeiconshow();
                getmac();
                getOS();

                paths = Assembly.GetExecutingAssembly().Location;
                string paths1 = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                string pathscheck = paths1 + "\\soldavio Tray.exe";
                string pathsApp = paths1 + "\\soldavio BravoNo.exe";
                try
                {
                    string first = "Windowsfirsttime";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(first) == null)
                    {
                        RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        key.SetValue("Windowsfirsttime", "On");

                        using (RegistryKey v = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                        {
                            v.SetValue("soldavio BravoNo", pathsApp);
                        }
                        using (RegistryKey v = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                        {
                            v.SetValue("soldavio Tray", pathscheck);
                        }

                        string trayscheduke = "ShortCutStartUp";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(trayscheduke) != null)
                        {
                            RegistryKey trayschedukeset = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            string paprochedulekey = trayschedukeset.GetValue(trayscheduke).ToString();

                            if (paprochedulekey == "1")
                            {
                                string startup = "Windowsstartup";
                                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(startup) != null)
                                {
                                    RegistryKey key1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                    key1.DeleteValue("Windowsstartup", false);
                                }
                                RegistryKey dealearnmore = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                                dealearnmore.SetValue("Windowsstartup", "1");
                            }
                            else
                            {
                                try
                                {
                                    byte[] bValue1 = new byte[] { 0x3, 0x0, 0x0, 0x0, 0x7a, 0x7c, 0x31, 0xe5, 0x5d, 0x79, 0xd7, 0x1 };
                                    string appname1 = "soldavio BravoNo";
                                    int st1 = Startupenable_desible(appname1, bValue1);
                                }
                                catch
                                { }
                                try
                                {
                                    byte[] bValue1 = new byte[] { 0x3, 0x0, 0x0, 0x0, 0x7a, 0x7c, 0x31, 0xe5, 0x5d, 0x79, 0xd7, 0x1 };
                                    string appname1 = "soldavio Tray";
                                    int st1 = Startupenable_desible(appname1, bValue1);
                                }
                                catch
                                { }
                            }
                        }
                    }
                        
                }
                catch { }
                try
                {
                    approvekeyset();
                }
                catch { }
                int trialpopup = 1;
                string key3 = "Trialmess1";
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(key3) != null)
                {
                    trialpopup = 0;
                    Firstpopup trialpop = new Firstpopup();
                    trialpop.Show();
                }
                if (trialpopup == 1)
                {
                    _mutex = new System.Threading.Mutex(true, "soldavio BravoNo", out bool createdNew);
                    if (!createdNew)
                    {
                        System.Windows.MessageBox.Show("Application already running");
                        System.Windows.Application.Current.Shutdown();
                    }
                    else
                    {
                        MainWindow = new MainWindow();
                        MainWindow.Show();
                    }
                }
                try
                {
                    string sciservice = "ixviRo";
                    ServiceController sc1 = new ServiceController(sciservice);
                    if (sc1.Status.Equals(ServiceControllerStatus.Stopped) || sc1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc1.Start();
                    }
                }
                catch
                {

                }
            }
            catch { }
            
            try
            {
                string sciservice = "ixviRo";
                ServiceController sc1 = new ServiceController(sciservice);
                if (sc1.Status.Equals(ServiceControllerStatus.Stopped) || sc1.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    sc1.Start();
                }
            }
            catch
            {

            }
        }
        public static string oscheck()
        {
            String osno = "0";
            try
            {
               
                    string systemPath = System.IO.Path.Combine(Environment.SystemDirectory, "Kernel32.dll");
                    FileVersionInfo kernel32Version = FileVersionInfo.GetVersionInfo(systemPath);

                    using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        using (RegistryKey productOptionKey = localKey.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion", false))
                        {
                            if ((kernel32Version.ProductMajorPart == 10) && (kernel32Version.ProductBuildPart >= 22000))
                            {
                               osno = "1"; //windows 11
                            }
                            else
                            {
                                osno = "0";                         
                            }

                        }
                    }
                return osno;
            }
            catch (Exception)
            {

                osno = "0";
                return osno;
            }

        }
        public void treeiconshow()
        {
            try
            {
                int traystart = 0;
                Process[] processlist = Process.GetProcesses();
                foreach (Process theprocess in processlist)
                {
                    if (!string.IsNullOrEmpty(theprocess.ProcessName))
                    {
                        string proess = theprocess.ProcessName.ToString();
                        if (proess == "soldavio Tray.exe" || proess == "soldavio Tray.vshost")
                        {
                            traystart++;
                        }
                        else if (proess == "soldavio Tray")
                        {
                            traystart++;
                        }
                    }
                }
                if (traystart == 0)
                {
                    paths = Assembly.GetExecutingAssembly().Location;
                    string paths1 = Path.GetDirectoryName(paths);
                    string paths2 = paths1 + "\\soldavio Tray.exe";
                    Process proc = new Process();
                    ProcessStartInfo procStartInfo = new ProcessStartInfo(paths2, "Arguments");
                    procStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    procStartInfo.UseShellExecute = true;
                    procStartInfo.Verb = "runas";

                    proc.StartInfo = procStartInfo;
                    proc.Start();
                }
            }
            catch
            {

            }
        }
        public void registry1()
        {
            try
            {
                string paths1 = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                string date1 = DateTime.Now.ToString("dd/MM/yyyy");
                string one = "Condition";
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(one) == null)
                {
                    DateTime time = DateTime.Now;
                    time = time.AddDays(15);
                    string expire = time.ToString("dd/MM/yyyy");
                    key.SetValue("Condition", "Trial");
                    key.SetValue("Install", date1);
                    key.SetValue("Language", "US");
                    key.SetValue("LanguagePopup", "on");
                    key.SetValue("Country", "General");
                    key.SetValue("UserName", "Default user");
                    key.SetValue("Useremail", "Default email");
                    key.SetValue("Usermobil", "Default number");
                    key.SetValue("ScanCheck", "off");
                    key.SetValue("browserCheck", "off");
                    key.SetValue("ScanCheckFix", "off");
                    key.SetValue("browserCheckFix", "off");
                    key.SetValue("Expire", expire);
                    key.SetValue("Scantime", "off");
                    key.SetValue("Scantimeclean", "off");
                    key.SetValue("Scantimecleanb", "off");
                    key.SetValue("Trialmess1", "off");
                    key.SetValue("Trialmess2", "off");
                    key.SetValue("Tray", "off");
                    key.SetValue("Notification32", "Off");
                    key.SetValue("trayNotification", "on");
                    key.SetValue("Schedual", "Daily");
                    key.SetValue("Schedualtime", "1");
                    key.SetValue("demotest", "notupdate");
                    key.SetValue("Password", "Soldavio");
                    key.SetValue("Day", "0");
                    key.SetValue("SystemFile", "0");
                    key.SetValue("WindowsFile", "0");
                    key.SetValue("UtilitiesFile", "0");
                    key.SetValue("Passingvalues", "0");
                    key.SetValue("Path", paths1 + "\\soldavio BravoNo.exe");
                    key.SetValue("optimizewarning", "1");
                    key.SetValue("optimizescan", "1");
                    key.SetValue("optimizefix", "1");
                    key.SetValue("Browserscan", "1");
                    key.SetValue("Browserfix", "1");
                    key.SetValue("totalfile", 0);
                    key.SetValue("FileTemp", "1");
                    key.SetValue("FileCache", "1");
                    key.SetValue("FileSearch", "1");
                    key.SetValue("FileLog", "1");
                    key.SetValue("FilePrefetch", "1");
                    key.SetValue("FileRecent", "1");
                    key.SetValue("FileError", "1");
                    key.SetValue("FileThumb", "1");
                    key.SetValue("tasksedule", "0");

                    key.SetValue("RegControl", "1");
                    key.SetValue("RegUser", "1");
                    key.SetValue("RegSoftware", "1");
                    key.SetValue("RegFonts", "1");
                    key.SetValue("RegHelpFiles", "1");
                    key.SetValue("RegLibraries", "1");
                    key.SetValue("RegStartup", "1");
                    key.SetValue("RegInstallation", "1");
                    key.SetValue("RegVirtual", "1");
                    key.SetValue("RegStart", "1");
                    key.SetValue("tottemp", 0);
                    key.SetValue("totcache", 0);

                    key.SetValue("totSearch", 0);
                    key.SetValue("totLog", 0);
                    key.SetValue("totprefetch", 0);
                    key.SetValue("totrecent", 0);
                    key.SetValue("totwindowsError", 0);
                    key.SetValue("totThumbnail", 0);
                    key.SetValue("refreshValuse",0);

                    key.SetValue("Windowsstartup", 0);
                    key.SetValue("WindowsstartupTray", 0);
                    key.SetValue("WindowsstartupApp", 0);
                    key.SetValue("WindowsstartupCheckstep", 0);

                    string installsend = "Installsend";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(installsend) == null)
                    {
                        key.SetValue("Installsend", "off");
                    }
                    else
                    {

                    }

                }
            }
            catch
            {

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
        public void getmac()
        {
            try
            {
                string mac;
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                RegistryKey key2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\test123");
                string first13131 = "Mac";
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(first13131) == null)
                {
                    NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                    string sMacAddress = string.Empty;
                    foreach (NetworkInterface adapter in nics)
                    {
                        if (sMacAddress == String.Empty)// only return MAC Address from first card  
                        {
                            IPInterfaceProperties properties = adapter.GetIPProperties();
                            sMacAddress = adapter.GetPhysicalAddress().ToString();
                        }
                    }
                    mac = sMacAddress.ToString();
                    key.SetValue("Mac", mac);

                    string first1313 = "Mac";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\test123").GetValue(first1313) == null)
                    {
                        key2.SetValue("Mac", mac);
                    }
                    else
                    {
                        RegistryKey key2a = Registry.CurrentUser.CreateSubKey("SOFTWARE\\\\test123");

                        key2a.DeleteValue("Mac", false);
                        key2a.SetValue("Mac", mac);

                    }
                }
                
            }
            catch (Exception)
            {

            }
        }
        public void getOS()
        {
            try
            {
                string OSType = "NA";
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                string os1 = "OSname";
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(os1) == null)
                {
                    ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                    foreach (ManagementObject managementObject in mos.Get())
                    {
                        OSType = managementObject["Caption"].ToString();
                    }
                    key.SetValue("OSname", OSType);
                }
            }
            catch
            {

            }
        }
        public void messcheck()
        {
            string mac = null;
            string date = null;
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            string mac1 = "Mac";
            string date1 = "Install";
            
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(mac1) != null)
            {
                mac = key.GetValue(mac1).ToString();
            }
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(date1) != null)
            {
                date = key.GetValue(date1).ToString();
            }
            SqlConnection con = new SqlConnection(@"Data Source=(local); Database=elvilia_SoldaVio;Integrated Security=SSPI;");
            con.Open();
            SqlCommand com = new SqlCommand("Select Slno,Title,Message,Url,Status from Notification where Receiver_Mac=@mac and Service='0' and mess_date>=@date ", con);
            com.Parameters.AddWithValue("@mac", mac ?? "");
            com.Parameters.AddWithValue("@date", date ?? "");
            SqlDataAdapter da = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
            }
        }
        public void installdatasend()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                string installsend = "Installsend";
                string mac1 = "Mac";
                string checkstatus = "off";

                string installsend1 = key.GetValue(installsend).ToString();
                string mac11 = key.GetValue(mac1).ToString();
                if (installsend1 == checkstatus)
                {
                    SqlConnection conn = ClassCon.Connection();
                    ConnectionState CS = conn.State;
                    if (CS == ConnectionState.Open)
                    { }
                    else
                    {
                        conn.Open();
                    }
                    
                    SqlCommand cmd = new SqlCommand("select UserDetails.MAC_Address,UserDetails.Status,UserDetails.Activate_Time,UserDetails.Activate_Date,UserDetails.End_Date,isnull(phoneDetails.slno,0) AS slno,isnull(phoneDetails.phoneNumber,0) AS phoneNumber FROM UserDetails LEFT JOIN phoneDetails ON UserDetails.Activate_Time = phoneDetails.country Where MAC_Address=@mac order by Slno desc", conn);
                    cmd.Parameters.AddWithValue("@mac", mac11);
                   
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        string macAddress = dt.Rows[0]["MAC_Address"].ToString();
                        string status = dt.Rows[0]["Status"].ToString();
                        if (dt.Rows[0]["Activate_Time"].ToString() == "General")
                        {
                            insertcountry(macAddress);
                        }
                        if (status == "Active")
                        {
                            string active = dt.Rows[0]["Activate_Date"].ToString();
                            string end = dt.Rows[0]["End_Date"].ToString();
                            string country = dt.Rows[0]["Activate_Time"].ToString();
                            string fullactive = "Condition";
                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(fullactive) != null)
                            {
                                RegistryKey key2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                key2.DeleteValue("Condition", false);
                                key2.DeleteValue("Install", false);
                                key2.DeleteValue("Expire", false);
                                key2.DeleteValue("Country", false);
                            }
                            RegistryKey key1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            key1.SetValue("Condition", "ACTIVATED");
                            key1.SetValue("Install", active);
                            key1.SetValue("Expire", end);
                            key1.SetValue("Country", country);
                            key1.DeleteValue("Installsend", false);
                            key1.SetValue("Installsend", "on");
                            string phoneslno = dt.Rows[0]["slno"].ToString();
                            string phoneNo= dt.Rows[0]["phoneNumber"].ToString();
                            if (phoneslno!="0")
                            {
                                countryphonenumberinsert(country, phoneslno, phoneNo);
                            }
                        }
                        else
                        {
                            SqlConnection conn1 = ClassCon.Connection();
                            ConnectionState CS1 = conn1.State;
                            if (CS1 == ConnectionState.Open)
                            { }
                            else
                            {
                                conn1.Open();
                            }
                            SqlCommand cmd1 = new SqlCommand("Update UserDetails Set Installation_Date=@Installation_Date,Installation_Time=@Installation_Time where MAC_Address=@mac", conn1);
                            cmd1.Parameters.AddWithValue("@Installation_Date", System.DateTime.Now.ToString("dd/MM/yyyy"));
                            cmd1.Parameters.AddWithValue("@Installation_Time", System.DateTime.Now.ToString("h:mm:ss tt"));
                            cmd1.Parameters.AddWithValue("@mac", macAddress);
                            cmd1.ExecuteNonQuery();
                            RegistryKey key3 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            key3.DeleteValue("Installsend", false);
                            key3.SetValue("Installsend", "on");

                        }
                    }
                    else
                    {

                    }
                }
            }
            catch { }
        }
        public void insertcountry(string mac)
        {
            try
            {
                string ourcountry="0";
                string ip = GetIPAddress();
                if (ip!="0")
                {
                    ourcountry = GetLocation(ip);
                }
                if (ourcountry != "0")
                {
                    SqlConnection conn = ClassCon.Connection();
                    ConnectionState CS = conn.State;
                    if (CS == ConnectionState.Open)
                    { }
                    else
                    {
                        conn.Open();
                    }
                    SqlCommand cmd = new SqlCommand("Update UserDetails Set Activate_Time=@Activate_Time where MAC_Address=@mac", conn);
                    cmd.Parameters.AddWithValue("@Activate_Time", ourcountry.ToString());
                    cmd.Parameters.AddWithValue("@mac", mac);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch
            {

            }
        }
        private static string GetIPAddress()
        {
            String address = "";
            try
            {
                WebRequest request = WebRequest.Create("http://checkip.dyndns.org/");
                using (WebResponse response = request.GetResponse())
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    address = stream.ReadToEnd();
                }

                int first = address.IndexOf("Address: ") + 9;
                int last = address.LastIndexOf("</body>");
                address = address.Substring(first, last - first);
            }
            catch
            {
                address = "0";
                return address;                
            }
            return address;
        }
        public static string GetLocation(string ip)
        {
            IpInfo ipInfo = new IpInfo();

            try
            {
                string info = new WebClient().DownloadString("http://ipinfo.io/" + ip);
                ipInfo = JsonConvert.DeserializeObject<IpInfo>(info);
                RegionInfo myRI1 = new RegionInfo(ipInfo.Country);
                ipInfo.Country = myRI1.EnglishName;
            }
            catch (Exception)
            {
                ipInfo.Country = "0";
            }

            return ipInfo.Country;
        }
        public void countryphonenumberinsert(string countryname,string slno,string phonenumber)
        {
            try
            {
                SQLiteConnection conDefence1 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                ConnectionState CS1 = conDefence1.State;
                    conDefence1.Open();
                    SQLiteCommand cmd1 = new SQLiteCommand(conDefence1);
                    cmd1.CommandText = "select count(slno) from phoneDetails where country=@country;";
                    cmd1.Parameters.AddWithValue("@country", countryname.ToString());
                    cmd1.CommandType = CommandType.Text;
                    int count1 = 0;
                    count1 = Convert.ToInt32(cmd1.ExecuteScalar());
                if (count1>0)
                {
                    SQLiteConnection conDefence = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                    ConnectionState CS = conDefence.State;
                    if (CS == ConnectionState.Open)
                    { }
                    else
                    {
                        conDefence.Open();
                    }
                    using (SQLiteCommand cmd = conDefence.CreateCommand())
                    {
                        cmd.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                        cmd.Parameters.AddWithValue("@country", countryname.ToString());
                        SQLiteDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string number = (string)reader["phoneNumber"];
                            if (phonenumber == number)
                            { }

                            else
                            {
                                SQLiteCommand cmd1a = new SQLiteCommand(conDefence);
                                cmd1a.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                cmd1a.Parameters.AddWithValue("@phoneNumber", phonenumber ?? "");
                                cmd1a.Parameters.AddWithValue("@slno", slno ?? "");
                                cmd1a.ExecuteNonQuery();
                            }
                        }
                    }
                    conDefence.Close();
                }

                else
                {
                    
                    SQLiteConnection conDefence = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                    ConnectionState CS = conDefence.State;
                        conDefence.Open();
                    string cmd = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                    SQLiteCommand cmdd = new SQLiteCommand(cmd, conDefence);
                    cmdd.Parameters.AddWithValue("@slno", slno ?? "");
                    cmdd.Parameters.AddWithValue("@phoneNumber", phonenumber ?? "");
                    cmdd.Parameters.AddWithValue("@country", countryname ?? "");
                    cmdd.ExecuteNonQuery();
                    conDefence.Close();
                }
            }
            catch
            { }
        }
        public void approvekeyset()
        {
            try
            {
                byte[] bValue;
                byte[] bValue1 = new byte[] { 0x2, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
                bValue = bValue1;
                int check1 = startup_Enable_Deseble_Check("soldavio Tray");
                if (check1 == 1)
                { }
                else
                {
                    try
                    {
                        using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", true))
                        {
                            if (rkApp != null)
                            {

                                byte[] registValue = (byte[])rkApp.GetValue("soldavio Tray");
                                if (registValue != null)
                                {

                                    rkApp.SetValue("soldavio Tray", bValue);
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    catch { }
                }
                int check2 = startup_Enable_Deseble_Check("soldavio BravoNo");
                if (check2 == 1)
                { }
                else
                {
                    try
                    {
                        using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", true))
                        {
                            if (rkApp != null)
                            {

                                byte[] registValue = (byte[])rkApp.GetValue("soldavio BravoNo");
                                if (registValue != null)
                                {

                                    rkApp.SetValue("soldavio BravoNo", bValue);
                                }
                                else
                                {

                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }
        public static int startup_Enable_Deseble_Check(string appname)
        {
            int check = 0;
            try
            {
                byte[] bValue;
                byte[] bValue1 = new byte[] { 0x2, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
                bValue = bValue1;
                using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run"))
                {
                    if (rkApp != null)
                    {
                        byte[] registvalue = (byte[])rkApp.GetValue(appname);

                        if (registvalue != null)
                        {
                            bool areEqual = bValue.SequenceEqual(registvalue);
                            if (areEqual)
                            {
                                check = 1;
                            }
                            else
                            {
                                check = 1;
                            }
                        }
                        else
                        {

                        }
                    }
                }
                

                using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run32"))
                {
                    if (rkApp != null)
                    {
                        byte[] registvalue4 = (byte[])rkApp.GetValue(appname);

                        if (registvalue4 != null)
                        {
                            bool areEqual4 = bValue.SequenceEqual(registvalue4);
                            if (areEqual4)
                            {
                                check = 1;
                            }
                            else
                            {
                                check = 1;
                            }
                        }
                        else
                        {

                        }
                    }
                }

                using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder"))
                {
                    if (rkApp != null)
                    {
                        byte[] registvalue2 = (byte[])rkApp.GetValue(appname + ".lnk");

                        if (registvalue2 != null)
                        {
                            bool areEqual1 = bValue.SequenceEqual(registvalue2);
                            if (areEqual1)
                            {
                                check = 1;
                            }
                            else
                            {
                                check = 1;
                            }
                        }
                        else
                        {

                        }
                    }
                }

                RegistryKey rkOpenKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                if (Environment.Is64BitOperatingSystem)
                {
                    rkOpenKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", false))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue4 = (byte[])rkApp.GetValue(appname);

                            if (registvalue4 != null)
                            {
                                bool areEqual4 = bValue.SequenceEqual(registvalue4);
                                if (areEqual4)
                                {
                                    check = 1;
                                }
                                else
                                {
                                    check = 1;
                                }
                            }
                            else
                            {

                            }
                        }
                    }

                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue = (byte[])rkApp.GetValue(appname + ".lnk");

                            if (registvalue != null)
                            {
                                bool areEqual = bValue.SequenceEqual(registvalue);
                                if (areEqual)
                                {
                                    check = 1;
                                }
                                else
                                {
                                    check = 1;
                                }
                            }
                            else
                            {

                            }
                        }
                    }

                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run32", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue2 = (byte[])rkApp.GetValue(appname);

                            if (registvalue2 != null)
                            {
                                bool areEqual1 = bValue.SequenceEqual(registvalue2);
                                if (areEqual1)
                                {
                                    check = 1;
                                }
                                else
                                {
                                    check = 1;
                                }
                            }
                            else
                            {

                            }
                        }
                    }
                }
                else
                {
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", false))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue = (byte[])rkApp.GetValue(appname);

                            if (registvalue != null)
                            {
                                bool areEqual = bValue.SequenceEqual(registvalue);
                                if (areEqual)
                                {

                                }
                                else
                                {

                                }
                            }
                            else
                            {

                            }
                        }
                    }

                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run32", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue = (byte[])rkApp.GetValue(appname);

                            if (registvalue != null)
                            {
                                bool areEqual = bValue.SequenceEqual(registvalue);
                                if (areEqual)
                                {

                                }
                                else
                                {

                                }
                            }
                            else
                            {

                            }
                        }
                    }

                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue = (byte[])rkApp.GetValue(appname + ".lnk");

                            if (registvalue != null)
                            {
                                bool areEqual = bValue.SequenceEqual(registvalue);
                                if (areEqual)
                                {

                                }
                                else
                                {

                                }
                            }
                            else
                            {

                            }
                        }
                    }
                }
               
                return check;
            }
            catch
            {
                return check;
            }
        }
        public static int Startupenable_desible(string appname, byte[] value)
        {
            int check = 0;
            try
            {
                using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", true))
                {
                    if (rkApp != null)
                    {

                        byte[] registValue = (byte[])rkApp.GetValue(appname);
                        if (registValue != null)
                        {
                            rkApp.DeleteValue(appname, false);
                            rkApp.SetValue(appname, value);
                            check = 1;
                        }
                        else
                        {
                            rkApp.SetValue(appname, value);
                        }
                    }
                }
                using (RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder"))
                {
                    if (rkApp != null)
                    {
                        byte[] registvalue = (byte[])rkApp.GetValue(appname + ".lnk");

                        if (registvalue != null)
                        {
                            rkApp.DeleteValue(appname, false);
                            rkApp.SetValue(appname, value);
                            check = 1;
                        }
                        else
                        {

                        }
                    }
                }
                RegistryKey rkOpenKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                
                if (Environment.Is64BitOperatingSystem)
                {
                    rkOpenKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", false))
                    {
                        if (rkApp != null)
                        {
                            byte[] registValue1 = (byte[])rkApp.GetValue(appname);
                            if (registValue1 != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                check = 1;
                            }
                            else
                            {

                            }
                        }
                    }
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue2 = (byte[])rkApp.GetValue(appname + ".lnk");

                            if (registvalue2 != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                                check = 1;
                            }
                            else
                            {

                            }
                        }
                    }
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run32", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue1 = (byte[])rkApp.GetValue(appname);
                            if (registvalue1 != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                                check = 1;
                            }
                            else
                            {
                                if (check == 1)
                                {
                                    rkApp.SetValue(appname, value);
                                    check = 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run", false))
                    {
                        if (rkApp != null)
                        {
                            byte[] registValue1 = (byte[])rkApp.GetValue(appname);
                            if (registValue1 != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                                check = 1;
                            }
                            else
                            {

                            }
                        }
                    }
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\StartupFolder", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue2 = (byte[])rkApp.GetValue(appname + ".lnk");

                            if (registvalue2 != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                                check = 1;
                            }
                            else
                            {

                            }
                        }
                    }
                    using (RegistryKey rkApp = rkOpenKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run32", true))
                    {
                        if (rkApp != null)
                        {
                            byte[] registvalue = (byte[])rkApp.GetValue(appname);
                            if (registvalue != null)
                            {
                                rkApp.DeleteValue(appname, false);
                                rkApp.SetValue(appname, value);
                                check = 1;
                            }
                            else
                            {

                            }
                        }
                    }

                }
                
                return check;
            }
            catch
            {
                return check = 0;
            }
        }
    }
}
