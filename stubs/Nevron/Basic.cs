// Stand-in for the missing third-party UI suite: the controls that are plain WinForms controls with a few extra members.
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public class NForm : Form
    {
    }

    public class NButton : Button
    {
    }

    public class NCheckBox : CheckBox
    {
        public NButtonProperties ButtonProperties
        {
            get { return m_buttonProperties; }
        }
        private NButtonProperties m_buttonProperties = new NButtonProperties();
    }

    public class NRadioButton : RadioButton
    {
        public NButtonProperties ButtonProperties
        {
            get { return m_buttonProperties; }
        }
        private NButtonProperties m_buttonProperties = new NButtonProperties();
    }

    public class NTextBox : TextBox
    {
    }

    public class NRichTextBox : RichTextBox
    {
    }

    public class NNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Kept only; Text still shows and returns the number.
        /// </summary>
        public string CustomText { get; set; }
    }

    public class NListView : ListView
    {
        /// <summary>
        /// Kept only: rows are drawn in the list's back colour.
        /// </summary>
        public bool AlternateRows { get; set; }
        public Color AlternateRowColorBackColor { get; set; }
    }

    public class NTabControl : TabControl
    {
        /// <summary>
        /// Space around the pages. Kept only, like Selectable: the tab strip and pages keep the
        /// WinForms layout.
        /// </summary>
        public new Padding Padding { get; set; }
        public bool Selectable { get; set; }
    }

    public class NTabPage : TabPage
    {
    }

    /// <summary>
    /// A tree view whose nodes are NTreeNodes, each with its own image and tooltip.
    /// </summary>
    public class NTreeViewEx : TreeView
    {
        public NTreeViewEx()
        {
            ShowNodeToolTips = true;
        }

        /// <summary>
        /// The selected node, or an empty array.
        /// </summary>
        public NTreeNode[] SelectedNodes
        {
            get
            {
                NTreeNode node = SelectedNode as NTreeNode;
                return node != null ? new NTreeNode[] { node } : new NTreeNode[0];
            }
        }

        /// <summary>
        /// The node under the mouse, its expand box aside, is selected as the button goes down,
        /// before MouseClick.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Node != null && hit.Location != TreeViewHitTestLocations.PlusMinus)
                SelectedNode = hit.Node;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Index of image in the tree's image list, which is made on first use with a blank image 0
        /// for nodes without one.
        /// </summary>
        internal int AddImage(Image image)
        {
            if (ImageList == null)
            {
                ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
                ImageList.Images.Add(new Bitmap(16, 16));
            }
            ImageList.Images.Add(image);
            return ImageList.Images.Count - 1;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            // Nodes given an image before they were in this tree get it now.
            ApplyImages(Nodes);
            base.OnHandleCreated(e);
        }

        private void ApplyImages(TreeNodeCollection nodes)
        {
            // The callers' trees hold NTreeNodes only.
            foreach (NTreeNode node in nodes)
            {
                node.ApplyImage();
                ApplyImages(node.Nodes);
            }
        }
    }

    public class NTreeNode : TreeNode
    {
        public NTreeNode(string text)
            : base(text)
        {
            m_tooltipInfo.Changed = () => ToolTipText = NPaint.PlainText(m_tooltipInfo.CaptionText);
        }

        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                m_applied = false;
                ApplyImage();
            }
        }
        public NTooltipInfo TooltipInfo
        {
            get { return m_tooltipInfo; }
        }

        internal void ApplyImage()
        {
            NTreeViewEx tree = TreeView as NTreeViewEx;
            if (m_image == null || m_applied || tree == null) return;
            ImageIndex = SelectedImageIndex = tree.AddImage(m_image);
            m_applied = true;
        }

        private Image m_image;
        private bool m_applied;
        private NTooltipInfo m_tooltipInfo = new NTooltipInfo();
    }
}
