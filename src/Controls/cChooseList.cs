using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using ShellInterface;
using UxDto;
using UI.Forms;

namespace UI.Controls
{
    /// <summary>
    /// Lists items in Name, Type and Source columns. A click or double click copies the chosen
    /// item's name into the parent form's TextValue.
    /// </summary>
    public class cChooseList : UserControl
    {
        public cChooseList(List<uxDtoChooseItem> chooseItems, form_Choose parent, IShellService shellService)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            m_parent = parent;
            m_shellService = shellService;
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader1.Text = "Name";
            columnHeader1.Width = 165;
            columnHeader2.Text = "Type";
            columnHeader2.Width = 165;
            columnHeader3.Text = "Source";
            columnHeader3.Width = 400;
            m_listView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            m_listView.UseCompatibleStateImageBehavior = false;
            m_listView.View = System.Windows.Forms.View.Details;
            m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            // The list view comes from the field initializer, not the designer, so it is added
            // here.
            Controls.Add(this.m_listView);
            // BeginUpdate and EndUpdate bracket the fill so the list redraws once rather than once
            // per item.
            m_listView.BeginUpdate();
            m_listView.ShowItemToolTips = true;
            m_listView.SmallImageList = m_shellService.Get("choose");
            m_listView.MultiSelect = false;
            m_listView.FullRowSelect = true;
            m_listView.Click += new EventHandler(m_listView_Click);
            // Each row keeps its item in Tag, where both click handlers read it back. Subitems
            // follow the column order 0 to 2, which ItemComparer indexes.
            foreach (uxDtoChooseItem item in chooseItems)
            {
                ListViewItem lvi = new ListViewItem(item.Name);
                lvi.SubItems.Add(item.Type);
                lvi.SubItems.Add(item.Source);
                lvi.ToolTipText = item.Tooltip;
                lvi.Tag = item;
                m_listView.Items.Add(lvi);
            }
            m_listView.EndUpdate();

            // No sorter is set until the first column click, so rows keep the order of chooseItems
            // until then.
            m_listView.ColumnClick += new ColumnClickEventHandler(this.m_listView_ColumnClick);
            this.m_listView.DoubleClick += new EventHandler(M_listView_DoubleClick);
        }

        void M_listView_DoubleClick(object sender, EventArgs e)
        {
            // Same as the single-click handler. A double click reaches this after a click has
            // already run that handler.
            if (sender is Nevron.UI.WinForm.Controls.NListView
               && m_listView.SelectedItems != null &&
               m_listView.SelectedItems.Count > 0)
            {
                ListViewItem lvi = m_listView.SelectedItems[0];
                if (lvi.Tag != null
                    && lvi.Tag is uxDtoChooseItem)
                {
                    m_selectedItem = (lvi.Tag as uxDtoChooseItem);
                    m_parent.TextValue = (lvi.Tag as uxDtoChooseItem).Name;
                }
            }
        }
        void m_listView_Click(object sender, EventArgs e)
        {
            if (sender is Nevron.UI.WinForm.Controls.NListView
                && m_listView.SelectedItems != null &&
                m_listView.SelectedItems.Count > 0)
            {
                ListViewItem lvi = m_listView.SelectedItems[0];
                if (lvi.Tag != null
                    && lvi.Tag is uxDtoChooseItem)
                {
                    m_selectedItem = (lvi.Tag as uxDtoChooseItem);
                    m_parent.TextValue = (lvi.Tag as uxDtoChooseItem).Name;
                }
            }
        }
        /// <summary>
        /// Returns "" when nothing is chosen, while SelectedItem returns null in that case.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (m_selectedItem != null)
                    return m_selectedItem.Name;
                return "";
            }
        }
        public string SelectedGuid
        {
            get
            {
                if (m_selectedItem != null)
                    return m_selectedItem.Guid;
                return "";
            }
        }
        public uxDtoChooseItem SelectedItem
        {
            get
            {
                return m_selectedItem;
            }
        }
        /// <summary>
        /// Ascending text order on one column, with no toggle. Clicking Type twice gives the same
        /// order both times.
        /// </summary>
        public class ItemComparer : System.Collections.IComparer
        {
            public ItemComparer(int colIndex)
            {
                Column = colIndex;
            }
            public int Column
            {
                get;
                set;
            }
            public int Compare(object a, object b)
            {
                ListViewItem lviA = a as ListViewItem;
                ListViewItem lviB = b as ListViewItem;
                // Column must be below each row's subitem count, which is 3 for rows built here.
                return String.Compare(lviA.SubItems[Column].Text, lviB.SubItems[Column].Text);
            }
        }
        private void m_listView_ColumnClick(Object sender, ColumnClickEventArgs e)
        {            
            // Reuses the installed sorter. Changing Column alone does not reorder rows, so Sort is
            // called each time.
            ItemComparer lvwColumnSorter = m_listView.ListViewItemSorter as ItemComparer;
            if (lvwColumnSorter == null)
            {
                lvwColumnSorter = new ItemComparer(e.Column);
                m_listView.ListViewItemSorter = lvwColumnSorter;
            }
            else
            { 
                lvwColumnSorter.Column = e.Column;
            }
            m_listView.Sort();
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // cChooseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "cChooseList";
            this.Size = new System.Drawing.Size(429, 383);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private NListView m_listView = new NListView();
        private form_Choose m_parent;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private IShellService m_shellService;
        private uxDtoChooseItem m_selectedItem;
        private System.ComponentModel.IContainer components;
    }
}
