using System.Windows.Forms;

namespace ExtensionInterfaces
{
    /// <summary>
    /// A manager's configuration, shown either modally through ShowDialog or modelessly through
    /// Show.
    /// </summary>
    public interface IManagerConfigurationInterface
    {
        DialogResult ShowDialog();
        void Show();
    }
}
