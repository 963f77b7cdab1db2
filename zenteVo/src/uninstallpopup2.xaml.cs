/*
 * Window that starts a background worker at construction; neither the worker's work nor its
 * completion handler does anything. It also has a helper that uninstalls an installed product
 * through WMI, matching the product's exact name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using System.Security.Principal;
using Microsoft.Win32;
using System.Management;
using System.ComponentModel;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for uninstallpopup2.xaml
    /// </summary>
    public partial class Uninstallpopup2 : Window
    {

        private BackgroundWorker MyWorker = new BackgroundWorker();
        public Uninstallpopup2()
        {
            InitializeComponent();

            MyWorker.DoWork += new DoWorkEventHandler(MyWorker_DoWork);
            MyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MyWorker_RunWorkerCompleted);
            MyWorker.WorkerSupportsCancellation = true;
            MyWorker.RunWorkerAsync();
        }      
        private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
            }
            else if (e.Error != null)
            {
            }
            else
            {
            }
        }

        private void MyWorker_DoWork(object sender, DoWorkEventArgs e)
        {




        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            
            
          
        }

       

        /// <summary>
        /// Returns true only when the Uninstall method on a product whose Name exactly equals ps
        /// returns 0. No match, a null ps or any exception gives false.
        /// </summary>
        private bool UninstallProgram(string ps)
        {
            try
            {
                // Escapes the name for the quoted WQL literal. Example: Tom's App becomes Tom\'s
                // App, and a backslash is doubled.
                string escaped = (ps ?? "").Replace("\\", "\\\\").Replace("'", "\\'");

                var uninstaller = new ManagementObjectSearcher(
                        "SELECT * FROM Win32_Product WHERE Name = '" + escaped + "'");

                foreach (ManagementObject product in uninstaller.Get())
                {
                    try
                    {
                        // The exact comparison rechecks the query's match. The first product that
                        // matches is uninstalled, and any later ones are ignored.
                        if (product["Name"].ToString() == ps)
                        {
                            object ret = product.InvokeMethod("Uninstall", null);
                            return Convert.ToUInt32(ret) == 0;
                        }
                    }
                    catch
                    { }
                }
                return false;
            }
            catch
            {
                return false;
            }



        }







        

    }
}
