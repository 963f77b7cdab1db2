using System.Windows.Controls;

namespace zenteVo.Customtool
{
    /// <summary>
    /// Edit, save and back buttons of the user name in the side menu; the window shows and hides
    /// them and reacts to a press on them.
    /// </summary>
    public class CustomImagesButtom : Button
    {
    }
}
