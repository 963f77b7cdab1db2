using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Diagnostics;
using System.Data;
using System.Management;
using System.ServiceProcess;
using System.IO.Compression;

using System.Data.SQLite;




namespace zenteVo
{
    /// <summary>
    /// Interaction logic for WebsiteBlock.xaml
    /// </summary>
    public partial class WebsiteBlock : UserControl
    {
        string siteurl;

        public class Test
        {
            private string _Test1;

            public string Test1
            {
                get { return _Test1; }
                set { _Test1 = value; }
            }
            private string _Test2;

            public string Test2
            {
                get { return _Test2; }
                set { _Test2 = value; }
            }
            private string _Test3;

            public string Test3
            {
                get { return _Test3; }
                set { _Test3 = value; }
            }
        }
        public WebsiteBlock()
        {
            InitializeComponent();
            ModalDialog.SetParent(ModalDialogParent);


        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            int tsik=0;
            listbox1.Items.Clear();
            string fileName = @"\hosts";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\drivers\etc" + fileName;
            string path2 = @"C:\Windows\SoldaVio\hosts";
            if (File.Exists(path))
            {
                var readText = from line in File.ReadLines(path)
                               where line.Contains("www.")
                               select line;

                foreach (var toRetrieve in readText)
                {


                    var check1 = toRetrieve.ToString();
                    var degins1 = check1;
                    var degins = degins1.Substring(14);
                    var ss = new Test { Test1 = degins, Test2 = degins };
                    listbox1.Items.Add(ss);
                    tsik++;

                }
                if (tsik== 0)
                {
                    shadow.Visibility = Visibility.Visible;
                   
                  
                }
                else
                {
                    shadow.Visibility = Visibility.Collapsed ;
                }
            }
            else
            {
                File.Copy(path2, path);
                shadow.Visibility = Visibility.Visible;
              
            }

        }
        private void btnblock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            var uk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            var condition = uk1.GetValue("Condition").ToString();
            if (condition == "Trial")
            {
                var se = uk1.GetValue("Expire");
                string date = se.ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime da1 = DateTime.ParseExact(date, "dd/MM/yyyy", null);
                DateTime da2 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);
                var total = da1 - da2;
                var tot = total.TotalDays.ToString();
                if (tot == "1" || tot == "2" || tot == "3" || tot == "4" || tot == "5" || tot == "6" || tot == "7" || tot == "8" || tot == "9" || tot == "10" || tot == "11" || tot == "12" || tot == "13" || tot == "14" || tot == "15")
                {

                    block();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }

            }
            else if (condition == "ACTIVATED")
            {
                string date = uk1.GetValue("Expire").ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");
               
                DateTime da1 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);
              
                DateTime da2 = DateTime.ParseExact(date, "dd/MM/yyyy", null);
              
                var total = da2 - da1 ;
                
                var tot = total.TotalDays.ToString();
                int finaldate = Int32.Parse(tot);
                if (finaldate >= 0)
                {
                    block();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
         }
        public void block()
        {
            try
            {
                string value = "";
                bool result = false;

                string url = txturl.Text;
                if (url.StartsWith("http://") || url.StartsWith("https://"))
                {
                    value = "Put URL in this format(www.xyz.com)";
                    result = this.ModalDialog.ShowHandlerDialog(value);
                    return;
                }
                string fileName = @"\hosts";
                string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\drivers\etc" + fileName;
               

                listbox1.Items.Clear();
                if (txturl.Text == null || txturl.Text == "")
                {
                    value = "Website URL Can't be balnk";
                    result = this.ModalDialog.ShowHandlerDialog(value);
                    show();
                }
            
                else
                {
                    int no = 0;
                    var readText1 = from line in File.ReadLines(path)
                                    where line.Contains(txturl.Text)
                                    select line;

                    foreach(var item in readText1)
                    {
                        no = no + 1;
                    }
                    if (no==0)
                    {
                        if (txturl.Text[0] == 'w' && txturl.Text[1] == 'w' && txturl.Text[2] == 'w' && txturl.Text[3] == '.')
                        {
                            siteurl = "\n 127.0.0.1    " + txturl.Text;
                        }
                        else
                        {
                            siteurl = "\n 127.0.0.1    www." + txturl.Text;
                        }

                        StreamWriter sw = new StreamWriter(path, true);
                        sw.Write(siteurl);
                        sw.Close();
                        value = txturl.Text + " is Blocked";
                        result = this.ModalDialog.ShowHandlerDialog(value);
                        txturl.Text = "";
                        show();

                    }
                    else
                    {
                        value = txturl.Text + " Is Already Exist";
                        result = this.ModalDialog.ShowHandlerDialog(value);
                        txturl.Text = "";
                        show();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void KillProcess(string ProcessName)
        {
            ProcessName = ProcessName.ToLower();
            var processes = Process.GetProcesses();
            for (var i = 0; i < processes.Length; ++i)
            {
                var process = processes[i];
                if (process.ProcessName.ToLower().StartsWith(ProcessName))
                    process.Kill();
            }
        }
        public void show()
        {
            int tsik = 0;
            listbox1.Items.Clear();
            string fileName = @"\hosts";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\drivers\etc" + fileName;

            var readText = from line in File.ReadLines(path)
                           where line.Contains("www.")
                           select line;

            foreach (var toRetrieve in readText)
            {


                var check1 = toRetrieve.ToString();
                var degins1 = check1;
                var degins = degins1.Substring(14);
                var ss = new Test { Test1 = degins, Test2 = degins };
                listbox1.Items.Add(ss);
              
                tsik++;

            }
            if (tsik == 0)
            {
                shadow.Visibility = Visibility.Visible;

            }
            else
            {
                shadow.Visibility = Visibility.Collapsed;
            }
        }
        private void CheckBoxZone_Checked_1(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            var siteun = cb.Content.ToString();
            string condition = "Yes";
            DataTable dt1 = Mainclass.insertwebsite(siteun, condition);
        }

        private void CheckBoxZone_Unchecked_1(object sender, RoutedEventArgs e)
        {
            
                CheckBox cb = (CheckBox)sender;
                var siteun = cb.Content.ToString();
                int result = Mainclass.deletewebsite(siteun);
                if (result != 0)
                {
                }

        }

        private void btnunblock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            var uk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            var condition = uk1.GetValue("Condition").ToString();
            if (condition == "Trial")
            {

                var se = uk1.GetValue("Expire");
                string date = se.ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime da1 = DateTime.ParseExact(date, "dd/MM/yyyy", null);
                DateTime da2 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);
                var total = da1 - da2;
                var tot = total.TotalDays.ToString();
                if (tot == "1" || tot == "2" || tot == "3" || tot == "4" || tot == "5" || tot == "6" || tot == "7" || tot == "8" || tot == "9" || tot == "10" || tot == "11" || tot == "12" || tot == "13" || tot == "14" || tot == "15")
                {

                    string condition2 = "Yes";

                    DataTable dt1 = Mainclass.getwebsite(condition2);
                    if (dt1.Rows.Count > 0)
                    {
                        foreach (DataRow rs in dt1.Rows)
                        {
                            var siteun = rs["Websitename"].ToString();
                            unblock(siteun);
                        }
                        string value = "Website is Unblock";
                        bool result = this.ModalDialog.ShowHandlerDialog(value);
                        show();
                    }
                    else
                    {
                        string value = "Pls. Select Checkbox";
                        bool result = this.ModalDialog.ShowHandlerDialog(value);
                        show();
                    }
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }

            }
            else if (condition == "ACTIVATED")
            {
                string date = uk1.GetValue("Expire").ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");

                DateTime da1 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);

                DateTime da2 = DateTime.ParseExact(date, "dd/MM/yyyy", null);

                var total = da2 - da1;

                var tot = total.TotalDays.ToString();
                int finaldate = Int32.Parse(tot);
                if (finaldate >= 0)
                {
                    string condition2 = "Yes";

                    DataTable dt1 = Mainclass.getwebsite(condition2);
                    if (dt1.Rows.Count > 0)
                    {
                        foreach (DataRow rs in dt1.Rows)
                        {
                            var siteun = rs["Websitename"].ToString();
                            unblock(siteun);
                        }
                        string value = "Website is Unblock";
                        bool result = this.ModalDialog.ShowHandlerDialog(value);
                        show();
                    }
                    else
                    {
                        string value = "Pls. Select Checkbox";
                        bool result = this.ModalDialog.ShowHandlerDialog(value);
                        show();
                    }
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
        }
        public void unblock(string siteun)
        {
            try
            {
                listbox1.Items.Clear();
                int no = 0;
                string fileName = @"\hosts";
                string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\drivers\etc" + fileName;

                var readText = from line in File.ReadLines(path)
                               where line.Contains(siteun)
                               select line;

                foreach (var item in readText)
                {
                    no = no + 1;


                }
                if (no == 0)
                {
                    string value = siteun.ToString() + "  Is Not In Reject List";
                    bool result = this.ModalDialog.ShowHandlerDialog(value);
                    show();
                }
                else
                {


                    siteurl = "\n 127.0.0.1    " + siteun.ToString();

                    StreamReader sr = new StreamReader("C:\\Windows\\System32\\drivers\\etc\\hosts");
                    string text = sr.ReadToEnd();
                    string newtext = text.Replace(siteurl, "");
                    sr.Close();

                    StreamWriter sw = new StreamWriter("C:\\Windows\\System32\\drivers\\etc\\hosts");
                    sw.Write(newtext);
                    sw.Close();
                    show();

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
       
        private void btnunblockall_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
           
                var uk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                var condition = uk1.GetValue("Condition").ToString();
                if (condition == "Trial")
                {

                    var se = uk1.GetValue("Expire");
                    string date = se.ToString();
                    var caption = DateTime.Now.ToString("dd-MM-yyyy");
                    DateTime da1 = DateTime.ParseExact(date, "dd/MM/yyyy", null);
                    DateTime da2 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);
                    var total = da1 - da2;
                    var tot = total.TotalDays.ToString();
                    if (tot == "1" || tot == "2" || tot == "3" || tot == "4" || tot == "5" || tot == "6" || tot == "7" || tot == "8" || tot == "9" || tot == "10" || tot == "11" || tot == "12" || tot == "13" || tot == "14" || tot == "15")
                    {

                        unbolckall();
                    }
                    else
                    {
                        expiredmessage.Visibility = Visibility.Visible;
                    }

                }
                else if (condition == "ACTIVATED")
                {
                    string date = uk1.GetValue("Expire").ToString();
                    var caption = DateTime.Now.ToString("dd-MM-yyyy");

                    DateTime da1 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);

                    DateTime da2 = DateTime.ParseExact(date, "dd/MM/yyyy", null);

                    var total = da2 - da1;

                    var tot = total.TotalDays.ToString();
                    int finaldate = Int32.Parse(tot);
                    if (finaldate >= 0)
                    {
                        unbolckall();
                    }
                    else
                    {
                        expiredmessage.Visibility = Visibility.Visible;
                    }
                }
        }
        public void unbolckall()
        {
           
            try
            {
                string fileName = @"\hosts";
                string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\drivers\etc" + fileName;
                listbox1.Items.Clear();
                string value = "Are you sure unblock all website?";
                bool result = this.ModalDialog.ShowHandlerDialog(value);
                if (result == true)
                {
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(path))
                    {
                        file.WriteLine("# Copyright (c) 1993-1999 Microsoft Corp.");
                        file.WriteLine("#");
                        file.WriteLine("# This is a sample HOSTS file used by Microsoft TCP/IP for Windows.");
                        file.WriteLine("#");
                        file.WriteLine("# This file contains the mappings of IP addresses to host names. Each");
                        file.WriteLine("# entry should be kept on an individual line. The IP address should");
                        file.WriteLine("# be placed in the first column followed by the corresponding host name.");
                        file.WriteLine("# The IP address and the host name should be separated by at least one");
                        file.WriteLine("# space.");
                        file.WriteLine("#");
                        file.WriteLine("# Additionally, comments (such as these) may be inserted on individual");
                        file.WriteLine("# lines or following the machine name denoted by a '#' symbol.");
                        file.WriteLine("#");
                        file.WriteLine("# For example:");
                        file.WriteLine("#");
                        file.WriteLine("#      102.54.94.97     rhino.acme.com          # source server");
                        file.WriteLine("#       38.25.63.10     x.acme.com              # x client host");
                        file.WriteLine("");
                        file.WriteLine("127.0.0.1       localhost");
                    }
                }
                
                show();
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btndelete_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            var uk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
            var condition = uk1.GetValue("Condition").ToString();
            if (condition == "Trial")
            {

                var se = uk1.GetValue("Expire");
                string date = se.ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");
                DateTime da1 = DateTime.ParseExact(date, "dd/MM/yyyy", null);
                DateTime da2 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);
                var total = da1 - da2;
                var tot = total.TotalDays.ToString();
                if (tot == "1" || tot == "2" || tot == "3" || tot == "4" || tot == "5" || tot == "6" || tot == "7" || tot == "8" || tot == "9" || tot == "10" || tot == "11" || tot == "12" || tot == "13" || tot == "14" || tot == "15")
                {

                    deleteitem();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }

            }
            else if (condition == "ACTIVATED")
            {
                string date = uk1.GetValue("Expire").ToString();
                var caption = DateTime.Now.ToString("dd-MM-yyyy");

                DateTime da1 = DateTime.ParseExact(caption, "dd-MM-yyyy", null);

                DateTime da2 = DateTime.ParseExact(date, "dd/MM/yyyy", null);

                var total = da2 - da1;

                var tot = total.TotalDays.ToString();
                int finaldate = Int32.Parse(tot);
                if (finaldate >= 0)
                {
                    deleteitem();
                }
                else
                {
                    expiredmessage.Visibility = Visibility.Visible;
                }
            }
        }
        public void deleteitem()
        {
            if (listbox1.SelectedItem != null)
            {
                string siteun;
                var lt = (Test)listbox1.SelectedItem;

                siteun = lt.Test2.ToString();

                int result = Mainclass.deletewebsite(siteun);
                if (result != 0)
                {
                    unblock(siteun);
                    show();
                }
            }
            else
            {
                string value = "Pls. Select Checkbox";
                bool result = this.ModalDialog.ShowHandlerDialog(value);
                show();
            }
        }

        private void expirebutton_Click_1(object sender, RoutedEventArgs e)
        {
            expiredmessage.Visibility = Visibility.Hidden;
        }

        private void buynow_Click_1(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.google.com");
        }

    }
}
