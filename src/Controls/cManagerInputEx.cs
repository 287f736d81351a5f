using Nevron.UI.WinForm.Controls;
using PlatformInterface;
using ShellInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Panel that edits a model's input variables, with one tab and list per category. Add, edit,
    /// delete, move and the checkbox change the variable objects directly.
    /// </summary>
    public class cManagerInputEx : cChangeEventBase
    {
        uxDtoManager m_manager;
        uxDtoFunction m_system;
        List<uxDtoVariable> m_inputs;
        /// <summary>
        /// This is the same list passed to the constructor, so additions made here show up in the
        /// caller's list.
        /// </summary>
        public List<uxDtoVariable> Inputs
        {
            get { return m_inputs; }
        }
        IShellService m_shellService;
        IPlatformService m_platformService;
        List<NListView> m_listviews = new List<NListView>();
        public List<string> m_categories = new List<string>();

        private IContainer components;
        private NGrouper nGrouper1;
        private TableLayoutPanel tableLayoutPanel1;
        private cButtonQ m_btnUp;
        private cButtonQ m_btnDown;
        private cButtonRound m_btnAdd;
        private cButtonRound m_btnEdit;
        private cButtonRound m_btnRemove;
        private NListView m_listview1;
        private NTabControl m_TabControl;

        public cManagerInputEx(IShellService shellService, IPlatformService platformService, uxDtoFunction system, uxDtoManager manager, List<uxDtoVariable> inputs)
        {
            InitializeComponent();
            m_system = system;
            m_manager = manager;
            m_inputs = inputs;
            m_shellService = shellService;
            m_platformService = platformService;
            LoadPages(m_inputs);
            m_btnRemove.Enabled = false;
            m_btnAdd.Click += M_btnAdd_Click;
            m_btnRemove.Click += M_btnRemove_Click;
            m_btnUp.Click += M_btnUp_Click;
            m_btnDown.Click += M_btnDown_Click;
            m_btnEdit.Click += M_btnEdit_Click;
            m_TabControl.SelectedIndexChanged += m_TabControl_SelectedTabChanged;
        }

        /// <summary>
        /// Builds one tab per category, each holding a list of that category's inputs sorted by
        /// DisplayOrder.
        /// </summary>
        void LoadPages(List<uxDtoVariable> inputs)
        {
            nGrouper1.HeaderItem.Text = _T("Input Parameters");
            m_btnRemove.Text = _T("Delete");
            m_btnAdd.Text = _T("Add");
            m_btnEdit.Text = _T("Edit");
            m_btnDown.TooltipInfo.CaptionText = _T("Move Input Up");
            m_btnUp.TooltipInfo.CaptionText = _T("Move Input Down");
            m_btnAdd.TooltipInfo.CaptionText = _T("Add a new Input");
            m_btnRemove.TooltipInfo.CaptionText = _T("Remove an Input");
            m_btnEdit.TooltipInfo.CaptionText = _T("Edit an Input");
            // One tab per distinct category, in the order each category first appears by
            // DisplayOrder. Example: inputs ordered A, B, A give categories [A, B].
            m_categories = inputs.OrderBy(i => i.DisplayOrder).Select(i => i.ParmCategory).Distinct().ToList();
            // A system without inputs still gets the "User" tab, so Add has a list to add to.
            if (m_categories.Count == 0) m_categories.Add(string.Empty);
            m_TabControl.ImageList = m_shellService.Get(m_categories.ToArray());
            int x = 0;
            foreach (var category in m_categories)
            {
                NListView lv = new NListView();
                lv.Tag = category;
                BuildListView(lv);
                LoadListView(inputs.Where(i => i.ParmCategory == category).OrderBy(i => i.DisplayOrder).ToList(), lv);
                NTabPage tab = new NTabPage();
                // Only the caption shows the empty category as "User"; the tab and list keep the
                // raw category in Tag so GetActiveList can pair them.
                tab.Text = category == string.Empty ? _T("User") : category;
                tab.Tag = category;
                // The image index is the category's position in m_categories, which must match the
                // order of the array handed to the shell service for the image list.
                tab.ImageIndex = x++;
                tab.Controls.Add(lv);
                m_TabControl.Controls.Add(tab);
            }
        }

        public void LoadListView(List<uxDtoVariable> inputs, NListView listView)
        {
            foreach (uxDtoVariable item in inputs)
            {
                // The first column holds only the checkbox, so its text is empty.
                ListViewItem lvitem = new ListViewItem(string.Empty, 0);
                lvitem.Checked = item.bOnInputList;
                lvitem.SubItems.Add(item.DataType.ToString());
                lvitem.SubItems.Add(item.Name);
                lvitem.SubItems.Add(item.DefaultValue);
                lvitem.ToolTipText = _T("Check the box to show this Input when starting the EA");
                lvitem.Tag = item;
                listView.Items.Add(lvitem);
            }
            // Edit, up and down are enabled even when the list is empty. Remove waits for a click
            // on a row that is not read-only.
            m_btnEdit.Enabled = true;
            m_btnRemove.Enabled = false;
            m_btnUp.Enabled = true;
            m_btnDown.Enabled = true;
        }

        /// <summary>
        /// Definition of the listviews columns values
        /// </summary>
        /// <param name="listview"></param>
        void BuildListView(NListView listview)
        {
            listview.View = System.Windows.Forms.View.Details;
            listview.CheckBoxes = true;
            listview.FullRowSelect = true;
            listview.MultiSelect = false;
            listview.AllowColumnReorder = false;
            listview.AlternateRows = true;
            listview.ShowItemToolTips = true;
            listview.Columns.Add(_T("Show"), 90, HorizontalAlignment.Left);
            listview.Columns.Add(_T("DataType"), 120, HorizontalAlignment.Left);
            listview.Columns.Add(_T("Name"), 150, HorizontalAlignment.Left);
            listview.Columns.Add(_T("Value"), 100, HorizontalAlignment.Left);

            listview.Dock = DockStyle.Fill;
            listview.ItemChecked += new ItemCheckedEventHandler(m_listview_ItemChecked);
            listview.Click += m_listview_Click;
            m_listviews.Add(listview);
        }
        /// <summary>
        /// Clicking is the only place the Remove button is enabled, and only for a variable that is
        /// not read-only.
        /// </summary>
        void m_listview_Click(object sender, EventArgs e)
        {
            NListView lv = GetActiveList();
            lv_click(lv);
        }
        void lv_click(NListView lv)
        {
            if (lv.SelectedItems != null && lv.SelectedItems.Count > 0)
            {
                ListViewItem item = lv.SelectedItems[0];
                if (item.Tag != null && item.Tag is uxDtoVariable)
                {
                    uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                    if (!dtoVariable.bReadOnly)
                        m_btnRemove.Enabled = true;
                    else
                        m_btnRemove.Enabled = false;

                }
            }
        }
        /// <summary>
        /// The checkbox writes straight to the variable, so the choice is kept with no separate
        /// save step.
        /// </summary>
        void m_listview_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = e.Item;
            if (item.Tag != null && item.Tag is uxDtoVariable)
            {
                uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                if (item.Checked)
                    dtoVariable.bOnInputList = true;
                else
                    dtoVariable.bOnInputList = false;
            }
        }
        void M_btnEdit_Click(object sender, EventArgs e)
        {
            var items = GetActiveList().SelectedItems;
            if (items.Count > 0)
            {
                ListViewItem item = items[0];
                if (item.Tag != null && item.Tag is uxDtoVariable)
                {
                    uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                    form_VariableExtern f = new form_VariableExtern(m_shellService, m_platformService, dtoVariable, m_categories);
                    f.ShowChoose = false;
                    // The name cannot be changed during an edit, only when adding.
                    f.NameTB.Enabled = false;
                    if (dtoVariable.Author == "dalsafen")
                        f.DataTypeCB.Enabled = false;

                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        dtoVariable.Name = f.InputName;
                        dtoVariable.DataType = f.DataType;
                        dtoVariable.DefaultValue = f.InputValue; 
                        // After an edit, Value is reset to the new default, and the Value column
                        // shows it.
                        dtoVariable.Value = dtoVariable.DefaultValue;
                        // Subitem indexes 1 to 3 follow the DataType, Name and Value columns from
                        // BuildListView; index 0 is the checkbox column.
                        item.SubItems[1].Text = dtoVariable.DataType.ToString();
                        item.SubItems[2].Text = dtoVariable.Name;
                        item.SubItems[3].Text = dtoVariable.Value;
                    }
                    // The dialog is disposed whatever result it returned.
                    f.Dispose();
                }
            }
        }
        void M_btnRemove_Click(object sender, EventArgs e)
        {
            NListView lv = GetActiveList();
            var items = lv.SelectedItems;
            if (items.Count > 0)
            {
                ListViewItem item = items[0];
                if (item.Tag != null && item.Tag is uxDtoVariable)
                {
                    uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;

                    if (dtoVariable.bReadOnly)
                    {
                        string name = dtoVariable.Name;
                        // The variable name is placed inside the dialog's markup text.
                        string astr = "<font face='Tahoma' color='black' size='10'>" + _T("Sorry, the Input Parameter") + " <br><b>" + name + "</b>" + _T(" is Read-only and can not be deleted.") + "</br></font>";
                        NTaskDialog dialog = new NTaskDialog { PreferredWidth = 400, Title = _T("Permanently Delete ") + name + " ?", PredefinedButtons = TaskDialogButtons.OK, DisplayPosition = TaskDialogDisplayPosition.CenterParent };
                        dialog.Content.Text = astr;
                        dialog.Show();
                        return;
                    }
                    else
                    {
                        string name = dtoVariable.Name;
                        string astr = "<font face='Tahoma' color='black' size='10'>" + _T("Are you sure you want to permanently delete") +
                        " <br><b>" + name + "</b>?</br></font>";
                        NTaskDialog dialog = new NTaskDialog();
                        dialog.PreferredWidth = 400;
                        dialog.Title = _T("Permanently Delete ") + name + " ?";
                        dialog.PredefinedButtons = TaskDialogButtons.Yes | TaskDialogButtons.No;
                        dialog.DisplayPosition = TaskDialogDisplayPosition.CenterParent;
                        dialog.Content.Text = astr;
                        // The dialog result is compared as an int against the standard Yes result.
                        int answer = (int)dialog.Show();
                        if ((int)TaskDialogStandardResult.Yes == answer)
                        {
                            // Deletion only sets the flag on the variable; it stays in m_inputs
                            // and Inputs, and only its row leaves the list.
                            dtoVariable.DeleteFromModel = true;
                            lv.Items.Remove(item);
                            // Remove stays enabled only while exactly one row is still selected.
                            if (lv.SelectedIndices.Count != 1)
                            {
                                m_btnRemove.Enabled = false;
                            }
                        }
                    }
                }
            }
            // Button state is set from the row count: with no rows left, every action but Add is
            // disabled.
            if (lv.Items.Count > 0)
            {
                m_btnEdit.Enabled = true;
                m_btnUp.Enabled = true;
                m_btnDown.Enabled = true;
            }
            else
            {
                m_btnEdit.Enabled = false;
                m_btnRemove.Enabled = false;
                m_btnUp.Enabled = false;
                m_btnDown.Enabled = false;
            }
            setDisplayOrder(lv);
        }
        void M_btnAdd_Click(object sender, EventArgs e)
        {
            NListView lv = GetActiveList();
            // The platform service proposes a default name; the dialog may replace it.
            string name = m_platformService.GetNextName("Input");
            // The new variable is tied to this panel's system and marked as extern.
            uxDtoVariable dtoVariable = new uxDtoVariable { Name = name, SystemGuid = m_system.SystemGuid };
            dtoVariable.VarType = "extern";
            form_VariableExtern f = new form_VariableExtern(m_shellService, m_platformService, dtoVariable, m_categories);
            f.ShowChoose = false;
            if (f.ShowDialog() == DialogResult.OK)
            {
                dtoVariable.Name = f.InputName;
                dtoVariable.DataType = f.DataType;
                dtoVariable.Value = f.InputValue;
                dtoVariable.DefaultValue= dtoVariable.Value ;
                // New inputs start shown on the input list, matching the checked row below.
                dtoVariable.bOnInputList = true;
                ListViewItem item = new ListViewItem(string.Empty, 0);
                item.Checked = true;
                item.SubItems.Add(dtoVariable.DataType.ToString());
                item.SubItems.Add(dtoVariable.Name);
                item.SubItems.Add(dtoVariable.Value);
                item.ToolTipText = _T("Check the box to show this Input when starting the EA");
                item.Tag = dtoVariable;
                lv.Items.Add(item);
                // The new variable goes into the active tab's list and the shared inputs list.
                m_inputs.Add(dtoVariable);
            }
            f.Dispose();

            if (lv.Items.Count > 0)
            {
                m_btnEdit.Enabled = true;
                m_btnUp.Enabled = true;
                m_btnDown.Enabled = true;
            }
            else
            {
                m_btnEdit.Enabled = false;
                m_btnRemove.Enabled = false;
                m_btnUp.Enabled = false;
                m_btnDown.Enabled = false;
            }
            setDisplayOrder(lv);
        }
        void M_btnUp_Click(object sender, EventArgs e)
        {
            NListView lv = GetActiveList();
            var items = lv.SelectedItems;
            var selectedindex = lv.SelectedIndices;
            if (items.Count > 0 && selectedindex.Count > 0)
            {
                int selIndex = selectedindex[0];
                try
                {
                    if (selIndex >= 1) //Do nothing if item is the first row
                    {
                        ListViewItem item = lv.Items[selIndex];
                        ListViewItem itemAbove = lv.Items[selIndex - 1];
                        // Both rows are removed and reinserted to swap them. Example: with
                        // selIndex 2, the selected row goes to 1 and the row above goes to 2.
                        lv.Items.Remove(item);
                        lv.Items.Remove(itemAbove);
                        lv.Items.Insert(selIndex - 1, item);
                        lv.Items.Insert(selIndex, itemAbove);
                        if (item.Tag != null && item.Tag is uxDtoVariable)
                        {
                            uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                            dtoVariable.DisplayOrder = selIndex - 1;
                        }
                        if (itemAbove.Tag != null && itemAbove.Tag is uxDtoVariable)
                        {
                            uxDtoVariable dtoVariable = itemAbove.Tag as uxDtoVariable;
                            dtoVariable.DisplayOrder = selIndex;
                        }
                        // The selection follows the moved row; MultiSelect is off, so the old slot
                        // is cleared.
                        lv.Items[selIndex - 1].Selected = true;
                        lv.Items[selIndex].Selected = false;
                        lv.Items[selIndex].EnsureVisible();
                        lv.Focus();
                    }
                    else
                    {
                        lv.Items[selIndex].Selected = true;
                        lv.Focus();
                    }
                }
                catch (Exception ex)
                {
                    m_shellService.Log(ex);
                }
            }
            setDisplayOrder(lv);
        }
        void M_btnDown_Click(object sender, EventArgs e)
        {
            NListView lv = GetActiveList();
            var items = lv.SelectedItems;
            var selectedindex = lv.SelectedIndices;
            if (items.Count > 0 && selectedindex.Count > 0)
            {
                int selIndex = selectedindex[0];
                try
                {
                    if (selIndex < (lv.Items.Count - 1)) //Do nothing if item is the last row
                    {
                        ListViewItem item = lv.Items[selIndex];
                        ListViewItem itemBelow = lv.Items[selIndex + 1];
                        lv.Items.Remove(item);
                        lv.Items.Remove(itemBelow);
                        // Mirror of the up move. Example: with selIndex 1, the row below goes to 1
                        // and the selected row goes to 2.
                        lv.Items.Insert(selIndex, itemBelow);
                        lv.Items.Insert(selIndex + 1, item);
                        lv.Items[selIndex + 1].Selected = true;
                        lv.Items[selIndex].Selected = false;
                        lv.Items[selIndex].EnsureVisible();
                        if (item.Tag != null && item.Tag is uxDtoVariable)
                        {
                            uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                            dtoVariable.DisplayOrder = selIndex +1;
                        }
                        if (itemBelow.Tag != null && itemBelow.Tag is uxDtoVariable)
                        {
                            uxDtoVariable dtoVariable = itemBelow.Tag as uxDtoVariable;
                            dtoVariable.DisplayOrder = selIndex;
                        }
                        lv.Focus();
                    }
                    else
                    {
                        lv.Items[selIndex].Selected = true;
                        lv.Focus();
                    }
                }
                catch (Exception ex)
                {
                    m_shellService.Log(ex);
                }
            }
            setDisplayOrder(lv);
        }
        /// <summary>
        /// Renumbers every row of this one tab from 0 in list order, so after any add, delete or
        /// move DisplayOrder equals the row index within its tab. Example: deleting the middle of
        /// three rows numbered 0, 1, 2 leaves 0, 1. Other tabs are not touched, so each tab counts
        /// from 0 on its own.
        /// </summary>
        void setDisplayOrder(NListView lv)
        {
            int displayOrder = 0;
            foreach (ListViewItem item in lv.Items)
            {
                if (item.Tag != null && item.Tag is uxDtoVariable)
                {
                    uxDtoVariable dtoVariable = item.Tag as uxDtoVariable;
                    dtoVariable.DisplayOrder = displayOrder++;
                }
            }
        }
        #region IcManager Interface
        public bool Valid
        {
            get
            {
                return true;
            }
        }
        public void UpdateForm(string name)
        {
        }
        #endregion
        string _T(string text)
        {
            return m_platformService._T(text);
        }
        #region Interfaces implementation
        /// <summary>
        /// Edits are written to the variables as they happen, so this control reports no pending
        /// changes.
        /// </summary>
        public override bool AnyChanges()
        {
            return false;
        }
        public override void SetLastValues()
        {
        }
        #endregion
        NListView GetActiveList()
        {
            if (m_TabControl.SelectedTab != null)
            {
                NTabControl tab = m_TabControl;
                // Pairs the selected tab with its list by comparing the two Tags as strings;
                // yields null if no list matches.
                return m_listviews.Where(lv => lv.Tag.ToString() == tab.SelectedTab.Tag.ToString()).FirstOrDefault();
            }
            else
                return m_listviews[0];
        }

        /// <summary>
        /// Edit, up and down follow the row count of the tab now shown, as after an add or delete.
        /// </summary>
        private void m_TabControl_SelectedTabChanged(object sender, EventArgs e)
        {
            bool rows = GetActiveList().Items.Count > 0;
            m_btnEdit.Enabled = rows;
            m_btnUp.Enabled = rows;
            m_btnDown.Enabled = rows;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nGrouper1 = new NGrouper();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.m_btnDown = new cButtonQ();
            this.m_btnUp = new cButtonQ();
            this.m_btnRemove = new cButtonRound();
            this.m_btnEdit = new cButtonRound();
            this.m_btnAdd = new cButtonRound();
            this.m_listview1 = new NListView();
            this.m_TabControl = new NTabControl();
            ((ISupportInitialize)(this.nGrouper1)).BeginInit();
            this.nGrouper1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.m_btnDown)).BeginInit();
            ((ISupportInitialize)(this.m_btnUp)).BeginInit();
            ((ISupportInitialize)(this.m_btnRemove)).BeginInit();
            ((ISupportInitialize)(this.m_btnEdit)).BeginInit();
            ((ISupportInitialize)(this.m_btnAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // nGrouper1
            // 
            this.nGrouper1.Controls.Add(this.tableLayoutPanel1);
            this.nGrouper1.Dock = DockStyle.Fill;
            this.nGrouper1.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nGrouper1.FooterItem.Text = "";
            this.nGrouper1.HeaderItem.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nGrouper1.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 10F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.nGrouper1.HeaderItem.Text = "Input Parameters";
            this.nGrouper1.HeaderStrokeInfo.Rounding = 5;
            this.nGrouper1.Location = new System.Drawing.Point(0, 0);
            this.nGrouper1.Name = "nGrouper1";
            this.nGrouper1.Size = new System.Drawing.Size(623, 432);
            this.nGrouper1.StrokeInfo.Rounding = 5;
            this.nGrouper1.TabIndex = 0;
            this.nGrouper1.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.5F));
            this.tableLayoutPanel1.Controls.Add(this.m_btnDown, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_btnUp, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_btnRemove, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_btnEdit, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_btnAdd, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_listview1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_TabControl, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 49F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(612, 397);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_btnDown
            // 
            this.m_btnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnDown.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_btnDown.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_btnDown.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnDown.FillInfo.GradientStyle = GradientStyle.Vertical;
            this.m_btnDown.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 10F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.m_btnDown.Item.TextOrientation = Nevron.UI.TextOrientation.Vertical;
            this.m_btnDown.Location = new System.Drawing.Point(48, 181);
            this.m_btnDown.Name = "m_btnDown";
            this.m_btnDown.Size = new System.Drawing.Size(40, 40);
            this.m_btnDown.StrokeInfo.Rounding = 30;
            this.m_btnDown.TabIndex = 1;
            this.m_btnDown.Text = " <";
            // 
            // m_btnUp
            // 
            this.m_btnUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnUp.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_btnUp.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_btnUp.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnUp.FillInfo.GradientStyle = GradientStyle.Vertical;
            this.m_btnUp.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 10F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.m_btnUp.Item.TextOrientation = Nevron.UI.TextOrientation.Vertical;
            this.m_btnUp.Location = new System.Drawing.Point(48, 135);
            this.m_btnUp.Name = "m_btnUp";
            this.m_btnUp.Size = new System.Drawing.Size(40, 40);
            this.m_btnUp.StrokeInfo.Rounding = 30;
            this.m_btnUp.TabIndex = 0;
            this.m_btnUp.Text = " >";
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_btnRemove.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnRemove.FillInfo.GradientStyle = GradientStyle.Vertical;
            this.m_btnRemove.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnRemove.Location = new System.Drawing.Point(522, 126);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new System.Drawing.Size(60, 30);
            this.m_btnRemove.StrokeInfo.Rounding = 2;
            this.m_btnRemove.TabIndex = 4;
            this.m_btnRemove.Text = " Remove";
            // 
            // m_btnEdit
            // 
            this.m_btnEdit.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_btnEdit.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnEdit.FillInfo.GradientStyle = GradientStyle.Vertical;
            this.m_btnEdit.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnEdit.Location = new System.Drawing.Point(522, 87);
            this.m_btnEdit.Name = "m_btnEdit";
            this.m_btnEdit.Size = new System.Drawing.Size(60, 30);
            this.m_btnEdit.StrokeInfo.Rounding = 2;
            this.m_btnEdit.TabIndex = 3;
            this.m_btnEdit.Text = " Edit ...";
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_btnAdd.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnAdd.FillInfo.GradientStyle = GradientStyle.Vertical;
            this.m_btnAdd.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnAdd.Location = new System.Drawing.Point(522, 48);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(60, 30);
            this.m_btnAdd.StrokeInfo.Rounding = 2;
            this.m_btnAdd.TabIndex = 2;
            this.m_btnAdd.Text = " Add ...";
            // 
            // m_listview1
            // 
            this.m_listview1.AlternateRowColorBackColor = System.Drawing.Color.Empty;
            this.m_listview1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.m_listview1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_listview1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_listview1.Location = new System.Drawing.Point(18, 48);
            this.m_listview1.Name = "m_listview1";
            this.m_listview1.Size = new System.Drawing.Size(70, 10);
            this.m_listview1.TabIndex = 5;
            this.m_listview1.UseCompatibleStateImageBehavior = false;
            this.m_listview1.Visible = false;
            // 
            // m_TabControl
            // 
            this.m_TabControl.Dock = DockStyle.Fill;
            this.m_TabControl.Location = new System.Drawing.Point(94, 22);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.Padding = new Padding(4, 24, 4, 4);
            this.tableLayoutPanel1.SetRowSpan(this.m_TabControl, 6);
            this.m_TabControl.Selectable = true;
            this.m_TabControl.SelectedIndex = -1;
            this.m_TabControl.Size = new System.Drawing.Size(422, 347);
            this.m_TabControl.TabIndex = 6;
            // 
            // cManagerInputEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.nGrouper1);
            this.Name = "cManagerInputEx";
            this.Size = new System.Drawing.Size(623, 432);
            ((ISupportInitialize)(this.nGrouper1)).EndInit();
            this.nGrouper1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_btnDown)).EndInit();
            ((ISupportInitialize)(this.m_btnUp)).EndInit();
            ((ISupportInitialize)(this.m_btnRemove)).EndInit();
            ((ISupportInitialize)(this.m_btnEdit)).EndInit();
            ((ISupportInitialize)(this.m_btnAdd)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
