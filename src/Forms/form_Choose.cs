using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using UxDto;
using UI.Controls;
using Nevron.UI.WinForm.Controls;
using ShellEnum;
using ShellInterface;
using PlatformEnum;
using PlatformInterface;

namespace UI.Forms
{
    /// <summary>
    /// Lets the user pick a value from one tab per list, or type it directly.
    /// </summary>
    public class form_Choose : form_ConfigureBase
    {
        System.ComponentModel.IContainer components;
        public form_Choose(IShellService shellService, IPlatformService platformService,
            List<List<uxDtoChooseItem>> chooseLists, string name, string value)
            : base (shellService, platformService, new uxDtoElement("") { Name = platformService._T("Choose") },true)
        {
            InitializeComponent();
            // Width shrinks by 100 and height grows by 50, e.g. 768 by 464 becomes 668 by 514.
            this.Size = new Size(this.Size.Width - 100, this.Size.Height + 50);
            this.m_dpBottom.SizeInfo.PrefferedSize = new Size(this.m_dpBottom.SizeInfo.PrefferedSize.Width - 50,
                this.m_dpBottom.SizeInfo.PrefferedSize.Height + 50);
            // Typed text is not validated.
            DoValidation = false;
            this.DockManager.DocumentManager.DocumentClosing += new DocumentCancelEventHandler(DocumentManager_DocumentClosing);
            this.Text = _T("Choose value for ") + name;
            this.Icon = ShellService.GetIcon("choose");
            // A null or empty value leaves the text entry untouched.
            if (!String.IsNullOrEmpty(value)) TextValue = value;
            foreach (List<uxDtoChooseItem> list in chooseLists)
            {
                try
                {
                    // Empty lists get no tab. The tab name comes from the first item, or "List" if
                    // that is blank.
                    if (list.Count > 0)
                    {
                        string listName = String.IsNullOrEmpty(list[0].ListName) ? _T("List") : list[0].ListName;
                        this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get(listName));
                        // Count - 1 is the image just added, so that line must stay before this
                        // one.
                        NUIDocument chooseDoc = new NUIDocument(listName, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                        chooseDoc.Client = new cChooseList(list, this, ShellService);
                        this.DockManager.DocumentManager.AddDocument(chooseDoc);
                    }
                }
                catch (Exception e) { ShellService.Log(e); }
            }
        }
        
        public string TextValue
        {
            get { return this.m_cButtons.TextValue; }
            set { this.m_cButtons.TextValue = value; }
        }
        /// <summary>
        /// Returns the active list's selection, or the typed text when no list tab is active.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (this.DockManager.DocumentManager.ActiveDocument != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client is cChooseList)
                    return (this.DockManager.DocumentManager.ActiveDocument.Client as cChooseList).SelectedName;
                else
                    return TextValue;
            }
        }
        public string SelectedGuid
        {
            get
            {
                if (this.DockManager.DocumentManager.ActiveDocument != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client is cChooseList)
                    return (this.DockManager.DocumentManager.ActiveDocument.Client as cChooseList).SelectedGuid;
                else
                    return "";
            }
        }
        /// <summary>
        /// Never null from the fallback: with no active list an empty item is returned.
        /// </summary>
        public uxDtoChooseItem SelectedItem
        {
            get
            {
                if (this.DockManager.DocumentManager.ActiveDocument != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client != null &&
                    this.DockManager.DocumentManager.ActiveDocument.Client is cChooseList)
                    return (this.DockManager.DocumentManager.ActiveDocument.Client as cChooseList).SelectedItem;
                else
                    return new uxDtoChooseItem();
            }
        }
        protected override void HandleError(Control control, string text, string error)
        {
        }
        protected override void LoadData()
        {
            this.Dirty = false;
        }
        protected override void SaveData()
        {
        }
        /// <summary>
        /// Read-only mode has no effect on this form.
        /// </summary>
        public override bool ReadOnly
        {
            set
            {
            }
        }
        /// <summary>
        /// Change tracking is inert, so no asterisk is shown and the OK state is never toggled.
        /// </summary>
        protected override void EchoChange(Control control, bool changed)
        {
        }
        protected override void UpdateForm(string ename)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // form_Choose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 464);
            this.Name = "form_Choose";
            this.Text = "form_Choose";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
