using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using ShellInterface;
using PlatformInterface;
using UxDto;

using ExtensionInterfaces;

using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Nevron.GraphicsCore;
using NevronUI = Nevron.UI;
using System.Diagnostics;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace UI.Controls
{
    public class cWelcome : UserControl
    {
        // UiInterface                                                        
        IShellService         m_shellService;
        IPlatformService      m_platformService;
        INDocumentManager     m_docmanager;
        List<cWelcomeIcon> m_lastIcons;

        CultureInfo      m_CultureInfo = CultureInfo.CurrentCulture;
       List<cWelcomeIcon> m_iconList    = new List<cWelcomeIcon>();
       System.Collections.ArrayList m_icons = new System.Collections.ArrayList();
        /// <summary>
        /// The recent-system names this page last rendered; a new page starts empty, so its first
        /// RefreshIcons builds its recent icons.
        /// </summary>
        string m_systems = "";
        bool m_reset = false;

        string m_buyLink = "https://www.vendor.example/builder-advantage-club/";
        ToolTip m_offerTip = new ToolTip();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel m_tableMain;
        private System.Windows.Forms.Label m_lblWelcome;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Nevron.UI.WinForm.Controls.NGrouper m_grpNew;
        private System.Windows.Forms.TableLayoutPanel m_tableNew;
        private Nevron.UI.WinForm.Controls.NGrouper m_gDropArea;
        private System.Windows.Forms.TableLayoutPanel m_tableDropArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button m_btnSelectSystem;
        private System.Windows.Forms.Panel m_pProgressPanel;
        private System.Windows.Forms.PictureBox m_pictureBox;

        private enum DropType
        {
            LocalFile,
            RemoteFile
        }

        public cWelcome(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, NDocumentManager docmanager, bool reset = false)
        {
            InitializeComponent();

            m_shellService    = shellService;
            m_platformService = platformService;
            m_lblWelcome.Visible = false;

            m_reset = reset;
            // Clearing the cache forces the recent list to be rebuilt instead of matching the last
            // render.
            if (reset) {
                m_systems = "";
            }

            // set texts
            m_grpNew.HeaderItem.Text      = _T("Create new system");
            label2.Text                   = _T("Drop system file here");
            label3.Text                   = _T("or");
            m_btnSelectSystem.Text        = _T("Select System File");
            m_lblWelcome.Text             = _T("Recent systems ...");

            m_docmanager    = docmanager;
            m_lastIcons = new List<cWelcomeIcon>();

            // Init places the fixed icons and how-tos before the page is added as a document.
            // RefreshIcons then adds the recent systems.
            Init();

            WelcomeDocument wdoc = new WelcomeDocument(this);
            wdoc.Text      = _T("Welcome");
            wdoc.Tag       = "welcome";
            wdoc.ImageIndex= 0;
            wdoc.Client    = this;
            wdoc.Client.Dock = DockStyle.Fill;

            m_docmanager.AddDocument(wdoc);

            m_tableMain.Dock = DockStyle.Fill;
            m_tableNew.Dock = DockStyle.Fill;

            m_grpNew.Dock = DockStyle.Fill;

            this.Invalidate();
            this.Refresh();

            this.ResizeRedraw = true;

            m_btnSelectSystem.Click += new System.EventHandler(this.m_btnSelectSystem_Click);

            // Without AllowDrop, no drag events reach the drop area.
            m_gDropArea.AllowDrop = true;

            m_gDropArea.DragEnter  += new System.Windows.Forms.DragEventHandler(m_gDropArea_DragEnter);
            m_gDropArea.DragOver   += new System.Windows.Forms.DragEventHandler(m_gDropArea_DragOver);
            m_gDropArea.DragDrop   += new System.Windows.Forms.DragEventHandler(m_gDropArea_DragDrop);

            RefreshIcons();

            m_pictureBox.Click += M_pictureBox_Click;
            m_pictureBox.MouseHover += M_pictureBox_MouseHover;


        }

        private void M_pictureBox_MouseHover(object sender, EventArgs e)
        {
            m_offerTip.SetToolTip(m_pictureBox, "Click Here: Join Today");
            m_shellService.Log("Join Today:" + m_buyLink);
        }

        private void M_pictureBox_Click(object sender, EventArgs e)
        {
            OpenLink(m_buyLink);
        }

        /// <summary>
        /// Reports the reset flag given at construction.
        /// </summary>
        public bool Reset
        {
          get { return m_reset; }
        }

        /// <summary>
        /// Fill, shadow and stroke take the control's back colour so the label blends into the
        /// page. The image is index 0 of the list returned for iconName, and alpha 0.6 dims it
        /// until hover raises it to 1.0.
        /// </summary>
        private NRichTextLabel BuildLabel(string text, string tooltip, string iconName, string tag)
        {
            NRichTextLabel rtl = new NRichTextLabel();
            rtl.FillInfo.Color = Color.Transparent;
            rtl.FillInfo.FillStyle = FillStyle.Gradient;

            rtl.FillInfo.Color = this.BackColor;
            rtl.ShadowInfo.Color = this.BackColor;
            rtl.StrokeInfo.Color = this.BackColor;

            rtl.ShadowInfo.OffsetX = 0;
            rtl.ShadowInfo.OffsetY = 0;

            rtl.Item.ImageList = m_shellService.Get(new string[] { iconName });
            rtl.Item.ImageIndex = 0;
            rtl.Item.ImageSize = new Nevron.GraphicsCore.NSize(18, 18);
            rtl.Item.ImageGrayScale = false;
            rtl.Item.ImageAlpha = 0.6f;

            rtl.Text = text;
            rtl.Tag = tag;
            rtl.TooltipInfo.ContentText = tooltip;
            rtl.Dock = DockStyle.Fill;

           rtl.MouseHover += new System.EventHandler(this.label_MouseHover);
           rtl.MouseLeave += new System.EventHandler(this.label_MouseLeave);

            return rtl;
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            if (sender is NRichTextLabel)
            {
                (sender as NRichTextLabel).Text = (sender as NRichTextLabel).Text.Replace("<b>", "").Replace("</b>", "");
                (sender as NRichTextLabel).Item.ImageAlpha = 0.6f;
            }
        }

        private void label_MouseHover(object sender, EventArgs e)
        {
            if (sender is NRichTextLabel)
            {
                NRichTextLabel lab = sender as NRichTextLabel;
                lab.Text = "<b>" + lab.Text + "</b>";

                lab.Item.ImageAlpha = 1.0f;
            }
        }

        private void BuildLabels()
        {
            NRichTextLabel rtl = null;
            // The index is incremented before use, so the first how-to lands in row 3. Rows 0 to 2
            // hold m_pictureBox (row span 3), and the index < 7 test limits how-tos to rows 3 to
            // 6, so a fifth and any later entries are skipped.
            int index = 2;

            foreach (uxDtoHowTo dt in m_platformService.GetHowTos())
            {
                index++;
                if (index < 7)
                {
                    rtl = BuildLabel(dt.Title, dt.ToolTip, dt.Image, dt.Tag);
                    // This replaces the string tag set in BuildLabel with the DTO, which
                    // m_rtl_Click needs to read Link.
                    rtl.Tag = dt;
                    tableLayoutPanel1.Controls.Add(rtl, 0, index);

                    rtl.Click += new System.EventHandler(this.m_rtl_Click);
                }
            }
        }

        private void Init()
        {
            Image img =  (Image)m_shellService.ResourceManager.GetObject("trial_offer");
            if (img != null) {
                m_pictureBox.Image = img;
            }
            // The group stays hidden until "newea" or "newwizard" is clicked.
            m_grpNew.Visible = false;
            m_grpNew.FillInfo.Gradient1 = BackColor;
            m_grpNew.FillInfo.Gradient2 = BackColor;
            
            BuildLabels();

            foreach (uxDtoWelcomeIcon icon in m_platformService.GetWelcomeIcons())
            {
                cWelcomeIcon welcomeIcon =  
                    new cWelcomeIcon(m_shellService, m_platformService, icon);

                welcomeIcon.m_label.MouseHover += new System.EventHandler(this.MouseHoverEvent);
                welcomeIcon.m_label.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
                welcomeIcon.m_label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClickEvent);

                // The icon is added before its position is parsed, so ShowWizards and EnableIcon
                // still reach it even when placement fails.
                m_iconList.Add(welcomeIcon);

                try
                {
                    // Position is "col,row", so "2,3" places the icon at column 2, row 3. With
                    // fewer than two parts the icon is not placed, and a parse failure is logged
                    // and the loop continues.
                    string[] pos = icon.Position.Split(new char[] { ',' });
                    if (pos.Length > 1)
                    {
                        int col = Convert.ToInt32(pos[0]);
                        int row = Convert.ToInt32(pos[1]);

                        // Icons of type "new" (in any case) go into m_tableNew inside m_grpNew, so
                        // they are shown only while that group is visible.
                        if (icon.IconType.ToLower() == "new")
                        {
                            m_tableNew.Controls.Add(welcomeIcon, col, row);
                        }
                        else
                        {
                            m_tableMain.Controls.Add(welcomeIcon, col, row);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_shellService.Log(ex);
                }
            }
        }

        public void RefreshIcons()
        {

           m_grpNew.FillInfo.Gradient1 = BackColor;
            m_grpNew.FillInfo.Gradient2 = BackColor;

            // refresh 
            try
            {
                List<uxDtoFunction> systems = m_platformService.GetLatestSystem(4);

                if (systems.Count > 0)
                {
                    m_lblWelcome.Visible = true;
                }

                // Comparison key for the recent list. Names "A" and "B" give "A.B". If the key
                // matches the last render, the method returns before touching any icons.
                string tmp = string.Join(".", systems.Select(i => i.Name).ToArray());
                if (m_systems == tmp)
                    return;

                m_systems = tmp;

                cWelcomeIcon lastIcon = null;
                int col               = 1;
                // Recent icons go down column 1 from row 2, directly under m_lblWelcome in row 1.
                // Four systems fill rows 2 to 5.
                int row               = 2;

                if (systems.Count > 0)
                {
                    // Earlier recent icons are detached before the new ones go into the same
                    // cells. Otherwise they would stack on top of each other.
                    foreach (cWelcomeIcon icon in m_lastIcons)
                    {
                        m_tableMain.Controls.Remove(icon);
                    }
                    m_lastIcons.Clear();


                    foreach (uxDtoFunction systemInfo in systems)
                    {
                        uxDtoWelcomeIcon uxIcon = new uxDtoWelcomeIcon();

                        uxIcon.Name = systemInfo.Name;
                        uxIcon.DisplayName = systemInfo.Name;
                        uxIcon.Image = "system";
                        uxIcon.IconText = systemInfo.Name;
                        uxIcon.ToolTipCaption = "<b>" + systemInfo.Name + "</b>";

                        // Nevron rich text uses "<br></br>" for line breaks inside the tooltip.
                        uxIcon.ToolTipText = systemInfo.TimeStamp + "<br></br>"
                            + _T("Build Number:")
                            + systemInfo.BuildNumber.ToString() + "<br></br>"
                            + systemInfo.ElementGuid + "<br></br>" +
                            "<b>"
                            + systemInfo.ToolTip.Trim() +
                            "</b>";

                        uxIcon.SystemType = _T("MT EA");
                        uxIcon.ElementGuid = systemInfo.ElementGuid;

                        lastIcon = new cWelcomeIcon(m_shellService, m_platformService, uxIcon);

                        lastIcon.m_label.MouseHover += new System.EventHandler(this.MouseHoverEvent);
                        lastIcon.m_label.MouseLeave += new System.EventHandler(this.MouseLeaveEvent);
                        lastIcon.m_label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClickEvent);
                        lastIcon.Dock = DockStyle.Fill;

                        m_tableMain.Controls.Add(lastIcon, col, row++);
                        m_lastIcons.Add(lastIcon);
                    }
                }
                else
                {
                    List<cWelcomeIcon> wIcons = new List<cWelcomeIcon>();
                    // The matches are collected first and removed afterwards, because removing
                    // from Controls while enumerating it would break the enumeration. Every
                    // non-"start" icon in m_tableMain goes, not only recent ones, and this
                    // comparison is case-sensitive.
                    foreach (Control control in m_tableMain.Controls)
                    {
                        if (control is cWelcomeIcon && (control as cWelcomeIcon).IconType.IconType != "start")
                        {
                            wIcons.Add(control as cWelcomeIcon);
                        }
                    }
                    foreach (cWelcomeIcon welcomeIcon in wIcons)
                    {
                        m_tableMain.Controls.Remove(welcomeIcon);
                    }


                    m_lastIcons.Clear();
                }
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
        }

        private void m_gDropArea_DragOver(object sender, DragEventArgs e)
        {
            // A drop is accepted only when Effect is not None. Setting it on every DragOver lets
            // any drag over the area end in DragDrop.
            e.Effect = DragDropEffects.Move;
        }

        private void m_gDropArea_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop yields an array of paths. Data of any other kind gives null, and the method
            // returns without doing anything.
            string[] files  = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (files == null || files.Length == 0)
            {
                return;
            }
            // Each file is loaded in turn. ProcessFile logs its own failures, so one bad file does
            // not stop the rest.
            handleDragDrop(DropType.LocalFile, files);

        }

        private void m_gDropArea_DragEnter(object sender, DragEventArgs e)
        {
            
        }

        private void m_btnSelectSystem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = _T("Open");
            openFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            openFileDialog1.Filter = "VTS File|*.zip|All Files|*.*";
            // FilterIndex is 1-based, so 1 selects the first filter, *.zip.
            openFileDialog1.FilterIndex = 1;
            // Resets the process's current directory once the dialog closes.
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                ProcessFile(openFileDialog1.FileName);

                Cursor.Current = current;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// A left click acts on the icon and a right click offers the deletion of a recent system.
        /// Other buttons are ignored.
        /// </summary>
        private void MouseClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender is NRichTextLabel)
            {
                NRichTextLabel label = sender as NRichTextLabel;
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    wMouseClick(ref label);
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    wRightMouseClick(ref label);
                }
            }
        }

        private void MouseLeaveEvent(object sender, System.EventArgs e)
        {
            if (sender is NRichTextLabel)
            {
                NRichTextLabel label = sender as NRichTextLabel;
                wMouseLeave(ref label);
            }
        }

        private void MouseHoverEvent(object sender, System.EventArgs e)
        {
            if (sender is NRichTextLabel)
            {
                NRichTextLabel label = sender as NRichTextLabel;
                wMouseHover(ref label);
            }
        }



        private void wMouseLeave(ref NRichTextLabel label)
        {
            {
                label.StrokeInfo.Draw = false;
            }
        }

        /// <summary>
        /// The stroke is drawn only while the pointer is over the label, as a hover highlight.
        /// </summary>
        private void wMouseHover(ref NRichTextLabel label)
        {
            {
                label.StrokeInfo.Draw = true;
            }

        }

        private void wMouseClick(ref NRichTextLabel label)
        {
            if (label.Parent != null && label.Parent is cWelcomeIcon)
            {
                string iconText = (label.Parent as cWelcomeIcon).IconType.Name;
                Cursor current;

                cWelcomeIcon icon = (label.Parent as cWelcomeIcon);
               
                // Dispatch is by IconType.Name. Any name not listed falls to default, which loads
                // a system only when the icon carries an ElementGuid, as recent-system icons built
                // in RefreshIcons do.
                switch (iconText)
                {
                    case "eabuilder":
                        UxUtil.CreateNewSystem(m_shellService, m_platformService);
                        break;

                    // "newea" and "newwizard" each disable themselves and re-enable the other, so
                    // only one of the two is clickable at a time. This one shows the drop area and
                    // hides wizard icons.
                    case "newea":
                   
                        m_grpNew.HeaderItem.Text = _T("Create a new System");
                        ShowWizards(false);

                        m_grpNew.Visible = true;
                        m_tableDropArea.Visible = true;
                        m_gDropArea.Visible = true;

                        ShowWizards(false);
                        EnableIcon(icon, false);
                        EnableIcon(null,true,"newwizard");
                        break;

                    // This one hides the drop area and shows only the wizard icons in m_grpNew.
                    case "newwizard":

                        m_grpNew.Visible = true;
                        m_grpNew.HeaderItem.Text = _T("Start a new Wizard");
                        m_tableDropArea.Visible = false;
                        m_gDropArea.Visible = false;
                        ShowWizards(true);
                        EnableIcon(icon, false);
                        EnableIcon(null, true, "newea");
                        break;

                    case "eawizard":
                        UI.Forms.form_QsWizard frm = new UI.Forms.form_QsWizard(m_shellService, m_platformService, new string[0], 325);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            current = Cursor.Current;
                            Cursor.Current = Cursors.WaitCursor;
                            m_shellService.Interpreter(frm.Commands, false);

                            Cursor.Current = current;
                        }
                        frm.Dispose();
                        break;

                    case "functionaltest":
                        UxUtil.ExecuteFunctionalTest(m_shellService, m_platformService);
                        // Rebuilds the recent list. It does nothing if the names are unchanged.
                        RefreshIcons();
                        break;

                    default:
                        if (!string.IsNullOrEmpty(icon.IconType.ElementGuid))
                    {
                        current        = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;

                        m_shellService.LoadSystem(icon.IconType.ElementGuid);

                        Cursor.Current = current;
                    }
                        break;

                        
                }
            }

        }

        /// <summary>
        /// When icon is given, only that icon changes. Otherwise the first icon in m_iconList whose
        /// Name matches changes. No match changes nothing, and recent-system icons are never in
        /// m_iconList.
        /// </summary>
        private void EnableIcon(cWelcomeIcon icon, bool enable, string name = "")
        {
            if (icon != null)
            {
                icon.IconEnable = enable;
                return;
            }

            foreach (cWelcomeIcon iicon in m_iconList)
            {
                if (iicon.IconType.Name == name)
                {
                    iicon.IconEnable = enable;
                    return;
                }
            }

        }

        /// <summary>
        /// "start" icons are never touched. Icons with SystemType "wizard" (any case) are shown
        /// when show is true, and all other icons in m_iconList are shown when it is false.
        /// </summary>
        private void ShowWizards(bool show)
        {
            foreach (cWelcomeIcon icon in m_iconList )
            {
                if (icon.IconType.IconType.ToLower() == "start")
                {
                    // skip start icons
                    continue;
                }
                if (icon.IconType.SystemType.ToLower() == "wizard")
                {
                    icon.Visible = show;
                }
                else
                {
                    icon.Visible = !show;
                }
            }

        }

        private void wRightMouseClick(ref NRichTextLabel label)
        {
            if (label.Parent != null)
            {
                cWelcomeIcon icon = (label.Parent as cWelcomeIcon);

                // Only a recent-system icon, which carries its system's ElementGuid, is deleted.
                if (icon != null && !string.IsNullOrEmpty(icon.IconType.ElementGuid))
                {

                    UI.Forms.form_TaskDialog frm = new UI.Forms.form_TaskDialog(_T("Delete ") + icon.IconType.DisplayName + " ?",
                                                 _T("Do you want to delete ") + icon.IconType.DisplayName + " ?", 400, new[] { TaskDialogButtons.Yes, TaskDialogButtons.No });
                    if (6 == frm.Show())
                    {
                        UxUtil.RemoveSystem(m_shellService, m_platformService, icon.IconType.DisplayName, icon.IconType.ElementGuid);
                        // The icon is detached here, so it disappears even if RefreshIcons then
                        // returns early on an unchanged name list.
                        m_lastIcons.Remove(icon);
                        
                        m_tableMain.Controls.Remove(icon);

                        RefreshIcons();
                    }
                }
            }
        }


        private void m_rtl_Click(object sender, EventArgs e)
        {
            NRichTextLabel rtl = sender as NRichTextLabel;
            if (rtl != null)
            {
                uxDtoHowTo howto = (rtl.Tag as uxDtoHowTo);
                if (howto != null)
                {
                    OpenLink(howto.Link);
                }
            }
        }

        /// <summary>
        /// Without a browser to open it the link is logged, not a crash.
        /// </summary>
        private void OpenLink(string link)
        {
            try
            {
                m_platformService.OpenWebPage(link);
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
        }

        private void handleDragDrop(DropType type, string[] files)
        {
            if (type == DropType.LocalFile)
            {
                foreach (string fullpathname in files)
                {
                    ProcessFile(fullpathname);
                }
            }
        }

        private void DownloadFromWeb(string url)
        { }

        /// <summary>
        /// All user-visible text goes through the platform's translation.
        /// </summary>
        private string _T(string text)
        {
            return m_platformService._T(text);
        }

        /// <summary>
        /// Loads one file through the platform service. Exceptions are logged and not rethrown, and
        /// the cursor is restored in finally whether or not the load succeeds.
        /// </summary>
        private void ProcessFile(string fileName)
        {
            Cursor current        = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                m_platformService.LoadJsonFile(fileName, true);
                // The imported system shows among the recent ones at once.
                RefreshIcons();
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
            finally
            {
                Cursor.Current        = current;
            }
        }

        private void ProcessZipFile(string zipfile)
        {
            try
            {
                if (File.Exists(zipfile))
                {
                    string[] files = GetZipFiles(zipfile);

                    if (files != null)
                    {
                        foreach (string file in files)
                        {
                            LoadFile(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
        }

        private string[] GetZipFiles(string zipfile)
        {
            return null;
        }

        private void LoadFile(string fullpathname)
        {
            if (Path.GetExtension(fullpathname) == ".zip")
            {
                LoadSystem(fullpathname);
            }
        }

        private void LoadSystem(string fullpathname)
        {
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                m_offerTip.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.m_grpNew = new Nevron.UI.WinForm.Controls.NGrouper();
            this.m_tableNew = new System.Windows.Forms.TableLayoutPanel();
            this.m_gDropArea = new Nevron.UI.WinForm.Controls.NGrouper();
            this.m_tableDropArea = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btnSelectSystem = new System.Windows.Forms.Button();
            this.m_pProgressPanel = new System.Windows.Forms.Panel();
            this.m_lblWelcome = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_tableMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpNew)).BeginInit();
            this.m_grpNew.SuspendLayout();
            this.m_tableNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gDropArea)).BeginInit();
            this.m_gDropArea.SuspendLayout();
            this.m_tableDropArea.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tableMain
            // 
            this.m_tableMain.BackColor = System.Drawing.SystemColors.Control;
            this.m_tableMain.ColumnCount = 7;
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.2F));
            this.m_tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_tableMain.Controls.Add(this.m_grpNew, 2, 2);
            this.m_tableMain.Controls.Add(this.m_lblWelcome, 1, 1);
            this.m_tableMain.Controls.Add(this.tableLayoutPanel1, 5, 2);
            this.m_tableMain.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.m_tableMain.Location = new System.Drawing.Point(0, 0);
            this.m_tableMain.Name = "m_tableMain";
            this.m_tableMain.RowCount = 10;
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.m_tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1F));
            this.m_tableMain.Size = new System.Drawing.Size(825, 648);
            this.m_tableMain.TabIndex = 0;
            // 
            // m_grpNew
            // 
            this.m_tableMain.SetColumnSpan(this.m_grpNew, 3);
            this.m_grpNew.Controls.Add(this.m_tableNew);
            this.m_grpNew.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_grpNew.FooterItem.Text = "";
            this.m_grpNew.HeaderItem.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_grpNew.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 12F, Nevron.GraphicsCore.FontStyleEx.Regular);
            this.m_grpNew.HeaderItem.Text = "Create new system";
            this.m_grpNew.HeaderStrokeInfo.Rounding = 5;
            this.m_grpNew.Location = new System.Drawing.Point(177, 53);
            this.m_grpNew.Name = "m_grpNew";
            this.m_tableMain.SetRowSpan(this.m_grpNew, 7);
            this.m_grpNew.Size = new System.Drawing.Size(468, 582);
            this.m_grpNew.StrokeInfo.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.m_grpNew.StrokeInfo.Rounding = 5;
            this.m_grpNew.TabIndex = 4;
            this.m_grpNew.Text = "nGrouper1";
            // 
            // m_tableNew
            // 
            this.m_tableNew.ColumnCount = 5;
            this.m_tableNew.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_tableNew.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.m_tableNew.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.m_tableNew.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.m_tableNew.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_tableNew.Controls.Add(this.m_gDropArea, 1, 3);
            this.m_tableNew.Location = new System.Drawing.Point(3, 30);
            this.m_tableNew.Name = "m_tableNew";
            this.m_tableNew.RowCount = 7;
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableNew.Size = new System.Drawing.Size(457, 544);
            this.m_tableNew.TabIndex = 0;
            // 
            // m_gDropArea
            // 
            this.m_tableNew.SetColumnSpan(this.m_gDropArea, 3);
            this.m_gDropArea.Controls.Add(this.m_tableDropArea);
            this.m_gDropArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gDropArea.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_gDropArea.FooterItem.Text = "";
            this.m_gDropArea.HeaderItem.Text = "";
            this.m_gDropArea.Location = new System.Drawing.Point(12, 222);
            this.m_gDropArea.Name = "m_gDropArea";
            this.m_tableNew.SetRowSpan(this.m_gDropArea, 3);
            this.m_gDropArea.Size = new System.Drawing.Size(432, 303);
            this.m_gDropArea.StrokeInfo.Color = System.Drawing.Color.FromArgb(214, 214, 214);
            this.m_gDropArea.StrokeInfo.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.m_gDropArea.StrokeInfo.PenWidth = 5;
            this.m_gDropArea.StrokeInfo.Rounding = 20;
            this.m_gDropArea.TabIndex = 0;
            this.m_gDropArea.Text = "nGrouper1";
            // 
            // m_tableDropArea
            // 
            this.m_tableDropArea.AutoScroll = true;
            this.m_tableDropArea.ColumnCount = 3;
            this.m_tableDropArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.25F));
            this.m_tableDropArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.03798F));
            this.m_tableDropArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.82278F));
            this.m_tableDropArea.Controls.Add(this.label2, 1, 0);
            this.m_tableDropArea.Controls.Add(this.label3, 1, 1);
            this.m_tableDropArea.Controls.Add(this.m_btnSelectSystem, 1, 2);
            this.m_tableDropArea.Controls.Add(this.m_pProgressPanel, 1, 3);
            this.m_tableDropArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableDropArea.Location = new System.Drawing.Point(16, 16);
            this.m_tableDropArea.MinimumSize = new System.Drawing.Size(395, 266);
            this.m_tableDropArea.Name = "m_tableDropArea";
            this.m_tableDropArea.RowCount = 4;
            this.m_tableDropArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.59399F));
            this.m_tableDropArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.518797F));
            this.m_tableDropArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.40602F));
            this.m_tableDropArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.23308F));
            this.m_tableDropArea.Size = new System.Drawing.Size(395, 266);
            this.m_tableDropArea.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.Location = new System.Drawing.Point(128, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Drop system file here";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label3.Location = new System.Drawing.Point(198, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "or";
            // 
            // m_btnSelectSystem
            // 
            this.m_btnSelectSystem.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnSelectSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnSelectSystem.Location = new System.Drawing.Point(126, 121);
            this.m_btnSelectSystem.Name = "m_btnSelectSystem";
            this.m_btnSelectSystem.Size = new System.Drawing.Size(163, 26);
            this.m_btnSelectSystem.TabIndex = 2;
            this.m_btnSelectSystem.Text = "Select System File";
            this.m_btnSelectSystem.UseVisualStyleBackColor = false;
            // 
            // m_pProgressPanel
            // 
            this.m_pProgressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pProgressPanel.Location = new System.Drawing.Point(126, 153);
            this.m_pProgressPanel.Name = "m_pProgressPanel";
            this.m_pProgressPanel.Size = new System.Drawing.Size(163, 110);
            this.m_pProgressPanel.TabIndex = 3;
            // 
            // m_lblWelcome
            // 
            this.m_lblWelcome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lblWelcome.AutoSize = true;
            this.m_tableMain.SetColumnSpan(this.m_lblWelcome, 2);
            this.m_lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblWelcome.Location = new System.Drawing.Point(19, 19);
            this.m_lblWelcome.Name = "m_lblWelcome";
            this.m_lblWelcome.Size = new System.Drawing.Size(162, 24);
            this.m_lblWelcome.TabIndex = 0;
            this.m_lblWelcome.Text = "Recent systems ...";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.m_tableMain.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_pictureBox, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(651, 53);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.m_tableMain.SetRowSpan(this.tableLayoutPanel1, 7);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(171, 582);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pictureBox.Location = new System.Drawing.Point(3, 3);
            this.m_pictureBox.Name = "m_pictureBox";
            this.tableLayoutPanel1.SetRowSpan(this.m_pictureBox, 3);
            this.m_pictureBox.Size = new System.Drawing.Size(165, 117);
            this.m_pictureBox.TabIndex = 0;
            this.m_pictureBox.TabStop = false;
            // 
            // cWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tableMain);
            this.Name = "cWelcome";
            this.Size = new System.Drawing.Size(825, 648);
            this.m_tableMain.ResumeLayout(false);
            this.m_tableMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpNew)).EndInit();
            this.m_grpNew.ResumeLayout(false);
            this.m_tableNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gDropArea)).EndInit();
            this.m_gDropArea.ResumeLayout(false);
            this.m_tableDropArea.ResumeLayout(false);
            this.m_tableDropArea.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
