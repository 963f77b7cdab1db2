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



#region soldavio BravoNo Setting UI
namespace zenteVo
{

    public partial class ShowDetails : Window
    {
        public ShowDetails()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window is borderless (WindowStyle None), so this handler stands in for the close
        /// button.
        /// </summary>
        private void leftmenuclose_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        private void Hyperlink_RequestNavigate_1(object sender, RequestNavigateEventArgs e)
        {
            // Opens a fixed address with the default handler. The Hyperlink's NavigateUri in the
            // XAML is not read, so both must be changed together. A failure to start is ignored,
            // as in the other link handlers.
            try { Process.Start("https://www.vendor.example/support"); }
            catch
            {

            }
        }

        private void Hyperlink_RequestNavigate_2(object sender, RequestNavigateEventArgs e)
        {
            try { Process.Start("https://www.vendor.example"); }
            catch
            {

            }
        }

        private void Hyperlink_RequestNavigate_3(object sender, RequestNavigateEventArgs e)
        {
            try { Process.Start("https://www.vendor.example/privacy-policy"); }
            catch
            {

            }
        }

        private void Hyperlink_RequestNavigate_4(object sender, RequestNavigateEventArgs e)
        {
            try { Process.Start("https://www.vendor.example/end-user-license-agreement"); }
            catch
            {

            }
        }

        private void Hyperlink_RequestNavigate_5(object sender, RequestNavigateEventArgs e)
        {
            try { Process.Start("https://www.vendor.example/how-to-uninstall-software"); }
            catch
            {

            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SetLanguageDictionary();

            }
            catch { }
        }
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                // If the key or the Language value is absent, the call throws, the exception is
                // swallowed and no dictionary is merged, so the texts written in the XAML remain.
                // "US" and any code not listed below load en-GB.
                RegistryKey keyrmk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                var Stlan = keyrmk.GetValue("Language").ToString();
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
                // The dictionary is added only when the whole lookup succeeded, so a failure
                // leaves the merged list unchanged.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch { }

        }
        private void Hyperlink_RequestNavigate_6(object sender, RequestNavigateEventArgs e)
        {
            try { Process.Start("https://www.vendor.example/product/buy-bravono"); }
            catch
            {

            }
        }
    }


    #endregion
}
