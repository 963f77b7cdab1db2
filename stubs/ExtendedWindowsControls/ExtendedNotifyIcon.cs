// Stand-in for ExtendedWindowsControls.ExtendedNotifyIcon (outside library, served by no registry):
// a tray NotifyIcon that raises MouseMove while the cursor moves over the icon and MouseLeave once
// the cursor has stayed off the icon for about half a second (time to reach the tray menu), unless
// StopMouseLeaveEventFromFiring is called first.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExtendedWindowsControls
{
    public class ExtendedNotifyIcon
    {
        public NotifyIcon targetNotifyIcon;
        public event Action MouseMove;
        public event Action MouseLeave;

        // The shell reports moves over the icon but not leaving it, so the cursor is polled.
        private readonly Timer leaveTimer = new Timer();
        private Point lastMovePosition;
        private int ticksOff;

        public ExtendedNotifyIcon()
        {
            targetNotifyIcon = new NotifyIcon();
            targetNotifyIcon.Visible = true;
            targetNotifyIcon.MouseMove += targetNotifyIcon_MouseMove;
            leaveTimer.Interval = 100;
            leaveTimer.Tick += leaveTimer_Tick;
        }

        private void targetNotifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            lastMovePosition = Cursor.Position;
            ticksOff = 0;
            leaveTimer.Start();
            MouseMove?.Invoke();
        }

        private void leaveTimer_Tick(object sender, EventArgs e)
        {
            // The cursor counts as gone once it is farther from the last move over the icon than half an icon.
            Size half = new Size(SystemInformation.SmallIconSize.Width / 2, SystemInformation.SmallIconSize.Height / 2);
            Rectangle iconArea = new Rectangle(lastMovePosition - half, SystemInformation.SmallIconSize);
            // It has to stay gone for five ticks (about half a second) before MouseLeave is raised.
            ticksOff = iconArea.Contains(Cursor.Position) ? 0 : ticksOff + 1;
            if (ticksOff >= 5)
            {
                leaveTimer.Stop();
                MouseLeave?.Invoke();
            }
        }

        public void StopMouseLeaveEventFromFiring()
        {
            leaveTimer.Stop();
        }

        public void Dispose()
        {
            leaveTimer.Dispose();
            targetNotifyIcon.Dispose();
        }
    }
}
