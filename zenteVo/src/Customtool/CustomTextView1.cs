using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Second text view of the home panel's system details.
    /// </summary>
    public class CustomTextView1 : TextBlock
    {
    }
}
