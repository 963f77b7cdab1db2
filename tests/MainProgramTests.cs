using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;
using zenteVo;
using zenteVo.Class;

namespace Tests
{
    // The parts of the main program (001) that are no window, called as its screens call them.
    public class QuickScanCleanTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "qs-" + Guid.NewGuid().ToString("N"));

        public QuickScanCleanTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void CleanDeletesTheNamedFileAndWritesTheLog()
        {
            File.WriteAllText(Path.Combine(dir, "a.tmp"), "x");
            File.WriteAllText(Path.Combine(dir, "b.tmp"), "x");
            Assert.Equal(1, Quickscan.Filedelete("a.tmp", dir));
            Assert.False(File.Exists(Path.Combine(dir, "a.tmp")));
            Assert.True(File.Exists(Path.Combine(dir, "b.tmp")));

            // QuickScan.xaml.cs writes one entry per category: its name and four lines of figures.
            DBCON log = new DBCON();
            log.Path = Path.Combine(dir, "Logfile", "clean.text");
            Assert.True(log.InsertEntrie("Temp File", "Fix File :2", " Space Released :1 KB", " Files Skipped :0", "a.tmp\r\n"));
            string text = File.ReadAllText(log.Path);
            Assert.Contains("Temp File\r\nFix File :2\r\n Space Released :1 KB\r\n Files Skipped :0\r\na.tmp", text);
        }

        [Fact]
        public void FiledeleteKeepsDefFilesAndMissingOnes()
        {
            File.WriteAllText(Path.Combine(dir, "Default.log"), "x");
            Assert.Equal(0, Quickscan.Filedelete("Default.log", dir));
            Assert.True(File.Exists(Path.Combine(dir, "Default.log")));
            Assert.Equal(0, Quickscan.Filedelete("gone.tmp", dir));
            Assert.Equal(0, Quickscan.Filedelete("a.tmp", Path.Combine(dir, "no-such-folder")));
        }

        [Fact]
        public void FolderdeleteRemovesSubfoldersAndKeepsFiles()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub", "deeper"));
            File.WriteAllText(Path.Combine(dir, "sub", "deeper", "f.tmp"), "x");
            File.WriteAllText(Path.Combine(dir, "top.tmp"), "x");
            Assert.Equal(1, Quickscan.folderdelete(dir));
            Assert.False(Directory.Exists(Path.Combine(dir, "sub")));
            Assert.True(File.Exists(Path.Combine(dir, "top.tmp")));
            Assert.Equal(0, Quickscan.folderdelete(dir));
        }

        [Fact]
        public void LogListSelectAndDelete()
        {
            DBCON log = new DBCON();
            log.Path = Path.Combine(dir, "list.text");
            Assert.True(log.Insertlist("a.tmp;ok"));
            Assert.True(log.Insertlist("b.tmp;ok"));
            Assert.Equal("a.tmp;ok", log.Select("a.tmp"));
            Assert.Equal("", log.Select("c.tmp"));
            Assert.True(log.DeleteEntrie("a.tmp"));
            Assert.Equal("", log.Select("a.tmp"));
            Assert.Equal("b.tmp;ok", log.Select("b.tmp"));
        }
    }

    public class SelectionTests
    {
        [Fact]
        public void BlockedWebsitesAreKeptByStatusAndRemovedByName()
        {
            string site = "site-" + Guid.NewGuid().ToString("N");
            Mainclass.insertwebsite(site, "Yes");
            Mainclass.insertwebsite("o'brien-" + site, "Yes");
            DataTable yes = Mainclass.getwebsite("Yes");
            Assert.Contains(site, Rows(yes, "Websitename"));
            Assert.Contains("o'brien-" + site, Rows(yes, "Websitename"));
            Assert.DoesNotContain(site, Rows(Mainclass.getwebsite("No"), "Websitename"));

            Assert.Equal(1, Mainclass.deletewebsite("o'brien-" + site));
            Assert.Equal(1, Mainclass.deletewebsite(site));
            Assert.Equal(0, Mainclass.deletewebsite(site));
            Assert.DoesNotContain(site, Rows(Mainclass.getwebsite("Yes"), "Websitename"));
        }

        [Fact]
        public void TaskManagerChoicesCarryNameAndNumber()
        {
            string name = "proc-" + Guid.NewGuid().ToString("N");
            Mainclass.inserttaskmg(name, "7", "A");
            DataTable a = Mainclass.gettaskmg("A");
            DataRow row = a.Select("Name='" + name + "'")[0];
            Assert.Equal("7", row["Number"]);
            Assert.Equal(1, Mainclass.deletetaskmg(name));
            Assert.DoesNotContain(name, Rows(Mainclass.gettaskmg("A"), "Name"));
        }

        private static string[] Rows(DataTable t, string column)
        {
            if (!t.Columns.Contains(column)) return new string[0];
            string[] values = new string[t.Rows.Count];
            for (int i = 0; i < values.Length; i++) values[i] = t.Rows[i][column].ToString();
            return values;
        }
    }

    public class SignUpInputTests
    {
        [Fact]
        public void MailAddressesAreChecked()
        {
            Assert.True(ClassValidation.IsValidMailAddress1("user@example.com"));
            Assert.False(ClassValidation.IsValidMailAddress1("user.example.com"));
            Assert.False(ClassValidation.IsValidMailAddress1(""));
            Assert.True(ClassValidation.IsValidMailAddress2("user.name@example.co.uk"));
            Assert.True(ClassValidation.IsValidMailAddress2("user@example.info"));
            Assert.False(ClassValidation.IsValidMailAddress2("user@example"));
        }
    }

    public class LicenceRefusalTests
    {
        [Fact]
        public void TheLicenceDatabaseRefusesSoNoUserIsFound()
        {
            SqlServerFixture.Ensure();
            SqlException refused = Assert.Throws<SqlException>(() => ClassCon.Connection().Open());
            Assert.Contains("AppDatabase", refused.Message);
            Assert.Equal(0, CheckUser.usertest("user@example.com"));
            Assert.Equal(0, CheckUser.usertest2("10"));
        }
    }
}
