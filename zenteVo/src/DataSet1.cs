using System.Data;

namespace zenteVo
{
    /// <summary>
    /// Typed DataSet of the in-memory lists kept by Mainclass: blocked websites, task-manager
    /// entries and backup files. Column 0 is the ID, the others are read by index and by name.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            Tables.Add(new WebsiteblockDataTable());
            Tables.Add(new TaskManagerDataTable());
            Tables.Add(new BackupDataTable());
        }

        public class WebsiteblockDataTable : DataTable
        {
            public WebsiteblockDataTable() : base("Websiteblock")
            {
                Columns.Add("ID", typeof(int)).AutoIncrement = true;
                Columns.Add("Websitename", typeof(string));
                Columns.Add("Status", typeof(string));
            }
        }

        public class TaskManagerDataTable : DataTable
        {
            public TaskManagerDataTable() : base("TaskManager")
            {
                Columns.Add("ID", typeof(int)).AutoIncrement = true;
                Columns.Add("Name", typeof(string));
                Columns.Add("Number", typeof(string));
                Columns.Add("Status", typeof(string));
            }
        }

        public class BackupDataTable : DataTable
        {
            public BackupDataTable() : base("Backup")
            {
                Columns.Add("ID", typeof(int)).AutoIncrement = true;
                Columns.Add("Filepath", typeof(string));
                Columns.Add("Status", typeof(string));
            }
        }
    }
}
