/*
 * Runs a WPF window where the user switches a scheduled task on or off and submits a one-time,
 * daily or weekly schedule for it. On load it merges a string dictionary chosen from a registry
 * language value, then RefreshInfo reads the "tasksedule" flag and the next-run text from
 * ClassSchedulerTask to fill the status line and enable the mode options, and the time pickers are
 * preset to the current hour and minute. Submit_Click_1 turns the checked options into a schedule,
 * hands it to ClassSchedulerTask, records the mode through registry and calls RefreshInfo again.
 * The scheduler checkbox handlers toggle the task with SCHTASKS and write the same registry flag,
 * so the flag and the task state change together.
 */
#region References
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
#endregion



namespace zenteVo
{


    #region soldavio BravoNo Scheduler UI

    public partial class systeminfo : Window
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        #region Constructor
        public systeminfo()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Window.DragMove throws when the left button is not down, so the pressed check has to
        /// come before it.
        /// </summary>
        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }

        #endregion

        #region GetTaskDayOfWeek

        /// <summary>
        /// Builds a flag set from the seven weekday checkboxes, OR-ing in one bit per checked box,
        /// so the order of the checks does not matter. For example, Monday and Friday checked gives
        /// Monday | Friday. With no box checked the result is zero, which Submit_Click_1 treats as
        /// nothing to schedule.
        /// </summary>
        private DaysOfTheWeek GetTaskDays()
        {
            DaysOfTheWeek selectDays = DaysOfTheWeek.AllDays;
            // AllDays & ~AllDays clears every bit, so the set always starts empty whatever AllDays
            // holds.
            selectDays = selectDays & ~DaysOfTheWeek.AllDays;
            if (chkbMonday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Monday;
            }
            if (chkbSaturday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Saturday;
            }
            if (chkbSunday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Sunday;
            }
            if (chkbThursday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Thursday;
            }
            if (chkbTuestday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Tuesday;
            }
            if (chkbWednesday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Wednesday;
            }
            if (chkbFriday.IsChecked == true)
            {
                selectDays = selectDays | DaysOfTheWeek.Friday;
            }
            return selectDays;
        }

        #endregion

        #region Other Handle Events

        /// <summary>
        /// SetLanguageDictionary has to run before RefreshInfo, because RefreshInfo looks up the
        /// Nextsedulerun string in this.Resources. Without the merged dictionary the lookup returns
        /// null and the status line loses its prefix.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SetLanguageDictionary();
                RefreshInfo();
                showtime();
                defaltShow();

            }
            catch { }
        }
        /// <summary>
        /// Preselects the one-time option and shows its panel and the day-and-time text, so the
        /// window opens in one-time mode.
        /// </summary>
        public void defaltShow()
        {
            try
            {
                OnTime.IsChecked = true;
                ontimepanel.Visibility = Visibility.Visible;
                textdayandtime.Visibility = Visibility.Visible;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Presets the start time of all three schedule modes to now. The "HH" format is 24-hour,
        /// so at 14:05 the strings are "14" and "05" and they parse to hours 14 and minutes 5. The
        /// date picker gets today with no time part.
        /// </summary>
        public void showtime()
        {
            try
            {
                DateTime thisday = default(DateTime);
                thisday = DateTime.Now;
                String thishour = DateTime.Now.ToString("HH");
                String thisminute = DateTime.Now.ToString("mm");
                String thissecond = DateTime.Now.ToString("ss");
                // Convert this to Int to use in Time Control
                int Hour = int.Parse(thishour);
                int Minute = int.Parse(thisminute);
                int second = int.Parse(thissecond);
                startTime.Hours = Hour;
                startTime.Minutes = Minute;

                WeekTime.Hours = Hour;
                WeekTime.Minutes = Minute;

                OnTimeset.Hours = Hour;
                OnTimeset.Minutes = Minute;
                datepic.SelectedDate = DateTime.Today;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Picks the string resource file from the two-letter "Language" value under the
        /// application's key in HKCU. OpenSubKey returns null for a missing key and GetValue
        /// returns null for a missing value, and either case throws here. The catch then skips the
        /// merge, so the window keeps its default strings.
        /// </summary>
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                RegistryKey keyrmk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                var Stlan = keyrmk.GetValue("Language").ToString();
                // For example "RU" loads StringResources.ru-RU.xaml. "US" and any unmatched code
                // load the en-GB file.
                switch (Stlan)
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
                // The dictionary merges into this window's own Resources, so only lookups made
                // through this window see the translated strings.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch { }

        }
        /// <summary>
        /// Shows the next run only when the "tasksedule" flag reads "1" and ClassSchedulerTask
        /// returns something other than the "Not Set" sentinel. In that case it also checks the
        /// scheduler box. Any other flag value, or "Not Set", clears the text and disables the
        /// three mode options. If the flag is missing, the exception is swallowed and the UI is
        /// left as it was.
        /// </summary>
        public void RefreshInfo()
        {
            try
            {
                RegistryKey keyrmk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                var tasksedulecheck1 = keyrmk.GetValue("tasksedule").ToString();
                if (tasksedulecheck1 == "1")
                {
                    string hoursminits = Class.ClassSchedulerTask.GetNextScheduleTaskDate();
                    if (hoursminits == "Not Set")
                    {
                        nextsedule.Text = "";
                        OnTime.IsEnabled = false;
                        Everyday.IsEnabled = false;
                        weeklly.IsEnabled = false;
                    }
                    else
                    {
                        var ResourceDictionaryText = this.Resources["Nextsedulerun"] as String;
                        // With a prefix P and a next-run value D, the status line reads "P : D".
                        nextsedule.Text = ResourceDictionaryText + " : " + hoursminits + "";
                        chkbScheduler.IsChecked = true;
                    }

                }
                else
                {
                    nextsedule.Text = "";
                    OnTime.IsEnabled = false;
                    Everyday.IsEnabled = false;
                    weeklly.IsEnabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Keeps two registry values in step with the task. "tasksedule" is "1" after "Enable" and
        /// "0" after any other action. "tasksedulestatus" holds the mode name. On enable the status
        /// is replaced only when a non-empty status is passed, so registry("Enable", "") keeps an
        /// earlier value such as "Weekly". On disable the status is always overwritten, even with
        /// an empty string. DeleteValue with false does not throw when the value is absent.
        /// </summary>
        public void registry(string action, string status)
        {
            try
            {
                if (action == "Enable")
                {
                    RegistryKey keyrmkdelete = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    if (keyrmkdelete != null)
                    {
                        keyrmkdelete.DeleteValue("tasksedule", false);
                        if (!string.IsNullOrEmpty(status))
                        {
                            keyrmkdelete.DeleteValue("tasksedulestatus", false);
                            RegistryKey tasksedulestatus = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                            tasksedulestatus.SetValue("tasksedulestatus", status);
                        }
                    }
                    // CreateSubKey opens the key, or creates it if absent, with write access, so
                    // the flag is written even when OpenSubKey above returned null.
                    RegistryKey tasksedule = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    tasksedule.SetValue("tasksedule", "1");
                }
                else
                {
                    RegistryKey keyrmkdelete = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    if (keyrmkdelete != null)
                    {
                        keyrmkdelete.DeleteValue("tasksedule", false);
                        keyrmkdelete.DeleteValue("tasksedulestatus", false);
                        RegistryKey tasksedulestatus = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                        tasksedulestatus.SetValue("tasksedulestatus", status);
                    }
                    // Reached for any action other than "Enable", not only for "Disable".
                    RegistryKey tasksedule = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    tasksedule.SetValue("tasksedule", "0");
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Manage System Info Scheduler
        /// <summary>
        /// Does nothing unless the scheduler box is checked. The modes are tested in order
        /// Everyday, weekly, OnTime, so only the first checked one is used. In daily and weekly
        /// mode, failures are swallowed by the inner catches and no popup appears. One-time mode
        /// has no inner catch, so its errors reach the outer catch and show in a message box.
        /// </summary>
        private void Submit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (chkbScheduler.IsChecked == false)
                {
                    return;
                }
                if (Everyday.IsChecked == true)
                {
                    // Holds the value of the first checked preset (10 to 300). It stays 0 for
                    // Custom, so the preset block below is skipped and only SetDailyCustomTask
                    // runs. With no option checked the method returns without scheduling.
                    Int32 thiscockout = 0;
                    if (r10.IsChecked == true)
                    {
                        thiscockout = 10;
                    }
                    else if (r20.IsChecked == true)
                    {
                        thiscockout = 20;
                    }
                    else if (r30.IsChecked == true)
                    {
                        thiscockout = 30;
                    }
                    else if (r60.IsChecked == true)
                    {
                        thiscockout = 60;
                    }
                    else if (r120.IsChecked == true)
                    {
                        thiscockout = 120;
                    }
                    else if (r180.IsChecked == true)
                    {
                        thiscockout = 180;
                    }
                    else if (r240.IsChecked == true)
                    {
                        thiscockout = 240;
                    }
                    else if (r300.IsChecked == true)
                    {
                        thiscockout = 300;
                    }
                    else if (Custom.IsChecked == true)
                    {
                        try
                        {
                            // The start time is placed on today's date; for example, 8 hours and
                            // 30 minutes gives today at 08:30.
                            DateTime selectedtime = DateTime.Now.Date.AddHours(startTime.Hours);
                            DateTime thistime = selectedtime.AddMinutes(startTime.Minutes);
                            string arguments = "";
                            bool userTask = true;
                            Class.ClassSchedulerTask.SetDailyCustomTask(arguments, thistime, userTask);
                            registry("Enable", "Daily");
                            RefreshInfo();
                            var notificationwindowresourceString = this.Resources["sysinfomess"] as String;
                            Notificationpopup notificationwindow = new Notificationpopup(notificationwindowresourceString);
                            notificationwindow.Show();
                        }
                        catch { }
                    }
                    else { return; }
                    // The mode is recorded as "Daily", and the popup shows, only after
                    // SetDailyTask returns without throwing.
                    if (thiscockout != 0)
                    {
                        try
                        {
                            Int32 Exh = thiscockout;
                            string arguments = "";
                            bool userTask = true;
                            Class.ClassSchedulerTask.SetDailyTask(arguments, Exh, userTask);
                            registry("Enable", "Daily");
                            RefreshInfo();
                            var notificationwindowresourceString = this.Resources["sysinfomess"] as String;
                            Notificationpopup notificationwindow = new Notificationpopup(notificationwindowresourceString);
                            notificationwindow.Show();
                        }
                        catch { }
                    }
                }
                else if (weeklly.IsChecked == true)
                {
                    // With no weekday checked nothing is scheduled and no message appears.
                    DaysOfTheWeek alldays = GetTaskDays();
                    if (alldays != 0)
                    {
                        try
                        {
                            // Only the time of day is taken from WeekTime. The date is today, and
                            // the days to run are passed separately as alldays.
                            DateTime selectedtime = DateTime.Now.Date.AddHours(WeekTime.Hours);
                            DateTime thistime = selectedtime.AddMinutes(WeekTime.Minutes);
                            string arguments = "";
                            bool userTask = true;
                            Class.ClassSchedulerTask.SetTask(arguments, thistime, alldays, userTask);
                            registry("Enable", "Weekly");
                            RefreshInfo();
                            var notificationwindowresourceString = this.Resources["sysinfomess"] as String;
                            Notificationpopup notificationwindow = new Notificationpopup(notificationwindowresourceString);
                            notificationwindow.Show();
                        }
                        catch { }

                    }
                }
                else if (OnTime.IsChecked == true)
                {
                    // SelectedDate is nullable, and .Value throws when no date is picked. The
                    // outer catch shows that error in a message box.
                    DateTime selecteddate = datepic.SelectedDate.Value.Date;
                    // A picked date with OnTimeset at 17 hours and 45 minutes gives that date at
                    // 17:45.
                    DateTime selectedtime = selecteddate.Date.AddHours(OnTimeset.Hours);
                    DateTime thistime = selectedtime.AddMinutes(OnTimeset.Minutes);
                    string arguments = "";
                    bool userTask = true;
                    Class.ClassSchedulerTask.SetOnTimeTask(arguments, thistime, userTask);
                    registry("Enable", "OneTime");
                    RefreshInfo();
                    var notificationwindowresourceString = this.Resources["sysinfomess"] as String;
                    Notificationpopup notificationwindow = new Notificationpopup(notificationwindowresourceString);
                    notificationwindow.Show();
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Scheduler Enable/Disable

        /// <summary>
        /// Acts only when a task exists, meaning the next-run text is not "Not Set". If the flag
        /// reads "0", it re-enables the mode options, enables the task through SCHTASKS, sets the
        /// flag back to "1" while keeping the stored status, and refreshes the status line. If the
        /// flag already reads "1", nothing changes. When no task exists, it only enables the mode
        /// options so the user can create one.
        /// </summary>
        private void chkbScheduler_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string hoursminits = Class.ClassSchedulerTask.GetNextScheduleTaskDate();
                if (hoursminits != "Not Set")
                {
                    RegistryKey keyrmk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                    var tasksedulecheck1 = keyrmk.GetValue("tasksedule").ToString();
                    if (tasksedulecheck1 == "1")
                    {
                    }
                    else if (tasksedulecheck1 == "0")
                    {
                        //UI
                        OnTime.IsEnabled = true;
                        Everyday.IsEnabled = true;
                        weeklly.IsEnabled = true;
                        updateUserTaskInScheduler("Enable");
                        registry("Enable", "");
                        RefreshInfo();
                    }
                }
                else
                {
                    //UI
                    OnTime.IsEnabled = true;
                    Everyday.IsEnabled = true;
                    weeklly.IsEnabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// When a task exists, it disables it through SCHTASKS and writes flag "0" with an empty
        /// status. The RefreshInfo call that follows then clears the status line, because the flag
        /// is no longer "1". When no task exists, only the mode options are disabled.
        /// </summary>
        private void chkbScheduler_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                string hoursminits = Class.ClassSchedulerTask.GetNextScheduleTaskDate();
                if (hoursminits != "Not Set")
                {
                    //UI
                    OnTime.IsEnabled = false;
                    Everyday.IsEnabled = false;
                    weeklly.IsEnabled = false;
                    updateUserTaskInScheduler("Disable");
                    registry("Disable", "");
                    RefreshInfo();
                }
                else
                {
                    //UI
                    OnTime.IsEnabled = false;
                    Everyday.IsEnabled = false;
                    weeklly.IsEnabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs SCHTASKS hidden through cmd /C against the task named "zenteVo" only. Process.Start
        /// returns without waiting for the command, so its exit code is never checked. Actions
        /// other than "Enable" and "Disable" do nothing.
        /// </summary>
        public static void updateUserTaskInScheduler(String action)
        {
            try
            {
                if (action == "Disable")
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = "cmd.exe";
                    psi.WindowStyle = ProcessWindowStyle.Hidden;
                    psi.Arguments = "/C SCHTASKS.EXE /Change /TN \"zenteVo\" /DISABLE";
                    Process.Start(psi);
                }
                else if (action == "Enable")
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = "cmd.exe";
                    psi.WindowStyle = ProcessWindowStyle.Hidden;
                    psi.Arguments = "/C SCHTASKS.EXE /Change /TN \"zenteVo\" /ENABLE";
                    Process.Start(psi);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region UI Every Day ,weekly , OnTime
        private void Everyday_Checked_1(object sender, RoutedEventArgs e)
        {
            // textdayandtime is shared by every mode, so unchecking any mode collapses it and
            // checking another mode shows it again.
            dailypanel.Visibility = Visibility.Visible;
            textdayandtime.Visibility = Visibility.Visible;
        }

        private void Everyday_Unchecked_1(object sender, RoutedEventArgs e)
        {
            dailypanel.Visibility = Visibility.Collapsed;
            textdayandtime.Visibility = Visibility.Collapsed;
        }

        private void weeklly_Checked_1(object sender, RoutedEventArgs e)
        {
            weekllypanel.Visibility = Visibility.Visible;
            textdayandtime.Visibility = Visibility.Visible;
        }

        private void weeklly_Unchecked_1(object sender, RoutedEventArgs e)
        {
            weekllypanel.Visibility = Visibility.Collapsed;
            textdayandtime.Visibility = Visibility.Collapsed;
        }

        private void Custom_Checked_1(object sender, RoutedEventArgs e)
        {
            // The start time picker is used only by the Custom daily option. The presets ignore
            // it, so it stays disabled unless Custom is checked.
            startTime.IsEnabled = true;
        }

        private void Custom_Unchecked_1(object sender, RoutedEventArgs e)
        {
            startTime.IsEnabled = false;
        }

        private void OnTime_Checked_1(object sender, RoutedEventArgs e)
        {
            ontimepanel.Visibility = Visibility.Visible;
            textdayandtime.Visibility = Visibility.Visible;
        }

        private void OnTime_Unchecked_1(object sender, RoutedEventArgs e)
        {
            ontimepanel.Visibility = Visibility.Collapsed;
            textdayandtime.Visibility = Visibility.Collapsed;
        }

        private void Notnow_Checked_1(object sender, RoutedEventArgs e)
        {
            // Selecting Notnow hides the day-and-time text without touching the mode panels.
            textdayandtime.Visibility = Visibility.Collapsed;
        }

        private void Notnow_Unchecked_1(object sender, RoutedEventArgs e)
        {
            textdayandtime.Visibility = Visibility.Visible;
        }
    }
}
#endregion
#endregion
