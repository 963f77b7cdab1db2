/*
 * Turns the counters left by the clean-all run into eight result cards, one description text per
 * category, and one DWORD per category under the HKCU Protection key. Each category goes through
 * the same decision tree. A skip field comes first, then the cleaned-count text, then the
 * used-count text and the subscan field. Together they decide whether the card shows, and a fresh
 * Directory.GetFiles count of the category's folder supplies the numbers written to the card, the
 * description and the registry. The local total flag is set by every branch that shows a card, and
 * it picks the closing view; the freed-size branch can raise a notification and starts the
 * Clentextallwork worker. Every input is read from controls and fields filled before the worker
 * finished, and the Protection key must already exist when the handler runs.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {


        #region Clean all work background worker complete
        /// <summary>
        /// Runs when the Clenallwork worker finishes. For each of the eight categories it decides
        /// whether the result card is shown and fills in its used and fixed text. It stores the
        /// remaining file count under HKCU\SOFTWARE\Soldavio\Protection. It then shows either the
        /// nothing-fixed state or the freed-size summary. It sets WPF controls, so it must run on
        /// the UI thread. BackgroundWorker raises RunWorkerCompleted there when the worker was
        /// started from that thread.
        /// </summary>
        private void Clenallwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The value name sits in a local only for the existence check below. The delete and
            // the write that follow spell the same name as literals, so renaming the value means
            // changing all three places.
            string name = "ScanCheckFix";
            RegistryKey regkey;

            // Precondition: the Protection key must already exist. OpenSubKey returns null for a
            // missing key, and GetValue would then be called on null. A missing value alone only
            // makes GetValue return null, which skips the delete.
            if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection").GetValue(name) != null)
            {

                // The true argument requests a writable handle, which DeleteValue needs. The
                // handle used for the check above is read-only and is not kept.
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // Passing false tells DeleteValue not to throw if the value is already gone, so a
                // value removed between the check and this call does no harm.
                regkey.DeleteValue("ScanCheckFix", false);


            }
            // CreateSubKey opens the key writable if it exists and creates it otherwise. The
            // string overload of SetValue stores a REG_SZ, so after these two lines ScanCheckFix
            // always reads as the text off, whatever it held before.
            RegistryKey regkey2 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            regkey2.SetValue("ScanCheckFix", "off");

            // Starts at 0 and is set to 1 by every branch that makes a result card Visible. No
            // branch resets it or hides a card after showing it, so at the end it is 1 exactly
            // when at least one of the eight cards is on screen.
            int total = 0;

            #region temp 1

            // Any nonzero tempskip1 sends the temp category to the else branch at the end of this
            // region. That branch hides the card and stores a count of 0 without listing the
            // folder. Only 0 lets the counters below decide.
            if (tempskip1 == 0)
            {

                 // The cleaned count is compared as text, so only the exact string 0 counts as
                 // nothing cleaned. An empty text or 00 takes the else branch and shows the card
                 // with a fix line. On this branch the card is collapsed first and only brought
                 // back if files remain.
                 if (temptotclen.Text == "0")
                {
                    tempresult1.Visibility = Visibility.Collapsed;
                    // Nothing was cleaned but the scan reported used files, so the folder is
                    // listed again. The card then shows what is there now rather than the figure
                    // from scan time.
                    if (temptotUsed.Text != "0")
                    {
                        // GetFiles walks temp_file_path and every subfolder, and the *.* pattern
                        // matches every file, including ones without an extension. It throws if
                        // the folder is missing or a subfolder cannot be read; such an exception
                        // leaves this handler before later categories and the final view are
                        // updated.
                        IEnumerable<string> tempfiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                        // GetFiles returns an array, so Enumerable.Count reads its length without
                        // walking the folder again. The repeated Count calls and the
                        // ToList().Count below all give the same number.
                        if (Enumerable.Count(tempfiles) != 0)
                        {


                            // Both arms of this subscan test do the same work: show the card with
                            // the remaining count, clear its fix text, set total and store the
                            // count. In this branch the value of subscan does not change the
                            // outcome.
                            if (subscan == 1)
                            {
                               
                                // The card is made Visible on the next line, so total is raised
                                // with it; this keeps the closing summary in step with what is on
                                // screen.
                                total = 1;
                                tempresult1.Visibility = Visibility.Visible;
                                // If the resource key is missing or holds something other than a
                                // string, the as cast yields null. String concatenation treats
                                // null as empty, so the card would then show just the number and a
                                // space.
                                string tempused = Resources["txtusedfile"] as string;
                                // Worked example: 7 files left in the folder gives UsedText of 7,
                                // a space and the txtusedfile text.
                                tempresult1.UsedText = Enumerable.Count(tempfiles) + " " + tempused;
                                // FixText is emptied because this branch is reached only when the
                                // cleaned count is 0. Text left from an earlier run would
                                // otherwise stay on the card.
                                tempresult1.FixText = "";

                                // ToList copies the array only to read its Count, which is the
                                // same number already shown on the card.
                                int totitem = Enumerable.ToList(tempfiles).Count;

                               
                                string txtit1 = Resources["txtusedfile12"] as string;

                                // With the 7 files from the example above, DescriptionText becomes
                                // 7, a space and the txtusedfile12 text. Every path in this region
                                // sets this description, either to a count like this or to an
                                // empty string.
                                ui1.DescriptionText = totitem.ToString() + " " + txtit1;
                                // tottemp is deleted first (false: no error if it is absent) and
                                // then written through a new handle from CreateSubKey. The int
                                // overload of SetValue stores a REG_DWORD, so the example stores
                                // tottemp = 7. Every path in this region ends by writing tottemp.
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                
                                // Reached for any subscan other than 1; the steps are the same as
                                // in the arm above.
                                total = 1;
                                tempresult1.Visibility = Visibility.Visible;
                                string tempused = Resources["txtusedfile"] as string;
                                tempresult1.UsedText = Enumerable.Count(tempfiles) + " " + tempused;
                                tempresult1.FixText = "";

                                int totitem = Enumerable.ToList(tempfiles).Count;
                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Same description format as the other arm: count, a space, then
                                // the txtusedfile12 text.
                                ui1.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // The folder is empty now, so the description is cleared and tottemp
                            // is stored as 0. The card stays collapsed from the start of this
                            // branch, and total is not touched.
                            ui1.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("tottemp", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("tottemp", totitem);
                            regkey1.Close();
                        }

                    }
                    else
                    {
                        // Here both the cleaned and used texts are 0. With subscan equal to 1 the
                        // card stays collapsed and only the description and tottemp are refreshed.
                        // Any other subscan value lets leftover files bring the card back.
                        if(subscan == 1)
                        {


                            // The folder is still listed so that tottemp records what it holds,
                            // even though the card is not shown.
                            IEnumerable<string> tempfiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(tempfiles) != 0)
                            {

                                // Example: subscan 1, cleaned 0, used 0 and 4 files found. The
                                // card stays hidden and total is unchanged, while the description
                                // reads 4 with the txtusedfile12 text and tottemp becomes 4.
                                int totitem = Enumerable.ToList(tempfiles).Count;
                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui1.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Empty folder under subscan 1: the description is cleared,
                                // tottemp is stored as 0, and nothing else changes.
                                ui1.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();
                            }
                        }
                        else
                        {
                            // When subscan is not 1, leftover files count as a result even though
                            // the scan reported none used.
                            IEnumerable<string> tempfiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(tempfiles) != 0)
                            {
                                // Raising total here means a run that cleaned nothing can still
                                // end on the freed-size summary instead of the nothing-fixed view.
                                total = 1;
                                tempresult1.Visibility = Visibility.Visible;
                                string tempused = Resources["txtusedfile"] as string;
                                tempresult1.UsedText = Enumerable.Count(tempfiles) + " " + tempused;
                                tempresult1.FixText = "";
                                int totitem = Enumerable.ToList(tempfiles).Count;
                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui1.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Nothing found and nothing to show: the card remains collapsed,
                                // and total keeps whatever earlier categories set.
                                ui1.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("tottemp", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("tottemp", totitem);
                                regkey1.Close();
                            }
                        }

                    }

                }
                else
                {
                    // A cleaned text other than 0 always shows the card and raises total, whatever
                    // the folder holds now.
                    total = 1;
                    tempresult1.Visibility = Visibility.Visible;
                    string tempfix = Resources["txtitemsfix"] as string;
                    string tempused = Resources["txtusedfile"] as string;
                    // The cleaned text is copied as it stands, not parsed. For example, 3 becomes
                    // 3, a space and the txtitemsfix text, and any non-numeric text would appear
                    // verbatim.
                    tempresult1.FixText = temptotclen.Text + " " + tempfix;
                    // UsedText is written only when the used text is nonzero and files remain. On
                    // the other two paths it keeps whatever it held before, while the description
                    // is cleared.
                    if (temptotUsed.Text != "0")
                    {

                        // Listed after cleaning, so the count is what the clean left behind, not
                        // what it removed.
                        IEnumerable<string> tempfiles = Directory.GetFiles(temp_file_path, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(tempfiles) != 0)
                        {

                            // Worked example: cleaned 3, used 5, and 2 files still present. The
                            // result is FixText 3 with txtitemsfix, UsedText 2 with txtusedfile, a
                            // description of 2 with txtusedfile12, and tottemp = 2.
                            tempresult1.UsedText = Enumerable.Count(tempfiles) + " " + tempused;

                            int totitem = Enumerable.ToList(tempfiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui1.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("tottemp", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("tottemp", totitem);
                            regkey1.Close();


                        }
                        else
                        {
                            // The clean emptied the folder: the description is cleared and tottemp
                            // is stored as 0. The card stays visible showing only its fix line.
                            ui1.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("tottemp", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("tottemp", totitem);
                            regkey1.Close();
                        }


                    }
                    else
                    {
                        // With a used text of 0 the folder is not listed on this path, so tottemp
                        // is stored as 0 whatever files exist.
                        ui1.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("tottemp", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("tottemp", totitem);
                        regkey1.Close();
                    }

                }

            }
            else
            {
                // Skipped category: the same zeroing as the empty cases, plus collapsing the card.
                // total is left as it was, so a skipped temp category never causes the summary
                // view.
                ui1.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("tottemp", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("tottemp", totitem);
                regkey1.Close();
                tempresult1.Visibility = Visibility.Collapsed;
            }

            #endregion

            #region
            // Cache category: cacheskip1, Cachetotclen, CachetotUsed and the folder in
            // temp_file_path1 drive it through the same decision tree as temp. Its results go to
            // cacheresult1, ui2 and the totcache value.
            if (cacheskip1 == 0)
            {

                // Same exact-text test as temp: only the string 0 means nothing was cleaned from
                // this folder.
                if (Cachetotclen.Text == "0")
                {
                    // The card is collapsed up front; the branches below make it Visible again
                    // only when files remain and the subscan rules allow it.
                    cacheresult1.Visibility = Visibility.Collapsed;
                    if (CachetotUsed.Text != "0")
                    {
                        // Recursive listing of temp_file_path1 with *.*, so every file at any
                        // depth is counted. The same exception behaviour as the temp listing
                        // applies.
                        IEnumerable<string> cachefiles = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(cachefiles) != 0)
                        {
                            // The two arms below are identical, so in this branch the subscan
                            // value does not change what is shown or stored.
                            if (subscan == 1)
                            {
                                // Raised together with making cacheresult1 Visible, keeping the
                                // closing summary consistent with the visible cards.
                                total = 1;
                                cacheresult1.Visibility = Visibility.Visible;
                                string txtused = Resources["txtusedfile"] as string;
                                cacheresult1.UsedText = Enumerable.Count(cachefiles) + " " + txtused;
                                cacheresult1.FixText = "";
                                int totitem = Enumerable.ToList(cachefiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // The description builds its own list instead of reusing totitem.
                                // Both read the same array, so the number matches the one stored
                                // in totcache.
                                ui2.DescriptionText = Enumerable.ToList(cachefiles).Count.ToString() + " " + txtit1;
                                // Delete then rewrite totcache as a REG_DWORD through a fresh
                                // CreateSubKey handle; both handles are closed immediately after
                                // use.
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Reached for any subscan other than 1; the steps match the arm
                                // above exactly.
                                total = 1;
                                cacheresult1.Visibility = Visibility.Visible;
                                string txtused = Resources["txtusedfile"] as string;
                                cacheresult1.UsedText = Enumerable.Count(cachefiles) + " " + txtused;
                                cacheresult1.FixText = "";
                                int totitem = Enumerable.ToList(cachefiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui2.DescriptionText = Enumerable.ToList(cachefiles).Count.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // No cache files remain: the description is cleared and totcache is
                            // stored as 0, while cacheresult1 stays collapsed.
                            ui2.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totcache", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totcache", totitem);
                            regkey1.Close();

                        }

                    }
                    else
                    {
                        // Both cache counters are 0 here. Under subscan 1 only the description and
                        // totcache are refreshed; otherwise leftover files make the card Visible.
                        if(subscan == 1)
                        {
                            IEnumerable<string> cachefiles = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(cachefiles) != 0)
                            {
                                // Example: 9 leftover files under subscan 1 give a description of
                                // 9 with txtusedfile12 and totcache = 9, while the card stays
                                // hidden.
                                int totitem = Enumerable.ToList(cachefiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui2.DescriptionText = Enumerable.ToList(cachefiles).Count.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                ui2.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();

                            }
                        }
                        else
                        {
                            // For subscan other than 1, files found here show the card even though
                            // the scan reported none used.
                            IEnumerable<string> cachefiles = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(cachefiles) != 0)
                            {
                                // This raise of total lets a clean that found nothing still reach
                                // the freed-size summary when cache files remain.
                                total = 1;
                                cacheresult1.Visibility = Visibility.Visible;
                                string txtused = Resources["txtusedfile"] as string;
                                cacheresult1.UsedText = Enumerable.Count(cachefiles) + " " + txtused;
                                cacheresult1.FixText = "";
                                int totitem = Enumerable.ToList(cachefiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui2.DescriptionText = Enumerable.ToList(cachefiles).Count.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Empty folder: the card stays collapsed, and the description and
                                // totcache are zeroed.
                                ui2.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totcache", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totcache", totitem);
                                regkey1.Close();

                            }
                        }
                    }

                }
                else
                {
                    // A cleaned text other than 0 shows cacheresult1 unconditionally and raises
                    // total.
                    total = 1;
                    cacheresult1.Visibility = Visibility.Visible;
                    string cachefix = Resources["txtitemsfix"] as string;
                    // Cachetotclen is copied as text. For example, 12 cleaned becomes 12, a space
                    // and the txtitemsfix resource.
                    cacheresult1.FixText = Cachetotclen.Text + " " + cachefix;
                    string txtused = Resources["txtusedfile"] as string;
                    // UsedText is updated only when the used text is nonzero and files remain.
                    // Otherwise the card keeps its previous used line and only the fix line is
                    // refreshed.
                    if (CachetotUsed.Text != "0")
                    {

                        IEnumerable<string> cachefiles = Directory.GetFiles(temp_file_path1, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(cachefiles) != 0)
                        {

                            // Worked example: cleaned 12, used 15 and 3 files left give UsedText 3
                            // with txtusedfile, and totcache = 3.
                            cacheresult1.UsedText = Enumerable.Count(cachefiles) + " " + txtused;
                            int totitem = Enumerable.ToList(cachefiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui2.DescriptionText = Enumerable.ToList(cachefiles).Count.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totcache", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totcache", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // The clean removed every file: the description is cleared and
                            // totcache is stored as 0, with the card still visible.
                            ui2.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totcache", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totcache", totitem);
                            regkey1.Close();
                        }
                    }
                    else
                    {
                        // With a used text of 0, totcache is set to 0 here without listing
                        // temp_file_path1.
                        ui2.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("totcache", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("totcache", totitem);
                        regkey1.Close();
                    }

                }
            }
            else
            {
                // Skipped cache category: the card is hidden first, then the description is
                // cleared and totcache is stored as 0.
                cacheresult1.Visibility = Visibility.Collapsed;
                ui2.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totcache", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totcache", totitem);
                regkey1.Close();
            }


            #endregion 

            #region search

            // Search category: searchskip1, Searchtotclen, SearchtotUsed and the Searchhistory
            // folder decide what searchresult1 and ui3 show and what totSearch stores.
            if (searchskip1 == 0)
            {
                // Again an exact comparison with the string 0; any other text, including empty, is
                // treated as something cleaned.
                if (Searchtotclen.Text == "0")
                {
                    searchresult1.Visibility = Visibility.Collapsed;
                    // Nothing cleaned but files were in use, so the folder is counted afresh to
                    // report what is still there.
                    if (SearchtotUsed.Text != "0")
                    {
                        // Recursive *.* listing of Searchhistory. A missing folder or an
                        // unreadable subfolder throws here and ends the handler.
                        IEnumerable<string> searchfiles = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(searchfiles) != 0)
                        {

                            // Both arms of this test perform the same steps, so subscan only
                            // matters further down, where the used text is 0.
                            if (subscan == 1)
                            {
                                // total goes to 1 with the card; once set it is never lowered, so
                                // one category is enough to reach the summary view.
                                total = 1;
                                searchresult1.Visibility = Visibility.Visible;
                                string searchused = Resources["txtusedfile"] as string;
                                searchresult1.UsedText = Enumerable.Count(searchfiles) + " " + searchused;
                                searchresult1.FixText = "";
                                int totitem = Enumerable.ToList(searchfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Example: 6 files give a description of 6 with txtusedfile12; the
                                // same 6 goes to totSearch.
                                ui3.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totSearch is removed (no error if absent) and written again as a
                                // DWORD holding the file count.
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Any subscan value other than 1 lands here, with the same result
                                // as the arm above.
                                total = 1;
                                searchresult1.Visibility = Visibility.Visible;
                                string searchused = Resources["txtusedfile"] as string;
                                searchresult1.UsedText = Enumerable.Count(searchfiles) + " " + searchused;
                                searchresult1.FixText = "";
                                int totitem = Enumerable.ToList(searchfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui3.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // Search folder is empty: the description is cleared, totSearch is
                            // stored as 0, and the card remains collapsed.
                            ui3.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totSearch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totSearch", totitem);
                            regkey1.Close();
                        }

                    }
                    else
                    {
                        // Both search counters are 0. subscan 1 keeps the card hidden and only
                        // refreshes the description and totSearch; other values show the card if
                        // files exist.
                        if(subscan == 1)
                        {

                            // The listing feeds only the description and totSearch on this path;
                            // the card is not made Visible.
                            IEnumerable<string> searchfiles = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(searchfiles) != 0)
                            {
                                int totitem = Enumerable.ToList(searchfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui3.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                ui3.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();
                            }
                        }
                        else
                        {

                            // With subscan other than 1, leftover search files are shown even
                            // though none were reported used.
                            IEnumerable<string> searchfiles = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(searchfiles) != 0)
                            {
                                // Raising total here can turn a run with nothing cleaned into the
                                // summary view.
                                total = 1;
                                searchresult1.Visibility = Visibility.Visible;
                                string searchused = Resources["txtusedfile"] as string;
                                searchresult1.UsedText = Enumerable.Count(searchfiles) + " " + searchused;
                                searchresult1.FixText = "";
                                int totitem = Enumerable.ToList(searchfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui3.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // No files and nothing reported: zero stored, description cleared,
                                // card still collapsed.
                                ui3.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totSearch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totSearch", totitem);
                                regkey1.Close();

                            }

                        }

                    }

                }
                else
                {
                    // Something was cleaned, so searchresult1 is shown and total raised before the
                    // folder is checked.
                    total = 1;
                    searchresult1.Visibility = Visibility.Visible;
                    string searchfix = Resources["txtitemsfix"] as string;
                    // Searchtotclen is shown as it stands, followed by the txtitemsfix text, for
                    // example 4 and the resource text.
                    searchresult1.FixText = Searchtotclen.Text + " " + searchfix;
                    string searchused = Resources["txtusedfile"] as string;
                    // A used text of 0 skips the listing entirely and stores totSearch as 0;
                    // otherwise the folder is counted again after cleaning.
                    if (SearchtotUsed.Text != "0")
                    {

                        IEnumerable<string> searchfiles = Directory.GetFiles(Searchhistory, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(searchfiles) != 0)
                        {

                            // Worked example: cleaned 4, used 10 and 6 files left give UsedText 6,
                            // a description of 6 and totSearch = 6.
                            searchresult1.UsedText = Enumerable.Count(searchfiles) + " " + searchused;
                            int totitem = Enumerable.ToList(searchfiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui3.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totSearch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totSearch", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // All search files were removed: the description is cleared and
                            // totSearch is 0, while the card shows its fix line and its old used
                            // line.
                            ui3.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totSearch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totSearch", totitem);
                            regkey1.Close();
                        }


                    }
                    else
                    {
                        // The used text is 0, so the folder is not listed and totSearch is stored
                        // as 0.
                        ui3.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("totSearch", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("totSearch", totitem);
                        regkey1.Close();
                    }

                }
            }
            else
            {
                // Skipped: the card is collapsed and totSearch is set to 0 without touching the
                // folder.
                searchresult1.Visibility = Visibility.Collapsed;
                ui3.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totSearch", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totSearch", totitem);
                regkey1.Close();

            }
            #endregion

            #region log
            // Log category: Logskip1, Logtotclen, LogtotUsed and the Log2 folder feed logresult1,
            // ui4 and the totLog value.
            if (Logskip1 == 0)
            {

                // Exact text test against 0, as in the other categories.
                if (Logtotclen.Text == "0")
                {
                    // Collapsed first; only a non-empty log listing below can make the card
                    // Visible again.
                    logresult1.Visibility = Visibility.Collapsed;
                    if (LogtotUsed.Text != "0")
                    {
                        // Unlike the temp, cache and search listings, this one uses the *.log
                        // pattern, so only files matching it count. Other files in Log2 never
                        // affect the card, the description or totLog.
                        IEnumerable<string> logfiles = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                        if (Enumerable.Count(logfiles) != 0)
                        {
                            // Both arms are the same; the subscan split has an effect only on the
                            // used-equals-0 path.
                            if (subscan == 1)
                            {
                                total = 1;
                                logresult1.Visibility = Visibility.Visible;
                                string logused = Resources["txtusedfile"] as string;
                                logresult1.UsedText = Enumerable.Count(logfiles) + " " + logused;
                                logresult1.FixText = "";
                                int totitem = Enumerable.ToList(logfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Example: 11 matching log files give a description of 11 with
                                // txtusedfile12 and totLog = 11.
                                ui4.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totLog is deleted and rewritten as a DWORD, each step through
                                // its own short-lived key handle.
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Taken for subscan other than 1; identical steps to the arm
                                // above.
                                total = 1;
                                logresult1.Visibility = Visibility.Visible;
                                string logused = Resources["txtusedfile"] as string;
                                logresult1.UsedText = Enumerable.Count(logfiles) + " " + logused;
                                logresult1.FixText = "";
                                int totitem = Enumerable.ToList(logfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui4.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // No matching log files: the description is cleared and totLog is
                            // stored as 0, with the card still collapsed.
                            ui4.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totLog", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totLog", totitem);
                            regkey1.Close();

                        }

                    }
                    else
                    {
                        // Both log counters are 0. Under subscan 1 the card stays hidden and only
                        // the stored count changes; otherwise leftover log files bring the card
                        // up.
                        if(subscan == 1)
                        {
                            // Same *.log listing as above, used here only to refresh the
                            // description and totLog.
                            IEnumerable<string> logfiles = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                            if (Enumerable.Count(logfiles) != 0)
                            {
                                int totitem = Enumerable.ToList(logfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui4.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                ui4.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();
                            }
                        }
                        else
                        {
                            // subscan other than 1: log files found here make the card Visible
                            // with an empty fix line.
                            IEnumerable<string> logfiles = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                            if (Enumerable.Count(logfiles) != 0)
                            {
                                // Raising total here can select the summary view even though the
                                // log clean reported nothing.
                                total = 1;
                                logresult1.Visibility = Visibility.Visible;
                                string logused = Resources["txtusedfile"] as string;
                                logresult1.UsedText = Enumerable.Count(logfiles) + " " + logused;
                                logresult1.FixText = "";
                                int totitem = Enumerable.ToList(logfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui4.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Nothing present and nothing reported: totLog is stored as 0 and
                                // the description is cleared.
                                ui4.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totLog", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totLog", totitem);
                                regkey1.Close();
                            }
                        }
                    }

                }
                else
                {
                    // A cleaned text other than 0 always shows logresult1 and raises total.
                    total = 1;
                    logresult1.Visibility = Visibility.Visible;
                    string logfix = Resources["txtitemsfix"] as string;
                    // Logtotclen is displayed unparsed, for example 8, a space and the txtitemsfix
                    // text.
                    logresult1.FixText = Logtotclen.Text + " " + logfix;
                    string logused = Resources["txtusedfile"] as string;
                    if (LogtotUsed.Text != "0")
                    {

                        // The count taken after cleaning covers only *.log files, so other
                        // leftovers in Log2 are not reported.
                        IEnumerable<string> logfiles = Directory.GetFiles(Log2, "*.log", SearchOption.AllDirectories);
                        if (Enumerable.Count(logfiles) != 0)
                        {

                            // Worked example: cleaned 8, used 9 and 1 log file left give UsedText
                            // 1 with txtusedfile and totLog = 1.
                            logresult1.UsedText = Enumerable.Count(logfiles) + " " + logused;
                            int totitem = Enumerable.ToList(logfiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui4.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totLog", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totLog", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // Every matching log file was removed: totLog is stored as 0 and the
                            // description is cleared, while the card stays visible.
                            ui4.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totLog", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totLog", totitem);
                            regkey1.Close();
                        }


                    }
                    else
                    {
                        // A used text of 0 stores totLog as 0 without listing Log2.
                        ui4.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("totLog", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("totLog", totitem);
                        regkey1.Close();
                    }
                }

            }
            else
            {
                // Skipped log category: the card is hidden, the description is cleared and totLog
                // is stored as 0.
                logresult1.Visibility = Visibility.Collapsed;
                ui4.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totLog", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totLog", totitem);
                regkey1.Close();

            }
            #endregion

            #region prefetch

            // Prefetch category: prefetchskip1, Prefetchtotclen, PrefetchtotUsed and the prefetch
            // folder drive Prefetchresult1, ui5 and totprefetch. Some of its branches differ from
            // the other categories, as noted below.
            if (prefetchskip1 == 0)
            {

                // Exact string comparison with 0, as elsewhere.
                if (Prefetchtotclen.Text == "0")
                {
                    Prefetchresult1.Visibility = Visibility.Collapsed;
                    // Cleaned 0 and used nonzero: the *.pf files are listed to report what
                    // remains.
                    if (PrefetchtotUsed.Text != "0")
                    {
                        // Only files matching *.pf are counted, at any depth under the prefetch
                        // folder.
                        IEnumerable<string> preffiles = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                        // This test has no else. When no .pf files remain, the description and
                        // totprefetch keep their earlier values and the card stays collapsed. It
                        // is the only path in the handler that leaves its registry value
                        // unwritten.
                        if (Enumerable.Count(preffiles) != 0)
                        {
                            // The two arms below match, so subscan does not change the outcome on
                            // this path.
                            if (subscan == 1)
                            {
                                total = 1;
                                Prefetchresult1.Visibility = Visibility.Visible;
                                string prefused = Resources["txtusedfile"] as string;
                                Prefetchresult1.UsedText = Enumerable.Count(preffiles) + " " + prefused;
                                Prefetchresult1.FixText = "";
                                int totitem = Enumerable.ToList(preffiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;
                                
                                // Example: 20 .pf files give a description of 20 with
                                // txtusedfile12 and totprefetch = 20.
                                ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totprefetch is cleared and rewritten as a DWORD through a fresh
                                // handle.
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Any subscan value other than 1; same steps as the arm above.
                                total = 1;
                                Prefetchresult1.Visibility = Visibility.Visible;
                                string prefused = Resources["txtusedfile"] as string;
                                Prefetchresult1.UsedText = Enumerable.Count(preffiles) + " " + prefused;
                                Prefetchresult1.FixText = "";
                                int totitem = Enumerable.ToList(preffiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();

                            }

                        }

                    }
                    else
                    {
                        // Both prefetch counters are 0. subscan 1 refreshes only the description
                        // and totprefetch; other values also show the card when .pf files remain.
                        if(subscan == 1)
                        {
                            IEnumerable<string> preffiles = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                            if (Enumerable.Count(preffiles) != 0)
                            {
                                int totitem = Enumerable.ToList(preffiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // No .pf files under subscan 1: the description is cleared and
                                // totprefetch is stored as 0.
                                ui5.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();

                            }
                        }
                        else
                        {
                            // With subscan other than 1, leftover .pf files show the card even
                            // though none were reported used.
                            IEnumerable<string> preffiles = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                            if (Enumerable.Count(preffiles) != 0)
                            {
                                // The card and total rise together here, so the summary view
                                // follows.
                                total = 1;
                                Prefetchresult1.Visibility = Visibility.Visible;
                                string prefused = Resources["txtusedfile"] as string;
                                Prefetchresult1.UsedText = Enumerable.Count(preffiles) + " " + prefused;
                                Prefetchresult1.FixText = "";
                                int totitem = Enumerable.ToList(preffiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Nothing found: totprefetch is stored as 0, the description is
                                // cleared, and the card stays collapsed.
                                ui5.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totprefetch", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totprefetch", totitem);
                                regkey1.Close();
                            }
                        }
                        

                    }
                }
                else
                {
                    // A cleaned text other than 0 makes Prefetchresult1 Visible and raises total
                    // before any listing.
                    total = 1;
                    Prefetchresult1.Visibility = Visibility.Visible;
                    string prefetchfix = Resources["txtitemsfix"] as string;
                    // Prefetchtotclen is copied as text next to the txtitemsfix resource, for
                    // example 5 and that text.
                    Prefetchresult1.FixText = Prefetchtotclen.Text + " " + prefetchfix;
                    string prefused = Resources["txtusedfile"] as string;
                    // Both outcomes of this test list the folder, and both update UsedText when
                    // .pf files remain.
                    if (PrefetchtotUsed.Text != "0")
                    {

                        IEnumerable<string> preffiles = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                        if (Enumerable.Count(preffiles) != 0)
                        {

                            // Worked example: cleaned 5, used 30 and 25 .pf files left give
                            // UsedText 25 and totprefetch = 25.
                            Prefetchresult1.UsedText = Enumerable.Count(preffiles) + " " + prefused;
                            int totitem = Enumerable.ToList(preffiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totprefetch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totprefetch", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // No .pf files remain after cleaning: the description is cleared and
                            // totprefetch is stored as 0.
                            ui5.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totprefetch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totprefetch", totitem);
                            regkey1.Close();
                        }

                    }
                    else
                    {
                        // Unlike temp, cache, search and log, a used text of 0 still lists the
                        // prefetch folder here. UsedText is updated when .pf files remain, and the
                        // fix line set above is kept.
                        IEnumerable<string> preffiles = Directory.GetFiles(prefetch, "*.pf", SearchOption.AllDirectories);
                        if (Enumerable.Count(preffiles) != 0)
                        {

                            Prefetchresult1.UsedText = Enumerable.Count(preffiles) + " " + prefused;
                            int totitem = Enumerable.ToList(preffiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui5.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totprefetch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totprefetch", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // Empty prefetch folder with a used text of 0: totprefetch is stored
                            // as 0 and the description is cleared.
                            ui5.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totprefetch", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totprefetch", totitem);
                            regkey1.Close();
                        }
                    }

                }
            }
            else
            {
                // Skipped prefetch category: the card is collapsed, the description is cleared and
                // totprefetch is stored as 0.
                Prefetchresult1.Visibility = Visibility.Collapsed;
                ui5.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totprefetch", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totprefetch", totitem);
                regkey1.Close();
            }
            #endregion

            #region recentfile

            // Recent-file category: RecentFileskip1, Recenttotclen, RecenttotUsed and recent_path
            // drive recentresult1, ui6 and totrecent.
            if (RecentFileskip1 == 0)
            {
               
                // Only the exact text 0 counts as nothing cleaned.
                if (Recenttotclen.Text == "0")
                {
                    // The card is hidden first and shown again only when the listing below finds
                    // files.
                    recentresult1.Visibility = Visibility.Collapsed;
                    if (RecenttotUsed.Text != "0")
                    {
                        // Recursive *.* listing of recent_path; every file at any depth is
                        // counted.
                        IEnumerable<string> recfiles = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(recfiles) != 0)
                        {
                            // The two arms match, so subscan does not matter on this path.
                            if (subscan == 1)
                            {
                                total = 1;
                                recentresult1.Visibility = Visibility.Visible;
                                string recentused = Resources["txtusedfile"] as string;
                                recentresult1.UsedText = Enumerable.Count(recfiles) + " " + recentused;
                                recentresult1.FixText = "";
                                int totitem = Enumerable.ToList(recfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Example: 14 files give a description of 14 with txtusedfile12
                                // and totrecent = 14.
                                ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totrecent is deleted with no error if absent, then stored again
                                // as a DWORD.
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Reached for subscan other than 1; identical to the arm above.
                                total = 1;
                                recentresult1.Visibility = Visibility.Visible;
                                string recentused = Resources["txtusedfile"] as string;
                                recentresult1.UsedText = Enumerable.Count(recfiles) + " " + recentused;
                                recentresult1.FixText = "";
                                int totitem = Enumerable.ToList(recfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // Folder is empty: totrecent is stored as 0, the description is
                            // cleared and the card stays collapsed.
                            ui6.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totrecent", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totrecent", totitem);
                            regkey1.Close();

                        }

                    }
                    else
                    {
                        // Both recent counters are 0. subscan 1 keeps the card hidden; other
                        // values show it when files remain.
                        if(subscan == 1)
                        {
                            IEnumerable<string> recfiles = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(recfiles) != 0)
                            {
                                // Here the count feeds only the description and totrecent; the
                                // card stays collapsed.
                                int totitem = Enumerable.ToList(recfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                ui6.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();
                            }
                        }
                        else
                        {
                            // subscan other than 1: leftover files show the card with an empty fix
                            // line.
                            IEnumerable<string> recfiles = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(recfiles) != 0)
                            {
                                // This raise of total can lead to the summary view even though
                                // nothing was reported cleaned.
                                total = 1;
                                recentresult1.Visibility = Visibility.Visible;
                                string recentused = Resources["txtusedfile"] as string;
                                recentresult1.UsedText = Enumerable.Count(recfiles) + " " + recentused;
                                recentresult1.FixText = "";
                                int totitem = Enumerable.ToList(recfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Nothing found: the description is cleared and totrecent is
                                // stored as 0.
                                ui6.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totrecent", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totrecent", totitem);
                                regkey1.Close();
                            }
                        }
                        

                    }
                }
                else
                {
                    // A cleaned text other than 0 shows recentresult1 and raises total.
                    total = 1;
                    recentresult1.Visibility = Visibility.Visible;
                    string recentfix = Resources["txtitemsfix"] as string;
                    // The fix line is set from Recenttotclen; the used-equals-0 branch below can
                    // overwrite it.
                    recentresult1.FixText = Recenttotclen.Text + " " + recentfix;
                    string recentused = Resources["txtusedfile"] as string;
                    // Both outcomes of this test list recent_path again after cleaning.
                    if (RecenttotUsed.Text != "0")
                    {

                        IEnumerable<string> recfile = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(recfile) != 0)
                        {

                            // Worked example: cleaned 2, used 9 and 7 files left give UsedText 7
                            // with txtusedfile and totrecent = 7; the fix line stays at 2.
                            recentresult1.UsedText = Enumerable.Count(recfile) + " " + recentused;
                            int totitem = Enumerable.ToList(recfile).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totrecent", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totrecent", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // All recent files were removed: totrecent is stored as 0 and the
                            // description is cleared, while the card keeps its fix line.
                            ui6.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totrecent", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totrecent", totitem);
                            regkey1.Close();
                        }

                    }
                    else
                    {
                       
                        // Used text 0 in the cleaned branch: if files remain, this path sets
                        // FixText to an empty string a few lines down. That replaces the cleaned
                        // count written above, so the card then shows only the used line.
                        IEnumerable<string> recfiles = Directory.GetFiles(recent_path, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(recfiles) != 0)
                        {
                            // total and Visibility are already set on entry to this branch;
                            // setting them again leaves them unchanged.
                            total = 1;
                            recentresult1.Visibility = Visibility.Visible;
                            string recentused1 = Resources["txtusedfile"] as string;
                            recentresult1.UsedText = Enumerable.Count(recfiles) + " " + recentused1;
                            // Example: cleaned 2, used 0 and 3 files present. The card ends with
                            // UsedText 3 and an empty fix line, and totrecent = 3.
                            recentresult1.FixText = "";
                            int totitem = Enumerable.ToList(recfiles).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui6.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totrecent", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totrecent", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // No files: the fix line from above stays, the description is cleared
                            // and totrecent is stored as 0.
                            ui6.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totrecent", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totrecent", totitem);
                            regkey1.Close();
                        }
                    }
                }
            }
            else
            {
                // Skipped recent category: the card is collapsed, the description is cleared and
                // totrecent is stored as 0.
                recentresult1.Visibility = Visibility.Collapsed;
                ui6.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totrecent", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totrecent", totitem);
                regkey1.Close();
            }
            #endregion

            #region errorfile

            // Error-report category: ErrorReportingskip1, Errortotclen, ErrortotUsed and
            // windowsErrorReporting drive errorresult1, ui7 and totwindowsError.
            if (ErrorReportingskip1 == 0)
            {
               
                // Exact comparison with the string 0, as in every category.
                if (Errortotclen.Text == "0")
                {
                    errorresult1.Visibility = Visibility.Collapsed;
                    if (ErrortotUsed.Text != "0")
                    {
                        // Recursive *.* listing of windowsErrorReporting; a missing or unreadable
                        // folder throws here.
                        IEnumerable<string> errfiles = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(errfiles) != 0)
                        {
                            // Both arms are the same, so subscan has no effect while the used text
                            // is nonzero.
                            if (subscan == 1)
                            {
                                total = 1;
                                errorresult1.Visibility = Visibility.Visible;
                                string errused = Resources["txtusedfile"] as string;
                                errorresult1.UsedText = Enumerable.Count(errfiles) + " " + errused;
                                errorresult1.FixText = "";
                                int totitem = Enumerable.ToList(errfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Example: 5 report files give a description of 5 with
                                // txtusedfile12 and totwindowsError = 5.
                                ui7.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totwindowsError is deleted and rewritten as a DWORD through
                                // separate handles, each closed straight away.
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Taken for subscan other than 1; the same steps as above.
                                total = 1;
                                errorresult1.Visibility = Visibility.Visible;
                                string errused = Resources["txtusedfile"] as string;
                                errorresult1.UsedText = Enumerable.Count(errfiles) + " " + errused;
                                errorresult1.FixText = "";
                                int totitem = Enumerable.ToList(errfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui7.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // No report files: totwindowsError is stored as 0, the description is
                            // cleared, and the card stays collapsed.
                            ui7.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totwindowsError", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totwindowsError", totitem);
                            regkey1.Close();

                        }

                    }
                    else
                    {
                        // Both error counters are 0. subscan 1 refreshes only the stored count and
                        // description; other values can show the card.
                        if(subscan == 1)
                        {
                            IEnumerable<string> errfiles = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(errfiles) != 0)
                            {
                                // The local totitem1 hides the totitem1 text control inside this
                                // block only. The control is used at the end of the method,
                                // outside this scope, so it is unaffected.
                                int totitem1 = Enumerable.ToList(errfiles).Count;
                                string txtit1 = Resources["txtusedfile12"] as string;
                                ui7.DescriptionText = totitem1.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem1);
                                regkey1.Close();
                                
                            }
                            else
                            {
                                // Empty folder under subscan 1: the description is cleared and
                                // totwindowsError is stored as 0.
                                ui7.DescriptionText = "";
                                int totitem1 = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem1);
                                regkey1.Close();
                            }
                        }
                        else
                        {
                            // subscan other than 1: leftover report files make errorresult1
                            // Visible with no fix line.
                            IEnumerable<string> errfiles = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(errfiles) != 0)
                            {
                                // Raising total here means report files alone can select the
                                // summary view.
                                total = 1;
                                errorresult1.Visibility = Visibility.Visible;
                                string errused = Resources["txtusedfile"] as string;
                                errorresult1.UsedText = Enumerable.Count(errfiles) + " " + errused;
                                errorresult1.FixText = "";
                                int totitem = Enumerable.ToList(errfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui7.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem);
                                regkey1.Close();
                            }
                            else
                            {
                                // Nothing present: totwindowsError is stored as 0 and the card
                                // stays hidden.
                                ui7.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totwindowsError", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totwindowsError", totitem);
                                regkey1.Close();
                            }
                        }
                        

                    }

                }
                else
                {
                    // A cleaned text other than 0 always shows errorresult1 and raises total.
                    total = 1;
                    errorresult1.Visibility = Visibility.Visible;
                    string errorfix = Resources["txtitemsfix"] as string;
                    // Errortotclen is displayed as text, for example 6 with the txtitemsfix
                    // resource.
                    errorresult1.FixText = Errortotclen.Text + " " + errorfix;
                    string errused = Resources["txtusedfile"] as string;
                    // Only a nonzero used text triggers the second listing; a 0 stores
                    // totwindowsError as 0 directly.
                    if (ErrortotUsed.Text != "0")
                    {

                        IEnumerable<string> errfile = Directory.GetFiles(windowsErrorReporting, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(errfile) != 0)
                        {


                            // Worked example: cleaned 6, used 8 and 2 files left give UsedText 2
                            // and totwindowsError = 2.
                            errorresult1.UsedText = Enumerable.Count(errfile) + " " + errused;
                            int totitem = Enumerable.ToList(errfile).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui7.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totwindowsError", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totwindowsError", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // All report files were cleaned: totwindowsError is stored as 0 and
                            // the description is cleared, while the card keeps its fix line.
                            ui7.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totwindowsError", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totwindowsError", totitem);
                            regkey1.Close();
                        }

                    }
                    else
                    {
                        // Used text 0: no listing, and totwindowsError is stored as 0 even if
                        // files exist.
                        ui7.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("totwindowsError", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("totwindowsError", totitem);
                        regkey1.Close();
                    }

                }

            }
            else
            {
                // Skipped error-report category: the card is collapsed, the description is cleared
                // and totwindowsError is stored as 0.
                errorresult1.Visibility = Visibility.Collapsed;
                ui7.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totwindowsError", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totwindowsError", totitem);
                regkey1.Close();

            }

            #endregion

            #region Thumnail

            // Thumbnail category: Thumbnailskip1, Thumbnailtotclen, ThumbnailtotUsed and
            // ThumbnailCache drive thumbnialresult1, ui8 and totThumbnail.
            if (Thumbnailskip1 == 0)
            {

                // Only the exact string 0 counts as nothing cleaned.
                if (Thumbnailtotclen.Text == "0")
                {
                    thumbnialresult1.Visibility = Visibility.Collapsed;
                    if (ThumbnailtotUsed.Text != "0")
                    {
                        // Recursive *.* listing of ThumbnailCache. Every file counts, whatever its
                        // name or extension.
                        IEnumerable<string> thumfiles = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(thumfiles) != 0)
                        {
                            // Both arms do the same work, so subscan has no effect here.
                            if (subscan == 1)
                            {
                                total = 1;
                                thumbnialresult1.Visibility = Visibility.Visible;
                                string thumused = Resources["txtusedfile"] as string;
                                thumbnialresult1.UsedText = Enumerable.Count(thumfiles) + " " + thumused;
                                thumbnialresult1.FixText = "";
                                int totitem = Enumerable.ToList(thumfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                // Example: 3 cache files give a description of 3 with
                                // txtusedfile12 and totThumbnail = 3.
                                ui8.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                // totThumbnail is removed if present and written back as a DWORD.
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Any subscan value other than 1; identical to the arm above.
                                total = 1;
                                thumbnialresult1.Visibility = Visibility.Visible;
                                string thumused = Resources["txtusedfile"] as string;
                                thumbnialresult1.UsedText = Enumerable.Count(thumfiles) + " " + thumused;
                                thumbnialresult1.FixText = "";
                                int totitem = Enumerable.ToList(thumfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui8.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }

                        }
                        else
                        {
                            // No thumbnail files: totThumbnail is stored as 0, the description is
                            // cleared, and the card stays collapsed.
                            ui8.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totThumbnail", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totThumbnail", totitem);
                            regkey1.Close();

                        }

                    }
                    else
                    {
                        // Both thumbnail counters are 0. subscan 1 keeps the card hidden; other
                        // values show it when files remain.
                        if(subscan == 1)
                        {
                            IEnumerable<string> thumfiles = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(thumfiles) != 0)
                            {
                                // The count feeds only the description and totThumbnail on this
                                // path.
                                int totitem = Enumerable.ToList(thumfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui8.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                ui8.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }
                        }
                        else
                        {
                            // subscan other than 1: leftover files make the card Visible with an
                            // empty fix line.
                            IEnumerable<string> thumfiles = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                            if (Enumerable.Count(thumfiles) != 0)
                            {
                                // This is the last place total can be raised before the final
                                // choice below.
                                total = 1;
                                thumbnialresult1.Visibility = Visibility.Visible;
                                string thumused = Resources["txtusedfile"] as string;
                                thumbnialresult1.UsedText = Enumerable.Count(thumfiles) + " " + thumused;
                                thumbnialresult1.FixText = "";
                                int totitem = Enumerable.ToList(thumfiles).Count;

                                string txtit1 = Resources["txtusedfile12"] as string;

                                ui8.DescriptionText = totitem.ToString() + " " + txtit1;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }
                            else
                            {
                                // Nothing found: totThumbnail is stored as 0 and the description
                                // is cleared.
                                ui8.DescriptionText = "";
                                int totitem = 0;
                                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                                regkey.DeleteValue("totThumbnail", false);
                                regkey.Close();
                                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                                regkey1.SetValue("totThumbnail", totitem);
                                regkey1.Close();

                            }
                        }
                        

                    }
                }
                else
                {
                    // A cleaned text other than 0 shows thumbnialresult1 and raises total.
                    total = 1;
                    thumbnialresult1.Visibility = Visibility.Visible;
                    string thumfix = Resources["txtitemsfix"] as string;
                    // Thumbnailtotclen is copied as text, for example 10, a space and the
                    // txtitemsfix resource.
                    thumbnialresult1.FixText = Thumbnailtotclen.Text + " " + thumfix;
                    string thumused = Resources["txtusedfile"] as string;
                    // A nonzero used text causes a second listing after cleaning; 0 stores
                    // totThumbnail as 0 without listing.
                    if (ThumbnailtotUsed.Text != "0")
                    {

                        IEnumerable<string> thumfile = Directory.GetFiles(ThumbnailCache, "*.*", SearchOption.AllDirectories);
                        if (Enumerable.Count(thumfile) != 0)
                        {

                            // Worked example: cleaned 10, used 12 and 2 files left give UsedText 2
                            // and totThumbnail = 2.
                            thumbnialresult1.UsedText = Enumerable.Count(thumfile) + " " + thumused;
                            int totitem = Enumerable.ToList(thumfile).Count;

                            string txtit1 = Resources["txtusedfile12"] as string;

                            ui8.DescriptionText = totitem.ToString() + " " + txtit1;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totThumbnail", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totThumbnail", totitem);
                            regkey1.Close();
                        }
                        else
                        {
                            // Everything was cleaned: totThumbnail is stored as 0 and the
                            // description is cleared, while the card shows its fix line.
                            ui8.DescriptionText = "";
                            int totitem = 0;
                            regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                            regkey.DeleteValue("totThumbnail", false);
                            regkey.Close();
                            RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            regkey1.SetValue("totThumbnail", totitem);
                            regkey1.Close();
                        }


                    }
                    else
                    {
                        // Used text 0: totThumbnail is set to 0 without listing ThumbnailCache.
                        ui8.DescriptionText = "";
                        int totitem = 0;
                        regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                        regkey.DeleteValue("totThumbnail", false);
                        regkey.Close();
                        RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        regkey1.SetValue("totThumbnail", totitem);
                        regkey1.Close();
                    }

                }

            }
            else
            {
                // Skipped thumbnail category: the card is collapsed, the description is cleared
                // and totThumbnail is stored as 0.
                thumbnialresult1.Visibility = Visibility.Collapsed;
                ui8.DescriptionText = "";
                int totitem = 0;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                regkey.DeleteValue("totThumbnail", false);
                regkey.Close();
                RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                regkey1.SetValue("totThumbnail", totitem);
                regkey1.Close();

            }

            #endregion



            // total is 0 only when all eight cards ended up collapsed, so this branch means
            // nothing is shown as fixed or in use.
            if (total == 0)
            {


                // The nothing-fixed panel is shown, and the freed-size line is hidden and its
                // companion text emptied. This branch does not read totalfileSize or optimizefix,
                // and it starts no worker.
                notfix.Visibility = Visibility.Visible;
                totitem2.Visibility = Visibility.Collapsed;
                totitem1.Text = "";

            }
            else
            {
                // At least one card is visible, so the freed-size line is shown.
                totitem2.Visibility = Visibility.Visible;
                string dspsize = Resources["txtfreeSize"] as string;
                double sizenum = Convert.ToDouble(totalfileSize.Text);

                // ToFileSize receives the parsed total, and its result is turned into text for the
                // line below.
                string Size = ToFileSize(sizenum).ToString();

                // The line reads as the txtfreeSize resource, a space, then the formatted size.
                totitem2.Text = dspsize + " " + Size.ToString();
                string fixed11 = Resources["txtitemsfixcom"] as string;
                totitem1.Text = fixed11;
                // The popup count comes from the entries in logfilelist, not from the per-category
                // numbers above, so it can differ from what the cards show.
                int fixin = logfilelist.Items.Count;
                regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // GetValue returns null when optimizefix is absent, and ToString would then be
                // called on null, so this branch needs the value to exist. A stored DWORD 1 and a
                // stored string 1 both produce the text 1.
                string optimizefixable = regkey.GetValue("optimizefix").ToString();
                // The popup appears only when optimizefix reads exactly 1 and logfilelist has at
                // least one item.
                if (optimizefixable == "1")
                {
                    if (fixin > 0)
                    {
                        string txtfix = Resources["txtitemsfix"] as string;
                        // Example: 4 items in logfilelist give the text 4, a space and the
                        // txtitemsfix resource.
                        string fixi = fixin.ToString() + " " + txtfix;

                        // A Notificationpopup is built with the message and shown without
                        // blocking, so the handler continues at once.
                        Notificationpopup ss = new Notificationpopup(fixi);
                        ss.Show();

                    }
                }

                // statusscan and lastscaning are called here and again after the if/else, so on
                // this path each runs twice.
                statusscan();
                lastscaning();
                // Hidden keeps the clean panel's layout space, whereas Collapsed elsewhere in this
                // method frees it.
                CleenPanel.Visibility = Visibility.Hidden;
                Finishpanel.Visibility = Visibility.Visible;
                // A new BackgroundWorker replaces whatever Clentextallwork referred to, so IsBusy
                // is always false here and the block below always runs. Handlers are attached only
                // to the new instance, so each worker gets them once.
                Clentextallwork = new BackgroundWorker();
                if (!Clentextallwork.IsBusy)
                {
                    Clentextallwork.DoWork += Clentextallwork_DoWork;
                    Clentextallwork.RunWorkerCompleted += Clentextallwork_RunWorkerCompleted;
                    // Cancellation is enabled on the new worker, but this handler never requests
                    // it.
                    Clentextallwork.WorkerSupportsCancellation = true;
                    // RunWorkerAsync runs Clentextallwork_DoWork on a thread-pool thread.
                    // Clentextallwork_RunWorkerCompleted is raised on this UI thread later, after
                    // the present handler, including the lines below, has returned.
                    Clentextallwork.RunWorkerAsync();
                }

            }
            // Runs on both outcomes. When total was 0 these are the only calls to statusscan and
            // lastscaning and the only panel switch. When total was 1 they repeat the steps just
            // done above.
            statusscan();
            lastscaning();
            CleenPanel.Visibility = Visibility.Hidden;
            Finishpanel.Visibility = Visibility.Visible;
        }
        #endregion
    }
}
