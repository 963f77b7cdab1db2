/*
 * Extends ToggleButton with three string properties, a corner radius and highlight and pressed
 * backgrounds, that only store the values they are given.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace mivoTix
{
    public class SlickToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        /// <summary>
        /// These are plain CLR properties over fields rather than dependency properties, so setting
        /// them raises no change notification, and data binding or style setters can't target them.
        /// </summary>
        private string cornerRadius;
        private string highlightBackground;
        private string pressedBackground;

        public string CornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
            }
        }
        public string HighlightBackground
        {
            get
            {
                return highlightBackground;
            }
            set
            {
                highlightBackground = value;
            }
        }
        public string PressedBackground
        {
            get
            {
                return pressedBackground;
            }
            set
            {
                pressedBackground = value;
            }
        }

    }
}
