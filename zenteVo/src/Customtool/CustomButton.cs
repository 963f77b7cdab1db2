using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Item of the side menu; the window reacts to a press on it.
    /// </summary>
    public class CustomButton : Button
    {
    }
}
