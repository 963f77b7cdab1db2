/*
 * Shows live CPU and memory usage in a user control. A dispatcher timer, started in the
 * constructor, samples two performance counters about once a second. Each rounded percentage goes
 * to a progress bar and a label. The timer ticks on the UI dispatcher, so the handler can update
 * the controls directly.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace zenteVo

{
    public partial class ProfomanceControl : UserControl
    {
        DispatcherTimer Timer99 = new DispatcherTimer();
        public PerformanceCounter myCounter1 = new PerformanceCounter("Memory", "% Committed Bytes In Use", null);
        public PerformanceCounter myCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        public int j = 0;
        public int h = 0;
        public ProfomanceControl()
        {
            InitializeComponent();
            this.Timer99.Tick += new EventHandler(this.Timer99_Tick);
            this.Timer99.Interval = new TimeSpan(0, 0, 0, 0, 1024);
            this.Timer99.IsEnabled = true;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {


        }
        private void Timer99_Tick(object sender, EventArgs e)
        {
            // Rate counters such as processor time return 0 on their first NextValue call.
            // Convert.ToInt32 rounds, so a reading of 37.6 shows as 38%.
            this.j = Convert.ToInt32(myCounter.NextValue());
            this.h = Convert.ToInt32(myCounter1.NextValue());
            this.ramProgressBar1.Value = h;
            this.lblram1.Content = h.ToString() + "%";
            this.cpuProgressBar.Value = j;
            this.lblcpu1.Content = j.ToString() + "%";
        }
    }
}
