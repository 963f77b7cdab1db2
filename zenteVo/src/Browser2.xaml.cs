using zenteVo.Customtool;
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Browser2.xaml
    /// </summary>
    public partial class Browser2 : UserControl
    {
        public Browser2()
        {
            InitializeComponent();
        }

        private void optimize_Click_1(object sender, RoutedEventArgs e)
        {
            MainWindow fr = (MainWindow)Window.GetWindow(this);
            fr.BrowserOptimize();
        }
        public int progresspassvaluse { get; set; }

        public string lastscanpassvaluse { get; set; }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                show();
                if (progresspassvaluse != 0)
                    if (progresspassvaluse == 1)
                    {

                        System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
                        bitmap.BeginInit();
                        bitmap.UriSource = new System.Uri(@"menuicon/KKSoldaVio_31032021_04.png", UriKind.Relative);
                        bitmap.EndInit();
                        statusimg.Source = bitmap;
                        lbloptimize.Visibility = Visibility.Visible;
                        lblNotoptimize.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
                        bitmap.BeginInit();
                        bitmap.UriSource = new System.Uri(@"menuicon/KKSoldaVio_31032021_05.png", UriKind.Relative);
                        bitmap.EndInit();
                        statusimg.Source = bitmap;
                        lbloptimize.Visibility = Visibility.Hidden;
                        lblNotoptimize.Visibility = Visibility.Visible;
                    }

                if (!string.IsNullOrEmpty(lastscanpassvaluse.ToString()))
                    if (lastscanpassvaluse.ToString() == "0")
                    {
                        lblbrowserstatus.Text = "";
                    }
                    else
                    {
                        lblbrowserstatus.Text = lastscanpassvaluse.ToString();
                    }


            }
            catch { }



        }

        public void show()
        {
            int running = Browser2.getbrowser("Google Chrome");
            if (running == 1)
            {
                ui2.IsEnabled = true;
            }
            else
            {
                ui2.IsEnabled = false;
                ui2.Opacity = 0.5;
            }


            int running2 = Browser2.getbrowser("Internet Explorer");
            if (running2 == 1)
            {
                ui1.IsEnabled = true;
            }
            else
            {
                ui1.IsEnabled = false;
                ui1.Opacity = 0.5;
            }

            int running3 = Browser2.getbrowser("Mozilla Firefox");
            if (running3 == 1)
            {
                ui3.IsEnabled = true;
            }
            else
            {
                ui3.IsEnabled = false;
                ui3.Opacity = 0.5;
            }

            int running4 = Browser2.getbrowser1("Opera Stable");
            if (running4 == 1)
            {
                ui4.IsEnabled = true;
            }
            else
            {
                ui4.IsEnabled = false;
                ui4.Opacity = 0.5;
            }
        }


        public void browserstatus()
        {
        }


        public static int getbrowser(string ProcessName)
        {
            int opt = 0;
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey openKey = baseKey.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"))
            {
                if (openKey != null)
                {
                    foreach (string name in openKey.GetSubKeyNames())
                    {
                        if (openKey.OpenSubKey(name) != null)
                            if (openKey.OpenSubKey(name).OpenSubKey(@"shell") != null)
                                if (openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open") != null)
                                    if (openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open").OpenSubKey(@"command") != null)
                                    {
                                        var iconPath = (string)openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open").OpenSubKey(@"command").GetValue(null);

                                        if (string.IsNullOrEmpty(iconPath))
                                            continue;

                                        var appName = (string)openKey.OpenSubKey(name).GetValue(null);
                                        if (appName == ProcessName)
                                        {
                                            opt = 1;
                                        }
                                    }

                    }
                }
            }
            return opt;

        }


        public static int getbrowser1(string ProcessName)
        {
            int opt = 0;
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32))
            using (RegistryKey openKey = baseKey.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"))
            {
                if (openKey != null)
                {
                    foreach (string name in openKey.GetSubKeyNames())
                    {
                        if (openKey.OpenSubKey(name) != null)
                            if (openKey.OpenSubKey(name).OpenSubKey(@"shell") != null)
                                if (openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open") != null)
                                    if (openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open").OpenSubKey(@"command") != null)
                                    {
                                        var iconPath = (string)openKey.OpenSubKey(name).OpenSubKey(@"shell").OpenSubKey(@"open").OpenSubKey(@"command").GetValue(null);

                                        if (string.IsNullOrEmpty(iconPath))
                                            continue;

                                        var appName = (string)openKey.OpenSubKey(name).GetValue(null);
                                        if (appName == ProcessName)
                                        {
                                            opt = 1;
                                        }
                                    }

                    }
                }
            }
            return opt;

        }

    }

}
