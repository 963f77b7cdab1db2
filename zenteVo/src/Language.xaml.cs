using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for Language.xaml
    /// The language choice. OK stores the chosen code in the Language value that every
    /// SetLanguageDictionary reads; the caller reloads its resources once this window closes.
    /// </summary>
    public partial class Language : Window
    {
        public Language()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ticks the language stored now. With no Language value nothing is ticked.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
            object current = key.GetValue("Language");
            foreach (RadioButton item in languagelist.Children)
            {
                item.IsChecked = current != null && item.Tag.ToString() == current.ToString();
            }
        }

        private void Submit_Click_1(object sender, RoutedEventArgs e)
        {
            foreach (RadioButton item in languagelist.Children)
            {
                if (item.IsChecked == true)
                {
                    RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Soldavio\Protection");
                    key.SetValue("Language", item.Tag.ToString());
                }
            }
            this.Close();
        }

        private void Close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the borderless window be dragged by its title bar while the left button is held.
        /// </summary>
        private void StackPanel_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
