using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace zenteVo
{
    /// <summary>
    /// Interaction logic for GrowlNotifiactions.xaml
    /// A borderless window, placed by its owner through Top and Left, that lists the notifications
    /// added to it. Each one is removed after a few seconds, and the window hides once none is
    /// left.
    /// </summary>
    public partial class GrowlNotifiactions : Window
    {
        private const int displaySeconds = 6;

        private readonly ObservableCollection<Notification> notifications = new ObservableCollection<Notification>();

        public GrowlNotifiactions()
        {
            InitializeComponent();
        }

        public ObservableCollection<Notification> Notifications
        {
            get { return notifications; }
        }

        public void AddNotification(Notification notification)
        {
            notifications.Add(notification);
            if (!IsVisible)
            {
                Show();
            }

            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(displaySeconds);
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                notifications.Remove(notification);
                if (notifications.Count == 0)
                {
                    Hide();
                }
            };
            timer.Start();
        }
    }
}
