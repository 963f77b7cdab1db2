/*
 * Runs the license activation dialog. It checks the name, email, key and mobile fields, looks the
 * key up in the GenerateLicense table over a SQL Server connection from ClassCon, and picks an
 * activation path from the key's prefix and its is_active value. Fresh activations (activated2,
 * activated3, activated4) write their records in a fixed order: an Activation row (insert), a
 * UserDetails row keyed by this machine's Mac registry value (Userdetailsupdate), then the
 * Protection values under HKEY_CURRENT_USER (regeditInsert); reactived instead moves or refreshes
 * existing records. The countryname field is shared state: an IP lookup fills it first, and
 * phonenumbercountrywise and regeditInsert read it afterwards. Most failures are caught and either
 * shown as localized popup messages or ignored.
 */
using zenteVo.Class;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace zenteVo
{
    public partial class Activation : Window
    {
         /// <summary>
         /// Caches the processor ID that getCPUID reads. Once it is non-empty, getCPUID's loop no
         /// longer assigns it, and later calls return this cached text instead of a new reading.
         /// </summary>
         string cpuInfo = "";
        /// <summary>
        /// Written as Is_Active in the Activation and GenerateLicense tables and as the Condition
        /// value in the registry. activated compares a key's is_active with this same text and
        /// sends such keys to reactived, so changing it changes how used keys are routed.
        /// </summary>
        string status = "ACTIVATED";
        /// <summary>
        /// "0" means an unknown country everywhere in this class: GetLocation returns it on
        /// failure, and each writer stores "General" in its place. Userdetailsupdate and reactived
        /// set this field; phonenumbercountrywise and regeditInsert read it. Those readers
        /// therefore need the lookup to run first in the same activation.
        /// </summary>
        string countryname = "0";
        public Activation()
        {
            InitializeComponent();
        }

        #region menu

      
        /// <summary>
        /// Closes the dialog from the menu's close control. Nothing typed so far is saved, because
        /// no data is stored until an activation path succeeds.
        /// </summary>
        private void leftmenuclose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        #endregion
        /// <summary>
        /// The four input fields use the same placeholder scheme. A hint control (textBox1 for the
        /// name) sits over the input. It is collapsed when the input gets focus and shown again on
        /// blur only if the input is still empty, so the hint never covers typed text.
        /// </summary>
        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtname.Text))
            {
                textBox1.Visibility = Visibility.Visible;
              
            }
            else
            {
                // The input holds text, so it stays visible. The hint remains collapsed from the
                // GotFocus handler.
                txtname.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hides the name hint as soon as the field gets focus, so the hint never overlaps the
        /// caret.
        /// </summary>
        private void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the email hint on focus. It follows the same placeholder scheme as the name field.
        /// </summary>
        private void textBox21_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox2.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Brings the email hint back only when txtemail is left empty.
        /// </summary>
        private void textBox21_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtemail.Text))
            {
                textBox2.Visibility = Visibility.Visible;
            }
            else
            {
                txtemail.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hides the license key hint on focus.
        /// </summary>
        private void textBox31_GotFocus(object sender, RoutedEventArgs e)
        {
            textBox3.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Brings the key hint back only when txtkey is left empty.
        /// </summary>
        private void textBox31_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtkey.Text))
            {
                textBox3.Visibility = Visibility.Visible;
            }
            else
            {
                txtkey.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Closes without touching the database or the registry.
        /// </summary>
        private void Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops typed characters that are not digits or '+'. The pattern matches any run of other
        /// characters, and setting Handled to true drops the input. For example, '7' and '+' get
        /// through, while 'a', '-' or a space are rejected.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9+]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, with one popup per failure:
        /// empty name, empty email, empty key, empty mobile, no network, malformed email, and
        /// finally a mobile shorter than 10 characters. Only when every check passes does it call
        /// activated. An exception here is swallowed, so the dialog just stays open with no
        /// message.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtname.Text == "")
                {
                    string str = this.Resources["txtMessageName"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
                else if (txtemail.Text == "")
                {
                    string str = this.Resources["txtMessageEmail"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
                
                else if (txtkey.Text == "")
                {
                    string str = this.Resources["txtMessagelicense"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
                else if (txtmobil.Text == "")
                {
                    string str = this.Resources["txtMessageMobile"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
                else if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    // GetIsNetworkAvailable only reports that some network interface is up. It
                    // does not confirm that the database server is reachable; a failed connection
                    // is reported later by activated's catch.
                    string str = this.Resources["txtMessageInternet"] as string;
                    Notificationpopup notificationpopup = new Notificationpopup(str);
                    notificationpopup.Show();
                }
                else if (!ClassValidation.IsValidMailAddress1(this.txtemail.Text))
                {
                    // The format rule comes from ClassValidation.IsValidMailAddress1. An empty
                    // email never reaches this check because it was rejected earlier.
                    string str = this.Resources["waringMessageemail"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
               
                else if (txtmobil.Text.Length < 10)
                {
                    // Counts characters, including any '+'. For example, '12345' (5 characters)
                    // gets the phone warning and '1234567890' (10) passes. There is no upper limit
                    // on length.
                    string str = this.Resources["waringMessagephone"] as string;
                    Notificationpopup notificationpopup2 = new Notificationpopup(str);
                    notificationpopup2.Show();
                }
                else
                {
                    // Reached only when all fields are filled, the network is up and the email
                    // format passes.
                    activated();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Looks up the typed key in GenerateLicense and dispatches on it. Keys starting with SP go
        /// to activated3 when their month or year part matches today. Keys starting with PC03, PC05
        /// or PC10 go to activated4 with their seat count. Any other key goes to activated2 if
        /// is_active is NOT IN USE and to reactived if it is ACTIVATED; anything else is rejected.
        /// Any exception, including a connection failure, ends in the Internet message.
        /// </summary>
        public void activated()
        {
            try
            {
                // The state check lets this code work whether the returned connection is already
                // open or not. Calling SqlConnection.Open on an open connection throws.
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                // The lookup is parameterized on the exact key text. Only the first returned row
                // is read below.
                SqlCommand cmd = new SqlCommand("select is_active,PlanName from GenerateLicense Where Lecense_Key=@Lecense_Key", con);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                // No row means the key is not in GenerateLicense. That case shows the invalid-key
                // message near the end of this method and leaves the window open.
                if (dt.Rows.Count > 0)
                {
                    string InUse = dt.Rows[0]["is_active"].ToString();
                    String date = DateTime.Now.Date.ToString();
                    // The two-digit current month and four-digit current year. They are compared
                    // with slices of SP keys below.
                    String month = DateTime.Now.ToString("MM");
                    String year = DateTime.Now.ToString("yyyy");
                        string LicenceKEY = txtkey.Text;
                    // The four slices assume the key has at least 9 characters. A shorter key
                    // makes Substring throw, which lands in this method's catch and shows the
                    // Internet message. Example: for the key PC05-XXXX, sub is PC, sub1 is PC05,
                    // sub2 is 05 and sub3 is XXXX.
                    string sub = LicenceKEY.Substring(0, 2);
                    string sub1 = LicenceKEY.Substring(0, 4);
                    string sub2 = LicenceKEY.Substring(2, 2);
                    string sub3 = LicenceKEY.Substring(5, 4);

                        // The prefix branches run before any is_active test. SP keys never consult
                        // is_active, and PC keys only consult it inside activated4. An SP key
                        // passes when characters 2–3 equal the current month or characters 5–8
                        // equal the current year; either match alone is enough.
                        if (sub == "SP")
                        {
                            if (sub2 == month || sub3 == year)
                            {
                                activated3();
                            }
                            else
                            {
                                // On a mismatch the window closes first, and then the special-key
                                // message is shown.
                                this.Close();
                                string str11 = this.Resources["txtMessageSpecial"] as string;
                                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                                notificationpopup6.Show();

                            }
                        }
                        else if(sub1== "PC03")
                        {
                            // The seat count is passed as text. activated4 compares it with "03",
                            // "05" and "10".
                            activated4("03");
                        }
                    else if (sub1 == "PC05")
                    {
                        activated4("05");
                    }
                    else if (sub1 == "PC10")
                    {
                        activated4("10");
                    }
                        else
                        {
                            // These are exact, case-sensitive text comparisons. Any other
                            // is_active value, including an empty one, is treated as an invalid
                            // key and closes the window.
                            if (InUse == "NOT IN USE")
                            {
                                activated2();
                            }
                            else if (InUse == "ACTIVATED")
                            {
                                reactived();
                            }
                            else
                            {
                                this.Close();
                                string str11 = this.Resources["txtMessagevalidkey"] as string;
                                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                                notificationpopup6.Show();

                            }
                        }

                }
                else {
                    // Unknown key. The window stays open so the user can correct the key and
                    // submit again.
                    string str11 = this.Resources["txtMessagevalidkey"] as string;
                    Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                    notificationpopup6.Show();
                   
                }
                con.Close();

            }
            catch
            {
                // Every exception in the block above is reported with this same Internet message,
                // whatever its cause.
                string str11 = this.Resources["txtMessageInternet"] as string;
                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                notificationpopup6.Show();
            }
        }
        /// <summary>
        /// Activates an SP key. It reads the plan row again, writes the Activation, UserDetails and
        /// registry records for plandays days starting today, then closes with the success message.
        /// Unlike activated2, it does not call update, so the key's is_active in GenerateLicense is
        /// left as it was; activated never reads is_active for SP keys anyway.
        /// </summary>
        public void activated3()
        {
            try
            {
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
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
                    string Serial_No = dt.Rows[0]["SerialNo"].ToString();
                    string plann = dt.Rows[0]["PlanName"].ToString();
                    string mobil = txtmobil.Text;
                    // plandays must hold an integer. A null or non-numeric value makes Convert
                    // throw, and the support message is shown. The number sets every end date
                    // written below; for example, 30 gives an expiry 30 days from now.
                    int day = Convert.ToInt32(dt.Rows[0]["plandays"].ToString());
                  
                    // insert, Userdetailsupdate and regeditInsert each swallow their own errors. A
                    // failure in one does not stop the others, and the success message still
                    // appears.
                    insert(Serial_No, day);
                    // Userdetailsupdate must come before regeditInsert. It fills countryname,
                    // which regeditInsert then writes to the Country registry value.
                    Userdetailsupdate(txtkey.Text, plann, mobil, day, txtname.Text, txtemail.Text);
                    regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                    this.Close();
                    string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                    Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                    notificationpopup1.Show();
                }
                else
                {
                    string str11 = this.Resources["txtMessagevalidkey"] as string;
                    Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                    notificationpopup6.Show();
                }
                dt = null;
                con.Close();
                
            }
            catch
            {
                // Reached on a database error or a plandays value that does not convert.
                string str11 = this.Resources["txtMessagesupport"] as string;
                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                notificationpopup6.Show();
            }
        }
        /// <summary>
        /// Activates an unused standard key. It does the same writes as activated3, plus update,
        /// which sets the GenerateLicense row's Is_Active to status. The next attempt with this key
        /// is then routed to reactived by activated.
        /// </summary>
        public void activated2()
        {
            try
            {
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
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
                    string Serial_No = dt.Rows[0]["SerialNo"].ToString();
                    string plann = dt.Rows[0]["PlanName"].ToString();
                    string mobil = txtmobil.Text;
                    // The plan length in days. It drives the end date in Activation and
                    // UserDetails and the Expire registry value.
                    int day = Convert.ToInt32(dt.Rows[0]["plandays"].ToString());
                  
                    insert(Serial_No, day);
                    // Marks the serial as used. This is what moves the key out of the NOT IN USE
                    // branch on later attempts.
                    update(Serial_No);
                    Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                    regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                    this.Close();
                    string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                    Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                    notificationpopup1.Show();
                }
                else
                {
                    string str11 = this.Resources["txtMessagevalidkey"] as string;
                    Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                    notificationpopup6.Show();
                }
                dt = null;
                con.Close();
            }
            catch
            {
                string str11 = this.Resources["txtMessagesupport"] as string;
                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                notificationpopup6.Show();
            }



        }

        /// <summary>
        /// Activates a multi-seat key whose seat count pc is "03", "05" or "10". An unused key is
        /// activated like activated2. For a key already in use, a machine whose MAC already has a
        /// UserDetails row goes to reactived. Any other machine is added as a new seat only while
        /// the key's UserDetails row count is below the seat count.
        /// </summary>
        public void activated4(string pc)
        {
            try
            {
                // CreateSubKey opens the Protection key and creates it if it is absent. The Mac
                // value must already be present: GetValue returns null for a missing value,
                // ToString on null throws, and the support message is shown.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                string KeyName = "Mac";

                string macValue = rk.GetValue(KeyName).ToString();
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }


                SqlCommand cmd = new SqlCommand("select SerialNo,is_active,PlanName,plandays,PlanPrice from GenerateLicense Where Lecense_Key=@Lecense_Key", con);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The row's usage flag decides between a first activation and adding a seat.
                    string InUse = dt.Rows[0]["is_active"].ToString();
                    string Serial_No = dt.Rows[0]["SerialNo"].ToString();
                    string plann = dt.Rows[0]["PlanName"].ToString();
                    
                    
                    int day = Convert.ToInt32(dt.Rows[0]["plandays"].ToString());
                    // An unused key gets its first seat without a seat count check.
                    if (InUse == "NOT IN USE")
                    {
                        insert(Serial_No, day);
                        update(Serial_No);
                        Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                        regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                        this.Close();
                        string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                        Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                        notificationpopup1.Show();

                    }
                    else
                    {
                        // Counts how many UserDetails rows already carry this key. Each machine
                        // activated through Userdetailsupdate's insert branch adds one row.
                        SqlCommand cmd1 = new SqlCommand("select * from UserDetails Where License=@License", con);
                        cmd1.Parameters.AddWithValue("@License", txtkey.Text);
                        SqlDataAdapter adp1 = new SqlDataAdapter(cmd1);
                        DataTable dt1 = new DataTable();
                        adp1.Fill(dt1);
                        // With no UserDetails row for the key, none of the branches below run:
                        // nothing is written and no message appears.
                        if (dt1.Rows.Count > 0)
                        {
                            int row = dt1.Rows.Count;
                            // The three seat branches differ only in their limit. Example for
                            // PC03: with 2 existing rows a third machine is admitted (2 < 3); with
                            // 3 rows a fourth machine gets the already-used message.
                            if (pc == "03")
                            {
                                // This lookup filters only on MAC_Address, not on License. Any
                                // UserDetails row for this machine sends it to reactived.
                                SqlCommand cmd2 = new SqlCommand("select * from UserDetails Where MAC_Address=@MAC_Address", con);
                                cmd2.Parameters.AddWithValue("@MAC_Address", macValue.ToString());
                                SqlDataAdapter adp2 = new SqlDataAdapter(cmd2);
                                DataTable dt2 = new DataTable();
                                adp2.Fill(dt2);
                                if (dt2.Rows.Count > 0)
                                {
                                    // reactived then works from the newest UserDetails row for the
                                    // typed key.
                                    reactived();
                                }
                                else
                                {
                                    if (row < 3)
                                    {
                                        insert(Serial_No, day);
                                        update(Serial_No);
                                        Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                                        regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                                        this.Close();
                                        string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                        Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                        notificationpopup1.Show();
                                    }
                                    else
                                    {
                                        // Seat limit reached. The window stays open and nothing is
                                        // written.
                                        string str5 = this.Resources["txtMessagealready"] as string;
                                        Notificationpopup notificationpopup4 = new Notificationpopup(str5);
                                        notificationpopup4.Show();
                                    }
                                }
                            }
                            else if (pc == "05")
                            {
                                // Same steps as the 03 branch, with a limit of 5 rows.
                                SqlCommand cmd2 = new SqlCommand("select * from UserDetails Where MAC_Address=@MAC_Address", con);
                                cmd2.Parameters.AddWithValue("@MAC_Address", macValue.ToString());
                                SqlDataAdapter adp2 = new SqlDataAdapter(cmd2);
                                DataTable dt2 = new DataTable();
                                adp2.Fill(dt2);
                                if (dt2.Rows.Count > 0)
                                {
                                    reactived();
                                }
                                else
                                {
                                    // Example: with 4 rows a fifth machine is admitted; with 5
                                    // rows it is refused.
                                    if (row < 5)
                                    {
                                        insert(Serial_No, day);
                                        update(Serial_No);
                                        Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                                        regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                                        this.Close();
                                        string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                        Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                        notificationpopup1.Show();
                                    }
                                    else
                                    {
                                        string str5 = this.Resources["txtMessagealready"] as string;
                                        Notificationpopup notificationpopup4 = new Notificationpopup(str5);
                                        notificationpopup4.Show();
                                    }
                                }
                            }
                            else if (pc == "10")
                            {
                                // Same steps as the 03 branch, with a limit of 10 rows.
                                SqlCommand cmd2 = new SqlCommand("select * from UserDetails Where MAC_Address=@MAC_Address", con);
                                cmd2.Parameters.AddWithValue("@MAC_Address", macValue.ToString());
                                SqlDataAdapter adp2 = new SqlDataAdapter(cmd2);
                                DataTable dt2 = new DataTable();
                                adp2.Fill(dt2);
                                if (dt2.Rows.Count > 0)
                                {
                                    reactived();
                                }
                                else
                                {
                                    // Example: with 9 rows a tenth machine is admitted; with 10
                                    // rows it is refused.
                                    if (row < 10)
                                    {
                                        insert(Serial_No, day);
                                        update(Serial_No);
                                        Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                                        regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                                        this.Close();
                                        string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                        Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                        notificationpopup1.Show();
                                    }
                                    else
                                    {
                                        string str5 = this.Resources["txtMessagealready"] as string;
                                        Notificationpopup notificationpopup4 = new Notificationpopup(str5);
                                        notificationpopup4.Show();
                                    }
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
                    // The key vanished between activated's lookup and this one, or never matched.
                    // The invalid-key message is shown.
                    string str11 = this.Resources["txtMessagevalidkey"] as string;
                    Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                    notificationpopup6.Show();
                }
                dt = null;
                con.Close();
            }
            catch
            {
                // Covers a missing Mac value, database errors and non-numeric plandays.
                string str11 = this.Resources["txtMessagesupport"] as string;
                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                notificationpopup6.Show();
            }
        }

        #region update

        /// <summary>
        /// Adds one Activation row for this machine. The row holds the serial and key, the Mac
        /// registry value in processer_Id, today as Activate_date, today plus day days as EndDate
        /// (both as dd/MM/yyyy text), and status as Is_Active. Every error is swallowed, so callers
        /// cannot tell whether the row was written.
        /// </summary>
        public void insert(string serialno,int day)
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                string KeyName = "Mac";

                string macValue = rk.GetValue(KeyName).ToString();
                string endDate;
                // Example: with day 30, the end date is the date 30 days from now, formatted
                // dd/MM/yyyy. In that format, '/' stands for the current culture's date separator,
                // both here and in reactived's ParseExact.
                endDate = DateTime.Now.AddDays(day).ToString("dd/MM/yyyy");
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                // The parameter named @MAC_Id fills the processer_Id column.
                // reactivedUserdetailsupdate1 later rewrites that column when a license moves to
                // another machine.
                SqlCommand cmd = new SqlCommand("Insert into Activation(SerialNo,Lecense_Key,processer_Id,Activate_date,EndDate,Name,EmailId,Is_Active)values(@SerialNo,@Lecense_Key,@MAC_Id,@Activate_date,@EndDate,@Name,@EmailId,@Is_Active)", con);
                cmd.Parameters.AddWithValue("@SerialNo", serialno);
                cmd.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                cmd.Parameters.AddWithValue("@MAC_Id", macValue);
                cmd.Parameters.AddWithValue("@Activate_date", DateTime.Now.ToString("dd/MM/yyyy"));
                cmd.Parameters.AddWithValue("@EndDate", endDate);
                cmd.Parameters.AddWithValue("@Name", txtname.Text);
                cmd.Parameters.AddWithValue("@EmailId", txtemail.Text);
                // Stores the status field's text, the same text that update writes to
                // GenerateLicense.
                cmd.Parameters.AddWithValue("@Is_Active", status);
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Sets GenerateLicense.Is_Active to status for every row with this serial number. Errors,
        /// including a failed connection, are ignored.
        /// </summary>
        public void update(string serialnum)
        {
            try
            {
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                SqlCommand cmd = new SqlCommand("update GenerateLicense set Is_Active=@Is_Active" + " where SerialNo=@SerialNo", con);
                cmd.Parameters.AddWithValue("@Is_Active", status);
                cmd.Parameters.AddWithValue("@SerialNo", serialnum);
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates or refreshes this machine's UserDetails row, keyed by the Mac registry value. It
        /// first resolves countryname from the public IP address and syncs the local phone table.
        /// It then updates the row for this MAC if one exists, or inserts a new one. In both
        /// branches the mobile argument is stored in the PlanPrice column. All errors are ignored.
        /// </summary>
        public void Userdetailsupdate(string lic, string planname, string mobile, int day, string name, string email)
        {
            try
            {
                // GetIPAddress returns "0" on failure. In that case countryname is forced back to
                // "0", so a value left from an earlier call in this window is not reused.
                string i = GetIPAddress();
                if (i != "0")
                {
                    countryname = GetLocation(i);
                }
                else
                {
                    countryname = "0";
                }
                // Needs countryname set above, because it decides which country's phone rows are
                // copied.
                phonenumbercountrywise();
                
              
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                string KeyName = "Mac";

                // Read in the same way as in insert, so the Activation row and the UserDetails row
                // share this MAC value.
                string macValue = rk.GetValue(KeyName).ToString();
                string endDate;
               
               // The same calculation as in insert; both end dates agree when the two calls run on
               // the same day.
               endDate = DateTime.Now.AddDays(day).ToString("dd/MM/yyyy");

                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                SqlCommand cmd = new SqlCommand("select * from UserDetails Where MAC_Address=@MAC_Address", con);
                cmd.Parameters.AddWithValue("@MAC_Address", macValue);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                // Keeps one row per MAC. An existing row is overwritten with the new key, plan,
                // dates and contact details. Otherwise a row is inserted, which also records the
                // installation date.
                if(dt.Rows.Count>0)
                {
                    SqlCommand cmd1 = new SqlCommand("update UserDetails set Status=@Status,Activate_Date=@Activate_Date,License=@License,End_Date=@End_Date,PlanName=@PlanName,PlanPrice=@PlanPrice,Days=@Days,Name=@name,Email=@Email,country=@country where MAC_Address=@MAC_Address", con);
                    cmd1.Parameters.AddWithValue("@Status", "Active");
                    cmd1.Parameters.AddWithValue("@Activate_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                    cmd1.Parameters.AddWithValue("@License", lic);
                    cmd1.Parameters.AddWithValue("@End_Date", endDate);
                    cmd1.Parameters.AddWithValue("@PlanName", planname);
                    // The PlanPrice column receives the mobile number here.
                    cmd1.Parameters.AddWithValue("@PlanPrice", mobile);
                    cmd1.Parameters.AddWithValue("@Days", day);
                    cmd1.Parameters.AddWithValue("@name", name);
                    cmd1.Parameters.AddWithValue("@Email", email);
                    // An unknown country ("0") is stored as General.
                    if (countryname != "0")
                    {
                        cmd1.Parameters.AddWithValue("@country", countryname.ToString());
                    }
                    else
                    {
                        cmd1.Parameters.AddWithValue("@country", "General");
                    }
                    cmd1.Parameters.AddWithValue("@MAC_Address", macValue);
                    cmd1.ExecuteNonQuery();
                }
                else
                {
                    SqlCommand cmd2 = new SqlCommand("Insert into UserDetails(MAC_Address,Status,Installation_Date,Installation_Time,Activate_Date,country,License,End_Date,PlanName,PlanPrice,Days,Name,Email)values(@MAC_Address,@Status,@Installation_Date,@Installation_Time,@Activate_Date,@country,@License,@End_Date,@PlanName,@PlanPrice,@Days,@Name,@Email)", con);
                    cmd2.Parameters.AddWithValue("@MAC_Address", macValue);
                    cmd2.Parameters.AddWithValue("@Status", "Active");
                    cmd2.Parameters.AddWithValue("@Installation_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                    // Passed as a char, so the column receives the single character 0.
                    cmd2.Parameters.AddWithValue("@Installation_Time", '0');
                    cmd2.Parameters.AddWithValue("@Activate_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                    if (countryname != "0")
                    {
                        cmd2.Parameters.AddWithValue("@country", countryname.ToString());
                    }
                    else
                    {
                        cmd2.Parameters.AddWithValue("@country", "General");
                    }
                    cmd2.Parameters.AddWithValue("@License", lic);
                    cmd2.Parameters.AddWithValue("@End_Date", endDate);
                    cmd2.Parameters.AddWithValue("@PlanName", planname);
                    cmd2.Parameters.AddWithValue("@PlanPrice", mobile);
                    cmd2.Parameters.AddWithValue("@Days", day);
                    cmd2.Parameters.AddWithValue("@name", name);
                    cmd2.Parameters.AddWithValue("@Email", email);
                    cmd2.ExecuteNonQuery();
                }
                con.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rewrites the activation values under the Protection registry key: Condition, Install,
        /// Expire, UserName, Useremail, Usermobil and Country. When Condition already exists, those
        /// values are deleted first; at the end, Trialmess1 is removed. countryname must already
        /// have been set by Userdetailsupdate. All errors are ignored.
        /// </summary>
        public void regeditInsert(int day, string name,string email,string mobil)
        {
            try
            {
                // Opening the key for write serves as an existence test. A null result means the
                // key is missing, so it is created.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                if (key == null)
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                }
                string keyName = "Condition";

                // Probes for an existing Condition value. When it is present, the seven values are
                // deleted; passing false to DeleteValue means a missing value does not throw.
                object obj = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(keyName);
                if (obj != null)
                {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    rk.DeleteValue("Condition", false);
                    rk.DeleteValue("Install", false);
                    rk.DeleteValue("Expire", false);
                    rk.DeleteValue("Country", false);
                    rk.DeleteValue("UserName", false);
                    rk.DeleteValue("Useremail", false);
                    rk.DeleteValue("Usermobil", false);
                }
                // CreateSubKey returns a writable handle whether the key already exists or not, so
                // the writes below work in both cases.
                RegistryKey rkk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                rkk.SetValue("Condition", status);
                rkk.SetValue("Install", DateTime.Now.ToString("dd/MM/yyyy"));
                // Uses the same day count as the database end dates. Example: day 30 writes the
                // date 30 days ahead, as dd/MM/yyyy.
                rkk.SetValue("Expire", DateTime.Now.AddDays(day).ToString("dd/MM/yyyy"));
                rkk.SetValue("UserName", name.ToString());
                rkk.SetValue("Useremail", email.ToString());
                rkk.SetValue("Usermobil", mobil.ToString());
                // Stores General when the country could not be resolved.
                if (countryname == "0")
                {
                    rkk.SetValue("Country","General");
                }
                else
                {
                    rkk.SetValue("Country", countryname.ToString());
                }
                string SuccessKeyName = "Trialmess1";


                // Trialmess1 is removed after a successful write. Its presence is checked first,
                // and passing false to DeleteValue would also tolerate its absence.
                object ob = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(SuccessKeyName);
                if (ob != null)
                {
                    RegistryKey rk2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                    rk2.DeleteValue("Trialmess1", false);

                }
                else
                {
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles a key that is already in use. It takes the newest UserDetails row for the key
        /// (highest Slno) and that row's MAC. If User_Reset has a status 1 entry for that MAC and
        /// the stored end date has not passed, the license moves to this machine. Otherwise it
        /// looks for this machine's own row for the key. If that row exists and is unexpired, the
        /// registry and details are refreshed; if it is absent, a new UserDetails row and registry
        /// values are created from the plan.
        /// </summary>
        public void reactived()
        {
            
            try
            {
                // conn is opened here and is reused later as conn3 in the no-reset branch. A
                // connection failure goes straight to the support message.
                SqlConnection conn = ClassCon.Connection();
                conn.Open();
               
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");

                string KeyName = "Mac";

                // This machine's MAC, which is compared with the MAC stored against the key.
                string macValue = rk.GetValue(KeyName).ToString();
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                // Descending Slno puts the most recently added row first, so Rows[0] belongs to
                // the latest machine that used this key.
                SqlCommand cmd = new SqlCommand("select * from UserDetails Where License=@License order by Slno desc", con);
                cmd.Parameters.AddWithValue("@License", txtkey.Text);
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                // With no UserDetails row for the key, nothing happens and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    string oldmac2 = dt.Rows[0]["MAC_Address"].ToString();
                     // User_Reset rows with status "1" allow the license to move off oldmac2.
                     // reactivedUserdetailsupdate1 sets them to "0" after the move, so each reset
                     // row is used only once.
                     string resetStatus = "1";
                    SqlConnection conn2 = ClassCon.Connection();
                    System.Data.ConnectionState state2 = conn2.State;
                    if (state2 == System.Data.ConnectionState.Open)
                    {

                    }
                    else
                    {
                        conn2.Open();
                    }
                    SqlCommand cmd15 = new SqlCommand("select * from User_Reset Where mac=@mac and status=@status", conn2);
                    cmd15.Parameters.AddWithValue("@mac", oldmac2.ToString());
                    cmd15.Parameters.AddWithValue("@status", resetStatus.ToString());
                    SqlDataAdapter adp15 = new SqlDataAdapter(cmd15);
                    DataTable dt15 = new DataTable();
                    adp15.Fill(dt15);
                    // A reset is pending for the previous machine. The remaining time comes from
                    // that machine's End_Date, not from a new plan period.
                    if (dt15.Rows.Count > 0)
                    {
                       
                        SqlConnection conn4 = ClassCon.Connection();
                        System.Data.ConnectionState state4 = conn4.State;
                        if (state4 == System.Data.ConnectionState.Open)
                        {

                        }
                        else
                        {
                            conn4.Open();
                        }
                        SqlCommand cmd5 = new SqlCommand("select End_Date from UserDetails Where MAC_Address=@MAC_Address" + " and License=@License", conn4);
                        cmd5.Parameters.AddWithValue("@MAC_Address", oldmac2.ToString());
                        cmd5.Parameters.AddWithValue("@License", txtkey.Text);
                        SqlDataAdapter adp5 = new SqlDataAdapter(cmd5);
                        DataTable dt5 = new DataTable();
                        adp5.Fill(dt5);
                        // If the old machine has no row for this key, nothing is written and no
                        // message is shown.
                        if (dt5.Rows.Count > 0)
                        {
                            // Today is formatted and parsed back, so both sides are midnight dates
                            // in the same dd/MM/yyyy form. A stored End_Date in any other form
                            // makes ParseExact throw, and the support message is shown.
                            string currentDate = System.DateTime.Now.ToString("dd/MM/yyyy");
                            string dateString = dt5.Rows[0]["End_Date"].ToString();
                            DateTime d1 = DateTime.ParseExact(
                       currentDate,
                      "dd/MM/yyyy",
                       null);

                            DateTime d2 = DateTime.ParseExact(
                              dateString,
                             "dd/MM/yyyy",
                              null);

                            // Gives a whole-day difference. Example: an End_Date 10 days ahead
                            // gives TotalDays 10, which parses to 10 and passes. An End_Date of
                            // today gives 0 and still passes. Yesterday gives -1 and shows the
                            // expired message.
                            TimeSpan t = d2 - d1;
                            string day = t.TotalDays.ToString();

                            int days = int.Parse(day);
                            if (0 <= days)
                            {
                                // key is the writable handle used for the SetValue calls below.
                                // The delete step reopens the registry key separately.
                                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                if (key == null)
                                {
                                    RegistryKey rk1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                                }
                                string keyName = "Condition";

                                object obj = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(keyName);
                                // Useremail and Usermobil are not deleted here; the SetValue calls
                                // below overwrite them.
                                if (obj != null)
                                {
                                    RegistryKey rk1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                    rk1.DeleteValue("Condition", false);
                                    rk1.DeleteValue("Install", false);
                                    rk1.DeleteValue("Expire", false);
                                    rk1.DeleteValue("Country", false);
                                    rk1.DeleteValue("UserName", false);
                                }
                                string instl = System.DateTime.Now.ToString("dd/MM/yyyy");
                                // Expire keeps the stored End_Date text, so moving to another
                                // machine does not extend the period.
                                string exp = dateString;

                                key.SetValue("Condition", status);
                                key.SetValue("Install", instl);
                                key.SetValue("Expire", exp);
                                key.SetValue("UserName", txtname.Text);
                                key.SetValue("Useremail", txtemail.Text);
                                key.SetValue("Usermobil", txtmobil.Text);
                                // If the IP lookup fails, countryname keeps its current value.
                                // That value is "0" unless an earlier call in this window changed
                                // it.
                                string i = GetIPAddress();
                                // CountryP carries either General or the resolved name into the
                                // UserDetails update.
                                string CountryP = "General";
                                if (i != "0")
                                {
                                    countryname = GetLocation(i);
                                }

                                if (countryname == "0")
                                {
                                    key.SetValue("Country","General");
                                }
                                else
                                {
                                    CountryP = countryname.ToString();
                                    key.SetValue("Country", countryname.ToString());
                                }
                                // Runs after countryname is settled, so the phone sync uses the
                                // same country as the registry.
                                phonenumbercountrywise();
                                // Moves the UserDetails, Activation and User_Reset rows from
                                // oldmac2 to this machine's MAC.
                                reactivedUserdetailsupdate1(txtname.Text,txtemail.Text,txtmobil.Text,CountryP,oldmac2,macValue);

                                string SuccessKeyName = "Trialmess1";


                                object ob = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(SuccessKeyName);
                                if (ob != null)
                                {
                                    RegistryKey rk2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                    rk2.DeleteValue("Trialmess1", false);
                                }
                                else
                                {

                                }
                                this.Close();
                                string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                notificationpopup1.Show();
                            }
                            else
                            {
                                // The stored end date has passed. The window stays open and
                                // nothing is written.
                                string str9 = this.Resources["txtMessageKeyexpired"] as string;
                                Notificationpopup notificationpopup7 = new Notificationpopup(str9);
                                notificationpopup7.Show();
                            }
                        }
                    }
                    else
                    {
                        // No reset is pending. This branch checks the row for this machine's own
                        // MAC and the key, using the connection opened at the top.
                        SqlConnection conn3 = conn;
                         System.Data.ConnectionState state3 = conn3.State;
                         if (state3 == System.Data.ConnectionState.Open)
                         {

                         }
                         else
                         {
                             conn3.Open();
                         }
                         
                          SqlCommand cmd16 = new SqlCommand("select End_Date from UserDetails Where MAC_Address=@MAC_Address and License=@License", conn3);
                          cmd16.Parameters.AddWithValue("@MAC_Address", macValue.ToString());
                          cmd16.Parameters.AddWithValue("@License", txtkey.Text);
                          SqlDataAdapter adp16 = new SqlDataAdapter(cmd16);
                          DataTable dt16 = new DataTable();
                          adp16.Fill(dt16);
                          // Found: the same date check and registry refresh as the reset branch,
                          // but the UserDetails update stays on this MAC.
                          if (dt16.Rows.Count > 0)
                          {
                              string currentDate1 = System.DateTime.Now.ToString("dd/MM/yyyy");
                              string dateString1 = dt16.Rows[0]["End_Date"].ToString();
                              DateTime d11 = DateTime.ParseExact(
                        currentDate1,
                        "dd/MM/yyyy",
                        null);

                              DateTime d21 = DateTime.ParseExact(
                               dateString1,
                              "dd/MM/yyyy",
                               null);

                              TimeSpan t1 = d21 - d11;
                              string day1 = t1.TotalDays.ToString();

                              int days1 = int.Parse(day1);
                              if (0 <= days1)
                              {
                                  RegistryKey key1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                  if (key1 == null)
                                  {
                                      RegistryKey rk3 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Soldavio\\Protection");
                                  }
                                  string keyName1 = "Condition";

                                  object obj1 = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(keyName1);
                                  if (obj1 != null)
                                  {
                                      RegistryKey rk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                      rk3.DeleteValue("Condition", false);
                                      rk3.DeleteValue("Install", false);
                                      rk3.DeleteValue("Expire", false);
                                      rk3.DeleteValue("Country", false);
                                      rk3.DeleteValue("UserName", false);
                                  }
                                 
                                  string instl1 = System.DateTime.Now.ToString("dd/MM/yyyy");
                                  string exp1 = dateString1;

                                  key1.SetValue("Condition", status);
                                  key1.SetValue("Install", instl1);
                                  key1.SetValue("Expire", exp1);
                                  key1.SetValue("UserName", txtname.Text);
                                  key1.SetValue("Useremail", txtemail.Text);
                                  key1.SetValue("Usermobil", txtmobil.Text);
                                  // The same country rule as the reset branch: a failed IP lookup
                                  // leaves countryname as it was.
                                  string i = GetIPAddress();
                                  string CountryP = "General";
                                  if (i != "0")
                                  {
                                      countryname = GetLocation(i);
                                  }
                                  
                                  if (countryname == "0")
                                  {
                                      key1.SetValue("Country","General");
                                  }
                                  else
                                  {
                                      CountryP = countryname.ToString();
                                      key1.SetValue("Country", countryname.ToString());
                                  }
                                phonenumbercountrywise();
                                  // Updates name, email, mobile and country on this machine's row.
                                  // The MAC is not changed.
                                  reactivedUserdetailsupdate(txtname.Text,txtemail.Text,txtmobil.Text,CountryP, macValue);

                                  string SuccessKeyName1 = "Trialmess1";


                                  object ob1 = ((RegistryKey)Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection")).GetValue(SuccessKeyName1);
                                  if (ob1 != null)
                                  {
                                      RegistryKey rk4 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                                      rk4.DeleteValue("Trialmess1", false);
                                  }
                                  else
                                  {

                                  }
                                  this.Close();
                                  string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                  Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                  notificationpopup1.Show();
                              }
                              else
                              {
                                  // The key's period on this machine has ended.
                                  string str9 = this.Resources["txtMessageKeyexpired"] as string;
                                  Notificationpopup notificationpopup7 = new Notificationpopup(str9);
                                  notificationpopup7.Show();
                              }
                          }
                          else
                          {
                                // This machine has no row for the key. A fresh UserDetails row and
                                // fresh registry values are created from the plan's plandays. No
                                // Activation row is added and GenerateLicense is not updated.
                                SqlConnection conn8 = ClassCon.Connection();
                                System.Data.ConnectionState state8 = conn8.State;
                                if (state8 == System.Data.ConnectionState.Open)
                                {

                                }
                                else
                                {
                                    conn8.Open();
                                }


                                SqlCommand cmd2 = new SqlCommand("select SerialNo,is_active,PlanName,plandays,PlanPrice from GenerateLicense Where Lecense_Key=@Lecense_Key", conn8);
                                cmd2.Parameters.AddWithValue("@Lecense_Key", txtkey.Text);
                                SqlDataAdapter adp2 = new SqlDataAdapter(cmd2);
                                DataTable dt2 = new DataTable();
                                adp2.Fill(dt2);
                                if (dt2.Rows.Count > 0)
                                {

                                    string plann = dt2.Rows[0]["PlanName"].ToString();
                                    int day = Convert.ToInt32(dt2.Rows[0]["plandays"].ToString());
                                    // Userdetailsupdate runs first so that countryname is set
                                    // before regeditInsert writes the Country value.
                                    Userdetailsupdate(txtkey.Text, plann, txtmobil.Text, day, txtname.Text, txtemail.Text);
                                    regeditInsert(day, txtname.Text, txtemail.Text, txtmobil.Text);
                                    this.Close();
                                    string str2 = this.Resources["txtMessageActivatedsucc"] as string;
                                    Notificationpopup notificationpopup1 = new Notificationpopup(str2);
                                    notificationpopup1.Show();
                                }
                                conn8.Close();
                          }
                        conn2.Close();
                        conn.Close();
                    }
                }
            }
            catch
            {
                // Any exception above lands here, for example a missing Mac value or an End_Date
                // that does not parse as dd/MM/yyyy.
                string str11 = this.Resources["txtMessagesupport"] as string;
                Notificationpopup notificationpopup6 = new Notificationpopup(str11);
                notificationpopup6.Show();
            }
        }
        /// <summary>
        /// Moves a license from oldmac to newmac in three ordered steps. The UserDetails row gets
        /// the new contact fields and the new MAC. Activation rows with processer_Id oldmac get
        /// newmac. User_Reset rows for oldmac get status "0", so they no longer match reactived's
        /// status "1" query. An error stops the remaining steps without any message.
        /// </summary>
        public void reactivedUserdetailsupdate1(string name, string email, string mobil, string country, string oldmac, string newmac)
        {
            try
            {

                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                // Matches every UserDetails row with the old MAC, not only the row for the current
                // key. As in Userdetailsupdate, the mobile number goes into PlanPrice.
                SqlCommand cmd = new SqlCommand("update UserDetails set Name=@name,Email=@Email,PlanPrice=@PlanPrice,country=@country,MAC_Address=@MAC_Address where MAC_Address=@oldmac", con);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@Email", email);
                cmd.Parameters.AddWithValue("@PlanPrice", mobil);
                cmd.Parameters.AddWithValue("@country", country.ToString());
                cmd.Parameters.AddWithValue("@MAC_Address", newmac);
                cmd.Parameters.AddWithValue("@oldmac", oldmac);
                cmd.ExecuteNonQuery();
                SqlConnection conn3 = ClassCon.Connection();
                System.Data.ConnectionState state3 = conn3.State;
                if (state3 == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    conn3.Open();
                }
                // Uses a separate connection. If this statement fails, the UserDetails change
                // above has already been executed and is not undone.
                SqlCommand cmd3 = new SqlCommand("update Activation set processer_Id=@processer_Id where processer_Id=@oldmac", conn3);
                cmd3.Parameters.AddWithValue("@processer_Id", newmac);
                cmd3.Parameters.AddWithValue("@oldmac", oldmac);
                cmd3.ExecuteNonQuery();

                SqlConnection conn20 = ClassCon.Connection();
                System.Data.ConnectionState state20 = conn20.State;
                if (state20 == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    conn20.Open();
                }
                // Clearing the status keeps the same reset entry from moving the license a second
                // time.
                SqlCommand cmd20 = new SqlCommand("update User_Reset set status=@status where mac=@oldmac", conn20);
                cmd20.Parameters.AddWithValue("@status", "0");
                cmd20.Parameters.AddWithValue("@oldmac", oldmac);
                cmd20.ExecuteNonQuery();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Refreshes name, email, mobile (stored in PlanPrice) and country on the rows whose
        /// MAC_Address equals mac. Errors are ignored.
        /// </summary>
        public void reactivedUserdetailsupdate(string name, string email, string mobil, string country,string mac)
        {
            try
            {

                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state = con.State;
                if (state == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                SqlCommand cmd = new SqlCommand("update UserDetails set Name=@name,Email=@Email,PlanPrice=@PlanPrice,country=@country where MAC_Address=@MAC_Address", con);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@Email", email);
                cmd.Parameters.AddWithValue("@PlanPrice", mobil);
                cmd.Parameters.AddWithValue("@country", country.ToString());
                cmd.Parameters.AddWithValue("@MAC_Address", mac);
                cmd.ExecuteNonQuery();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fetches this machine's public IP address as text from an external echo page. Any failure
        /// returns "0", which callers treat as "no country".
        /// </summary>
        private static string GetIPAddress()
        {
            string address = "";
            try
            {
                WebRequest request = WebRequest.Create("http://checkip.dyndns.org/");
                using (WebResponse response = request.GetResponse())
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    address = stream.ReadToEnd();
                }

                // The page text is cut between the label and the closing body tag; 9 is the length
                // of "Address: ", so first points at the address's first character. A response
                // without "</body>" gives last = -1 and a negative length, so Substring throws and
                // the catch returns "0".
                int first = address.IndexOf("Address: ") + 9;
                int last = address.LastIndexOf("</body>");
                address = address.Substring(first, last - first);
            }
            catch
            {
                return address = "0";
                
            }
            return address;
        }

        /// <summary>
        /// Copies the phone numbers for countryname from the SQL Server table phoneDetails1 into
        /// the phoneDetails table of a local SQLite file. For each server row, it counts the local
        /// rows for that country. If there are any, every differing local number triggers an update
        /// keyed by the server row's slno; if there are none, the server row is inserted. When
        /// countryname is "0" or the server has no rows for it, the General rows are copied
        /// instead. Errors are ignored.
        /// </summary>
        public void phonenumbercountrywise()
        {
            try
            {
                // c becomes 2 to request the General fallback. It stays 1 once a country's own
                // rows were found, so the General rows are then not copied.
                int c = 1;
                SqlConnection con = ClassCon.Connection();
                System.Data.ConnectionState state5 = con.State;
                if (state5 == System.Data.ConnectionState.Open)
                {

                }
                else
                {
                    con.Open();
                }
                if (countryname != "0")
                {
                    SqlCommand cmd = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con);
                    cmd.Parameters.AddWithValue("@country", countryname.ToString());
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    adp.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            string slno = dr["slno"].ToString();
                            string number = dr["phoneNumber"].ToString();
                            string co = dr["country"].ToString();
                           
                            // Each step opens its own connection to the same local database file.
                            SQLiteConnection cn = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                            ConnectionState state1 = cn.State;
                            cn.Open();
                            SQLiteCommand cmd11 = new SQLiteCommand(cn);

                            cmd11.CommandText = "select count(slno) from phoneDetails where country=@country;";
                            cmd11.Parameters.AddWithValue("@country", co.ToString());
                            cmd11.CommandType = CommandType.Text;
                            int isUserRegistered = 0;
                            // The count decides between updating the local rows and inserting the
                            // server row.
                            isUserRegistered = Convert.ToInt32((cmd11.ExecuteScalar()));
                            if (isUserRegistered > 0)
                            {
                                SQLiteConnection sqlite_conn1 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                ConnectionState state10 = sqlite_conn1.State;
                                if (state10 == ConnectionState.Open)
                                {

                                }
                                else
                                {
                                    sqlite_conn1.Open();
                                }
                                using (DbCommand command = sqlite_conn1.CreateCommand())
                                {
                                    command.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                    command.Parameters.Add(new SQLiteParameter("@country", co.ToString()));
                                    DbDataReader reader = command.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        // The column is cast directly to string, so a non-text
                                        // phoneNumber throws and ends the whole sync through the
                                        // catch.
                                        string slno1 = (string)reader["phoneNumber"];
                                        // Only a differing number causes a write, and the write
                                        // targets the local row whose slno equals the server row's
                                        // slno, not the row being read. Example: server row slno 4
                                        // with number A, local rows holding A and B. Reading B
                                        // issues an update that sets slno 4 to A.
                                        if (number == slno1)
                                        {

                                        }
                                        else
                                        {
                                            SQLiteCommand cmd1 = new SQLiteCommand(sqlite_conn1);
                                            cmd1.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                            cmd1.Parameters.AddWithValue("@phoneNumber", number);
                                            cmd1.Parameters.AddWithValue("@slno", slno);
                                            cmd1.ExecuteNonQuery();
                                        }
                                    }
                                }
                                sqlite_conn1.Close();
                            }
                            else
                            {
                                SQLiteConnection cn11 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                ConnectionState state11 = cn11.State;
                                cn11.Open();
                                // The local row takes the server's slno, which the update branch
                                // matches on.
                                string CommandText12 = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                SQLiteCommand cmd13 = new SQLiteCommand(CommandText12, cn11);
                                cmd13.Parameters.AddWithValue("@slno", slno);
                                cmd13.Parameters.AddWithValue("@phoneNumber", number);
                                cmd13.Parameters.AddWithValue("@country", co);
                                cmd13.ExecuteNonQuery();
                                cn11.Close();

                            }
                        }
                    }
                    else
                    {
                        c = 2;
                    }
                }
                else
                {
                    c = 2;
                }
                // Fallback when the country is unknown or has no numbers on the server. It repeats
                // the sync for the General rows.
                if (c == 2)
                {
                    string co = "General";
                    SqlConnection con11 = ClassCon.Connection();
                    System.Data.ConnectionState state11 = con11.State;
                    if (state11 == System.Data.ConnectionState.Open)
                    {

                    }
                    else
                    {
                        con11.Open();
                    }
                    SqlCommand cmd = new SqlCommand("Select slno,phoneNumber,country from phoneDetails1 where country=@country", con11);
                    cmd.Parameters.AddWithValue("@country", co.ToString());
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    adp.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            string slno = dr["slno"].ToString();
                            string number = dr["phoneNumber"].ToString();
                            string co1 = dr["country"].ToString();

                            SQLiteConnection cn = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                            ConnectionState state = cn.State;
                            cn.Open();
                            SQLiteCommand cmd11 = new SQLiteCommand(cn);

                            cmd11.CommandText = "select count(slno) from phoneDetails where country=@country;";
                            cmd11.Parameters.AddWithValue("@country", co1.ToString());
                            cmd11.CommandType = CommandType.Text;
                            int isUserRegistered = 0;
                            isUserRegistered = Convert.ToInt32((cmd11.ExecuteScalar()));
                            if (isUserRegistered > 0)
                            {
                                SQLiteConnection sqlite_conn1 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                ConnectionState state1 = sqlite_conn1.State;
                                if (state1 == ConnectionState.Open)
                                {

                                }
                                else
                                {
                                    sqlite_conn1.Open();
                                }
                                using (DbCommand command = sqlite_conn1.CreateCommand())
                                {
                                    command.CommandText = "SELECT slno,phoneNumber FROM phoneDetails where country=@country ";
                                    command.Parameters.Add(new SQLiteParameter("@country", co1.ToString()));
                                    DbDataReader reader = command.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        // Same direct string cast and comparison as in the country
                                        // branch above.
                                        string slno1 = (string)reader["phoneNumber"];
                                        if (number == slno1)
                                        {

                                        }
                                        else
                                        {
                                            SQLiteCommand cmd1 = new SQLiteCommand(sqlite_conn1);
                                            cmd1.CommandText = "update phoneDetails set phoneNumber =@phoneNumber where slno =@slno";
                                            cmd1.Parameters.AddWithValue("@phoneNumber", number);
                                            cmd1.Parameters.AddWithValue("@slno", slno);
                                            cmd1.ExecuteNonQuery();
                                        }
                                    }
                                }
                                sqlite_conn1.Close();
                            }
                            else
                            {
                                SQLiteConnection cn11 = new SQLiteConnection("Data Source=C:\\Windows\\Soldavio\\Database.sqlite;Version=3;New=True;Compress=True;");
                                ConnectionState state12 = cn11.State;
                                cn11.Open();
                                string CommandText12 = "insert into phoneDetails(slno,phoneNumber,country)values(@slno,@phoneNumber,@country)";
                                SQLiteCommand cmd13 = new SQLiteCommand(CommandText12, cn11);
                                cmd13.Parameters.AddWithValue("@slno", slno);
                                cmd13.Parameters.AddWithValue("@phoneNumber", number);
                                cmd13.Parameters.AddWithValue("@country", co1);
                                cmd13.ExecuteNonQuery();
                                cn11.Close();

                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Looks up the country for an IP address from an IP geolocation service's JSON, then turns
        /// the country code into an English name with RegionInfo. Example: a code of DE becomes
        /// Germany. Any failure, including a failed download or an unknown code, returns "0".
        /// </summary>
        public static string GetLocation(string ip)
        {
            IpInfo ipInfo = new IpInfo();
            try
            {
                string info = new WebClient().DownloadString("http://ipinfo.io/" + ip);
                ipInfo = JsonConvert.DeserializeObject<IpInfo>(info);
                // RegionInfo accepts a two-letter region code. A null or unknown code throws and
                // falls to the catch.
                RegionInfo myRI1 = new RegionInfo(ipInfo.Country);
                ipInfo.Country = myRI1.EnglishName;
            }
            catch (Exception)
            {
                ipInfo.Country = "0";
            }

            return (ipInfo.Country);
        }

        #endregion



        /// <summary>
        /// Reads the processorID property of the first Win32_Processor instance through WMI and
        /// caches it in cpuInfo. Once cpuInfo is set, the loop no longer reads and the cached value
        /// is returned. A WMI error or a null property value returns null.
        /// </summary>
        private string getCPUID()
        {
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    if (cpuInfo == "")
                    {
                        cpuInfo = mo.Properties["processorID"].Value.ToString();
                        break;
                    }
                }

                return cpuInfo;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Merges the language dictionary on load, so the Resources lookups used for messages
        /// resolve to localized text.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            SetLanguageDictionary();
        }
        /// <summary>
        /// Copies the localized hint texts into the four hint controls and sets the submit button
        /// label. SetLanguageDictionary must have merged its dictionary first, or these lookups
        /// find nothing.
        /// </summary>
        public void setlangu()
        {
            string txtn = this.Resources["txtname"] as string;
            string txte = this.Resources["txtEmail1"] as string;
            string txtk = this.Resources["txtkey"] as string;
            string txtm = this.Resources["txtmobile"] as string;
            string sub = this.Resources["btnSubmit"] as string;

            textBox1.Text = txtn;
            textBox2.Text = txte;
            textBox3.Text = txtk;
            textBox4.Text = txtm;
            
            Submit.Content = sub;
        }
        /// <summary>
        /// Chooses a string resource file from the Language registry value and merges it into this
        /// window's resources. Unknown codes fall back to the en-GB file, as does US. If the
        /// Protection key or the Language value is missing, the exception is swallowed and no
        /// dictionary is merged. Message lookups then fall back to whatever the window's own
        /// resources hold.
        /// </summary>
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                // Codes are exact and case-sensitive. Each two-letter code maps to a file named by
                // culture; for example, JP loads ja-JP and AE loads ar-AE.
                switch (rk.GetValue("Language").ToString())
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
                // The dictionary is added, not swapped in. A second call would stack another
                // dictionary, and for duplicate keys the one added last wins.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// Hides the mobile hint on focus, following the same placeholder scheme as the other
        /// fields.
        /// </summary>
        private void txtmobil_GotFocus_1(object sender, RoutedEventArgs e)
        {
            textBox4.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Brings the mobile hint back only when txtmobil is left empty.
        /// </summary>
        private void txtmobil_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtmobil.Text))
            {
                textBox4.Visibility = Visibility.Visible;
            }
            else
            {
                txtmobil.Visibility = Visibility.Visible;
            }
        }
       
    }
}
