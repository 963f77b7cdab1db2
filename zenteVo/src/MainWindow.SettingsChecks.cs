/*
 * Keeps the settings page's checkboxes and a per-user settings key in the registry matched, in
 * both directions. settingcheck reads string flags from that key, where "1" means on and anything
 * else means off, and sets each checkbox. Each Checked or Unchecked handler writes "1" or "0" back
 * to one named value. The file-cleaning handlers then call settingcheck again, so their paired
 * checkboxes pick up the new value. The tray and startup handlers read more flags from the same
 * key and pass a fixed twelve-byte status to Startupenable_desible, which rewrites matching
 * entries under Explorer's StartupApproved keys in both the current-user and the machine hive.
 */
using System;
using System.Data;
using System.Management;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;



using System.Windows.Media.Effects;
using CircularProgressBar;
using System.Windows.Interop;
using Brushes = System.Windows.Media.Brushes;
using System.IO.Compression;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace zenteVo
{ 
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shows the hover bitmap while the pointer is over mainimg. mainimg_MouseLeave_1 below
        /// restores the normal bitmap, so the two handlers must name the same image pair.
        /// </summary>
        private void mainimg_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        { 
                mainimg.Source = new BitmapImage(new Uri("menuicon/scan/Defence-Byte_withoutscan_Glow_1_25022021.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Puts back the non-hover image when the pointer leaves. The relative URI is resolved the
        /// same way as in the enter handler.
        /// </summary>
        private void mainimg_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        { 
                mainimg.Source = new BitmapImage(new Uri("menuicon/scan/Defence-Byte_main.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Hover image for regimg. It is paired with regimg_MouseLeave_1, which restores the red
        /// variant.
        /// </summary>
        private void regimg_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        { 
            
                regimg.Source = new BitmapImage(new Uri("menuicon/scan/Defence-Byte_scan-button-with-icon_25022021.png", UriKind.RelativeOrAbsolute));
            
        }

        private void regimg_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            regimg.Source = new BitmapImage(new Uri("menuicon/scan/Defence-Byte_scan_red.png", UriKind.RelativeOrAbsolute));
            
            
        }
        /// <summary>
        /// Loads the flags from the settings key into the checkboxes. Each value is compared as a
        /// string with "1", so "0", "true" or an empty string all leave the box unchecked. Each
        /// file-cleaning flag drives two checkboxes, for example cheTempFile and cheTempFile11, so
        /// after a complete run both copies show the same state. The file-cleaning handlers below
        /// call this method after writing, and that call is how the twin checkbox catches up.
        /// </summary>
        public void settingcheck()
        {
            try
            {
                // The key is opened writable although this method only reads it. If the key is
                // missing, regkey is null and the first GetValue throws, so the empty catch leaves
                // every checkbox as it was.
                RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // All values are read before any checkbox changes. If any one value is missing,
                // GetValue returns null and ToString on it throws, so the method stops before
                // updating a single checkbox.
                string sts = regkey.GetValue("optimizewarning").ToString();
                string optscan = regkey.GetValue("optimizescan").ToString();
                string optfix = regkey.GetValue("optimizefix").ToString();
                string optbrowscan = regkey.GetValue("Browserscan").ToString();
                string optbrowfix = regkey.GetValue("Browserfix").ToString();

                //>>>>>>>> FILE
                string temp = regkey.GetValue("FileTemp").ToString();
                string cache = regkey.GetValue("FileCache").ToString();
                string search = regkey.GetValue("FileSearch").ToString();
                string log = regkey.GetValue("FileLog").ToString();
                string prefetch = regkey.GetValue("FilePrefetch").ToString();
                string recent = regkey.GetValue("FileRecent").ToString();
                string error = regkey.GetValue("FileError").ToString();
                string thumb = regkey.GetValue("FileThumb").ToString();

                //>>>>>>>>>REGISTRY
                string ctrl = regkey.GetValue("RegControl").ToString();
                string user = regkey.GetValue("RegUser").ToString();
                string dll = regkey.GetValue("RegSoftware").ToString();
                string font = regkey.GetValue("RegFonts").ToString();
                string app = regkey.GetValue("RegHelpFiles").ToString();
                string play = regkey.GetValue("RegLibraries").ToString();
                string win = regkey.GetValue("RegStartup").ToString();

                string prog = regkey.GetValue("RegInstallation").ToString();
                string vir = regkey.GetValue("RegVirtual").ToString();
                string rstatrt = regkey.GetValue("RegStart").ToString();
                // Example: optimizewarning stored as "1" checks warning; stored as "0" it unchecks
                // it. Setting IsChecked to a different value raises that checkbox's Checked or
                // Unchecked routed event, so any handler attached to it runs in the middle of this
                // method.
                if (sts == "1")
                {
                    warning.IsChecked = true;
                }
                else
                {
                    warning.IsChecked = false;
                }
                if (optscan == "1")
                {
                    optimizescan.IsChecked = true;
                }
                else
                {

                    optimizescan.IsChecked = false;
                }
                if (optfix == "1")
                {
                    optimizeFix.IsChecked = true;
                }
                else
                {

                    optimizeFix.IsChecked = false;
                }
                if (optbrowscan == "1")
                {
                    Browserscan.IsChecked = true;
                }
                else
                {
                    Browserscan.IsChecked = false;

                }
                if (optbrowfix == "1")
                {
                    Browserfix.IsChecked = true;
                }
                else
                {
                    Browserfix.IsChecked = false;

                }
                // The file flags set the two checkboxes of each pair together. This is the only
                // place in this file that makes the second copy (the one ending in 1) match the
                // first.
                if (temp == "1")
                {
                    cheTempFile.IsChecked = true;
                    cheTempFile11.IsChecked = true;
                }
                else
                {
                    cheTempFile.IsChecked = false;
                    cheTempFile11.IsChecked = false;
                }
                if (cache == "1")
                {
                    cheCacheFile2.IsChecked = true;
                    cheCacheFile21.IsChecked = true;
                }
                else
                {
                    cheCacheFile2.IsChecked = false;
                    cheCacheFile21.IsChecked = false;

                }
                if (search == "1")
                {
                    cheSearchFile3.IsChecked = true;
                    cheSearchFile31.IsChecked = true;

                }
                else
                {
                    cheSearchFile3.IsChecked = false;
                    cheSearchFile31.IsChecked = false;

                }
                if (log == "1")
                {
                    cheLogFile4.IsChecked = true;
                    cheLogFile41.IsChecked = true;

                }
                else
                {
                    cheLogFile4.IsChecked = false;
                    cheLogFile41.IsChecked = false;
                }

                if (prefetch == "1")
                {
                    chePrefetchFile5.IsChecked = true;
                    chePrefetchFile51.IsChecked = true;

                }
                else
                {
                    chePrefetchFile5.IsChecked = false;
                    chePrefetchFile51.IsChecked = false;

                }

                if (recent == "1")
                {
                    cheRecentFile6.IsChecked = true;
                    cheRecentFile61.IsChecked = true;

                }
                else
                {
                    cheRecentFile6.IsChecked = false;
                    cheRecentFile61.IsChecked = false;

                }
                if (error == "1")
                {
                    cheErrorFile7.IsChecked = true;
                    cheErrorFile71.IsChecked = true;

                }
                else
                {
                    cheErrorFile7.IsChecked = false;
                    cheErrorFile71.IsChecked = false;

                }
                if (thumb == "1")
                {
                    cheThumbFile8.IsChecked = true;
                    cheThumbFile81.IsChecked = true;

                }
                else
                {
                    cheThumbFile8.IsChecked = false;
                    cheThumbFile81.IsChecked = false;

                }
                // From here on, each flag sets a single checkbox, with no twin.
                if (ctrl == "1")
                {
                    cheControlFile12.IsChecked = true;

                }
                else
                {
                    cheControlFile12.IsChecked = false;

                }
                if (user == "1")
                {
                    cheLogFile16.IsChecked = true;

                }
                else
                {
                    cheLogFile16.IsChecked = false;

                }
                if (dll == "1")
                {
                    cheLogFile17.IsChecked = true;

                }
                else
                {
                    cheLogFile17.IsChecked = false;

                }
                if (font == "1")
                {
                    cheLogFile18.IsChecked = true;

                }
                else
                {
                    cheLogFile18.IsChecked = false;

                }
                if (app == "1")
                {
                    cheLogFile181.IsChecked = true;

                }
                else
                {
                    cheLogFile181.IsChecked = false;

                }
                if (play == "1")
                {
                    cheLogFile121.IsChecked = true;

                }
                else
                {
                    cheLogFile121.IsChecked = false;

                }
                if (win == "1")
                {
                    cheLogFile161.IsChecked = true;

                }
                else
                {
                    cheLogFile161.IsChecked = false;

                }
                if (prog == "1")
                {
                    cheLogFile171.IsChecked = true;

                }
                else
                {
                    cheLogFile171.IsChecked = false;

                }
                if (vir == "1")
                {
                    cheLogFile1813.IsChecked = true;

                }
                else
                {
                    cheLogFile1813.IsChecked = false;

                }
                // RegStart is read into rstatrt and drives cheLogFile1811. It is separate from
                // RegStartup, which drives cheLogFile161 above.
                if (rstatrt == "1")
                {
                    cheLogFile1811.IsChecked = true;

                }
                else
                {
                    cheLogFile1811.IsChecked = false;

                }
            }
            catch
            {


            }

        }
        /// <summary>
        /// Stores "0" for optimizewarning. The one-flag handlers in this file share this pattern:
        /// probe the value read-only, delete it through a writable handle if it is present, then
        /// get a handle with CreateSubKey and write a string. The value always ends up as the
        /// string "0" or "1". This handler has no try/catch, so if the settings key is absent,
        /// OpenSubKey returns null and GetValue throws out of the event handler.
        /// </summary>
        private void warning_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizewarning";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                // The second argument, false, means the call does not throw if the value is
                // already gone when it runs.
                l_regkey.DeleteValue("optimizewarning", false);
            }//>>>>>> delete registry
            // CreateSubKey opens the existing key for writing, or creates it if it is absent, so
            // the write below has a key to go into.
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizewarning", "0", RegistryValueKind.String);
        }

        /// <summary>
        /// Same as warning_Unchecked_1 except that it stores "1".
        /// </summary>
        private void warning_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizewarning";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("optimizewarning", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizewarning", "1", RegistryValueKind.String);
        }

        /// <summary>
        /// Sets the startup checkbox from the Windowsstartup flag. If that value is absent, the
        /// checkbox keeps its current state and is not cleared. Any exception, such as OpenSubKey
        /// returning null for a missing settings key, is swallowed.
        /// </summary>
        public void startupcheck()
        {
            try
            {
                string keyName = "Windowsstartup";

                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(keyName) != null)
                {

                    // CreateSubKey is used here only to get a handle for reading. The check above
                    // has already required the key to exist.
                    RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    string sts = regkey.GetValue(keyName).ToString();
                    if (sts == "1")
                    {
                        startup.IsChecked = true;
                    }
                    else
                    {
                        startup.IsChecked = false;
                    }
                }
            }
            catch
            {


            }

        }

        /// <summary>
        /// Runs when the tray option is unchecked. For each of the two startup entries whose own
        /// flag in the settings key is "0", it writes the disable status into Explorer's
        /// StartupApproved entries through Startupenable_desible. If either entry was processed, it
        /// stores Windowsstartup = "0".
        /// </summary>
        private void trayicon_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // j records whether at least one entry was processed. It is set from the flag
                // alone, so Windowsstartup is rewritten even when Startupenable_desible finds
                // nothing and returns 0.
                int j = 0;
                string appname = "soldavio BravoNo";

                string appname1 = "soldavio Tray";

                // A fixed twelve-byte status, written unchanged to each matching StartupApproved
                // value. Nothing in this file reads or interprets its contents.
                byte[] _disableStatus = new byte[12] { 03, 00, 00, 00, 0x7A, 0x7C, 0x31, 0xE5, 0x5D, 0x79, 0xD7, 0x01 };
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");

                // Both flags must exist. If either is missing, ToString throws, and the catch
                // exits before any startup entry is changed.
                string ss = regkey1.GetValue("WindowsstartupApp").ToString();
                string ss1 = regkey1.GetValue("WindowsstartupTray").ToString();

                // Example: WindowsstartupApp "0" and WindowsstartupTray "1" update only the first
                // entry, set j to 1, and store Windowsstartup "0".
                if (ss == "0")
                {
                    // The return value i is not used afterwards.
                    int i = Startupenable_desible(appname, _disableStatus);

                    j = 1;
                }
                if (ss1 == "0")
                {
                    int i = Startupenable_desible(appname1, _disableStatus);

                    j = 1;
                }
                // If neither flag is "0", j stays 0, Windowsstartup is left as it was, and no
                // entry was touched.
                if (j == 1)
                {
                    string keyName = "Windowsstartup";

                    if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
                    {
                        RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                        l_regkey.DeleteValue("Windowsstartup", false);
                    }//>>>>>> delete registry
                    RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                    rsKey1.SetValue("Windowsstartup", "0", RegistryValueKind.String);
                }
            }
            catch
            {


            }

        }

        /// <summary>
        /// Runs when the tray option is checked, and only acts if WindowsstartupCheckstep exists.
        /// When that step is "0", it writes the enable status to each entry whose flag is "0" and
        /// stores Windowsstartup "1". Any other step value is only reset to "0", so that check
        /// changes no startup entry. Example: with the step at "1", the first check writes the step
        /// as "0"; a later check, with the step still "0" and both flags "0", updates both entries
        /// and stores Windowsstartup "1".
        /// </summary>
        private void trayicon_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string keyNamecheck = "WindowsstartupCheckstep";

                // If the step value is absent, nothing happens at all, not even the reset.
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyNamecheck) != null)
                {

                    RegistryKey regkey1 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                    string ss = regkey1.GetValue("WindowsstartupCheckstep").ToString();

                    int j = 0;
                    string appname = "soldavio BravoNo";

                    string appname1 = "soldavio Tray";

                    // Twelve bytes, the same length as the disable status in trayicon_Unchecked_1,
                    // and passed unchanged to Startupenable_desible.
                    byte[] _enableStatus = new byte[12] { 02, 00, 00, 00, 00, 00, 00, 00, 00, 00, 00, 00 };
                    if (ss == "0")
                    {

                        RegistryKey regkey2 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        // If WindowsstartupApp or WindowsstartupTray is missing, ToString throws
                        // here, and the catch skips both the entry updates and the Windowsstartup
                        // write.
                        string ss1 = regkey2.GetValue("WindowsstartupApp").ToString();
                        string ss2 = regkey2.GetValue("WindowsstartupTray").ToString();

                        if (ss1 == "0")
                        {
                            int i = Startupenable_desible(appname, _enableStatus);

                            j = 1;
                        }
                        if (ss2 == "0")
                        {
                            int i = Startupenable_desible(appname1, _enableStatus);

                            j = 1;
                        }
                        // As in the unchecked handler, j comes from the flags and not from the
                        // helper's return value. So Windowsstartup becomes "1" even if no
                        // StartupApproved value was found.
                        if (j == 1)
                        {
                            string keyName = "Windowsstartup";

                            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
                            {
                                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                                l_regkey.DeleteValue("Windowsstartup", false);
                            }//>>>>>> delete registry
                            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                            rsKey1.SetValue("Windowsstartup", "1", RegistryValueKind.String);
                        }

                    }
                    else
                    {
                        // Any step other than "0" (including values that are not numbers) is
                        // replaced with "0" through the usual probe-delete-write sequence. That
                        // arms the next check to do the real work.
                        string keyName = "WindowsstartupCheckstep";

                        if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
                        {
                            RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                            l_regkey.DeleteValue("WindowsstartupCheckstep", false);
                        }//>>>>>> delete registry
                        RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
                        rsKey1.SetValue("WindowsstartupCheckstep", "0", RegistryValueKind.String);

                    }
                }
            }
            catch
            {


            }
        }

        /// <summary>
        /// Rewrites the approval value named appname with the given bytes in each StartupApproved
        /// location where it already exists. For the StartupFolder keys the name is appname +
        /// ".lnk". Returns 1 if at least one value was rewritten, otherwise 0. It never creates an
        /// entry: a location without the value, or a missing key where OpenSubKey returns null, is
        /// skipped. Order: current-user Run, current-user StartupFolder, then the machine-wide Run,
        /// StartupFolder and Run32.
        /// </summary>
        public static int Startupenable_desible(string appname, byte[] value)
        {
            int z = 0;
            // Any exception jumps to the catch, which returns 0 even if earlier locations were
            // already rewritten. Examples are opening a machine-wide key for writing without
            // enough rights, or an existing value that is not a byte array, which makes the cast
            // fail.
            try
            {
                using (RegistryKey result = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run", true))
                {

                    if (result != null)
                    {
                        // The existing bytes are cast only for the null test and are not used
                        // further.
                        byte[] statusValue = (byte[])result.GetValue(appname);
                        if (statusValue != null)
                        {
                            // After the delete and set, the value holds exactly the passed bytes.
                            // SetValue with a byte array stores it as a binary value.
                            result.DeleteValue(appname, false);
                            result.SetValue(appname, value);
                            z = 1;
                        }
                    }

                };
                using (RegistryKey result = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\StartupFolder", true))
                {
                    if (result != null)
                    {
                        // Entries in this key are named after the shortcut file, which is why
                        // ".lnk" is appended to appname.
                        byte[] statusValue = (byte[])result.GetValue(appname + ".lnk");
                        if (statusValue != null)
                        {
                            result.DeleteValue(appname + ".lnk", false);
                            result.SetValue(appname + ".lnk", value);
                            z = 1;
                        }
                    }
                };
                // Starts with the 32-bit view. On a 64-bit OS, this handle is replaced below by
                // the 64-bit view, so the machine-wide keys are visited in the view that matches
                // the OS.
                RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                if (Environment.Is64BitOperatingSystem)
                {
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                    // The machine-wide Run key in the 64-bit view. It uses the plain appname, like
                    // the current-user Run key.
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname);
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname, false);
                                result.SetValue(appname, value);
                                z = 1;
                            }
                        }
                    }
                    // The machine-wide StartupFolder key, again matched by appname + ".lnk".
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\StartupFolder", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname + ".lnk");
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname + ".lnk", false);
                                result.SetValue(appname + ".lnk", value);
                                z = 1;
                            }
                        }
                    }
                    // Run32 is a separate key in the same view. It is matched by the plain
                    // appname, with no .lnk suffix.
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run32", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname);
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname, false);
                                result.SetValue(appname, value);
                                z = 1;
                            }
                        }
                    }
                }
                else
                {
                    // On a 32-bit OS, the same three keys are opened through the 32-bit view
                    // obtained above.
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname);
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname, false);
                                result.SetValue(appname, value);
                                z = 1;
                            }
                        }
                    }
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\StartupFolder", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname + ".lnk");
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname + ".lnk", false);
                                result.SetValue(appname + ".lnk", value);
                                z = 1;
                            }
                        }
                    }
                    using (RegistryKey result = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run32", true))
                    {
                        if (result != null)
                        {
                            byte[] statusValue = (byte[])result.GetValue(appname);
                            if (statusValue != null)
                            {
                                result.DeleteValue(appname, false);
                                result.SetValue(appname, value);
                                z = 1;
                            }
                        }
                    }
                }

                // z is 1 if any of the up to five locations matched. The method does not report
                // which ones matched.
                return z;
            }
            catch
            {
                return z = 0;
            }
        }

        /// <summary>
        /// Stores "0" for optimizescan. settingcheck reads this value to set the optimizescan
        /// checkbox.
        /// </summary>
        private void optimizescan_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizescan";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("optimizescan", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizescan", "0", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "1" for optimizescan with the same probe-delete-write sequence.
        /// </summary>
        private void optimizescan_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizescan";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("optimizescan", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizescan", "1", RegistryValueKind.String);
        }

        /// <summary>
        /// Writes the value named optimizefix, not optimizeFix. The registry ignores case in value
        /// names, and settingcheck reads the same value to set optimizeFix.
        /// </summary>
        private void optimizeFix_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizefix";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("optimizefix", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizefix", "0", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "1" for optimizefix. Unlike the file handlers, it does not call settingcheck
        /// afterwards.
        /// </summary>
        private void optimizeFix_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "optimizefix";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("optimizefix", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("optimizefix", "1", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "0" for Browserscan. The value name matches the checkbox name here.
        /// </summary>
        private void Browserscan_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "Browserscan";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("Browserscan", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("Browserscan", "0", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "1" for Browserscan.
        /// </summary>
        private void Browserscan_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "Browserscan";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("Browserscan", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("Browserscan", "1", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "0" for Browserfix.
        /// </summary>
        private void Browserfix_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "Browserfix";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("Browserfix", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("Browserfix", "0", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores "1" for Browserfix.
        /// </summary>
        private void Browserfix_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "Browserfix";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("Browserfix", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("Browserfix", "1", RegistryValueKind.String);
        }

        /// <summary>
        /// Stores FileTemp "1", then reloads the checkboxes through settingcheck, which is what
        /// sets cheTempFile11 to match. Because settingcheck reads every flag first, a missing flag
        /// anywhere in the key stops that refresh, and the twin box keeps its old state.
        /// </summary>
        private void cheTempFile_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileTemp";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileTemp", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileTemp", "1", RegistryValueKind.String);
            // Must come after the SetValue above. Otherwise settingcheck would read the old
            // FileTemp value and could set the checkbox back.
            settingcheck();
        }

        /// <summary>
        /// Stores FileTemp "0" and refreshes, so cheTempFile11 is unchecked along with cheTempFile.
        /// </summary>
        private void cheTempFile_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileTemp";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileTemp", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileTemp", "0", RegistryValueKind.String);
            settingcheck();
        }



        /// <summary>
        /// Stores FileCache "1", then refreshes so cheCacheFile21 follows cheCacheFile2.
        /// </summary>
        private void cheCacheFile2_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileCache";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileCache", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileCache", "1", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Stores FileCache "0" and refreshes the pair.
        /// </summary>
        private void cheCacheFile2_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileCache";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileCache", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileCache", "0", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Stores FileSearch "1", then refreshes so cheSearchFile31 follows cheSearchFile3.
        /// </summary>
        private void cheSearchFile3_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileSearch";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileSearch", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileSearch", "1", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Stores FileSearch "0" and refreshes the pair.
        /// </summary>
        private void cheSearchFile3_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileSearch";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileSearch", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileSearch", "0", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Stores FileLog "1", then refreshes so cheLogFile41 follows cheLogFile4.
        /// </summary>
        private void cheLogFile4_Checked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileLog";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileLog", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileLog", "1", RegistryValueKind.String);
            settingcheck();
        }

        /// <summary>
        /// Stores FileLog "0" and refreshes the pair. If the settings key is missing, the probe
        /// throws before anything is written, because this handler has no catch.
        /// </summary>
        private void cheLogFile4_Unchecked_1(object sender, RoutedEventArgs e)
        {
            string keyName = "FileLog";

            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection").GetValue(keyName) != null)
            {
                RegistryKey l_regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Soldavio\\Protection", true);
                l_regkey.DeleteValue("FileLog", false);
            }//>>>>>> delete registry
            RegistryKey rsKey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\\Soldavio\\Protection");
            rsKey1.SetValue("FileLog", "0", RegistryValueKind.String);
            settingcheck();
        }
    }
}
