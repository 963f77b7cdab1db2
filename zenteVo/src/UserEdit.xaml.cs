using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using zenteVo.Class;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for UserEdit.xaml
    /// Edits the user's name. Save stores it in the UserName value, which MainWindow reads back
    /// once this dialog closes, and in the UserDetails row of this machine's "Mac".
    /// </summary>
    public partial class UserEdit : Window
    {
        public UserEdit()
        {
            InitializeComponent();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            object name = regkey.GetValue("UserName");
            if (name != null)
            {
                txtxusername.Text = name.ToString();
            }
        }

        /// <summary>
        /// Saves as MainWindow's inline editor does: only while a network is available, the
        /// registry first and then the database. Without a network the dialog stays open with the
        /// message, so the user can retry. The message comes from the owner's (MainWindow's)
        /// language dictionary, as this window merges none.
        /// </summary>
        private void btnsave_Click_1(object sender, RoutedEventArgs e)
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                txtmessage.Text = Owner.TryFindResource("txtMessageInternet") as string;
                txtmessage.Visibility = Visibility.Visible;
                return;
            }
            try
            {
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey.SetValue("UserName", txtxusername.Text, RegistryValueKind.String);
                string prepMac = regkey.GetValue("Mac").ToString();

                SqlConnection thisConnection = ClassCon.Connection();
                if (thisConnection.State != ConnectionState.Open)
                {
                    thisConnection.Open();
                }
                SqlCommand command = new SqlCommand("Update UserDetails Set Name=@Name where MAC_Address=@mac", thisConnection);
                command.Parameters.AddWithValue("@Name", txtxusername.Text);
                command.Parameters.AddWithValue("@mac", prepMac);
                command.ExecuteNonQuery();
                thisConnection.Close();
            }
            catch
            {
            }
            this.Close();
        }

        private void btnBack_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the borderless window be dragged by its title bar while the left button is held.
        /// </summary>
        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
