using System;
using System.Linq;
using System.Windows.Forms;

namespace UI.Forms
{
    /// <summary>
    /// Wizard for a new system: the New System dialog (name, validation, OK/Cancel) with the list
    /// of what to add above it. Commands is the interpreter's script: "system NAME", then one
    /// "add ITEM" a checked item.
    /// </summary>
    public class form_QsWizard : form_NewSystem
    {
        // The element kinds the script adds besides library functions.
        private static readonly string[] ElementKinds = { "logic", "loop", "variable" };

        private CheckedListBox m_clbItems;

        /// <summary>
        /// The wizard starts from the next free system name; its only caller passes no lines.
        /// </summary>
        public form_QsWizard(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, string[] lines, int width = 325)
            : base(shellService, platformService, platformService.GetNextName("system"), width)
        {
            Text = platformService._T("New system wizard");
            Height = 400;

            // A library function is added by the name the Functions tree shows: the last part of
            // its menu path. An element kind the tree also lists is offered once.
            m_clbItems = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Top, Height = 200 };
            m_clbItems.Items.AddRange(ElementKinds.Concat(platformService.GetTreeViewMenus().Select(m => m.MenuNames.Split(':').Last()))
                .Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
            Label header = new Label { Text = platformService._T("Add to the system"), Dock = DockStyle.Top };
            // Added last, so both are docked before the base's filling layout: the header on top,
            // the list under it. The base's hidden inner OK/Cancel buttons go behind them.
            Controls.Add(m_clbItems);
            Controls.Add(header);
            ((Control)AcceptButton).SendToBack();
            ((Control)CancelButton).SendToBack();
        }

        /// <summary>
        /// The script for the interpreter: "system NAME", then "add ITEM" for each checked item in
        /// list order.
        /// </summary>
        public string[] Commands
        {
            get { return new[] { "system " + Value.Trim() }.Concat(m_clbItems.CheckedItems.Cast<object>().Select(i => "add " + i)).ToArray(); }
        }
    }
}
