// Test fixture: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433 with its data beside the tests, db.example
// pointed at this machine in /etc/hosts, and the service's run layout in the tests' folder: C:/Windows/Soldavio with
// the link that makes native SQLite's literal 'C:\Windows\Soldavio\Database.sqlite' the managed code's file.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class SqlServerFixture
    {
        public const string NotificationStore = "Data Source=db.example;Initial Catalog=NotificationStore;User ID=tests;Password=tests";
        static readonly object gate = new object();
        static bool started;

        [DllImport("libc")]
        static extern int symlink(string target, string link);

        public static void Ensure()
        {
            lock (gate)
            {
                if (started) return;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (!Regex.IsMatch(File.ReadAllText("/etc/hosts"), @"\sdb\.example(\s|$)", RegexOptions.Multiline))
                    File.AppendAllText("/etc/hosts", "\n127.0.0.1 db.example\n");
                if (Directory.Exists("standin-data")) Directory.Delete("standin-data", true);
                if (Directory.Exists("C:")) Directory.Delete("C:", true);
                Directory.CreateDirectory("C:/Windows/Soldavio");
                symlink("C:/Windows/Soldavio/Database.sqlite", @"C:\Windows\Soldavio\Database.sqlite"); // kept when there
                new TdsServer("standin-data").Start();
                started = true;
            }
        }

        // Runs SQL on the stand-in's NotificationStore with values as parameters @p0, @p1, ...
        public static DataTable Server(string sql, params object[] values)
        {
            using (var con = new SqlConnection(NotificationStore))
            {
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
