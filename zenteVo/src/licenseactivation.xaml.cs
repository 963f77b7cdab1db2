/*
 * Shows the licence state kept under the current user's registry key: the first processor's ID,
 * the install and expiry dates and, while the expiry has not passed, the days remaining. Loading
 * the window reads the processor ID first, then works out the day count, then reads the stored
 * dates. A click closes the window, and dragging with the left button moves it.
 */
using Microsoft.Win32;
using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace zenteVo
{
    public partial class licenseactivation : Window
    {   string cpuInfo = "";
        public licenseactivation()
        {
            InitializeComponent();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Fills cpuInfo, which the processor label shows below.
            getCPUID();
           
            dayleft();
            // Requires the key and its Install and Expire values to exist; if any of them is
            // missing, GetValue or ToString throws here.
            RegistryKey regedits = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            
           
            string currentdate = regedits.GetValue("Install").ToString();
            string end_date = regedits.GetValue("Expire").ToString();

            lblproc.Content = cpuInfo;
            lblinstalldate.Content = currentdate;
            lblenddate.Content = end_date;

        }
        public void dayleft()
        {

            string keyInfo = "Condition";


            // The count is worked out only once the Condition value has been written, as
            // regeditInsert and reactived do.
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue(keyInfo) != null)
            {
                RegistryKey regedits = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string currentdate = DateTime.Now.ToString("dd-MM-yyyy");
                string end_date = regedits.GetValue("Expire").ToString();
                DateTime date1 = DateTime.ParseExact(currentdate, "dd-MM-yyyy", null);
                // Today is parsed in the dash form it was just written in, and Expire in the slash
                // form used when it is stored. Both are midnight values, so the difference is a
                // whole number of days; an expiry nine days ahead gives 9.
                DateTime date2 = DateTime.ParseExact(end_date, "dd/MM/yyyy", null);
                TimeSpan difference = date2 - date1;
                string Finaldate = difference.TotalDays.ToString();
                int Datecount = int.Parse(Finaldate);
                // A past expiry gives a negative count and leaves lblday unchanged.
                if (0 > Datecount)
                {

                  
                }
                else
                {
                    lblday.Content = "You have " + Datecount + " day left";
                }

            }
            else
            {

            }

        }
        private string getCPUID()
        {
            ManagementClass mc = new ManagementClass("win32_processor");

            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Only the first processor returned is read; once cpuInfo is set, a later call
                // returns the cached value.
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
