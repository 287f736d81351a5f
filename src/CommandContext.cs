using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace UI
{
    namespace Controls
    {
        public class CommandContext : NCommandContext
        {
            /// <summary>
            /// Copies this context's text and image index onto every command, then refreshes them
            /// so the new caption shows.
            /// </summary>
            public void UpdateText()
            {
                NCommand[] commands = GetCommands();
                for (int i = 0; i < commands.Length; i++)
                {
                    commands[i].Properties.Text = Properties.Text;
                    commands[i].Properties.ImageIndex = Properties.ImageIndex;
                }
                UpdateCommands();
            }
        }

    }
}
