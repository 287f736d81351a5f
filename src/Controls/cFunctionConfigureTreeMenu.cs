using PlatformInterface;
using Nevron.Presentation;
using ShellInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UxDto;
using Nevron.UI.WinForm.Controls;
using System.Collections;

namespace UI.Controls
{
    public partial class cFunctionConfigureTreeMenu : cChangeEventBase, IControlConfiguration
    {
        private uxDtoFunction m_function;
        private IShellService m_shellService;
        private IPlatformService m_platformService;

        public cFunctionConfigureTreeMenu(IShellService shellService, IPlatformService platformService, uxDtoFunction function)
        {
            this.InitializeComponent();

            m_function = function;
            m_shellService = shellService;
            m_platformService = platformService;

            foreach (var tv in platformService.GetTreeViewMenus())
            {
                var menus = tv.MenuNames.Split(':');
                ArrayList ar = new System.Collections.ArrayList();
                foreach (var m in menus)
                {
                    ar.Add(m);
                }

                var node = m_shellService.GetParentNode(tv.ImageName, ar, ref m_treeview);
                // The full colon-joined menu path is kept on the node so a click can copy it to
                // the label unchanged.
                node.Tag = tv.MenuNames;
                node.Image = m_shellService.Get(System.IO.Path.GetFileNameWithoutExtension(tv.ImageName));
                node.TooltipInfo.CaptionText = tv.ToolTip;
            }

            m_treeview.MouseClick += new MouseEventHandler(M_treeview_MouseClick);

            LoadData(function);
        }

        private void M_treeview_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                NTreeViewEx treeview = sender as NTreeViewEx;
                if (treeview != null)
                {
                    try
                    {
                        NTreeNode[] nodes = treeview.SelectedNodes;
                        NTreeNode selectednode = null;
                        // A click with no selection or a multi-selection leaves the chosen path
                        // unchanged.
                        if (nodes.Length != 1)
                        {
                            return;
                        }
                        selectednode = nodes[0];


                        // Nodes without a path tag leave the current choice in place.
                        if (selectednode.Tag != null)
                        {
                            m_label.Text = selectednode.Tag.ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        m_shellService.Log(ex);
                    }
                }
            }
        }
        public string MenuValue { get { return m_label.Text; } }

        public void UpdateControl()
        {
            
        }

        public bool Save()
        {
            // Existing entries are replaced, not merged, so removed menu levels do not persist.
            this.m_function.DisplayInfoes.Clear();

            // Each ':'-separated segment becomes one display entry, numbered from 1 in path order;
            // "A:B:C" gives A=1, B=2, C=3.
            var displayOrder = this.MenuValue.Split(':');
            int i = 1;
            foreach (var d in displayOrder)
            {
                var di = new uxDtoDisplayInfo()
                {
                    DisplayOrder = i++,
                    ElementGuid = m_function.ElementGuid,
                    TreeviewMenuPath = d,
                    TreeviewName = "treeview-function"
                };

                m_function.DisplayInfoes.Add(di);
            }

            // Split always returns at least one element, so Last() has an entry to mark; an empty
            // label still yields one entry with an empty path.
            if (m_function.FunctionTypeType != "function-mql")
            { 
                this.m_function.DisplayInfoes.Last().IconIndexMedium = 3;
            }
            else
            {
                this.m_function.DisplayInfoes.Last().IconIndexMedium = 6;
            }

            return true;
        }

        public string Title
        {
            get 
            {
                // Empty string when the function has no name, never null.
                string title = string.Empty;
                if (!string.IsNullOrEmpty(m_function.Name))
                {
                    title = m_function.Name;
                }

                return title; 
            }

            set
            {
            }
        }

        private void LoadData(uxDtoFunction function)
        {
            string v = "";
            foreach (var p in function.DisplayInfoes)
            {
                v = v + p.TreeviewMenuPath + ":";
            }

            // Drops only the trailing separator so the text round-trips through Save; paths
            // "A","B" give "A:B:" then "A:B".
            var index = v.LastIndexOf(':');
            if (index > 0)
            {
                v = v.Remove(index, 1);
            }

            m_label.Text = v;
        }

        public bool IsValid { get { return true; } }
        public bool ReadOnly { set { } }
        public int DisplayOrder
        {
            get
            {
                return 2;
            }
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
        }
    }
}
