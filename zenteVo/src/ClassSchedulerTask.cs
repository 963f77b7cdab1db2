using System;
using Microsoft.Win32.TaskScheduler;
using System.Linq;

namespace zenteVo.Class
{
    public class ClassSchedulerTask
    {
        public static string TaskName = "zenteVo";

        public static void SetTask(string filePath, DateTime startDate, DaysOfTheWeek daysOfWeek, bool enabled)
        {
            TaskService service = new TaskService();

            // Create a new task definition and assign properties
            TaskDefinition td = service.NewTask();
            td.RegistrationInfo.Author = "Soldavio Pty Ltd";
            td.RegistrationInfo.Description = "Runs soldavio BravoNo";

            // Create a weekly trigger on the given days

            TriggerCollection triggers = td.Triggers;

            WeeklyTrigger wt = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1);
            wt.StartBoundary = startDate;
            wt.DaysOfWeek = daysOfWeek;
            wt.Enabled = enabled;
            triggers.Add(wt);

            string startupPath1 = "";
            string filename = "";
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            startupPath1 = System.IO.Path.GetDirectoryName(path);
            filename = startupPath1 + @"\soldavioNotification.exe";

            // Create an action that will launch soldavio whenever the trigger fires
            ExecAction action = new ExecAction(filename, null, null);

            if (filePath != string.Empty && System.IO.File.Exists(filePath))
            {
                action = new ExecAction(filePath, null, null);
            }

            td.Actions.Add(action);

            // Register the task in the root folder of the local machine
            service.RootFolder.RegisterTaskDefinition(TaskName, td);
        }

        public static void SetDailyTask(string filePath, int time, bool enabled)
        {
            TaskService service = new TaskService();

            // Create a new task definition and assign properties
            TaskDefinition td = service.NewTask();

            td.RegistrationInfo.Author = "Soldavio Pty Ltd";
            td.RegistrationInfo.Description = "Runs soldavio BravoNo";

            string startupPath1 = "";
            string filename = "";
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            startupPath1 = System.IO.Path.GetDirectoryName(path);
            filename = startupPath1 + @"\soldavioNotification.exe";

            // Create an action that will launch soldavio whenever the trigger fires
            ExecAction Action = new ExecAction(filename, null, null);

            if (filePath != string.Empty && System.IO.File.Exists(filePath))
            {
                Action = new ExecAction(filePath, null, null);
            }

            //DailyTrigger(Int16) -> Initializes a new instance of the DailyTrigger class with the days interval between each execution of the task.
            DailyTrigger dailyTrigger = new DailyTrigger(1);
            dailyTrigger.StartBoundary = DateTime.Now;
            dailyTrigger.Repetition.Interval = TimeSpan.FromMinutes((int)time);
            dailyTrigger.Repetition.Duration = TimeSpan.FromDays(1);

            // Add the trigger to the task
            td.Triggers.Add(dailyTrigger);

            // Add the action that the task will execute.
            td.Actions.Add(Action);

            //Register the task. If the task already exists it will be updated.
            service.RootFolder.RegisterTaskDefinition(TaskName, td);
        }

        public static void SetDailyCustomTask(string filePath, DateTime time, bool enabled)
        {
            TaskService service = new TaskService();

            // Create a new task definition and assign properties
            TaskDefinition td = service.NewTask();

            td.RegistrationInfo.Author = "Soldavio Pty Ltd";
            td.RegistrationInfo.Description = "Runs soldavio BravoNo";

            string startupPath1 = "";
            string filename = "";
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            startupPath1 = System.IO.Path.GetDirectoryName(path);
            filename = startupPath1 + @"\soldavioNotification.exe";

            // Create an action that will launch soldavio whenever the trigger fires
            ExecAction Action = new ExecAction(filename, null, null);

            if (filePath != string.Empty && System.IO.File.Exists(filePath))
            {
                Action = new ExecAction(filePath, null, null);
            }

            //DailyTrigger(Int16) -> Initializes a new instance of the DailyTrigger class with the days interval between each execution of the task.
            DailyTrigger dailyTrigger = new DailyTrigger(1);
            dailyTrigger.StartBoundary = time;
            dailyTrigger.Repetition.Duration = TimeSpan.FromDays(1);

            // Add the trigger to the task
            td.Triggers.Add(dailyTrigger);

            // Add the action that the task will execute.
            td.Actions.Add(Action);

            //Register the task. If the task already exists it will be updated.
            service.RootFolder.RegisterTaskDefinition(TaskName, td);
        }

        public static void SetOnTimeTask(string filePath, DateTime time, bool enabled)
        {
            TaskService service = new TaskService();

            // Create a new task definition and assign properties
            TaskDefinition td = service.NewTask();

            td.RegistrationInfo.Author = "Soldavio Pty Ltd";
            td.RegistrationInfo.Description = "Runs soldavio BravoNo";

            string startupPath1 = "";
            string filename = "";
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            startupPath1 = System.IO.Path.GetDirectoryName(path);
            filename = startupPath1 + @"\soldavioNotification.exe";

            // Create an action that will launch soldavio whenever the trigger fires
            ExecAction Action = new ExecAction(filename, null, null);

            if (filePath != string.Empty && System.IO.File.Exists(filePath))
            {
                Action = new ExecAction(filePath, null, null);
            }

            TimeTrigger dailyTrigger = new TimeTrigger();
            dailyTrigger.StartBoundary = time;

            // Add the trigger to the task
            td.Triggers.Add(dailyTrigger);

            // Add the action that the task will execute.
            td.Actions.Add(Action);

            //Register the task. If the task already exists it will be updated.
            service.RootFolder.RegisterTaskDefinition(TaskName, td);
        }

        public static void DeleteTask()
        {
            TaskService service = new TaskService();

            Task myTask = service.RootFolder.GetTasks()
                          .Where(a => a.Name.ToLower() == TaskName.ToLower())
                          .FirstOrDefault();

            if (myTask != null)
            {
                service.RootFolder.DeleteTask(TaskName, true);
            }
        }

        public static Task GetTask()
        {
            TaskService service = new TaskService();

            Task myTask = service.RootFolder.GetTasks()
                          .Where(a => a.Name.ToLower() == TaskName.ToLower())
                          .FirstOrDefault();

            return myTask;
        }

        public static string GetNextScheduleTaskDate()
        {
            try
            {
                Task sTask = GetTask();
                if (sTask != null)
                {
                    Trigger trigger = sTask.Definition.Triggers.FirstOrDefault();
                    if (trigger != null)
                    {
                        if (trigger.TriggerType == TaskTriggerType.Weekly)
                        {
                            if (trigger.Enabled == true)
                            {
                                var trig = (WeeklyTrigger)trigger;

                                return sTask.NextRunTime.ToString("yyyy MMM. dd dddd 'at ' HH:mm");
                            }
                        }
                        else if (trigger.TriggerType == TaskTriggerType.Daily)
                        {
                            if (trigger.Enabled == true)
                            {
                                var trig = (DailyTrigger)trigger;

                                return sTask.NextRunTime.ToString("yyyy MMM. dd dddd 'at ' HH:mm");
                            }
                        }
                        else if (trigger.TriggerType == TaskTriggerType.Time)
                        {
                            if (trigger.Enabled == true)
                            {
                                var trig = (TimeTrigger)trigger;

                                return sTask.NextRunTime.ToString("yyyy MMM. dd dddd 'at ' HH:mm");
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return "Not Set";
        }
    }
}
