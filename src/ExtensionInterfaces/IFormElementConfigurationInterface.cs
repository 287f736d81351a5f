using System.Windows.Forms;

namespace ExtensionInterfaces
{
    /// <summary>
    /// The configuration dialog of a form element, shown modally only.
    /// </summary>
    public interface IFormElementConfigurationInterface
    {
        DialogResult ShowDialog();
    }
}
