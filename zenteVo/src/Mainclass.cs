/*
 * Keeps three in-memory tables as static fields shared by the whole program: website entries,
 * task-manager entries and backup file paths. Each table has the same three operations. An insert
 * method fills a new row and adds it, a delete method removes rows by name, and a get method
 * copies the name columns of rows with a given status into a fresh untyped table. Nothing here
 * writes the data anywhere, so the rows last only as long as the process, and every caller works
 * on the same rows.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Management;
using System.Windows.Controls;
using Microsoft.Win32;

namespace zenteVo
{
    class Mainclass
    {
        /// <summary>
        /// Shared by every caller in the program, so rows added through one method are seen by
        /// every later get or delete on the same table.
        /// </summary>
        public static DataSet1.WebsiteblockDataTable wb = new DataSet1.WebsiteblockDataTable();
        public static DataSet1.TaskManagerDataTable taskmg = new DataSet1.TaskManagerDataTable();
        public static DataSet1.BackupDataTable back = new DataSet1.BackupDataTable();
        /// <summary>
        /// Writes columns 1 and 2 by position, name then status, and leaves column 0 as the table
        /// defines it. It returns the shared table itself rather than a copy, so the caller also
        /// sees later changes.
        /// </summary>
        public static DataTable insertwebsite(string name,string st)
        {
            DataRow r = Mainclass.wb.NewRow();
            r[1] = name;
            r[2] =st;
            Mainclass.wb.Rows.Add(r);
            return Mainclass.wb;
        }

        public static int deletewebsite(string name)
        {
            int rowstatu = 0;
            // Single quotes in the name are doubled so the filter stays one string literal; for
            // example O'Neil becomes Websitename='O''Neil'. A null name is treated as empty and
            // matches only rows whose name is an empty string.
            DataRow[] foundrows = Mainclass.wb.Select("Websitename='" + (name ?? "").Replace("'", "''") + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    foreach (DataRow dr in foundrows)
                    {
                        // A row added since the last AcceptChanges is removed outright; any other
                        // row is only marked Deleted and stays in Rows until changes are accepted.
                        dr.Delete();
                        rowstatu = 1;
                    }
                }
            }
            // Returns 1 if at least one row matched and 0 if none did, whatever the number of rows
            // removed.
            return rowstatu;
        }

        public static DataTable getwebsite(string type)
        {
            DataTable table = new DataTable();
            // The status goes into the filter as given, so it must not contain a single quote.
            DataRow[] foundrows = Mainclass.wb.Select("Status='" + type + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    // Columns are added only when something matched, so with no match the returned
                    // table has neither rows nor columns.
                    table.Columns.Add("Websitename", typeof(string));
                
                    foreach (DataRow dr in foundrows)
                    {

                        // Copies only column 1, the name; the status is dropped because every
                        // copied row has the requested one.
                        table.Rows.Add(new object[] { dr[1]});
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Same pattern as insertwebsite, with a third column; name, number and status go into
        /// columns 1 to 3.
        /// </summary>
        public static DataTable inserttaskmg(string name,string number, string status)
        {
            DataRow r = Mainclass.taskmg.NewRow();
            r[1] = name;
            r[2] = number;
            r[3] = status;
            Mainclass.taskmg.Rows.Add(r);
            return Mainclass.taskmg;
        }

        public static int deletetaskmg(string name)
        {
            int rowstatu = 0;
            DataRow[] foundrows = Mainclass.taskmg.Select("Name='" + (name ?? "").Replace("'", "''") + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    foreach (DataRow dr in foundrows)
                    {
                        dr.Delete();
                        rowstatu = 1;
                    }
                }
            }
            return rowstatu;
        }

        public static DataTable gettaskmg(string type)
        {
            DataTable table = new DataTable();
            DataRow[] foundrows = Mainclass.taskmg.Select("Status='" + type + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    table.Columns.Add("Name", typeof(string));
                    table.Columns.Add("Number", typeof(string));
                    foreach (DataRow dr in foundrows)
                    {

                        // Copies name and number and leaves out the status column.
                        table.Rows.Add(new object[] { dr[1],dr[2]});
                    }
                }
            }
            return table;
        }


        public static DataTable insertback(string name, string status)
        {
            DataRow r = Mainclass.back.NewRow();
            r[1] = name;
            r[2] = status;
            Mainclass.back.Rows.Add(r);
            return Mainclass.back;
        }

        public static int deleteback(string name)
        {
            int rowstatu = 0;
            // Backup entries are matched on their file path, quoted the same way as in
            // deletewebsite.
            DataRow[] foundrows = Mainclass.back.Select("Filepath='" + (name ?? "").Replace("'", "''") + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    foreach (DataRow dr in foundrows)
                    {
                        dr.Delete();
                        rowstatu = 1;
                    }
                }
            }
            return rowstatu;
        }

        public static DataTable getback(string type)
        {
            DataTable table = new DataTable();
            DataRow[] foundrows = Mainclass.back.Select("Status='" + type + "'");
            if (foundrows != null)
            {
                if (foundrows.Length > 0)
                {
                    table.Columns.Add("Filepath", typeof(string));
                   
                    foreach (DataRow dr in foundrows)
                    {

                        table.Rows.Add( dr[1]);
                    }
                }
            }
            return table;
        }

    }
}
