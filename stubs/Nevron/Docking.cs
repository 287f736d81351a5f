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
        /// The control shown in the tab; it keeps the Dock it was given. The callers set it once.
        /// </summary>
        public Control Client
        {
            get { return m_client; }
            set
            {
                m_client = value;
                Controls.Add(value);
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
    /// The documents of a dock manager, shown as tabs. Only the code closes documents: every
    /// caller cancels a user's close in DocumentClosing. Closed documents are not disposed.
    /// </summary>
    public class NDocumentManager : INDocumentManager
    {
        internal NDocumentManager()
        {
            m_tabs.Dock = DockStyle.Fill;
            m_tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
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
            m_tabs.TabPages.Add(document);
            if (m_tabs.SelectedTab == null) m_tabs.SelectedTab = document;
            m_quiet = false;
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
                m_tabs.SelectedTab = value;
                m_quiet = false;
                Activate(value);
            }
        }

        /// <summary>
        /// Closes every document whose DocumentClosing is not cancelled.
        /// </summary>
        public void CloseAllDocuments()
        {
            foreach (NUIDocument document in Documents)
            {
                DocumentCancelEventArgs e = new DocumentCancelEventArgs(document);
                DocumentClosing?.Invoke(this, e);
                if (e.Cancel) continue;
                m_quiet = true;
                m_tabs.TabPages.Remove(document);
                m_quiet = false;
            }
        }

        private void Activate(NUIDocument document)
        {
            ActiveDocumentChanged?.Invoke(this, new DocumentEventArgs());
            document.OnActivated();
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            NUIDocument document = ActiveDocument;
            if (!m_quiet && document != null) Activate(document);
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

    /// <summary>
    /// The default, 0, is Absolute.
    /// </summary>
    public enum SizeLogic
    {
        Absolute,
        FillRemaining,
        ShrinkToFit
    }

    public enum CaptionVisibility
    {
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
        /// <summary>
        /// Kept only.
        /// </summary>
        public SizeLogic SizeLogic { get; set; }
        internal Action Changed;
        private Size m_prefferedSize = new Size(200, 200);
    }

    public interface INDockZoneChildContainer
    {
        void AddChild(NDockZoneBase zone);
    }

    /// <summary>
    /// A node of the layout tree of a dock manager. Zones are not controls: the panels they hold
    /// are docked at the bottom of the manager's form. The callers build the tree from the root
    /// down, after setting the manager's Form.
    /// </summary>
    public class NDockZoneBase : INDockZoneChildContainer
    {
        public void AddChild(NDockZoneBase zone)
        {
            zone.m_manager = m_manager;
        }
        /// <summary>
        /// Docks the panel in the manager's form, moving it from the zone that held it before.
        /// </summary>
        public void AddChild(NDockingPanel panel)
        {
            m_manager.Attach(panel);
        }
        public string Name { get; set; }
        public Orientation Orientation { get; set; }
        public int Index { get; set; }
        public NSizeInfo SizeInfo
        {
            get { return m_sizeInfo; }
        }

        internal NDockManager m_manager;
        private NSizeInfo m_sizeInfo = new NSizeInfo();
    }

    public class NDockingPanelHost : NDockZoneBase
    {
    }

    public class NRootContainer
    {
        public NDockZoneBase RootZone
        {
            get { return m_rootZone; }
        }
        private NDockZoneBase m_rootZone = new NDockZoneBase();
    }

    public class NDocumentStyle
    {
        internal NDocumentStyle(TabControl tabs)
        {
            m_tabs = tabs;
        }
        /// <summary>
        /// Images of the document tabs, indexed by each document's ImageIndex.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_tabs.ImageList; }
            set { m_tabs.ImageList = value; }
        }
        private TabControl m_tabs;
    }

    /// <summary>
    /// A panel docked at the bottom of the dock manager's form, PrefferedSize.Height high.
    /// </summary>
    public class NDockingPanel : Panel
    {
        public NDockingPanel()
        {
            m_sizeInfo.Changed = () => Height = m_sizeInfo.PrefferedSize.Height;
        }
        public NSizeInfo SizeInfo
        {
            get { return m_sizeInfo; }
        }
        /// <summary>
        /// Kept only: no caption bar is drawn.
        /// </summary>
        public CaptionVisibility CaptionVisibility { get; set; }

        private NSizeInfo m_sizeInfo = new NSizeInfo();
    }

    /// <summary>
    /// Lays out a form: the document area fills what the docked panels leave.
    /// </summary>
    public class NDockManager : ISupportInitialize
    {
        public NDockManager(IContainer container)
        {
            m_rootContainer.RootZone.m_manager = this;
            m_documentStyle = new NDocumentStyle(m_documentManager.m_tabs);
        }

        /// <summary>
        /// The form that gets the document area and the docked panels; the callers set it once.
        /// </summary>
        public Form Form
        {
            get { return m_form; }
            set
            {
                m_form = value;
                value.Controls.Add(m_documentManager.m_tabs);
                m_documentManager.m_tabs.BringToFront();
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

        internal void Attach(NDockingPanel panel)
        {
            panel.Dock = DockStyle.Bottom;
            if (panel.Parent != m_form) m_form.Controls.Add(panel);
            // The document area is docked last, so it fills what the panels leave.
            m_documentManager.m_tabs.BringToFront();
        }

        private Form m_form;
        private NRootContainer m_rootContainer = new NRootContainer();
        private NDocumentStyle m_documentStyle;
        private NDocumentManager m_documentManager = new NDocumentManager();
    }
}
