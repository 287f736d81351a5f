using Nevron.UI;
using Nevron.UI.WinForm.Controls;

namespace UI.Controls
{
    /// <summary>
    /// Tab that refreshes the parent's tiles whenever it becomes active.
    /// </summary>
    public class WelcomeDocument : NUIDocument
    {
        private UI.Controls.cWelcome m_parent;

        public WelcomeDocument(cWelcome parent)
        {
            m_parent = parent;
        }

        public override void OnActivated()
        {
            // Tiles are refreshed on every activation, before base handling runs.
            this.m_parent.RefreshIcons();
            base.OnActivated();
        }
    }
}
