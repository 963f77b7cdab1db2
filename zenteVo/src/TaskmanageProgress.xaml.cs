/*
 * Shows total processor usage as a percentage label and a colored arc gauge that refreshes about
 * once a second. Loading the control starts a dispatcher timer. Each tick reads the processor
 * counter, stores the rounded value in j, and maps it to the arc's end angle and color. The arc
 * runs from -120 degrees at 0% to 120 degrees at 100%.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace zenteVo
{
    /// <summary>
    /// TaskmanageProgress.xaml 的互動邏輯
    /// </summary>
    public partial class TaskmanageProgress : UserControl
    {
        System.Windows.Threading.DispatcherTimer Timer99 = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Reads combined usage across all processors. The first NextValue call returns 0, because
        /// a rate needs two samples.
        /// </summary>
        public PerformanceCounter myCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        public int j = 0;
        public TaskmanageProgress()
        {
            InitializeComponent();
        }

        private void Timer99_Tick(object sender, EventArgs e)
        {
            j = Convert.ToInt32(myCounter.NextValue());
         
            // Readings above 100 match neither branch, so the label and arc keep their previous
            // state.
            if (j <= 50)
            {
                lblcpu.Text = ""+j+"%";
                double i = 2.4 * j;
                // Maps 0–50% onto -120..0 degrees. For example, j = 25 gives i = 60 and l = -60.
                double l = -(2.4 * 50 - i);

                if(j <= 30)
                {
                    string ar = l.ToString();
                    Circleload.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#40e0d0"));
                    Circleload.EndAngle = Double.Parse(ar);
                }else
                if(70 >= j)
                {
                    string ar = l.ToString();
                    // Reached for 31–50%, since j is at most 50 in this branch.
                    Circleload.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF00"));
                    Circleload.EndAngle = Double.Parse(ar);
                }
            }
            else if (j <= 100)
            {
                lblcpu.Text = "" + j + "%";
                // Maps 51–100% onto 0..120 degrees. For example, j = 75 gives k = 60.
                double k = (j - 50) * 2.4;

                if ( 70 >= j )
                {
                    string ar = k.ToString();
                    Circleload.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF00"));
                    Circleload.EndAngle = Double.Parse(ar);
                }else if ( 100 >= j)
                {
                    string ar = k.ToString();
                    Circleload.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#DC143C"));
                    Circleload.EndAngle = Double.Parse(ar);
                }
            }
            }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Timer99.Tick += new EventHandler(Timer99_Tick);
            // Ticks run on the UI thread, so the handler can update the label and arc directly.
            Timer99.Interval = new TimeSpan(0, 0, 0, 0, 1024);
            Timer99.IsEnabled = true;
        }
    }
}
