/*
 * Collects a name, email and mobile number for a trial registration, checks them, and records the
 * trial in a SQL Server UserDetails table and under a per-user Protection registry key.
 * Submit_Click drives the flow using the machine's stored Mac registry value. If that value
 * already has a UserDetails row, UsertailgetDB refreshes the expiry and details. Otherwise
 * gettrail_days and then phonenumbercountrywise run before a new row is inserted. Trial length
 * comes from a Trial_Data row for the country found from the public IP through GetIPAddress and
 * GetLocation, and falls back to 15 days. The two phone methods copy that country's numbers, or
 * the "General" ones, from the server into a local SQLite file, and the fields countryname1 and
 * daynew carry gettrail_days' results into the steps after it.
 */
using zenteVo.Class;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Trailfrom.xaml
    /// </summary>
    public partial class Trailfrom : Window
    {
        /// <summary>
        /// Country name that gettrail_days resolves and phonenumbercountrywise reads. The value "0"
        /// means no country was found, and it sends the phone sync to the "General" rows.
        /// UsertailgetDB declares a local with the same name, so it never touches this field.
        /// </summary>
        private string countryname1 = "0";
        /// <summary>
        /// Trial length in days, stored as text. gettrail_days writes it and Submit_Click parses it
        /// to build the end date. If gettrail_days fails before setting it, it stays "0", and the
        /// end date becomes today.
        /// </summary>
        private string daynew = "0";
        public Trailfrom()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clicking the close element shuts the window without writing to the registry or the
        /// database.
        /// </summary>
        private void leftmenuclose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// textBox1 is a hint overlay for txtname. It reappears only when the field is left empty,
        /// so it never covers typed text.
        /// </summary>
        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtname.Text))
            {
                textBox1.Visibility = Visibility.Visible;
            }
            else
            {
                txtname.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hides the name hint as soon as the field takes focus, so it does not sit over the caret.
        /// </summary>
        private void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox1.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Same hint pattern as the name field, with textBox2 over the email field.
        /// </summary>
        private void textBox21_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox2.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the email hint again only when txtemail was left empty.
        /// </summary>
        private void textBox21_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtemail.Text))
            {
                textBox2.Visibility = Visibility.Visible;
            }
            else
            {
                txtemail.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same hint pattern, with textBox3 over txtkey, which Submit_Click checks as the mobile
        /// number.
        /// </summary>
        private void textBox31_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox3.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the mobile hint again only when txtkey was left empty.
        /// </summary>
        private void textBox31_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtkey.Text))
            {
                textBox3.Visibility = Visibility.Visible;
            }
            else
            {
                txtkey.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Cancel closes the window without any registry or database writes.
        /// </summary>
        private void Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Input filter for typed text. The pattern matches any run of characters other than digits
        /// and '+', and setting Handled drops that keystroke. For example, "7" and "+" get through,
        /// while "a" or "-" are rejected.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9+]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Validates the form, then either refreshes an existing UserDetails row for this machine
        /// or inserts a new trial row. The window closes once the database path finishes.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            // The whole handler runs inside one try. Any exception, such as a missing registry
            // value or an unreachable server, is swallowed, and the window stays open with no
            // message.
            try
            {
                // The checks run in a fixed order and stop at the first failure, each showing a
                // localized string that SetLanguageDictionary merged into Resources. Empty fields
                // are checked first, then the network, then the email format, then the phone
                // length.
                if (txtname.Text == "")
                {
                    String Message = this.Resources["txtMessageName"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else if (txtemail.Text == "")
                {
                    String Message = this.Resources["txtMessageEmail"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else if (txtkey.Text == "")
                {
                    String Message = this.Resources["txtMessageMobile"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    String Message = this.Resources["txtMessageInternet"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else if (!ClassValidation.IsValidMailAddress1(txtemail.Text))
                {
                    String Message = this.Resources["waringMessageemail"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else if (txtkey.Text.Length < 10)
                {
                    String Message = this.Resources["waringMessagephone"] as String;
                    Notificationpopup notificationpopup = new Notificationpopup(Message);
                    notificationpopup.Show();
                }
                else
                {
                    // CreateSubKey opens the key for writing and creates it if absent, so later
                    // OpenSubKey calls in gettrail_days and below find it.
                    RegistryKey Rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                    string MAC_Address12 = "Mac";
                    // The Mac value must already exist. If it is absent, GetValue returns null,
                    // ToString throws, and the handler ends in the outer catch.
                    string MAc12 = Rk.GetValue(MAC_Address12).ToString();

                    // The connection from ClassCon.Connection may already be open, so it is opened
                    // only when its state says otherwise.
                    SqlConnection con = ClassCon.Connection();
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }

                    // Rows are sorted newest first by Slno, so Rows[0] below is the latest
                    // registration for this MAC value.
                    SqlCommand cmd = new SqlCommand("select * FROM UserDetails Where MAC_Address=@MAC_Address order by Slno desc", con);
                    cmd.Parameters.AddWithValue("@MAC_Address", MAc12);
                    SqlDataAdapter da1 = new SqlDataAdapter(cmd);
                    DataTable dt1 = new DataTable();
                    da1.Fill(dt1);
                    // A matching row means this machine registered before. Only the details and
                    // expiry are refreshed, and the original Installation_Date is kept as the base
                    // for the new expiry.
                    if (dt1.Rows.Count > 0)
                    {
                        string installdate = dt1.Rows[0]["Installation_Date"].ToString();
                        UsertailgetDB(installdate, MAc12);


                    }
                    else
                    {
                        // No row exists for this MAC value, so this is a first registration on the
                        // machine.
                        RegistryKey  Rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                        string Trailmess = "Trialmess1";
                        string mac1 = "Mac";
                        string Installsend1 = "off";
                        string Trailcon = Rk1.GetValue(Trailmess).ToString();
                        string MAc_1 = Rk1.GetValue(mac1).ToString();
                        // A new row is inserted only when Trialmess1 holds exactly "off". Any
                        // other value skips straight to Close with nothing written, and a missing
                        // value throws into the outer catch.
                        if (Trailcon == Installsend1)
                        {
                            // Order matters here. gettrail_days sets daynew and countryname1, and
                            // phonenumbercountrywise and the parse below read them.
                            gettrail_days();
                            phonenumbercountrywise();
                            // A non-numeric Days value from Trial_Data makes this parse throw,
                            // which ends the handler in the outer catch before any insert.
                            int d = int.Parse(daynew);
                        
                            DateTime s = DateTime.Now;
                            s = s.AddDays(d);
                            // The '/' in a custom format is replaced by the current culture's date
                            // separator, so this text may contain '-' or '.'. UsertailgetDB splits
                            // on all three for that reason. With Days at 30, End_Date is 30 days
                            // after today.
                            string cuedate = s.ToString("dd/MM/yyyy");

                            string ipaddress1 = "0";
                            string Address1 = "0";
                            // The location is looked up a second time here, separately from
                            // gettrail_days. Failures are caught so the insert still runs with the
                            // defaults above.
                            try
                            {
                                string ipadd11 = GetIPAddress();
                                // GetIPAddress returns "0" on failure, and the country is then
                                // recorded as "General". If the IP is known but GetLocation fails,
                                // Address1 takes GetLocation's "0".
                                if (ipadd11 != "0")
                                {
                                    ipaddress1 = GetLocation(ipadd11);
                                    Address1 = ipaddress1.ToString();
                                }
                                else
                                {
                                    Address1 = "General";
                                }
                            }
                            catch
                            {

                            }
                            // A separate connection is used for the insert, with the same
                            // open-if-not-open check.
                            SqlConnection con10 = ClassCon.Connection();
                            if (con10.State != ConnectionState.Open)
                            {
                                con10.Open();
                            }

                            // The new trial row gets Status "Inactive" and the literal "Trial" in
                            // several columns. It also takes the end date computed from daynew.
                            SqlCommand cmd101 = new SqlCommand("Insert into UserDetails(MAC_Address,Status,Installation_Date,Installation_Time," +
                                "Activate_Date,country,License,End_Date,PlanName,PlanPrice,Days,Name,Email)values(@MAC_Address,@Status," +
                                "@Installation_Date,@Installation_Time,@Activate_Date,@country,@License,@End_Date,@PlanName,@PlanPrice,@Days,@Name,@Email)", con10);
                            if (MAc_1 != null)
                            {
                                cmd101.Parameters.AddWithValue("@MAC_Address", MAc_1);
                            }
                            else
                            {
                                cmd101.Parameters.AddWithValue("@MAC_Address", MAc_1);
                            }
                            cmd101.Parameters.AddWithValue("@Status", "Inactive");
                            // The install date uses the same dd/MM/yyyy pattern as End_Date, so
                            // its separator also follows the current culture.
                            cmd101.Parameters.AddWithValue("@Installation_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                            cmd101.Parameters.AddWithValue("@Installation_Time", "0");
                            cmd101.Parameters.AddWithValue("@Activate_Date", "Trial");
                            cmd101.Parameters.AddWithValue("@country", Address1.ToString());
                            cmd101.Parameters.AddWithValue("@License", "Trial");
                            cmd101.Parameters.AddWithValue("@End_Date", cuedate);
                            cmd101.Parameters.AddWithValue("@PlanName", "Trial");
                            // PlanPrice receives the mobile text from txtkey. UsertailgetDB writes
                            // this column the same way, so the two paths stay consistent.
                            cmd101.Parameters.AddWithValue("@PlanPrice", txtkey.Text);
                            cmd101.Parameters.AddWithValue("@Days", "Trial");
                            cmd101.Parameters.AddWithValue("@Name", txtname.Text);
                            cmd101.Parameters.AddWithValue("@Email", txtemail.Text);
                            // The insert runs before the registry flags below change. A failure
                            // here leaves Trialmess1 unchanged and sends control to the outer
                            // catch.
                            cmd101.ExecuteNonQuery();

                            // Installsend ends as "on" after this. DeleteValue with false does not
                            // throw when the value is missing.
                            Rk1.DeleteValue("Installsend", false);
                            Rk1.SetValue("Installsend", "on");
                            con10.Close();

                            string Does = "Trialmess1";
                            // OpenSubKey without the writable flag gives a read-only handle, so a
                            // second, writable handle is opened before DeleteValue. Once
                            // Trialmess1 is removed, the check above no longer sees "off" on a
                            // later pass.
                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Does) != null)
                            {
                                RegistryKey Rk2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                Rk2.DeleteValue("Trialmess1", false);
                            }
                            else
                            {
                            }

                            string Destination2 = "UserName";
                            // gettrail_days wrote UserName moments earlier, so this branch
                            // normally runs and rewrites the three user values from the form.
                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Destination2) != null)
                            {
                                RegistryKey Rk2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                Rk2.DeleteValue("UserName", false);
                                Rk2.DeleteValue("Useremail", false);
                                Rk2.DeleteValue("Usermobil", false);
                                Rk1.SetValue("UserName", txtname.Text);
                                Rk1.SetValue("Useremail", txtemail.Text);
                                Rk1.SetValue("Usermobil", txtkey.Text);
                            }
                            else
                            {
                            }

                        }
                    }
                    // Close runs after either branch, including when Trialmess1 was not "off" and
                    // nothing was written.
                    this.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refreshes a machine already in UserDetails. It resolves the country and picks the trial
        /// days from Trial_Data, or 15 when none is found. The expiry is counted from the stored
        /// install date, not from today, and then written to the registry and to every UserDetails
        /// row for this MAC value. Finally it syncs phone numbers, and all exceptions are
        /// swallowed.
        /// </summary>
        public void UsertailgetDB(string installdate, string mac)
        {

            try
            {
                string ipaddress1 = "0";
                // This local hides the field of the same name, so the field keeps whatever
                // gettrail_days last set.
                string countryname1 = "0";
                string ipadd11 = GetIPAddress();
                if (ipadd11 != "0")
                {


                    ipaddress1 = GetLocation(ipadd11);
                    countryname1 = ipaddress1.ToString();
                }
                // ipaddress1 stays "0" when either the IP or the location lookup fails. Control
                // then goes to the final branch with a 15-day "General" trial.
                if (ipaddress1 != "0")
                {
                    SqlConnection con = ClassCon.Connection();
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }
                    SqlCommand cmd = new SqlCommand("select Days from Trial_Data Where Country_Name=@Country_Name", con);
                    cmd.Parameters.AddWithValue("@Country_Name", countryname1.ToString());
                    SqlDataAdapter da1 = new SqlDataAdapter(cmd);
                    DataTable dt1 = new DataTable();
                    da1.Fill(dt1);
                    // The resolved country has its own Trial_Data row, and its Days value sets the
                    // trial length.
                    if (dt1.Rows.Count > 0)
                    {
                        // If parsing or the update fails after the registry writes below, the
                        // registry shows the new expiry while UserDetails keeps the old one, and
                        // nothing is reported.
                        try
                        {

                            string day = dt1.Rows[0]["Days"].ToString();

                            // A non-numeric Days value throws here and lands in the inner catch,
                            // before any registry write.
                            int d = int.Parse(day);

                            String dateStr = installdate;  // Store date here in DD-MM-YYYY format in your database.
                            // The split accepts '-', '/' and '.' because the stored text carries
                            // whatever date separator the culture produced when the row was
                            // inserted.
                            string[] dates = dateStr.Split('-', '/', '.'); //Split date.

                            // The parts are reordered from day/month/year to month/day/year
                            // because the invariant culture reads the month first. For example,
                            // stored 28/02 of a non-leap year becomes "02/28/…", and adding 15
                            // days gives 15/03. Fewer than three parts throws an index error,
                            // which is caught.
                            DateTime date1 = Convert.ToDateTime(dates[1] + "/" + dates[0] + "/" + dates[2], CultureInfo.InvariantCulture);
                            DateTime cuddentdatee = date1.AddDays(d);
                            string Modsdate = cuddentdatee.ToString("MM");
                            string Newdate = cuddentdatee.ToString("dd");
                            string y = cuddentdatee.ToString("yyyy");
                            // The result is rebuilt with a literal '/', so Expire here is always
                            // dd/MM/yyyy whatever the culture is.
                            string cuedate = Newdate.ToString() + "/" + Modsdate.ToString() + "/" + y.ToString();
                            // The registry now mirrors the server row. Condition, Expire, the
                            // original Install date, the country and the form's user details are
                            // all overwritten.
                            RegistryKey Rk2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                            Rk2.SetValue("Condition", "Trial");
                            Rk2.SetValue("Expire", cuedate);
                            Rk2.SetValue("Install", installdate);
                            Rk2.SetValue("Country", ipaddress1);
                            Rk2.SetValue("UserName", txtname.Text);
                            Rk2.SetValue("Useremail", txtemail.Text);
                            Rk2.SetValue("Usermobil", txtkey.Text);
                            // Installsend is deleted and rewritten so it ends as "on".
                            Rk2.DeleteValue("Installsend", false);
                            Rk2.SetValue("Installsend", "on");

                            string Trailmess = "Trialmess1";
                            // Reopened writable because the handle used for the probe is
                            // read-only.
                            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Trailmess) != null)
                            {
                                RegistryKey Rk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                Rk3.DeleteValue("Trialmess1", false);
                            }
                            else
                            {
                            }
                            // Phone numbers for the resolved country are synced. If the server has
                            // none for it, the method falls back to "General" itself.
                            phonenumbercountrywise2(ipaddress1);
                            SqlConnection con2 = ClassCon.Connection();
                            if (con2.State != ConnectionState.Open)
                            {
                                con2.Open();
                            }

                            // The WHERE clause matches every row with this MAC value, not only the
                            // newest one read in Submit_Click.
                            SqlCommand cmd261 = new SqlCommand("update UserDetails set Name=@name,Email=@Email,PlanPrice=@PlanPrice,country=@country,End_Date=@enddate where MAC_Address=@MAC_Address", con2);
                            cmd261.Parameters.AddWithValue("@name", txtname.Text);
                            cmd261.Parameters.AddWithValue("@Email", txtemail.Text);
                            cmd261.Parameters.AddWithValue("@PlanPrice", txtkey.Text);
                            cmd261.Parameters.AddWithValue("@enddate", cuedate);
                            // countryname1 holds the same name as ipaddress1, copied from it when
                            // the location was resolved.
                            cmd261.Parameters.AddWithValue("@country", countryname1.ToString());
                            cmd261.Parameters.AddWithValue("@MAC_Address", mac);

                            cmd261.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                    else
                    {
                        // The country is known but has no Trial_Data row. The trial is a fixed 15
                        // days, and the registry records "General" as the country.
                        int day1 = 15;
                        String dateStr = installdate;  // Store date here in DD-MM-YYYY format in your database.
                        string[] dates = dateStr.Split('-', '/', '.'); //Split date.

                        // Same day/month reordering as above. For example, 20/01 plus 15 days
                        // becomes 04/02.
                        DateTime date1 = Convert.ToDateTime(dates[1] + "/" + dates[0] + "/" + dates[2], CultureInfo.InvariantCulture);
                        DateTime cuddentdatee = date1.AddDays(day1);
                        string Modsdate = cuddentdatee.ToString("MM");
                        string Newdate = cuddentdatee.ToString("dd");
                        string y = cuddentdatee.ToString("yyyy");
                        string cuedate = Newdate.ToString() + "/" + Modsdate.ToString() + "/" + y.ToString();
                        RegistryKey Rk2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        Rk2.SetValue("Condition", "Trial");
                        Rk2.SetValue("Expire", cuedate);
                        Rk2.SetValue("Install", installdate);
                        Rk2.SetValue("Country", "General");
                        Rk2.SetValue("UserName", txtname.Text);
                        Rk2.SetValue("Useremail", txtemail.Text);
                        Rk2.SetValue("Usermobil", txtkey.Text);
                        Rk2.DeleteValue("Installsend", false);
                        Rk2.SetValue("Installsend", "on");

                        string Trailmess = "Trialmess1";
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Trailmess) != null)
                        {
                            RegistryKey Rk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            Rk3.DeleteValue("Trialmess1", false);
                            // Installsend is deleted here along with Trialmess1, so the next two
                            // lines set it back, and it ends as "on" either way.
                            Rk3.DeleteValue("Installsend", false);
                        }
                        else
                        {
                        }
                        RegistryKey Rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        Rk1.SetValue("Installsend", "on");


                        SqlConnection con2 = ClassCon.Connection();
                        if (con2.State != ConnectionState.Open)
                        {
                            con2.Open();
                        }

                        SqlCommand cmd261 = new SqlCommand("update UserDetails set Name=@name,Email=@Email,PlanPrice=@PlanPrice,country=@country,End_Date=@enddate where MAC_Address=@MAC_Address", con2);
                        cmd261.Parameters.AddWithValue("@name", txtname.Text);
                        cmd261.Parameters.AddWithValue("@Email", txtemail.Text);
                        cmd261.Parameters.AddWithValue("@PlanPrice", txtkey.Text);
                        cmd261.Parameters.AddWithValue("@enddate", cuedate);
                        // This branch runs only when ipaddress1 is not "0", so UserDetails gets
                        // the resolved country name even though the registry says "General".
                        if (ipaddress1 == "0")
                        {
                            cmd261.Parameters.AddWithValue("@country", "General");
                        }
                        else
                        {
                            cmd261.Parameters.AddWithValue("@country", countryname1.ToString());
                        }
                        cmd261.Parameters.AddWithValue("@MAC_Address", mac);
                        cmd261.ExecuteNonQuery();

                        // Passing "0" makes the phone sync skip the country lookup and copy the
                        // "General" numbers.
                        phonenumbercountrywise2("0");

                    }
                }
                else
                {
                    // No country could be resolved. The trial is 15 days from the stored install
                    // date, with "General" in both the registry and UserDetails.
                    int day1 = 15;

                    String dateStr = installdate;  // Store date here in DD-MM-YYYY format in your database.
                    string[] dates = dateStr.Split('-', '/', '.'); //Split date.

                    // Same month-first reordering and invariant parse as the other branches.
                    DateTime date1 = Convert.ToDateTime(dates[1] + "/" + dates[0] + "/" + dates[2], CultureInfo.InvariantCulture);
                    DateTime cuddentdatee = date1.AddDays(day1);
                    string Modsdate = cuddentdatee.ToString("MM");
                    string Newdate = cuddentdatee.ToString("dd");
                    string y = cuddentdatee.ToString("yyyy");
                    string cuedate = Newdate.ToString() + "/" + Modsdate.ToString() + "/" + y.ToString();
                    RegistryKey Rk2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    Rk2.SetValue("Condition", "Trial");
                    Rk2.SetValue("Expire", cuedate);
                    Rk2.SetValue("Install", installdate);
                    Rk2.SetValue("Country", "General");
                    Rk2.SetValue("UserName", txtname.Text);
                    Rk2.SetValue("Useremail", txtemail.Text);
                    Rk2.SetValue("Usermobil", txtkey.Text);
                    Rk2.DeleteValue("Installsend", false);
                    Rk2.SetValue("Installsend", "on");

                    string Trailmess = "Trialmess1";
                    // Same probe and writable reopen as above, followed by restoring Installsend
                    // to "on".
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Trailmess) != null)
                    {
                        RegistryKey Rk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        Rk3.DeleteValue("Trialmess1", false);
                        Rk3.DeleteValue("Installsend", false);
                    }
                    else
                    {
                    }
                    RegistryKey Rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    Rk1.SetValue("Installsend", "on");

                    SqlConnection con2 = ClassCon.Connection();
                    if (con2.State != ConnectionState.Open)
                    {
                        con2.Open();
                    }

                    SqlCommand cmd261 = new SqlCommand("update UserDetails set Name=@name,Email=@Email,PlanPrice=@PlanPrice,country=@country,End_Date=@enddate where MAC_Address=@MAC_Address", con2);
                    cmd261.Parameters.AddWithValue("@name", txtname.Text);
                    cmd261.Parameters.AddWithValue("@Email", txtemail.Text);
                    cmd261.Parameters.AddWithValue("@PlanPrice", txtkey.Text);
                    cmd261.Parameters.AddWithValue("@enddate", cuedate);
                    cmd261.Parameters.AddWithValue("@country", "General");
                    cmd261.Parameters.AddWithValue("@MAC_Address", mac);


                    cmd261.ExecuteNonQuery();

                    // With no country known, only the "General" phone numbers are synced.
                    phonenumbercountrywise2("0");
                }


            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// Copies phone numbers from the server table phoneDetails1 into the local SQLite
        /// phoneDetails table for the given country. It uses "General" when conName is "0" or the
        /// server has no rows for that country. Unlike the other methods here, it shows the
        /// exception message in a box.
        /// </summary>
        public void phonenumbercountrywise2(string conName)
        {
            try
            {
                // The value 1 means the country's rows were handled. The value 2 selects the
                // "General" fallback below.
                int numberairways = 1;

                // The server connection is opened up front and serves the country query.
                SqlConnection con12 = ClassCon.Connection();
                if (con12.State != ConnectionState.Open)
                {
                    con12.Open();
                }
                if (conName != "0")
                {
                    // Server rows for the requested country. Each one is matched into the local
                    // table by country and slno.
                    SqlCommand cmdnew2 = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con12);
                    cmdnew2.Parameters.AddWithValue("@country", conName.ToString());
                    SqlDataAdapter danew2 = new SqlDataAdapter(cmdnew2);
                    DataTable dtnew2 = new DataTable();
                    danew2.Fill(dtnew2);
                    if (dtnew2.Rows.Count > 0)
                    {
                        // Each server row opens its own SQLite connection to the fixed local file.
                        foreach (DataRow dr in dtnew2.Rows)
                        {
                            string slno = dr["slno"].ToString();
                            string number = dr["phoneNumber"].ToString();
                            string country11 = dr["country"].ToString();
                            using (var sqlite12 =
                    new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"))
                                )
                            {

                                sqlite12.Open();


                                SQLiteCommand cmd = new SQLiteCommand(sqlite12);
                                // The number of local rows for this country decides between
                                // updating and inserting.
                                cmd.CommandText = "select count(slno) from phoneDetails where country=@country;";
                                cmd.Parameters.AddWithValue("@country", country11.ToString());
                                cmd.CommandType = CommandType.Text;

                                int count = 0;

                                count = Convert.ToInt32(cmd.ExecuteScalar());

                                // When local rows exist, each local number that differs from the
                                // server number triggers an update of the row whose slno equals
                                // the server row's slno. For example, server slno 4 with "111" and
                                // a local reading of "222" set row 4 to "111".
                                if (count > 0)
                                {
                                    using (SQLiteConnection con34 = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;")))
                                    {
                                        if (con34.State == ConnectionState.Open)
                                        {
                                        }
                                        else
                                        {
                                            con34.Open();
                                        }
                                        using (var cmd1 = con34.CreateCommand())
                                        {
                                            cmd1.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                            cmd1.Parameters.AddWithValue("@country", country11.ToString());
                                            using (SQLiteDataReader dr1 = cmd1.ExecuteReader())
                                            {

                                                while (dr1.Read())
                                                {
                                                    // The cast assumes the local phoneNumber column
                                                    // holds text. Any other type throws into the catch,
                                                    // which shows the message.
                                                    string phonenumber = (string)dr1["phoneNumber"];
                                                    if (number == phonenumber)
                                                    {

                                                    }
                                                    else
                                                    {

                                                        SQLiteCommand cmd121 = new SQLiteCommand(con34);
                                                        cmd121.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                                        cmd121.Parameters.AddWithValue("@phoneNumber", number);
                                                        cmd121.Parameters.AddWithValue("@slno", slno);

                                                        cmd121.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }
                                        con34.Close();
                                    }
                                }
                                else
                                {
                                    // With no local rows for the country, the server row is copied
                                    // as it is, keeping its slno, number and country.
                                    SQLiteConnection connect = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"));
                                    connect.Open();
                                    string commandText = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                    SQLiteCommand com = new SQLiteCommand(commandText, connect);
                                    com.Parameters.AddWithValue("@slno", slno);
                                    com.Parameters.AddWithValue("@phoneNumber", number);
                                    com.Parameters.AddWithValue("@country", country11);
                                    com.ExecuteNonQuery();

                                    connect.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                        numberairways = 2;
                    }
                }
                else
                {
                    numberairways = 2;
                }

                // Fallback to the rows stored under "General" on the server.
                if (numberairways == 2)
                {

                    string country12 = "General";
                    SqlConnection con100 = ClassCon.Connection();
                    if (con12.State != ConnectionState.Open)
                    {
                        con12.Open();
                    }

                    // SqlDataAdapter.Fill opens con100 itself if it is closed and closes it again
                    // afterwards.
                    SqlCommand cmdnew1 = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con100);
                    cmdnew1.Parameters.AddWithValue("@country", country12.ToString());
                    SqlDataAdapter danew1 = new SqlDataAdapter(cmdnew1);
                    DataTable dtnew1 = new DataTable();
                    danew1.Fill(dtnew1);
                    if (dtnew1.Rows.Count > 0)
                    {
                        // Same update-or-insert rule as above. country11 comes from the row, so
                        // local rows are matched under "General".
                        foreach (DataRow dr in dtnew1.Rows)
                        {
                            string slno1 = dr["slno"].ToString();
                            string number11 = dr["phoneNumber"].ToString();
                            string country11 = dr["country"].ToString();
                            using (var sqlite11 =
                    new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"))
                                )
                            {

                                sqlite11.Open();


                                SQLiteCommand cmd = new SQLiteCommand(sqlite11);
                                cmd.CommandText = "select count(slno) from phoneDetails where country=@country;";
                                cmd.Parameters.AddWithValue("@country", country11.ToString());
                                cmd.CommandType = CommandType.Text;

                                int count = 0;

                                count = Convert.ToInt32(cmd.ExecuteScalar());

                                if (count > 0)
                                {
                                    using (SQLiteConnection con31 = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;")))
                                    {
                                        if (con31.State == ConnectionState.Open)
                                        {
                                        }
                                        else
                                        {
                                            con31.Open();
                                        }
                                        using (var cmd11 = con31.CreateCommand())
                                        {
                                            cmd11.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                            cmd11.Parameters.AddWithValue("@country", country11.ToString());
                                            using (SQLiteDataReader dr1 = cmd11.ExecuteReader())
                                            {

                                                while (dr1.Read())
                                                {
                                                    string phonenumber = (string)dr1["phoneNumber"];
                                                    if (number11 == phonenumber)
                                                    {

                                                    }
                                                    else
                                                    {

                                                        SQLiteCommand cmd21 = new SQLiteCommand(con31);
                                                        cmd21.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                                        cmd21.Parameters.AddWithValue("@phoneNumber", number11);
                                                        cmd21.Parameters.AddWithValue("@slno", slno1);

                                                        cmd21.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }
                                        con31.Close();
                                    }
                                }
                                else
                                {
                                    SQLiteConnection connect = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"));
                                    connect.Open();
                                    string commandText = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                    SQLiteCommand com = new SQLiteCommand(commandText, connect);
                                    com.Parameters.AddWithValue("@slno", slno1);
                                    com.Parameters.AddWithValue("@phoneNumber", number11);
                                    com.Parameters.AddWithValue("@country", country11);
                                    com.ExecuteNonQuery();

                                    connect.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are shown to the user here, while the other methods in this window
                // swallow theirs.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Chooses the trial length for a first registration. It uses the resolved country's
        /// Trial_Data Days, or 15 when the country or its row is missing, and stores it in daynew.
        /// It then rewrites the registry trial values from today and records countryname1 for
        /// phonenumbercountrywise.
        /// </summary>
        public void gettrail_days()
        {
            try
            {
                string ipaddress1 = "0";
                string dayss = "0";
                string ipadd11 = GetIPAddress();
                if (ipadd11 != "0")
                {
                    ipaddress1 = GetLocation(ipadd11);
                    // Sets the field that phonenumbercountrywise reads next in Submit_Click.
                    countryname1 = ipaddress1.ToString();
                }
                if (ipaddress1 != "0")
                {
                    SqlConnection con = ClassCon.Connection();
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }
                    SqlCommand cmd = new SqlCommand("select Days from Trial_Data Where Country_Name=@Country_Name", con);
                    cmd.Parameters.AddWithValue("@Country_Name", ipaddress1.ToString());
                    SqlDataAdapter da1 = new SqlDataAdapter(cmd);
                    DataTable dt1 = new DataTable();
                    da1.Fill(dt1);
                    // A Trial_Data row for the country supplies the length. Otherwise it defaults
                    // to 15 days.
                    if (dt1.Rows.Count > 0)
                    {
                        dayss = dt1.Rows[0]["Days"].ToString();
                        daynew = dayss;
                    }
                    else
                    {
                        dayss = "15";
                        daynew = dayss;
                    }
                    // Closing this shared connection is safe for later callers, which reopen
                    // through their own state check.
                    con.Close();
                    // A Days value of "0" skips the registry rewrite. daynew is then "0" too, so
                    // Submit_Click sets End_Date to today.
                    if (dayss != "0")
                    {
                        string Does = "Condition";
                        // A Condition value means an earlier trial was recorded. Its values are
                        // cleared before being rewritten. Submit_Click has already created the
                        // key, so OpenSubKey does not return null on that path.
                        if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Does) != null)
                        {
                            RegistryKey Rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                            Rk.DeleteValue("Condition", false);
                            Rk.DeleteValue("Install", false);
                            Rk.DeleteValue("Expire", false);
                            Rk.DeleteValue("Country", false);
                            Rk.DeleteValue("UserName", false);
                            Rk.DeleteValue("Useremail", false);
                            Rk.DeleteValue("Usermobil", false);
                        }

                        // daynew already holds this text, so a non-numeric Days fails here and
                        // again in Submit_Click's parse.
                        int d = int.Parse(dayss);

                        RegistryKey Rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                        // Install is today and Expire is today plus d, both dd/MM/yyyy with the
                        // culture's separator. For example, d = 15 puts Expire 15 days ahead.
                        string cuedate = DateTime.Now.ToString("dd/MM/yyyy");
                        DateTime s = DateTime.Now;
                        s = s.AddDays(d);
                        string cuedate1 = s.ToString("dd/MM/yyyy");

                        Rk1.SetValue("Condition", "Trial");
                        Rk1.SetValue("Install", cuedate);
                        Rk1.SetValue("Expire", cuedate1);
                        Rk1.SetValue("Country", ipaddress1);
                        Rk1.SetValue("UserName", txtname.Text);
                        Rk1.SetValue("Useremail", txtemail.Text);
                        Rk1.SetValue("Usermobil",txtkey.Text);
                    }
                }
                else
                {

                    // With no country known, Country is neither cleared nor written, and the trial
                    // is 15 days.
                    string Does = "Condition";
                    if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(Does) != null)
                    {
                        RegistryKey Rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                        Rk.DeleteValue("Condition", false);
                        Rk.DeleteValue("Install", false);
                        Rk.DeleteValue("Expire", false);
                        Rk.DeleteValue("UserName", false);
                        Rk.DeleteValue("Useremail", false);
                        Rk.DeleteValue("Usermobil", false);
                    }
                    int d = 15;
                    // Stored as text so Submit_Click parses 15 for the End_Date column.
                    daynew = d.ToString();


                    RegistryKey Rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                    string cuedate = DateTime.Now.ToString("dd/MM/yyyy");

                    DateTime s = DateTime.Now;
                    s = s.AddDays(d);
                    string cuedate1 = s.ToString("dd/MM/yyyy");

                    Rk1.SetValue("Condition", "Trial");
                    Rk1.SetValue("Install", cuedate);
                    Rk1.SetValue("Expire", cuedate1);
                    Rk1.SetValue("UserName", txtname.Text);
                    Rk1.SetValue("Useremail", txtemail.Text);
                    Rk1.SetValue("Usermobil",txtkey.Text);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same server-to-SQLite phone sync as phonenumbercountrywise2, but it reads the country
        /// from the countryname1 field set by gettrail_days, and any exception is dropped silently.
        /// </summary>
        public void phonenumbercountrywise()
        {
            try
            {
                // The value 2 selects the "General" fallback, as in phonenumbercountrywise2.
                int numbers = 1;

                SqlConnection con12 = ClassCon.Connection();
                if (con12.State != ConnectionState.Open)
                {
                    con12.Open();
                }
                // countryname1 is still "0" when gettrail_days could not resolve a country, or
                // when it was never called.
                if (countryname1 != "0")
                {
                    SqlCommand cmdnew2 = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con12);
                    cmdnew2.Parameters.AddWithValue("@country", countryname1.ToString());
                    SqlDataAdapter danew2 = new SqlDataAdapter(cmdnew2);
                    DataTable dtnew2 = new DataTable();
                    danew2.Fill(dtnew2);
                    if (dtnew2.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtnew2.Rows)
                        {
                            string slno = dr["slno"].ToString();
                            string number = dr["phoneNumber"].ToString();
                            string country11 = dr["country"].ToString();
                            using (var sqlite12 =
                    new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"))
                                )
                            {

                                sqlite12.Open();


                                SQLiteCommand cmd = new SQLiteCommand(sqlite12);
                                cmd.CommandText = "select count(slno) from phoneDetails where country=@country;";
                                cmd.Parameters.AddWithValue("@country", country11.ToString());
                                cmd.CommandType = CommandType.Text;

                                int count = 0;

                                count = Convert.ToInt32(cmd.ExecuteScalar());

                                // Differing local numbers trigger an update of the row with the
                                // server row's slno, as in phonenumbercountrywise2.
                                if (count > 0)
                                {
                                    using (SQLiteConnection con34 = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;")))
                                    {
                                        if (con34.State == ConnectionState.Open)
                                        {
                                        }
                                        else
                                        {
                                            con34.Open();
                                        }
                                        using (var cmd1 = con34.CreateCommand())
                                        {
                                            cmd1.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                            cmd1.Parameters.AddWithValue("@country", country11.ToString());
                                            using (SQLiteDataReader dr1 = cmd1.ExecuteReader())
                                            {

                                                while (dr1.Read())
                                                {
                                                    string phonenumber = (string)dr1["phoneNumber"];
                                                    if (number == phonenumber)
                                                    {

                                                    }
                                                    else
                                                    {

                                                        SQLiteCommand cmd121 = new SQLiteCommand(con34);
                                                        cmd121.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                                        cmd121.Parameters.AddWithValue("@phoneNumber", number);
                                                        cmd121.Parameters.AddWithValue("@slno", slno);

                                                        cmd121.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }
                                        con34.Close();
                                    }
                                }
                                else
                                {
                                    // No local rows for the country, so the server row is inserted
                                    // with its own slno.
                                    SQLiteConnection connect = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"));
                                    connect.Open();
                                    string commandText = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                    SQLiteCommand com = new SQLiteCommand(commandText, connect);
                                    com.Parameters.AddWithValue("@slno", slno);
                                    com.Parameters.AddWithValue("@phoneNumber", number);
                                    com.Parameters.AddWithValue("@country", country11);
                                    com.ExecuteNonQuery();

                                    connect.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                        numbers = 2;
                    }
                }
                else
                {
                    numbers = 2;
                }

                // Used when the country is unknown or has no server rows.
                if (numbers == 2)
                {
                    string country12 = "General";
                    SqlConnection con100 = ClassCon.Connection();
                    if (con12.State != ConnectionState.Open)
                    {
                        con12.Open();
                    }

                    // Fill opens and closes con100 by itself when it is closed.
                    SqlCommand cmdnew1 = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con100);
                    cmdnew1.Parameters.AddWithValue("@country", country12.ToString());
                    SqlDataAdapter danew1 = new SqlDataAdapter(cmdnew1);
                    DataTable dtnew1 = new DataTable();
                    danew1.Fill(dtnew1);
                    if (dtnew1.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtnew1.Rows)
                        {
                            string slno1 = dr["slno"].ToString();
                            string number11 = dr["phoneNumber"].ToString();
                            string country11 = dr["country"].ToString();
                            using (var sqlite11 =
                    new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"))
                                )
                            {

                                sqlite11.Open();


                                SQLiteCommand cmd = new SQLiteCommand(sqlite11);
                                cmd.CommandText = "select count(slno) from phoneDetails where country=@country;";
                                cmd.Parameters.AddWithValue("@country", country11.ToString());
                                cmd.CommandType = CommandType.Text;

                                int count = 0;

                                count = Convert.ToInt32(cmd.ExecuteScalar());

                                if (count > 0)
                                {
                                    using (SQLiteConnection con31 = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;")))
                                    {
                                        if (con31.State == ConnectionState.Open)
                                        {
                                        }
                                        else
                                        {
                                            con31.Open();
                                        }
                                        using (var cmd11 = con31.CreateCommand())
                                        {
                                            cmd11.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                            cmd11.Parameters.AddWithValue("@country", country11.ToString());
                                            using (SQLiteDataReader dr1 = cmd11.ExecuteReader())
                                            {

                                                while (dr1.Read())
                                                {
                                                    string phonenumber = (string)dr1["phoneNumber"];
                                                    if (number11 == phonenumber)
                                                    {

                                                    }
                                                    else
                                                    {

                                                        SQLiteCommand cmd21 = new SQLiteCommand(con31);
                                                        cmd21.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                                        cmd21.Parameters.AddWithValue("@phoneNumber", number11);
                                                        cmd21.Parameters.AddWithValue("@slno", slno1);

                                                        cmd21.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }
                                        con31.Close();
                                    }
                                }
                                else
                                {
                                    SQLiteConnection connect = new SQLiteConnection(string.Format("Data Source=" + "C:\\Windows\\Soldavio\\Database.sqlite" + ";Version=3;New=True;Compress=True;"));
                                    connect.Open();
                                    string commandText = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                    SQLiteCommand com = new SQLiteCommand(commandText, connect);
                                    com.Parameters.AddWithValue("@slno", slno1);
                                    com.Parameters.AddWithValue("@phoneNumber", number11);
                                    com.Parameters.AddWithValue("@country", country11);
                                    com.ExecuteNonQuery();

                                    connect.Close();
                                }
                            }

                        }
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
        /// <summary>
        /// Fetches a public IP-echo page and returns the text between the "Address: " marker and
        /// "&lt;/body&gt;". Any exception yields the sentinel "0", which every caller checks before
        /// a location lookup.
        /// </summary>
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


                // 9 is the length of "Address: ", so first points at the character right after the
                // marker. For example, "...Address: x</body>" gives "x".
                int first = address.IndexOf("Address: ") + 9;
                int last = address.LastIndexOf("</body>");
                address = address.Substring(first, last - first);
            }
            catch
            {
                // "0" is the sentinel every caller here tests for an unknown address.
                return address = "0";
            }

            return address;
        }

        /// <summary>
        /// Looks up the IP with the ipinfo JSON service and turns the two-letter country code into
        /// an English name through RegionInfo, for example "DE" becoming "Germany". Any failure,
        /// including a missing or unknown code, returns "0".
        /// </summary>
        public static string GetLocation(string ip)
        {
            IpInfo ipInfo = new IpInfo();
            try
            {
                string info = new WebClient().DownloadString("http://ipinfo.io/" + ip);
                // Only the Country property of the deserialized IpInfo is used afterwards.
                ipInfo = JsonConvert.DeserializeObject<IpInfo>(info);
                // The RegionInfo constructor throws for a null or unrecognized code, which the
                // catch turns into "0".
                RegionInfo myRI1 = new RegionInfo(ipInfo.Country);
                ipInfo.Country = myRI1.EnglishName;
            }
            catch (Exception)
            {
                ipInfo.Country = "0";
            }
            return ipInfo.Country;
        }
        /// <summary>
        /// Loading the language here, before any click, lets Submit_Click's Resources lookups find
        /// localized messages.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            SetLanguageDictionary();
        }
        /// <summary>
        /// Merges a string resource dictionary chosen from the registry Language value.
        /// Submit_Click reads its messages by key through this window's Resources.
        /// </summary>
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                // If the key or the Language value is missing, the exception is caught and no
                // dictionary is merged.
                RegistryKey Rk44 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);

                switch (Rk44.GetValue("Language").ToString())
                {
                    // "US" maps to the en-GB file, the same one used for unrecognized codes.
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
                    // Any unlisted code, including an empty one, falls back to English.
                    default:
                        dict.Source = new Uri("..\\Resources\\StringResources.en-GB.xaml", UriKind.Relative);
                        break;
                }
                // Resources lookups also search merged dictionaries, so the keys in this file
                // become visible to this window.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch
            {
            }

        }
    }
}
