using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace zenteVo.SetupScreens
{
    /// <summary>
    /// Shown at start while the registry value Trialmess1 exists. It opens the trial sign-up
    /// (Trailfrom) or the activation, and goes on to the main window only once one of them has
    /// deleted Trialmess1. Closing it ends the program.
    /// </summary>
    public partial class Firstpopup : Window
    {
        static Mutex _mutex = null;

        public Firstpopup()
        {
            InitializeComponent();
        }

        private void leftmenuclose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void Trial_Click(object sender, RoutedEventArgs e)
        {
            Trailfrom trail = new Trailfrom();
            trail.Owner = this;
            trail.ShowDialog();
            goon();
        }

        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            Activation activation = new Activation();
            activation.Owner = this;
            activation.ShowDialog();
            goon();
        }

        // As App.OnStartup does when Trialmess1 is absent: one instance, then MainWindow.
        private void goon()
        {
            if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\Soldavio\\Protection").GetValue("Trialmess1") != null)
            {
                return;
            }
            _mutex = new Mutex(true, "soldavio BravoNo", out bool createdNew);
            if (!createdNew)
            {
                MessageBox.Show("Application already running");
                Application.Current.Shutdown();
            }
            else
            {
                Application.Current.MainWindow = new MainWindow();
                Application.Current.MainWindow.Show();
            }
            this.Close();
        }
    }
}
