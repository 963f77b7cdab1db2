using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace zenteVo
{
    public partial class MainWindow
    {
        /// <summary>
        /// The storyboards the window's pieces look up by key in this.Resources. The window is
        /// built in code and registers no names, so each animation points at its field through
        /// Storyboard.SetTarget. Runs after InitializeComponent, when the fields are in place.
        /// </summary>
        private void InitializeStoryboards()
        {
            // Dashboard view: the dashboard entry opens it, every other page hides it first.
            this.Resources["teopen"] = PanelStoryboard(Visibility.Visible, main);
            this.Resources["tehide"] = PanelStoryboard(Visibility.Hidden, main);
            // One-click optimize page with its eight category cards.
            this.Resources["Optimizeopen"] = PanelStoryboard(Visibility.Visible, optimizepanel);
            this.Resources["Optimizehide"] = PanelStoryboard(Visibility.Hidden, optimizepanel);
            // Scan, result and clean panel of the one-click optimize.
            this.Resources["Scanopen"] = PanelStoryboard(Visibility.Visible, scanpanel);
            this.Resources["Scanhide"] = PanelStoryboard(Visibility.Hidden, scanpanel);
            // Scan, result and clean panel of the browser cleaner.
            this.Resources["BrowserScanopen"] = PanelStoryboard(Visibility.Visible, Browserscanpanel);
            this.Resources["BrowserScanhide"] = PanelStoryboard(Visibility.Hidden, Browserscanpanel);
            // Side menu with the rectangle that covers the window behind it.
            this.Resources["opensidemenu"] = PanelStoryboard(Visibility.Visible, rectangle, pnlLeftMenu);
            this.Resources["CloseSidemenu"] = PanelStoryboard(Visibility.Hidden, rectangle, pnlLeftMenu);
            CloseSidemenu_BeginStoryboard.Storyboard = (Storyboard)this.Resources["CloseSidemenu"];
            // Notification panel.
            this.Resources["opensideNoti"] = PanelStoryboard(Visibility.Visible, pnlLeftnoti);

            // Hover on the left menu entries: the entry's icon grows to 1.1 and back to 1, about
            // the same centre (25, 25) that the click handlers use when they reset the icons.
            foreach (UIElement icon in new UIElement[] { image1, image11, image12, image13, image14 })
            {
                icon.RenderTransform = new ScaleTransform(1, 1, 25, 25);
            }
            this.Resources["expandStoryboard"] = IconStoryboard(image1, 1.1);
            this.Resources["shrinkStoryboard"] = IconStoryboard(image1, 1);
            this.Resources["OneclickINStoryboard"] = IconStoryboard(image11, 1.1);
            this.Resources["OneclickOUTStoryboard"] = IconStoryboard(image11, 1);
            this.Resources["BrowserINStoryboard"] = IconStoryboard(image12, 1.1);
            this.Resources["BrowerOUTStoryboard"] = IconStoryboard(image12, 1);
            this.Resources["RegistryINStoryboard"] = IconStoryboard(image13, 1.1);
            this.Resources["RegistryOUTStoryboard"] = IconStoryboard(image13, 1);
            this.Resources["ProtectINStoryboard"] = IconStoryboard(image14, 1.1);
            this.Resources["ProtectOUTStoryboard"] = IconStoryboard(image14, 1);
        }

        /// <summary>
        /// Shows or hides the given panels. The animation does not hold its value: when it ends,
        /// the panels keep the visibility as their own, so code that later sets Visibility
        /// directly (optimizepanel.Visibility = Hidden, for one) still takes effect.
        /// </summary>
        private Storyboard PanelStoryboard(Visibility visibility, params UIElement[] panels)
        {
            Storyboard storyboard = new Storyboard();
            foreach (UIElement panel in panels)
            {
                ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
                animation.KeyFrames.Add(new DiscreteObjectKeyFrame(visibility, KeyTime.FromTimeSpan(TimeSpan.Zero)));
                animation.FillBehavior = FillBehavior.Stop;
                Storyboard.SetTarget(animation, panel);
                Storyboard.SetTargetProperty(animation, new PropertyPath(UIElement.VisibilityProperty));
                storyboard.Children.Add(animation);
            }
            storyboard.Completed += (sender, e) =>
            {
                foreach (UIElement panel in panels)
                {
                    panel.Visibility = visibility;
                }
            };
            return storyboard;
        }

        /// <summary>
        /// Scales the icon's current ScaleTransform to the given factor over 0.2 s.
        /// </summary>
        private Storyboard IconStoryboard(UIElement icon, double scale)
        {
            Storyboard storyboard = new Storyboard();
            foreach (DependencyProperty axis in new DependencyProperty[] { ScaleTransform.ScaleXProperty, ScaleTransform.ScaleYProperty })
            {
                DoubleAnimation animation = new DoubleAnimation(scale, TimeSpan.FromSeconds(0.2));
                Storyboard.SetTarget(animation, icon);
                Storyboard.SetTargetProperty(animation, new PropertyPath("(0).(1)", UIElement.RenderTransformProperty, axis));
                storyboard.Children.Add(animation);
            }
            return storyboard;
        }
    }
}
