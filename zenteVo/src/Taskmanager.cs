/*
 * Lists running processes that have a main window, lets the user mark window titles through
 * Mainclass, and ends matching processes; it also trims process working sets and asks the kernel
 * to flush the system file cache and standby list. load rebuilds TheList from Process.GetProcesses
 * and binds it to listbox1. The checkbox handlers add or remove rows with status "A", which
 * Button_Click_1 reads back to pick which processes to kill. Button_Click_2 kills every windowed
 * process except excluded titles. Both kill buttons first check the license state and expiry date
 * stored in the registry. Button_Click_3 runs EmptyWorkingSetFunction and then
 * ClearFileSystemCache, which enables a token privilege through SetIncreasePrivilege before each
 * NtSetSystemInformation call.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;

namespace zenteVo
{
    public partial class Taskmanager : UserControl
    {
        /// <summary>
        /// Attribute value written into TokPriv1Luid.Attr so AdjustTokenPrivileges turns the
        /// privilege on rather than off.
        /// </summary>
        private const int SE_PRIVILEGE_ENABLED = 2;
        /// <summary>
        /// Privilege requested in ClearFileSystemCache before the file cache call is made.
        /// </summary>
        private const string SE_INCREASE_QUOTA_NAME = "SeIncreaseQuotaPrivilege";
        /// <summary>
        /// Privilege requested before the standby list purge, and only when ClearStandbyCache is
        /// true.
        /// </summary>
        private const string SE_PROFILE_SINGLE_PROCESS_NAME = "SeProfileSingleProcessPrivilege";

        /// <summary>
        /// Buffer for the SystemFileCacheInformation class in a 32-bit process: nine uint fields
        /// packed to 36 bytes. Only the two working set limits are set; the rest stay zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct SYSTEM_CACHE_INFORMATION
        {
            public uint CurrentSize;
            public uint PeakSize;
            public uint PageFaultCount;
            public uint MinimumWorkingSet;
            public uint MaximumWorkingSet;
            public uint Unused1;
            public uint Unused2;
            public uint Unused3;
            public uint Unused4;
        }

        /// <summary>
        /// Same fields widened to long for a 64-bit process, 72 bytes in all. Is64BitMode chooses
        /// between this and the 32-bit layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct SYSTEM_CACHE_INFORMATION_64_BIT
        {
            public long CurrentSize;
            public long PeakSize;
            public long PageFaultCount;
            public long MinimumWorkingSet;
            public long MaximumWorkingSet;
            public long Unused1;
            public long Unused2;
            public long Unused3;
            public long Unused4;
        }

        /// <summary>
        /// Information class numbers passed as the first argument to NtSetSystemInformation.
        /// </summary>
        private const int SystemFileCacheInformation = 21;
        private const int SystemMemoryListInformation = 80;
        /// <summary>
        /// Command value that the standby purge passes as its whole 4-byte buffer.
        /// </summary>
        private const int MemoryPurgeStandbyList = 4;
        private const int MemoryEmptyWorkingSets = 2;

        /// <summary>
        /// Fills pluid with the LUID for a privilege name; SetLastError lets
        /// Marshal.GetLastWin32Error report why it failed.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValue", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        /// <summary>
        /// prev and relen are passed as IntPtr.Zero with len 0, so the token's earlier privilege
        /// state is not returned.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "AdjustTokenPrivileges", SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        /// <summary>
        /// Returns an NTSTATUS in which zero means success; ClearFileSystemCache treats any other
        /// value as failure.
        /// </summary>
        [DllImport("ntdll.dll", EntryPoint = "NtSetSystemInformation")]
        public static extern uint NtSetSystemInformation(int InfoClass, IntPtr Info, int Length);

        /// Return Type: Int32
        ///hwProc: HANDLE->Anonymous_e46190e6_884c_429f_9b36_c72edd80c6d2*
        [DllImportAttribute("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// Row bound to listbox1: TheText is a process's main window title and TheValue is its
        /// position in the order load added it.
        /// </summary>
        public class BoolStringClass
        {
            private string theText;
            private int theValue;

            public string TheText
            {
                get
                {
                    return this.theText;
                }
                set
                {
                    this.theText = value;
                }
            }

            public int TheValue
            {
                get
                {
                    return this.theValue;
                }
                set
                {
                    this.theValue = value;
                }
            }
        }

        /// <summary>
        /// One-entry privilege set for AdjustTokenPrivileges: Count, then the LUID and its
        /// attributes, packed to 4 + 8 + 4 = 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        /// <summary>
        /// Replaced by a new collection on every load call, so items are never carried over between
        /// refreshes.
        /// </summary>
        private ObservableCollection<BoolStringClass> theList;
        public ObservableCollection<BoolStringClass> TheList
        {
            get
            {
                return this.theList;
            }
            set
            {
                this.theList = value;
            }
        }
        public Taskmanager()
        {
            this.InitializeComponent();
            // Attaches the dialog to ModalDialogParent before any handler calls ShowHandlerDialog.
            this.ModalDialog.SetParent(this.ModalDialogParent);
        }

        /// <summary>
        /// Fills the process list first and then places the progress control.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.load();
            this.prop();
        }
        /// <summary>
        /// Shows TaskmanageProgress in load1. If creating or adding it throws, taskprogress2 is
        /// shown instead. Clearing first keeps a single child in load1.
        /// </summary>
        public void prop()
        {
            try
            {
                TaskmanageProgress wakeobj = new TaskmanageProgress();
                this.load1.Children.Clear();
                this.load1.Children.Add(wakeobj);
            }
            catch
            {
                taskprogress2 wakeob = new taskprogress2();
                this.load1.Children.Clear();
                this.load1.Children.Add(wakeob);
            }
        }
        public void load()
        {
                // ItemsSource must be cleared before Items.Clear, because WPF throws
                // InvalidOperationException when Items is changed while ItemsSource is set.
                this.listbox1.ItemsSource = null;
                this.listbox1.Items.Clear();
                int index = 0;
                this.TheList = new ObservableCollection<BoolStringClass>();
                foreach (Process process in Process.GetProcesses())
                {
                    // Processes without a main window report an empty title, so background
                    // processes never reach the list.
                    if (!string.IsNullOrEmpty(process.MainWindowTitle))
                    {
                        // This one title is left out of the list and is also skipped by
                        // Button_Click_2.
                        if (process.MainWindowTitle != "SoldaVio" )
                        {
                            // TheValue takes the count of rows already added, so rows are numbered
                            // 0, 1, 2 and so on.
                            this.TheList.Add(new Taskmanager.BoolStringClass()
                            {
                                TheText = process.MainWindowTitle,
                                TheValue = index
                            });
                            // DataContext and ItemsSource are set again on each added row; after
                            // the loop they point at the finished TheList.
                            this.DataContext = (object)this;
                            ++index;
                            this.listbox1.ItemsSource = (IEnumerable)this.TheList;
                        }
                    }
                }
                // The shadow overlay appears only when no windowed process was found, for example
                // when every title is empty or excluded.
                if (index == 0)
                    this.shadow.Visibility = Visibility.Visible;
                else
                    this.shadow.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Saves the checked title (Content) and its Tag with status "A"; Button_Click_1 later
        /// reads rows with that same status to decide what to kill.
        /// </summary>
        private void CheckBoxZone_Checked_1(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string process = checkBox.Content.ToString();
            string tag = checkBox.Tag.ToString();
            string status = "A";
            DataTable result = Mainclass.inserttaskmg(process, tag, status);
        }

        /// <summary>
        /// Deletes the stored row by title so that Button_Click_1 no longer kills that window.
        /// </summary>
        private void CheckBoxZone_Unchecked_1(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string process = checkBox.Content.ToString();
            int result = Mainclass.deletetaskmg(process);
        }


        /// <summary>
        /// Kills processes whose window title matches a stored row, after a license check. The
        /// trial and activated branches run the same kill pass and differ only in how many days
        /// left they accept.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // OpenSubKey returns null when the key is missing; the calls that follow then
                // throw, and the last catch below shows its generic message.
                RegistryKey path = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
                string regvalue = path.GetValue("Condition").ToString();
                if (regvalue == "Trial")
                {
                    string value = path.GetValue("Expire").ToString();
                    string s2 = DateTime.Now.ToString("dd-MM-yyyy");
                    // Today is formatted and parsed again so that it has no time of day, which
                    // makes the difference a whole number of days.
                    DateTime dateTime1 = DateTime.ParseExact(value, "dd/MM/yyyy", (IFormatProvider)null);
                    DateTime dateTime2 = DateTime.ParseExact(s2, "dd-MM-yyyy", (IFormatProvider)null);
                    // Example: an expiry three days after today gives TotalDays 3, so the string
                    // is "3".
                    TimeSpan timeSpan = dateTime1 - dateTime2;
                    string blah = timeSpan.TotalDays.ToString();
                    // Only 1 through 15 days left pass. A day count of 0, a negative count or more
                    // than 15 shows the expired message instead.
                    if (blah == "1" || blah == "2" || blah == "3" || blah == "4" || blah == "5" || blah == "6" || blah == "7" || blah == "8" || blah == "9" || blah == "10" || blah == "11" || blah == "12" || blah == "13" || blah == "14" || blah == "15")
                    {
                        string str = "A";
                        // Rows saved by CheckBoxZone_Checked_1 with status "A".
                        DataTable myDataTable = Mainclass.gettaskmg(str);
                        // With no saved rows there is nothing to match, so the user is asked to
                        // tick a checkbox.
                        if (myDataTable.Rows.Count > 0)
                        {
                            Process[] processes = Process.GetProcesses();

                            foreach (Process process in processes)
                            {
                                Process proc = process;

                                if (!string.IsNullOrEmpty(proc.ProcessName))
                                {
                                    string myProcess = proc.ProcessName.ToString();

                                    if (!string.IsNullOrEmpty(proc.MainWindowTitle))
                                    {
                                        // Each saved row is compared with each windowed process's
                                        // exact title, so a title that has changed since it was
                                        // checked no longer matches.
                                        foreach (DataRow row in myDataTable.Rows)
                                        {
                                            string showDownloadInformations = row["Name"].ToString();
                                            if (proc.MainWindowTitle == showDownloadInformations.ToString())
                                            {
                                                // Every process with the matched process's name is
                                                // killed, not only the one whose title matched; for
                                                // example, all instances of the same program end.
                                                foreach (Process process1 in Process.GetProcessesByName(myProcess))
                                                {
                                                    Process p = process1;
                                                    try
                                                    {
                                                        // The list is detached before a kill, because its
                                                        // rows describe processes that load rebuilds
                                                        // afterwards.
                                                        this.listbox1.ItemsSource = null;
                                                        p.Kill();
                                                    }
                                                    catch
                                                    {
                                                        // A failed kill shows a dialog and the loop goes on
                                                        // to the next process.
                                                        string dialog = "System Problems";
                                                        bool ok = this.ModalDialog.ShowHandlerDialog(dialog);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            // After the whole pass, the list is rebuilt from the processes still
                            // running.
                            this.load();
                        }
                        else
                        {
                            string dialog = "Pls. Select Checkbox";
                            bool ok = this.ModalDialog.ShowHandlerDialog(dialog);

                        }
                    }
                    else
                    {
                        // Shown when the trial day count falls outside 1 to 15.
                        expiredmessage.Visibility = Visibility.Visible;
                    }
                }
                else if (regvalue == "ACTIVATED")
                {
                    // Same date arithmetic as the trial branch, but any count of zero or more days
                    // is accepted.
                    string value = path.GetValue("Expire").ToString();
                    string y = DateTime.Now.ToString("dd-MM-yyyy");
                    DateTime datecurrent = DateTime.ParseExact(y, "dd-MM-yyyy", (IFormatProvider)null);
                    DateTime dateProductKey = DateTime.ParseExact(value, "dd/MM/yyyy", (IFormatProvider)null);
                    TimeSpan timeSpan = dateProductKey - datecurrent;

                    string blah = timeSpan.TotalDays.ToString();
                    // Both dates are midnight values, so TotalDays is a whole number and its
                    // string parses as an int; for example, 30 days left gives 30.
                    int aa = int.Parse(blah);
                    // A negative count means the expiry date has passed.
                    if (0 > aa)
                    {
                        expiredmessage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        string str = "A";
                        DataTable myDataTable = Mainclass.gettaskmg(str);
                        if (myDataTable.Rows.Count > 0)
                        {
                            // Same kill pass as in the trial branch.
                            Process[] processes = Process.GetProcesses();
                            foreach (Process process in processes)
                            {
                                Process backgroundProc = process;
                                if (!string.IsNullOrEmpty(backgroundProc.ProcessName))
                                {
                                    string myProcess = backgroundProc.ProcessName.ToString();

                                    if (!string.IsNullOrEmpty(backgroundProc.MainWindowTitle))
                                    {
                                        foreach (DataRow row in myDataTable.Rows)
                                        {
                                            string selectedTitle = row["Name"].ToString();
                                            if (backgroundProc.MainWindowTitle == selectedTitle.ToString())
                                            {
                                                foreach (Process process1 in Process.GetProcessesByName(myProcess))
                                                {
                                                    Process p = process1;
                                                    try
                                                    {
                                                        this.listbox1.ItemsSource = null;
                                                        p.Kill();
                                                    }
                                                    catch
                                                    {
                                                        string dialog = "System Problems";
                                                        bool ok = this.ModalDialog.ShowHandlerDialog(dialog);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            this.load();

                        }
                        else
                        {
                            string dialog = "Pls. Select Checkbox";
                            bool ok = this.ModalDialog.ShowHandlerDialog(dialog);
                        }
                    }
                }
            }
            catch (Win32Exception)
            {
                // These handlers catch what escapes the inner per-process catch, such as errors
                // from reading process properties, the registry or the dates. A FormatException
                // from ParseExact reaches the last handler.
                MessageBox.Show("The process is terminating or could not be terminated.");
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("The process has already exited.");
            }
            catch (Exception)
            {
                MessageBox.Show("The process...");
            }



        }

        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {
            // Hides the expired overlay that the kill buttons show.
            expiredmessage.Visibility = Visibility.Hidden;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {

            // Process.Start hands the address to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start("http://www.google.com");
        }

        /// <summary>
        /// Kills every windowed process except excluded titles, behind the same license check as
        /// Button_Click_1. Nothing here catches exceptions, so a missing key or a bad date
        /// propagates out of the handler.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            RegistryKey path = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection", true);
            string regvalue = path.GetValue("Condition").ToString();
            if (regvalue == "Trial")
            {
                string value = path.GetValue("Expire").ToString();
                string s2 = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime dateTime1 = DateTime.ParseExact(value, "dd/MM/yyyy", (IFormatProvider)null);
                DateTime dateTime2 = DateTime.ParseExact(s2, "dd-MM-yyyy", (IFormatProvider)null);
                TimeSpan timeSpan = dateTime1 - dateTime2;
                string blah = timeSpan.TotalDays.ToString();
                if (blah == "1" || blah == "2" || blah == "3" || blah == "4" || blah == "5" || blah == "6" || blah == "7" || blah == "8" || blah == "9" || blah == "10" || blah == "11" || blah == "12" || blah == "13" || blah == "14" || blah == "15")
                {
                    Process[] processes = Process.GetProcesses();

                    foreach (Process process in processes)
                    {
                        Process backgroundProc = process;

                        if (!string.IsNullOrEmpty(backgroundProc.ProcessName))
                        {
                            string myProcess = backgroundProc.ProcessName.ToString();

                            if (!string.IsNullOrEmpty(backgroundProc.MainWindowTitle))
                            {
                                // The title excluded in load is spared here too; the activated
                                // branch also spares a second title.
                                if (backgroundProc.MainWindowTitle != "SoldaVio" )
                                {
                                    // All processes that share the name are killed, and load runs
                                    // again after each one, inside the loop.
                                    foreach (Process process1 in Process.GetProcessesByName(myProcess))
                                    {
                                        Process p = process1;
                                        this.listbox1.ItemsSource = null;
                                        try
                                        {
                                            p.Kill();
                                        }
                                        catch
                                        {
                                            string dialog = "System Problems";
                                            bool ok = this.ModalDialog.ShowHandlerDialog(dialog);
                                        }
                                        this.load();
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
            else if (regvalue == "ACTIVATED")
            {
                string value = path.GetValue("Expire").ToString();
                string y = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime datecurrent = DateTime.ParseExact(y, "dd-MM-yyyy", (IFormatProvider)null);
                DateTime dateProductKey = DateTime.ParseExact(value, "dd/MM/yyyy", (IFormatProvider)null);
                TimeSpan timeSpan = dateProductKey - datecurrent;

                string blah = timeSpan.TotalDays.ToString();
                // A whole day count, as in Button_Click_1; a negative value shows the expired
                // overlay.
                int aa = int.Parse(blah);
                if (0 > aa)
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
                else
                {
                    Process[] processes = Process.GetProcesses();

                    foreach (Process process in processes)
                    {
                        Process backgroundProc = process;

                        if (!string.IsNullOrEmpty(backgroundProc.ProcessName))
                        {
                            string myProcess = backgroundProc.ProcessName.ToString();

                            if (!string.IsNullOrEmpty(backgroundProc.MainWindowTitle))
                            {
                                if (backgroundProc.MainWindowTitle != "SoldaVio" )
                                {
                                    // Spared only in the activated branch; the trial branch does
                                    // not check this title.
                                    if (backgroundProc.MainWindowTitle != "Startupsoldavio")
                                    {
                                        foreach (Process process1 in Process.GetProcessesByName(myProcess))
                                        {
                                            Process p = process1;
                                            this.listbox1.ItemsSource = null;

                                            try
                                            {
                                                p.Kill();
                                            }
                                            catch
                                            {
                                                string dialog = "System Problems";
                                                bool ok = this.ModalDialog.ShowHandlerDialog(dialog);
                                            }
                                            // The list is rebuilt after each kill, so listbox1
                                            // follows the processes that remain as the loop goes
                                            // on.
                                            this.load();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trims every process's working set first, then flushes the file cache and standby list.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            EmptyWorkingSetFunction();
            ClearFileSystemCache(true);
        }

        /// <summary>
        /// Calls EmptyWorkingSet on each process's handle and shows two message boxes with the
        /// counts. A process goes on the failed list when reading its name, id or Handle throws,
        /// for example when access to a system process is denied.
        /// </summary>
        public static void EmptyWorkingSetFunction()
        {
            // Holds the current process name so that the catch can label the failure.
            string toEmptyProcess = string.Empty;
            Process[] runningProcesses = Process.GetProcesses();
            List<string> emptiedProc = new List<string>();
            List<string> failedEmptyProc = new List<string>();

            for (int i = 0; i < runningProcesses.Length; i++)
            {
                Process proc = new Process();
                proc = runningProcesses[i];

                try
                {
                    toEmptyProcess = proc.ProcessName;
                    var test = proc.Id.ToString();
                    // The return value of EmptyWorkingSet is not checked, so a process counts as
                    // emptied once the call returns without throwing.
                    EmptyWorkingSet(proc.Handle);
                    emptiedProc.Add(toEmptyProcess);
                }
                catch (Exception exception)
                {
                    failedEmptyProc.Add(toEmptyProcess + ": " + exception.Message);
                }
            }

            // Only the counts are shown; the failure messages gathered in failedEmptyProc are not
            // displayed.
            System.Windows.MessageBox.Show("SUCCESSFULLY CLEARED PROCESSES: " + emptiedProc.Count);

            System.Windows.MessageBox.Show("FAILED CLEARED PROCESSES: " + failedEmptyProc.Count); 
        }

        /// <summary>
        /// Tells whether this process is 64 bit or not
        /// </summary>
        public static bool Is64BitMode()
        {
            // A pointer size of 8 bytes means the process runs as 64-bit, which picks the cache
            // structure layout.
            return Marshal.SizeOf(typeof(IntPtr)) == 8;
        }
        /// <summary>
        /// Clears System File Cache and Standby Cache memory.
        /// </summary>
        /// <param name="ClearStandbyCache">Only available in Windows Vista and above. Passing true in previous OS versions will cause an exception.</param>
        public static void ClearFileSystemCache(bool ClearStandbyCache)
        {
            try
            {
                uint returnLength;
                // SetIncreasePrivilege throws rather than returning false, so a failure here skips
                // both steps through the catch.
                if (SetIncreasePrivilege(SE_INCREASE_QUOTA_NAME))
                {
                    if (!Is64BitMode())
                    {
                        SYSTEM_CACHE_INFORMATION info = new SYSTEM_CACHE_INFORMATION();
                        // All ones in the 32-bit layout; the 64-bit layout gets the same bits by
                        // writing -1.
                        info.MinimumWorkingSet = uint.MaxValue;//0xFFFFFFFF;
                        info.MaximumWorkingSet = uint.MaxValue;//0xFFFFFFFF;
                        int Length = Marshal.SizeOf(info);
                        // The structure is pinned so its address stays fixed during the native
                        // call, and the handle is freed right after.
                        var gch = GCHandle.Alloc(info, GCHandleType.Pinned);
                        returnLength = NtSetSystemInformation(SystemFileCacheInformation, gch.AddrOfPinnedObject(), Length);
                        gch.Free();
                    }
                    else
                    {
                        SYSTEM_CACHE_INFORMATION_64_BIT info = new SYSTEM_CACHE_INFORMATION_64_BIT();
                        info.MinimumWorkingSet = -1;
                        info.MaximumWorkingSet = -1;
                        int Length = Marshal.SizeOf(info);
                        var gch = GCHandle.Alloc(info, GCHandleType.Pinned);
                        returnLength = NtSetSystemInformation(SystemFileCacheInformation, gch.AddrOfPinnedObject(), Length);
                        gch.Free();
                    }

                    // Any non-zero NTSTATUS becomes an exception, which the catch below writes to
                    // Console.
                    if (returnLength != 0)
                        throw new Exception("NtSetSystemInformation(SYSTEMCACHEINFORMATION) error: ", new Win32Exception(Marshal.GetLastWin32Error()));
                }
                // && short-circuits, so the privilege is only requested when ClearStandbyCache is
                // true.
                if (ClearStandbyCache && SetIncreasePrivilege(SE_PROFILE_SINGLE_PROCESS_NAME))
                {
                    // The buffer is a single 4-byte int that holds the purge command.
                    int Length = Marshal.SizeOf(MemoryPurgeStandbyList);
                    var gch = GCHandle.Alloc(MemoryPurgeStandbyList, GCHandleType.Pinned);
                    var ret = NtSetSystemInformation(SystemMemoryListInformation, gch.AddrOfPinnedObject(), Length);
                    gch.Free();
                    if (ret != 0)
                        throw new Exception("NtSetSystemInformation(SYSTEMMEMORYLISTINFORMATION) error: ", new Win32Exception(Marshal.GetLastWin32Error()));
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the current token with query and adjust rights, looks up the privilege's LUID and
        /// enables just that privilege. It throws on any API failure, so in practice it returns
        /// true or throws.
        /// </summary>
        private static bool SetIncreasePrivilege(string privilegeName)
        {
            // Disposing the identity at the end of the using block releases the token it opened.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent(TokenAccessLevels.Query | TokenAccessLevels.AdjustPrivileges))
            {
                TokPriv1Luid tokenPrivileges;
                tokenPrivileges.Count = 1;
                // The LUID starts at zero and LookupPrivilegeValue overwrites it in place through
                // the ref field.
                tokenPrivileges.Luid = 0L;
                tokenPrivileges.Attr = SE_PRIVILEGE_ENABLED;

                if (!LookupPrivilegeValue(null, privilegeName, ref tokenPrivileges.Luid))
                    throw new Exception("Error in LookupPrivilegeValue: ", new Win32Exception(Marshal.GetLastWin32Error()));

                int result = AdjustTokenPrivileges(identity.Token, false, ref tokenPrivileges, 0, IntPtr.Zero, IntPtr.Zero) ? 1 : 0;

                if (result == 0)
                    throw new Exception("Error in AdjustTokenPrivileges: ", new Win32Exception(Marshal.GetLastWin32Error()));

                // result is already known to be non-zero here, so this always returns true.
                return (result == 0) ? false : true;
            }
        }
    }
}
