// Stand-in for the missing third-party UI suite: the dock manager, its docked panels and its tabbed documents.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    /// <summary>
    /// A tab of the document area; it shows its Client.
    /// </summary>
    public class NUIDocument : TabPage
    {
        public NUIDocument()
        {
        }
        public NUIDocument(string text, int imageIndex)
            : base(text)
        {
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// Sort key of the tab; null by default.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The control shown in the tab; it keeps the Dock it was given.
        /// </summary>
        public Control Client
        {
            get { return m_client; }
            set
            {
                if (m_client != null) Controls.Remove(m_client);
                m_client = value;
                if (value != null) Controls.Add(value);
            }
        }

        /// <summary>
        /// Called each time the document becomes the active one.
        /// </summary>
        public virtual void OnActivated()
        {
        }

        private Control m_client;
    }

    public interface INDocumentManager
    {
        void AddDocument(NUIDocument document);
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(NUIDocument document)
        {
            Document = document;
        }
        public NUIDocument Document { get; private set; }
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(NUIDocument document)
        {
            Document = document;
        }
        public NUIDocument Document { get; private set; }
    }

    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);

    /// <summary>
    /// The documents of a dock manager, shown as tabs. A middle click on a tab closes that
    /// document unless a DocumentClosing handler cancels. Closed documents are not disposed.
    /// </summary>
    public class NDocumentManager : INDocumentManager
    {
        internal NDocumentManager()
        {
            m_tabs.Dock = DockStyle.Fill;
            m_tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            m_tabs.MouseUp += Tabs_MouseUp;
        }

        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler ActiveDocumentChanged;

        /// <summary>
        /// The documents in tab order.
        /// </summary>
        public IEnumerable<NUIDocument> Documents
        {
            get { return m_tabs.TabPages.OfType<NUIDocument>().ToArray(); }
        }

        /// <summary>
        /// Adds the document as the last tab; its Client is in the form from now on. The first
        /// document becomes the active one.
        /// </summary>
        public void AddDocument(NUIDocument document)
        {
            m_quiet = true;
            try
            {
                m_tabs.TabPages.Add(document);
                if (m_tabs.SelectedTab == null) m_tabs.SelectedTab = document;
            }
            finally
            {
                m_quiet = false;
            }
        }

        /// <summary>
        /// Setting it selects the tab, raises ActiveDocumentChanged and calls OnActivated.
        /// </summary>
        public NUIDocument ActiveDocument
        {
            get { return m_tabs.SelectedTab as NUIDocument; }
            set
            {
                m_quiet = true;
                try
                {
                    m_tabs.SelectedTab = value;
                }
                finally
                {
                    m_quiet = false;
                }
                if (value != null && value == m_tabs.SelectedTab) Activate(value);
            }
        }

        /// <summary>
        /// Closes every document whose DocumentClosing is not cancelled.
        /// </summary>
        public void CloseAllDocuments()
        {
            foreach (NUIDocument document in Documents)
                CloseDocument(document);
        }

        private bool CloseDocument(NUIDocument document)
        {
            DocumentCancelEventArgs e = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, e);
            if (e.Cancel) return false;
            m_quiet = true;
            try
            {
                m_tabs.TabPages.Remove(document);
            }
            finally
            {
                m_quiet = false;
            }
            return true;
        }

        private void Activate(NUIDocument document)
        {
            ActiveDocumentChanged?.Invoke(this, new DocumentEventArgs(document));
            document.OnActivated();
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            NUIDocument document = ActiveDocument;
            if (!m_quiet && document != null) Activate(document);
        }

        private void Tabs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Middle) return;
            for (int i = 0; i < m_tabs.TabCount; i++)
            {
                NUIDocument document = m_tabs.TabPages[i] as NUIDocument;
                if (document != null && m_tabs.GetTabRect(i).Contains(e.Location))
                {
                    CloseDocument(document);
                    return;
                }
            }
        }

        // The tab area the dock manager puts into its form.
        internal TabControl m_tabs = new TabControl();
        // Set while the tabs change in code, so that only user tab clicks activate from the tab event.
        private bool m_quiet;
    }
}

namespace Nevron.UI.WinForm.Docking
{
    using Nevron.UI.WinForm.Controls;

    public enum SizeLogic
    {
        Absolute,
        Proportional,
        FillRemaining,
        ShrinkToFit
    }

    public enum CaptionVisibility
    {
        Visible,
        Hidden
    }

    /// <summary>
    /// Preferred size of a panel or zone. A docked panel takes PrefferedSize.Height.
    /// </summary>
    public class NSizeInfo
    {
        public Size PrefferedSize
        {
            get { return m_prefferedSize; }
            set { m_prefferedSize = value; Changed?.Invoke(); }
        }
        public SizeLogic SizeLogic { get; set; }
        internal Action Changed;
        private Size m_prefferedSize = new Size(200, 200);
    }

    /// <summary>
    /// Anything a zone can hold: a zone or a docking panel.
    /// </summary>
    public interface INDockZoneChild
    {
    }

    public interface INDockZoneChildContainer
    {
        void AddChild(INDockZoneChild child);
    }

    /// <summary>
    /// A node of the layout tree of a dock manager. Zones are not controls: the panels they hold
    /// are docked at the bottom of the manager's form.
    /// </summary>
    public class NDockZoneBase : INDockZoneChild, INDockZoneChildContainer
    {
        /// <summary>
        /// Adds the child, moving it from the zone that held it before.
        /// </summary>
        public void AddChild(INDockZoneChild child)
        {
            NDockZoneBase zone = child as NDockZoneBase;
            NDockingPanel panel = child as NDockingPanel;
            if (zone != null)
            {
                if (zone.m_parent != null) zone.m_parent.m_children.Remove(zone);
                zone.m_parent = this;
            }
            if (panel != null)
            {
                if (panel.m_zone != null) panel.m_zone.m_children.Remove(panel);
                panel.m_zone = this;
            }
            m_children.Add(child);
            NDockManager manager = Manager;
            if (manager != null) manager.Attach(child);
        }
        public string Name { get; set; }
        public Orientation Orientation { get; set; }
        public int Index { get; set; }
        public NSizeInfo SizeInfo
        {
            get { return m_sizeInfo; }
        }

        internal IEnumerable<INDockZoneChild> Children
        {
            get { return m_children; }
        }
        private NDockManager Manager
        {
            get
            {
                NDockZoneBase zone = this;
                while (zone.m_parent != null) zone = zone.m_parent;
                return zone.m_manager;
            }
        }

        // Set on the root zone only.
        internal NDockManager m_manager;
        private NDockZoneBase m_parent;
        private List<INDockZoneChild> m_children = new List<INDockZoneChild>();
        private NSizeInfo m_sizeInfo = new NSizeInfo();
    }

    public class NDockingPanelHost : NDockZoneBase
    {
    }

    public class NRootContainer
    {
        internal NRootContainer(NDockManager manager)
        {
            m_rootZone.m_manager = manager;
        }
        public NDockZoneBase RootZone
        {
            get { return m_rootZone; }
        }
        private NDockZoneBase m_rootZone = new NDockZoneBase();
    }

    public class NDocumentStyle
    {
        /// <summary>
        /// Images of the document tabs, indexed by each document's ImageIndex.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_imageList; }
            set { m_imageList = value; Changed?.Invoke(); }
        }
        internal Action Changed;
        private ImageList m_imageList;
    }

    /// <summary>
    /// A panel docked at the bottom of the dock manager's form, PrefferedSize.Height high.
    /// </summary>
    public class NDockingPanel : Panel, INDockZoneChild
    {
        public NDockingPanel()
        {
            m_sizeInfo.Changed = () => { if (Dock == DockStyle.Bottom) Height = m_sizeInfo.PrefferedSize.Height; };
        }
        public NSizeInfo SizeInfo
        {
            get { return m_sizeInfo; }
        }
        /// <summary>
        /// Kept only: no caption bar is drawn.
        /// </summary>
        public CaptionVisibility CaptionVisibility { get; set; }

        internal NDockZoneBase m_zone;
        private NSizeInfo m_sizeInfo = new NSizeInfo();
    }

    /// <summary>
    /// Lays out a form: the document area fills what the docked panels leave.
    /// </summary>
    public class NDockManager : Component, ISupportInitialize
    {
        public NDockManager(IContainer container)
        {
            if (container != null) container.Add(this);
            m_rootContainer = new NRootContainer(this);
            m_documentStyle.Changed = () => m_documentManager.m_tabs.ImageList = m_documentStyle.ImageList;
        }

        /// <summary>
        /// The form that gets the document area and the docked panels.
        /// </summary>
        public Form Form
        {
            get { return m_form; }
            set
            {
                if (m_form != null) m_form.Controls.Remove(m_documentManager.m_tabs);
                m_form = value;
                if (value == null) return;
                value.Controls.Add(m_documentManager.m_tabs);
                m_documentManager.m_tabs.BringToFront();
                Attach(m_rootContainer.RootZone);
            }
        }
        public int RootContainerZIndex { get; set; }
        public NRootContainer RootContainer
        {
            get { return m_rootContainer; }
        }
        public NDocumentStyle DocumentStyle
        {
            get { return m_documentStyle; }
        }
        public NDocumentManager DocumentManager
        {
            get { return m_documentManager; }
        }

        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }

        /// <summary>
        /// Puts the panels of child into the form.
        /// </summary>
        internal void Attach(INDockZoneChild child)
        {
            if (m_form == null) return;
            NDockingPanel panel = child as NDockingPanel;
            if (panel != null)
            {
                panel.Dock = DockStyle.Bottom;
                panel.Height = panel.SizeInfo.PrefferedSize.Height;
                if (panel.Parent != m_form) m_form.Controls.Add(panel);
                // The document area is docked last, so it fills what the panels leave.
                m_documentManager.m_tabs.BringToFront();
                return;
            }
            NDockZoneBase zone = child as NDockZoneBase;
            if (zone != null)
                foreach (INDockZoneChild c in zone.Children.ToArray())
                    Attach(c);
        }

        private Form m_form;
        private NRootContainer m_rootContainer;
        private NDocumentStyle m_documentStyle = new NDocumentStyle();
        private NDocumentManager m_documentManager = new NDocumentManager();
    }
}
