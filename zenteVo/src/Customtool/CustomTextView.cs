using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Text view of the home panel's system details.
    /// </summary>
    public class CustomTextView : TextBlock
    {
    }
}
