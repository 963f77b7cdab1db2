/*
 * Shows registry scan options as checkboxes and fills them from values stored under the current
 * user's SOFTWARE\Soldavio\Protection key. The constructor builds the XAML controls and then calls
 * checkseting. checkseting reads ten string values and checks a box only when its value is "1".
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
namespace zenteVo.Panels
{
    /// <summary>
    /// Interaction logic for RegScanPanel.xaml
    /// </summary>
    public partial class RegScanPanel : UserControl
    {
        public RegScanPanel()
        {
            // This must run before checkseting because it creates the checkbox fields that the
            // settings are written into; in the reverse order those controls would still be null.
            InitializeComponent();

            checkseting();
        }

        public void checkseting()
        {
            try
            {
                // The key is opened writable, though this method only reads from it. If the key is
                // absent, mkey is null and the first GetValue throws. If a value is missing,
                // GetValue returns null and ToString throws. Either way the catch below ends the
                // method, leaving that box and every later one at its XAML state.
                RegistryKey mkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                string RegControl = mkey.GetValue("RegControl").ToString();
                string RegUser = mkey.GetValue("RegUser").ToString();
                string RegSoftware = mkey.GetValue("RegSoftware").ToString();
                string RegFonts = mkey.GetValue("RegFonts").ToString();
                string RegHelp = mkey.GetValue("RegHelpFiles").ToString();
                string RegLib = mkey.GetValue("RegLibraries").ToString();
                string RegStart = mkey.GetValue("RegStartup").ToString();
                string RegInstall = mkey.GetValue("RegInstallation").ToString();
                string RegVdm = mkey.GetValue("RegVirtual").ToString();
                string RegHistory = mkey.GetValue("RegStart").ToString();

                // Any value other than exactly "1", such as "0" or "true", unchecks the box.
                if (RegControl == "1") { chkControlScan.IsChecked = true; }
                else { chkControlScan.IsChecked = false; }
                if (RegUser == "1") { chkUserScan.IsChecked = true; }
                else { chkUserScan.IsChecked = false; }
                if (RegSoftware == "1") { chkSoftwareScan.IsChecked = true; }
                else { chkSoftwareScan.IsChecked = false; }
                if (RegFonts == "1") { chkFontScan.IsChecked = true; }
                else { chkFontScan.IsChecked = false; }
                if (RegHelp == "1") { chkHelpScan.IsChecked = true; }
                else { chkHelpScan.IsChecked = false; }
                if (RegLib == "1") { chkLibraryScan.IsChecked = true; }
                else { chkLibraryScan.IsChecked = false; }
                if (RegStart == "1") { chkStartupScan.IsChecked = true; }
                else { chkStartupScan.IsChecked = false; }
                if (RegInstall == "1") { chkUninstallScan.IsChecked = true; }
                else { chkUninstallScan.IsChecked = false; }
                if (RegVdm == "1") { chkVdmScan.IsChecked = true; }
                else { chkVdmScan.IsChecked = false; }
                if (RegHistory == "1") { chkHistoryScan.IsChecked = true; }
                else { chkHistoryScan.IsChecked = false; }

            }
            catch
            {

            }
        }

        private void Start_Clicked(object sender, RoutedEventArgs e)
        {
            
        }

        private void Checkbox_Checked(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
