using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using ixviRo;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // ixviRo's job: each tick copies phoneDetails1 and this machine's undelivered notifications from NotificationStore
    // (the SQL Server stand-in) into C:\Windows\Soldavio\Database.sqlite and flags them Service='1' on the server.
    public class ServiceTests : IDisposable
    {
        const string Protection = @"SOFTWARE\Soldavio\Protection";

        public ServiceTests()
        {
            SqlServerFixture.Ensure();
        }

        public void Dispose()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Protection))
            {
                key.DeleteValue("Mac", false);
                key.DeleteValue("Install", false);
            }
        }

        static void SetProtection(string mac, string install)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Protection))
            {
                key.SetValue("Mac", mac);
                if (install != null) key.SetValue("Install", install); else key.DeleteValue("Install", false);
            }
        }

        static void Notification(string slno, string mac, string service, string messDate)
        {
            SqlServerFixture.Server("insert into Notification(Slno,Title,Message,Url,Status,Receiver_Mac,Service,mess_date) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                slno, "Title " + slno, "Message " + slno, "https://example.com/" + slno, "new", mac, service, messDate);
        }

        static string Flag(string slno)
        {
            return (string)SqlServerFixture.Server("select Service from Notification where Slno=@p0", slno).Rows[0][0];
        }

        static List<string> Local(string sql)
        {
            var rows = new List<string>();
            using (var con = new SQLiteConnection("Data Source=C:/Windows/Soldavio/Database.sqlite"))
            {
                con.Open();
                using (var r = new SQLiteCommand(sql, con).ExecuteReader())
                    while (r.Read())
                    {
                        var values = new object[r.FieldCount];
                        r.GetValues(values);
                        rows.Add(string.Join("|", values));
                    }
            }
            return rows;
        }

        // Starts Service1 as mono-service does (constructor, OnStart), lets it tick until done() holds and a few ticks more, then stops it.
        static void RunService(Func<bool> done)
        {
            var service = new Service1();
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });
            try
            {
                var watch = Stopwatch.StartNew();
                while (!Polled(done) && watch.Elapsed < TimeSpan.FromSeconds(30)) Thread.Sleep(100);
                Thread.Sleep(1000);
            }
            finally
            {
                typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
                Thread.Sleep(500);
            }
        }

        // A poll that meets the service's write lock counts as not done yet.
        static bool Polled(Func<bool> done)
        {
            try { return done(); }
            catch (SQLiteException) { return false; }
        }

        // Connections this process holds open to the stand-in. The service's closed ones wait in its pool, a few at most.
        static int ServerConnections()
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                .Count(c => c.RemoteEndPoint.Port == 1433 && c.State == TcpState.Established);
        }

        [Fact]
        public void Job_CopiesPhonesAndUndeliveredNotificationsAndFlagsThemDelivered()
        {
            SetProtection("0A1B2C3D4E01", null);
            SqlServerFixture.Server("insert into UserDetails(MAC_Address,Installation_Date) values(@p0,@p1)", "0A1B2C3D4E01", "2026/01/01");
            SqlServerFixture.Server("insert into phoneDetails1(slno,phoneNumber,country) values(@p0,@p1,@p2)", "101", "+1 555 0101", "Country101");
            for (int slno = 101; slno <= 199; slno++) Notification(slno.ToString(), "0A1B2C3D4E01", "0", "2026/02/01");

            RunService(() => Local("select Slno from Notification where Slno between '101' and '199'").Count >= 99);

            Assert.Equal(new[] { "99|99" }, Local("select count(*), count(distinct Slno) from Notification where Slno between '101' and '199'"));
            Assert.Equal(new[] { "101|Title 101|Message 101|https://example.com/101|new" }, Local("select * from Notification where Slno='101'"));
            Assert.Equal(new[] { "101|+1 555 0101|Country101" }, Local("select * from phoneDetails where country='Country101'"));
            Assert.Equal(0L, SqlServerFixture.Server("select count(*) from Notification where Receiver_Mac=@p0 and Service<>'1'", "0A1B2C3D4E01").Rows[0][0]);
            Assert.InRange(ServerConnections(), 1, 3);
        }

        [Fact]
        public void Phones_CountryAlreadyPresentLocally_GetsNewNumberNotSecondRow()
        {
            SetProtection("0A1B2C3D4E02", "2026/01/01");
            new Service1().Dispose(); // makes the local tables
            using (var con = new SQLiteConnection("Data Source=C:/Windows/Soldavio/Database.sqlite"))
            {
                con.Open();
                var cmd = new SQLiteCommand("insert into phoneDetails(Slno,phoneNumber,country) values('201',@phone,'Country201')", con);
                cmd.Parameters.AddWithValue("@phone", "+44 20 0000 0000");
                cmd.ExecuteNonQuery();
            }
            SqlServerFixture.Server("insert into phoneDetails1(slno,phoneNumber,country) values(@p0,@p1,@p2)", "201", "+44 20 7946 0201", "Country201");

            RunService(() => Local("select phoneNumber from phoneDetails where country='Country201'").Contains("+44 20 7946 0201"));

            Assert.Equal(new[] { "201|+44 20 7946 0201|Country201" }, Local("select * from phoneDetails where country='Country201'"));
        }

        [Fact]
        public void Notifications_ForAnotherMacOrAlreadyDelivered_AreNotCopied()
        {
            SetProtection("0A1B2C3D4E03", "2026/01/01");
            Notification("301", "0A1B2C3D4E03", "0", "2026/02/01");
            Notification("302", "0A1B2C3D4E99", "0", "2026/02/01");
            Notification("303", "0A1B2C3D4E03", "1", "2026/02/01");

            RunService(() => Local("select Slno from Notification where Slno='301'").Count == 1);

            Assert.Equal(new[] { "301" }, Local("select Slno from Notification where Slno in ('301','302','303')"));
            Assert.Equal("0", Flag("302"));
        }

        [Fact]
        public void InstallDate_RegistryValueIsUsedInPlaceOfUserDetails()
        {
            SetProtection("0A1B2C3D4E04", "2026/06/01");
            SqlServerFixture.Server("insert into UserDetails(MAC_Address,Installation_Date) values(@p0,@p1)", "0A1B2C3D4E04", "2026/01/01");
            Notification("401", "0A1B2C3D4E04", "0", "2026/07/01");
            Notification("402", "0A1B2C3D4E04", "0", "2026/03/01");

            RunService(() => Local("select Slno from Notification where Slno='401'").Count == 1);

            Assert.Equal(new[] { "401" }, Local("select Slno from Notification where Slno in ('401','402')"));
            Assert.Equal("0", Flag("402"));
        }
    }
}
