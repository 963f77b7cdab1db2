/*
 * Shows a password prompt that compares the typed text with a Password value stored under a
 * current-user registry key. It reports the outcome through the public status field once the
 * window closes. On load it also reads a Language code from the same key and merges the matching
 * string-resource dictionary into the window, so the window's text follows that setting.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Checkpassword.xaml
    /// </summary>
    public partial class Checkpassword : Window
    {
        public string pass = "";
        /// <summary>
        /// Starts false and becomes true only on a match, just before the window closes, so closing
        /// through Button_Click_2 leaves it false.
        /// </summary>
        public bool status = false;

        public Checkpassword()
        {
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            RegistryKey subKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            // The comparison is exact and case-sensitive, because Equals on strings compares
            // ordinally.
            string checkpassword = subKey.GetValue("Password").ToString();
            if (textBox1.Password.Equals(checkpassword))
            {
                status = true;
                this.Close();
            }
            else
            {
                // A wrong entry keeps the window open so the user can try again.
                status = false;
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            SetLanguageDictionary();
        }
        private void SetLanguageDictionary()
        {
            try
            {
                ResourceDictionary dict = new ResourceDictionary();
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                // US and any unrecognised code both load the en-GB strings. A missing key or value
                // throws and ends in the empty catch, which leaves the window's own resources
                // unchanged.
                switch (key.GetValue("Language").ToString())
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
                // The dictionary is added only to this window's merged dictionaries, so other
                // windows are not affected.
                this.Resources.MergedDictionaries.Add(dict);
            }
            catch { }
        }
    }
}
