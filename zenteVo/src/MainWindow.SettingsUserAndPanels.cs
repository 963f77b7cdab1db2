/*
 * Handles a group of MainWindow UI events: option toggles that store a "1" or "0" flag for each
 * setting in the current user's Protection registry key, editing and saving the user's display
 * name, opening the vendor contact page, and switching the results area between its summary panels
 * and one detail list. Every toggle handler deletes any existing value, reopens the key with
 * CreateSubKey and writes the new string, and the four File* toggles then call settingcheck.
 * Saving a name writes it to the registry first, then reads the stored Mac value and updates the
 * matching UserDetails row in SQL Server, so the registry and the database can disagree if the
 * update fails. Each result handler shows one list box, and btnbackPanel_Click_1 collapses all
 * eight lists so the next handler starts from the summary view.
 */
using zenteVo;
using zenteVo.Class;
using zenteVo.Customtool;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace zenteVo
{
    public partial class MainWindow
    {
        #region All optimimize items change/save setting area key




        /// <summary>
        /// Each toggle below stores its on/off state under HKCU\SOFTWARE\Soldavio\Protection as
        /// REG_SZ "1" or "0", so whatever reads these values must compare text, not numbers. The
        /// Checked and Unchecked handlers of one box write the same value name, and the value names
        /// differ from the control names (cheLogFile16 writes "RegUser").
        /// </summary>
        private void chePrefetchFile5_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "FilePrefetch";
            // The presence check reads through a read-only handle, so the Protection key must
            // already exist when this runs; OpenSubKey returns null for a missing key rather than
            // creating it.
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                // A second, writable handle is opened because DeleteValue needs write access;
                // passing false means a value that is already gone is not treated as an error.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FilePrefetch", false);


            }

            // CreateSubKey opens the key for writing, or creates it if it is absent, so the write
            // below does not depend on the handles used for the delete.
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            // Worked example: checking the box leaves FilePrefetch = "1" as REG_SZ; unchecking it
            // later repeats the same delete-then-write sequence and leaves "0".
            regkey.SetValue("FilePrefetch", "1", RegistryValueKind.String);

            // settingcheck is called only after the write, so it runs with the new flag already
            // stored.
            settingcheck();
        }

        /// <summary>
        /// Mirrors the Checked handler: same value name and same steps, differing only in the
        /// stored "0".
        /// </summary>
        private void chePrefetchFile5_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "FilePrefetch";
            // Same read-only presence check as in the Checked handler, so the Protection key must
            // exist here as well.
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FilePrefetch", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            // The value is written as text "0", not as a DWORD 0.
            regkey.SetValue("FilePrefetch", "0", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Same delete, reopen and write steps for the FileRecent value, followed by settingcheck.
        /// </summary>
        private void cheRecentFile6_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "FileRecent";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileRecent", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileRecent", "1", RegistryValueKind.String);

            settingcheck();

        }

        /// <summary>
        /// Stores "0" under FileRecent and then calls settingcheck, like the other File* toggles.
        /// </summary>
        private void cheRecentFile6_Unchecked_1(object sender, RoutedEventArgs e)
        {

            string Prefile = "FileRecent";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileRecent", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileRecent", "0", RegistryValueKind.String);

            settingcheck();



        }

        /// <summary>
        /// Writes "1" under FileError with the same steps, then calls settingcheck.
        /// </summary>
        private void cheErrorFile7_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "FileError";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileError", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileError", "1", RegistryValueKind.String);

            settingcheck();


        }

        /// <summary>
        /// Writes "0" under FileError and calls settingcheck.
        /// </summary>
        private void cheErrorFile7_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "FileError";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileError", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileError", "0", RegistryValueKind.String);

            settingcheck();

        }

        /// <summary>
        /// Writes "1" under FileThumb; this is the last toggle that calls settingcheck.
        /// </summary>
        private void cheThumbFile8_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "FileThumb";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileThumb", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileThumb", "1", RegistryValueKind.String);

            settingcheck();

        }

        /// <summary>
        /// Writes "0" under FileThumb and calls settingcheck.
        /// </summary>
        private void cheThumbFile8_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "FileThumb";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("FileThumb", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("FileThumb", "0", RegistryValueKind.String);

            settingcheck();

        }

        /// <summary>
        /// From this handler on, the toggles write Reg* values and do not call settingcheck, so
        /// nothing else on the window is refreshed after the write.
        /// </summary>
        private void cheControlFile12_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegControl";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegControl", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            // Only the registry value changes; no other step follows the write.
            regkey.SetValue("RegControl", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegControl with the same delete-then-write steps.
        /// </summary>
        private void cheControlFile12_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegControl";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegControl", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegControl", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegUser through the same delete, reopen and write sequence.
        /// </summary>
        private void cheLogFile16_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegUser";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegUser", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegUser", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegUser.
        /// </summary>
        private void cheLogFile16_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegUser";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegUser", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegUser", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegSoftware.
        /// </summary>
        private void cheLogFile17_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegSoftware";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegSoftware", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegSoftware", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegSoftware.
        /// </summary>
        private void cheLogFile17_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegSoftware";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegSoftware", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegSoftware", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegFonts.
        /// </summary>
        private void cheLogFile18_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegFonts";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegFonts", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegFonts", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegFonts.
        /// </summary>
        private void cheLogFile18_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegFonts";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegFonts", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegFonts", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegHelpFiles.
        /// </summary>
        private void cheLogFile181_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegHelpFiles";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegHelpFiles", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegHelpFiles", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegHelpFiles.
        /// </summary>
        private void cheLogFile181_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegHelpFiles";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegHelpFiles", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegHelpFiles", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegLibraries.
        /// </summary>
        private void cheLogFile121_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegLibraries";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegLibraries", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegLibraries", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegLibraries.
        /// </summary>
        private void cheLogFile121_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegLibraries";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegLibraries", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegLibraries", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegStartup, a separate value from RegStart further below.
        /// </summary>
        private void cheLogFile161_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegStartup";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegStartup", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegStartup", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegStartup.
        /// </summary>
        private void cheLogFile161_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegStartup";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegStartup", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegStartup", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegInstallation.
        /// </summary>
        private void cheLogFile171_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegInstallation";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegInstallation", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegInstallation", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegInstallation.
        /// </summary>
        private void cheLogFile171_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegInstallation";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegInstallation", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegInstallation", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegVirtual.
        /// </summary>
        private void cheLogFile1813_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegVirtual";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegVirtual", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegVirtual", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegVirtual.
        /// </summary>
        private void cheLogFile1813_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegVirtual";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegVirtual", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegVirtual", "0", RegistryValueKind.String);

        }

        /// <summary>
        /// Writes "1" under RegStart, which is distinct from RegStartup.
        /// </summary>
        private void cheLogFile1811_Checked_1(object sender, RoutedEventArgs e)
        {
            //Protection key 
            string Prefile = "RegStart";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegStart", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegStart", "1", RegistryValueKind.String);


        }

        /// <summary>
        /// Writes "0" under RegStart.
        /// </summary>
        private void cheLogFile1811_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string Prefile = "RegStart";
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Prefile) != null)
            {

                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                key.DeleteValue("RegStart", false);


            }
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

            regkey.SetValue("RegStart", "0", RegistryValueKind.String);

        }


        #endregion
        #region Userandr registration area and Edit user and add to sql area data added
        /// <summary>
        /// Opens UserEdit as a modal child window: the side menu closes, the dialog fades in, and a
        /// shadow overlay covers this window until the dialog returns.
        /// </summary>
        private void btnEdit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The storyboard is looked up by key in this window's resources; any exception
                // from here on is ignored by the empty catch at the end.
                Storyboard sb = this.Resources["CloseSidemenu"] as Storyboard;
                sb.Begin();


                UserEdit userEdit = new UserEdit();
                // Setting Owner ties the dialog to this window, so it stays above it while open.
                userEdit.Owner = this;
                // Opacity animates from 0 to 1 over 0.2 seconds and starts before the dialog is
                // shown, giving a short fade-in.
                DoubleAnimation db = new DoubleAnimation();
                db.From = 0;
                db.To = 1;
                db.Duration = new Duration(TimeSpan.FromSeconds(0.2));
                userEdit.BeginAnimation(UserEdit.OpacityProperty, db);

                // ShowDialog blocks until the dialog closes, so the overlay stays visible for
                // exactly the dialog's lifetime.
                shadow.Visibility = Visibility.Visible;
                userEdit.ShowDialog();
                shadow.Visibility = Visibility.Hidden;

                // usernameget runs only after the dialog has closed, so it sees whatever the
                // dialog left stored.
                usernameget();
            }
            catch { }
        }

        /// <summary>
        /// Saves the edited name from txtxusername in three places: the txtusername label, the
        /// UserName registry value and the UserDetails row whose MAC_Address equals the stored Mac
        /// value. It then returns the panel to view mode. No work starts unless a network is
        /// available, because the save includes a SQL Server update.
        /// </summary>
        private void btnsave_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // GetIsNetworkAvailable only reports that some network interface is up; it does
                // not prove the database server is reachable, so the SQL calls can still throw and
                // land in the catch.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // The label is updated before any write, so it shows the new name even if a
                    // later step throws.
                    txtusername.Text = txtxusername.Text;

                    // OpenSubKey with writable true expects the Protection key to exist; this one
                    // handle is used for both the delete and the set.
                    RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    string Preuser = "UserName";
                    if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(Preuser) != null)
                    {
                        regkey.DeleteValue("UserName", false);
                    }
                    // The text box content is written as typed; an empty box stores an empty
                    // string.
                    regkey.SetValue("UserName", txtxusername.Text, RegistryValueKind.String);


                    // A separate handle reads Mac; GetValue returns null when the value is absent,
                    // and ToString then throws, sending control to the catch after the registry
                    // name has already changed.
                    RegistryKey regkey12 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

                    string preMac = "Mac";
                    var prepMac = regkey12.GetValue(preMac).ToString();



                    // The connection comes from ClassCon.Connection; it is opened here only when
                    // not already open, and this method never closes it.
                    SqlConnection thisConnection = ClassCon.Connection();
                    ConnectionState pStatus = thisConnection.State;
                    if (pStatus == ConnectionState.Open)
                    {

                    }
                    else
                    {
                        thisConnection.Open();


                    }
                    // Parameters keep the name text out of the SQL string; the row is matched by
                    // MAC address, so if no row has that MAC the update affects zero rows and
                    // raises no error.
                    SqlCommand command = new SqlCommand("Update UserDetails Set Name=@Name where MAC_Address=@mac", thisConnection);
                    command.Parameters.AddWithValue("@Name", txtxusername.Text);
                    command.Parameters.AddWithValue("@mac", prepMac);
                    // The affected-row count returned by ExecuteNonQuery is ignored.
                    command.ExecuteNonQuery();


                    // Back to view mode: the edit box and its Save and Back buttons hide, and the
                    // Edit button and sidemenuday reappear.
                    txtxusername.Visibility = Visibility.Hidden;
                    btnsave.Visibility = Visibility.Hidden;
                    btnBack.Visibility = Visibility.Hidden;
                    btnEdit.Visibility = Visibility.Visible;
                    sidemenuday.Visibility = Visibility.Visible;
                }
                else
                {
                    //notificationpopup started
                    string msg = this.Resources["txtMessageInternet"] as string;

                    // The edit controls stay visible in this branch, so the user can press Save
                    // again once online.
                    Notificationpopup quit = new Notificationpopup(msg);
                    quit.Show();
                }
            }
            catch
            {
                
                // Any failure restores the same view-mode layout without showing a message;
                // changes already made to the label or the registry remain.
                txtxusername.Visibility = Visibility.Hidden;
                btnsave.Visibility = Visibility.Hidden;
                btnBack.Visibility = Visibility.Hidden;
                btnEdit.Visibility = Visibility.Visible;
                sidemenuday.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Leaves edit mode without saving; the text in txtxusername is kept, not reset, and the
        /// registry and database are untouched.
        /// </summary>
        private void btnBack_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                txtxusername.Visibility = Visibility.Hidden;
                btnsave.Visibility = Visibility.Hidden;
                btnBack.Visibility = Visibility.Hidden;
                btnEdit.Visibility = Visibility.Visible;
                sidemenuday.Visibility = Visibility.Visible;
            }
            catch { }
        }
        #endregion area end

        #region website visit call area
        /// <summary>
        /// Opens the contact page with Process.Start, which passes the address to the system's
        /// default handler; any failure to launch is ignored.
        /// </summary>
        private void website_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process.Start("https://www.vendor.example/contact-us");
            }
            catch
            {

            }
        }
        #endregion
        #region   panel hide and show , open area
        /// <summary>
        /// Shows the first detail list: the header comes from the btnoptimize1 resource, both
        /// summary panels collapse, and the list container, listBoxtemp and the back panel become
        /// visible. Unlike the other result handlers, this one listens to MouseLeftButtonDown
        /// rather than its Preview form.
        /// </summary>
        private void tempresult_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // The resource indexer returns null for a missing key and "as string" returns null for
            // a non-string, so a bad resource blanks the header rather than throwing.
            string btn1 = this.Resources["btnoptimize1"] as string;



            filetype.Text = btn1;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            // panelitemlist is the shared container; which list shows inside it depends only on
            // the list box each handler makes visible.
            panelitemlist.Visibility = Visibility.Visible;
            listBoxtemp.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns from any detail list to the summary view by undoing what the result handlers
        /// show.
        /// </summary>
        private void btnbackPanel_Click_1(object sender, RoutedEventArgs e)
        {
            panelres1244.Visibility = Visibility.Visible;
            panelres123.Visibility = Visibility.Visible;
            panelitemlist.Visibility = Visibility.Collapsed;
            backpanel.Visibility = Visibility.Collapsed;

            // All eight lists are collapsed because this handler does not know which one was
            // opened; a new result list must be added here too, or it would stay visible beside
            // the next list opened.
            listBoxtemp.Visibility = Visibility.Collapsed;
            listBoxcacheresult.Visibility = Visibility.Collapsed;
            listBoxsearchresult.Visibility = Visibility.Collapsed;
            listBoxlogresult.Visibility = Visibility.Collapsed;
            listBoxPrefetchresult.Visibility = Visibility.Collapsed;
            listBoxrecentresult.Visibility = Visibility.Collapsed;
            listBoxerrorresult.Visibility = Visibility.Collapsed;
            listBoxthumbnialresult.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Same steps as the first handler, with btnoptimize2 as the header and listBoxcacheresult
        /// as the shown list.
        /// </summary>
        private void cacheresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn2 = this.Resources["btnoptimize2"] as string;
            filetype.Text = btn2;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxcacheresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }


        /// <summary>
        /// Same steps with btnoptimize3 and listBoxsearchresult.
        /// </summary>
        private void searchresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn3 = this.Resources["btnoptimize3"] as string;
            filetype.Text = btn3;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxsearchresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same steps with btnoptimize4 and listBoxlogresult.
        /// </summary>
        private void logresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn4 = this.Resources["btnoptimize4"] as string;
            filetype.Text = btn4;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxlogresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same steps with btnoptimize5 and listBoxPrefetchresult.
        /// </summary>
        private void Prefetchresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn5 = this.Resources["btnoptimize5"] as string;
            filetype.Text = btn5;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxPrefetchresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same steps with btnoptimize6 and listBoxrecentresult.
        /// </summary>
        private void recentresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn6 = this.Resources["btnoptimize6"] as string;
            filetype.Text = btn6;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxrecentresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same steps with btnoptimize7 and listBoxerrorresult.
        /// </summary>
        private void errorresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {

            string btn7 = this.Resources["btnoptimize7"] as string;
            filetype.Text = btn7;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxerrorresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same steps with btnoptimize8 and listBoxthumbnialresult, the last of the eight lists
        /// that btnbackPanel_Click_1 collapses.
        /// </summary>
        private void thumbnialresult_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            string btn8 = this.Resources["btnoptimize8"] as string;
            filetype.Text = btn8;
            panelres1244.Visibility = Visibility.Collapsed;
            panelres123.Visibility = Visibility.Collapsed;
            panelitemlist.Visibility = Visibility.Visible;
            listBoxthumbnialresult.Visibility = Visibility.Visible;
            backpanel.Visibility = Visibility.Visible;
        }
        #endregion
    }



}
