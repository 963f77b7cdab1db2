/*
 * Activates a licence key for this PC against a SQL Server database and mirrors the result in the
 * current user's registry. A click on the activation panel checks that name, email and key are
 * filled in and that a network is up, then activated looks up the key's state. An unused key goes
 * through activated2, which records the activation in three tables and writes the local values. An
 * activated key goes through reactived, which accepts only the PC whose Mac value was stored at
 * first activation. Each outcome is reported in an Activationmess dialog.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;




namespace zenteVo
{
    public partial class licenssKeyEnter : Window
    {
        string cpuInfo = "";
        /// <summary>
        /// The state written to GenerateLicense, Activation and the registry value Condition; it is
        /// the same text that activated tests for to choose reactivation.
        /// </summary>
        string status = "ACTIVATED";

        public licenssKeyEnter()
        {
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            
        }
       /// <summary>
       /// Opens a new connection from the Constrg connection string and closes it at the end. Any
       /// exception, including a failed connection, is caught here and only hides the progress
       /// label, so in that case no dialog appears.
       /// </summary>
       public void activated()
        {

            try
            {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
          
            System.Data.ConnectionState st;

                   st = con.State;
                    if (st == System.Data.ConnectionState.Open)
                    {
                    }
                    else
                    {
                        // A newly built connection starts Closed, so this branch is the one that
                        // runs.
                        con.Open();
                    }


                    // The key is passed as a parameter, so its text is sent as typed, with no
                    // quoting rules.
                    SqlCommand cmd=   new SqlCommand("select is_active from GenerateLicense Where Lecense_Key=@Lecense_Key", con);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                  
                    // Only the first matching row is read. A DBNull state turns into an empty
                    // string and so falls into the invalid-key branch.
                    string key = dt.Rows[0]["is_active"].ToString();  
                    // NOT IN USE starts a first activation and ACTIVATED a reactivation on the
                    // same PC. Any other state counts as invalid, and the window closes after the
                    // message.
                    if(key=="NOT IN USE")
                    {
                        this.activated2();
                    }
                        else if (key == "ACTIVATED")
                            {
                           
                            this.reactived();
                        }
                   else
                    {
                            Activationmess istaskwindow = new Activationmess();
                            string name = "Pls. enter valid license key";
                            istaskwindow.MyProperty = name;
                            istaskwindow.Owner = this;
                            istaskwindow.ShowDialog();
                            base.Close();

                    }
                }
                else
                {

                    // For an unknown key the field is cleared and the window stays open, so
                    // another key can be typed.
                    txtkey.Text = "";
                    lblmess.Visibility = System.Windows.Visibility.Hidden;

                    Activationmess istaskwindow = new Activationmess();
                    string name = "Pls. enter valid license key";
                    istaskwindow.MyProperty = name;
                    istaskwindow.Owner = this;
                    istaskwindow.ShowDialog();
                }

                con.Close();
            }
            catch { 

              
                lblmess.Visibility = System.Windows.Visibility.Hidden;
            }
}
        /// <summary>
        /// Runs the first activation for a key whose state was NOT IN USE. It reads the plan from
        /// GenerateLicense and then records the activation remotely and locally.
        /// </summary>
        public void activated2()
        {
                
            try
            {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
          
            System.Data.ConnectionState st;

                    st = con.State;
                    if (st == System.Data.ConnectionState.Open)
                    {
                    }
                    else
                    {
                        con.Open();
                    }
                  


                SqlCommand cmd = new SqlCommand("select SerialNo,PlanName,plandays,PlanPrice from GenerateLicense Where Lecense_Key=@Lecense_Key", con);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);

                if (dt.Rows.Count > 0)
                {


                    string serial = dt.Rows[0]["SerialNo"].ToString();
                    string plan = dt.Rows[0]["PlanName"].ToString();
                    string planprice = dt.Rows[0]["PlanPrice"].ToString();
                    // plandays must be text that Convert.ToInt32 accepts; otherwise the catch
                    // below reports a network problem.
                    int day = Convert.ToInt32(dt.Rows[0]["plandays"].ToString());
                    // Four steps run in order: the Activation row, the GenerateLicense state, the
                    // UserDetails row for this PC, then the registry. insert, update and
                    // Userdetailsupdate each catch their own errors and show a message, so a
                    // failing step does not stop the next ones. regeditInsert does not catch, so
                    // its failure lands in this method's catch.
                    insert(serial, day);
                    update(serial);
                   Userdetailsupdate(txtkey.Text, plan, planprice,day,txtname.Text,txtemail.Text);
                    this.regeditInsert(day);
                    Activationmess istaskwindow = new Activationmess();
                    string name = "Activated Successful";
                    istaskwindow.MyProperty = name;
                    istaskwindow.Owner = this;
                    istaskwindow.ShowDialog();
                    // Closes only after the success dialog has been dismissed, because ShowDialog
                    // blocks until then.
                    base.Close();

                }
                else
                {

                    lblmess.Visibility = System.Windows.Visibility.Hidden;
                    Activationmess istaskwindow = new Activationmess();
                    string name = "Pls. Enter valid license Key";
                    istaskwindow.MyProperty = name;
                    istaskwindow.Owner = this;
                    istaskwindow.ShowDialog();

                }

                dt = null;
                con.Close();
            }
            catch {

                // Any error here, including a missing Constrg entry or a bad plandays value, is
                // reported as a network problem.
                lblmess.Visibility = System.Windows.Visibility.Hidden;
                Activationmess istaskwindow = new Activationmess();
                string link = "Please Check your Network";
                istaskwindow.MyProperty = link;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();

            }
}

        /// <summary>
        /// Adds the Activation row that reactived later finds by key and compares against this PC's
        /// Mac value.
        /// </summary>
        public void insert(string serialno, int day)
        {
            try
            {
            RegistryKey keyInfo = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String mac_address = "Mac";
            // Reads the value named Mac from the same key. If it is missing, GetValue returns null
            // and ToString throws, which the catch reports as a network problem.
            string mac_id = keyInfo.GetValue(mac_address).ToString();

            DateTime today = DateTime.Now;
            today = today.AddDays(day);
            // The end date is today plus the plan's days; a 30-day plan ends 30 days from now. It
            // is stored as dd/MM/yyyy text, the form reactived parses back.
            string endday = today.ToString("dd/MM/yyyy");



            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
          
            System.Data.ConnectionState st;

                   st = con.State;
                    if (st == System.Data.ConnectionState.Open)
                    {
                    }
                    else
                    {
                        con.Open();
                    }

                    SqlCommand cmd = new SqlCommand("Insert into Activation(SerialNo,Lecense_Key,MAC_Id,Activate_date,EndDate,Name,EmailId,Is_Active)values(@SerialNo,@Lecense_Key,@MAC_Id,@Activate_date,@EndDate,@Name,@EmailId,@Is_Active)", con);
                   cmd.Parameters.AddWithValue("@SerialNo", serialno);
                    cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                    cmd.Parameters.AddWithValue("@MAC_Id", mac_id);
                    cmd.Parameters.AddWithValue("@Activate_date",DateTime.Now.ToString("dd/MM/yyyy"));
                    cmd.Parameters.AddWithValue("@EndDate",endday);
                    cmd.Parameters.AddWithValue("@Name", txtname.Text);
                    cmd.Parameters.AddWithValue("@EmailId", txtemail.Text);
                    // Takes the status field, so the new row reads ACTIVATED.
                    cmd.Parameters.AddWithValue("@Is_Active", status);
                    cmd.ExecuteNonQuery();
                    con.Close();
            }
            catch {
                lblmess.Visibility = System.Windows.Visibility.Hidden;
                Activationmess istaskwindow = new Activationmess();
                string link = "Please Check your Network";
                istaskwindow.MyProperty = link;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();

            }

        }

        /// <summary>
        /// Sets every GenerateLicense row with this serial number to ACTIVATED, so a later
        /// activated call for the same key takes the reactived path.
        /// </summary>
        public void update(string serialnum)
        {

            try
            {
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
          
            System.Data.ConnectionState st;

                   st = con.State;
                    if (st == System.Data.ConnectionState.Open)
                    {
                    }
                    else
                    {
                        con.Open();
                    }

                    SqlCommand cmd = new SqlCommand("update GenerateLicense set Is_Active=@Is_Active where SerialNo=@SerialNo", con);
                    cmd.Parameters.AddWithValue("@Is_Active", status);
                    cmd.Parameters.AddWithValue("@SerialNo", serialnum);
                 
                    cmd.ExecuteNonQuery();
                    con.Close();

            }
            catch {
                lblmess.Visibility = System.Windows.Visibility.Hidden;
                Activationmess istaskwindow = new Activationmess();
                string link = "Please Check your Network";
                istaskwindow.MyProperty = link;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();

            }
        }
       /// <summary>
       /// Updates the UserDetails row whose MAC_Address equals this PC's Mac registry value. If no
       /// row has that address, nothing changes and no error is raised.
       /// </summary>
       public void Userdetailsupdate(string lic,string planname,string planprice,int day,string name,string email)
        {
            try
            { 
            RegistryKey keyInfo = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String mac_address = "Mac";
            string mac_id = keyInfo.GetValue(mac_address).ToString();

            DateTime today = DateTime.Now;
            today = today.AddDays(day);
            // Worked out from its own DateTime.Now call, the same way insert computes the end
            // date.
            string endday = today.ToString("dd/MM/yyyy");



            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;

            System.Data.ConnectionState st;

                st = con.State;
                if (st == System.Data.ConnectionState.Open)
                {
                }
                else
                {
                    con.Open();
                }

                    SqlCommand cmd = new SqlCommand("update UserDetails set Status=@Status,Activate_Date=@Activate_Date,Activate_Time=@Activate_Time,License=@License,End_Date=@End_Date,PlanName=@PlanName,PlanPrice=@PlanPrice,Days=@Days,Name=@name,Email=@Email where MAC_Address=@MAC_Address", con);
                    cmd.Parameters.AddWithValue("@Status","Active");
                    // Activate_Date is written month first, while End_Date is day first like the
                    // dates in the other tables.
                    cmd.Parameters.AddWithValue("@Activate_Date",DateTime.Now.ToString("MM/dd/yyyy"));
                    // Uses a 12-hour clock with an AM or PM designator, for example 3:05:09 PM.
                    cmd.Parameters.AddWithValue("@Activate_Time", DateTime.Now.ToString("h:mm:ss tt"));
                    cmd.Parameters.AddWithValue("@License", lic);
                    cmd.Parameters.AddWithValue("@End_Date", endday);
                    cmd.Parameters.AddWithValue("@PlanName", planname);
                    cmd.Parameters.AddWithValue("@PlanPrice",planprice);
                    cmd.Parameters.AddWithValue("@Days", day);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@Email",email);
                    cmd.Parameters.AddWithValue("@MAC_Address", mac_id);


                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch
                {

                    // Unlike the other helpers, this catch leaves the progress label as it is.
                    Activationmess istaskwindow = new Activationmess();
                    string link = "Please Check your Network";
                    istaskwindow.MyProperty = link;
                    istaskwindow.Owner = this;
                    istaskwindow.ShowDialog();

                }

        }
        /// <summary>
        /// Replaces the three local values that licenseactivation reads: Condition, Install and
        /// Expire.
        /// </summary>
        public void regeditInsert(int day)
        {

            RegistryKey regedit = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            if (regedit == null)
            {
                // Creates the key if it is missing, so the read-only OpenSubKey below returns a
                // key and its GetValue call does not throw.
                RegistryKey regedit1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            }
            string keyInfo = "Condition";
            // Old values are removed only when Condition is present; DeleteValue with false does
            // not throw when a value is already gone.
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyInfo) != null)
            {

                RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                myKey.DeleteValue("Condition", false);
                myKey.DeleteValue("Install", false);
                myKey.DeleteValue("Expire", false);

            }
            // CreateSubKey opens the existing key for writing, so the values below can be set.
            RegistryKey keys = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String today, todayday;
            today = DateTime.Now.ToString("dd/MM/yyyy");

            // Expire is today plus the plan's days, in the dd/MM/yyyy form that licenseactivation
            // parses.
            todayday = DateTime.Now.AddDays(day).ToString("dd/MM/yyyy");
            keys.SetValue("Condition", status);
            keys.SetValue("Install", today);
            keys.SetValue("Expire", todayday);
        }
        /// <summary>
        /// Restores the local values on the PC that first activated the key. It uses the end date
        /// recorded in Activation rather than a new one, so reactivating does not extend the plan.
        /// </summary>
        public void reactived()
        {


            try
            {
            SqlConnection con = null;
            con = new SqlConnection();
            con.ConnectionString = ConfigurationManager.ConnectionStrings["Constrg"].ConnectionString;
            con.Open();
            RegistryKey keyInfo = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
            String mac_address = "Mac";
            // The Mac value must exist; if it is missing, the catch shows the network message.
            string mac_id = keyInfo.GetValue(mac_address).ToString();
          

            System.Data.ConnectionState st;

                   st = con.State;
                    if (st == System.Data.ConnectionState.Open)
                    {
                    }
                    else
                    {
                        con.Open();
                    }


                    SqlCommand cmd = new SqlCommand("select MAC_Id,EndDate from Activation Where Lecense_Key=@Lecense_Key", con);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);

                // When no Activation row exists for the key, no dialog is shown and the window
                // stays open.
                if (dt.Rows.Count > 0)
                {
                    
                    string mac = dt.Rows[0]["MAC_Id"].ToString();
                    // Only the first Activation row for the key is compared; a different Mac value
                    // ends in the not-registered message.
                    if (mac == mac_id)
                    {
                       

                        string currentdate = DateTime.Now.ToString("dd/MM/yyyy");
                        string end_date = dt.Rows[0]["EndDate"].ToString();
                        DateTime date1 = DateTime.ParseExact(currentdate, "dd/MM/yyyy", null);
                        // Both dates parse to midnight, so the difference is whole days. An end
                        // date five days ago gives -5 and the expired message, while the end day
                        // itself gives 0 and still reactivates.
                        DateTime date2 = DateTime.ParseExact(end_date, "dd/MM/yyyy", null);
                        TimeSpan difference = date2 - date1;
                        string Finaldate = difference.TotalDays.ToString();
                        int Datecount = int.Parse(Finaldate);
                        if (0 > Datecount)
                        {
                            Activationmess istaskwindow = new Activationmess();
                            string name = "Your license key has expired";
                            istaskwindow.MyProperty = name;
                            istaskwindow.Owner = this;
                            istaskwindow.ShowDialog();
                        }
                        else
                        {
                            RegistryKey regedit = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            if (regedit == null)
                            {
                                RegistryKey regedit1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            }
                            string keyInfo2 = "Condition";
                            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyInfo2) != null)
                            {

                                RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                myKey.DeleteValue("Condition", false);
                                myKey.DeleteValue("Install", false);
                                myKey.DeleteValue("Expire", false);

                            }
                            // Opened writable; the key exists here because of the creation step
                            // above.
                            RegistryKey keys = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            String today;
                            today = DateTime.Now.ToString("dd/MM/yyyy");

                            keys.SetValue("Condition", status);
                            keys.SetValue("Install", today);
                            // Expire takes the server's end date unchanged, so the days left match
                            // the original plan.
                            keys.SetValue("Expire", end_date);
                            Activationmess istaskwindow = new Activationmess();
                            string name = "Activated Successful";
                            istaskwindow.MyProperty = name;
                            istaskwindow.Owner = this;
                            istaskwindow.ShowDialog();
                            base.Close();
                        
                    }
                    }
                    else
                    {
                      
                        Activationmess istaskwindow = new Activationmess();
                        string name = "Not registered this PC";
                        istaskwindow.MyProperty = name;
                        istaskwindow.Owner = this;
                        istaskwindow.ShowDialog();
                    }
                }
                   
                con.Close();
            }
            catch {
                Activationmess istaskwindow = new Activationmess();
                string link = "Please Check your Network";
                istaskwindow.MyProperty = link;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();

            }
}

        private void Close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }

        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            if(e.LeftButton==MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void txtContent_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Reads only the first processor's ID into cpuInfo and returns the cached value on later
        /// calls.
        /// </summary>
        private string getCPUID()
        {
            ManagementClass mc = new ManagementClass("win32_processor");

            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }

        /// <summary>
        /// Checks name, then email, then key, and stops at the first empty one with its own
        /// message. Only when all three are filled in and a network interface is up does it show
        /// the progress label and start activated.
        /// </summary>
        private void Activationpanel_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // An empty name and email are tested with ==, so a null Text is not treated as empty
            // there, unlike the key.
            if(txtname.Text=="")
            {
                Activationmess istaskwindow = new Activationmess();
                string name = "Pls. Enter Your Name";
                istaskwindow.MyProperty = name;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();
            }
            else if(txtemail.Text=="")
            {
                Activationmess istaskwindow = new Activationmess();
                string name = "Pls. Enter Your Email Address";
                istaskwindow.MyProperty = name;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();
            }
            else if(string.IsNullOrEmpty(txtkey.Text))
            {
                Activationmess istaskwindow = new Activationmess();
                string name = "Pls. Enter Your license Key";
                istaskwindow.MyProperty = name;
                istaskwindow.Owner = this;
                istaskwindow.ShowDialog();
            }
            else
            {
                // GetIsNetworkAvailable only reports that some interface is up, not that the
                // database can be reached; connection failures are handled inside activated.
                if(System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    try
                    {
                        // The label is shown before the database work starts, and the failure
                        // paths in activated and activated2 hide it again.
                        lblmess.Visibility = System.Windows.Visibility.Visible;
                        activated();

                    }
                    catch { }
                }
                else
                {
                    Activationmess istaskwindow = new Activationmess();
                    string name = "Pls. Check Internet Connection";
                    istaskwindow.MyProperty = name;
                    istaskwindow.Owner = this;
                    istaskwindow.ShowDialog();
                }
              
            }
        }
    }
}
