using System.Windows;

namespace zenteVo
{
    /// <summary>
    /// Message box of the licence-key window: shows MyProperty until OK is clicked.
    /// </summary>
    public partial class Activationmess : Window
    {
        public Activationmess()
        {
            InitializeComponent();
        }

        public string MyProperty
        {
            get { return mesage1.Text; }
            set { mesage1.Text = value; }
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
