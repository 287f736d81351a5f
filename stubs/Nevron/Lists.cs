// Stand-in for the missing third-party UI suite: list items, the list box and the combo box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public class NListBoxItem
    {
        public NListBoxItem(string text)
            : this(-1, text)
        {
        }
        public NListBoxItem(int imageIndex, string text)
        {
            ImageIndex = imageIndex;
            Text = text;
        }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public int ImageIndex { get; }
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Items of an NListBox or NComboBox. A string added becomes an NListBoxItem with that text.
    /// </summary>
    public class NListBoxItemCollection : IEnumerable<NListBoxItem>
    {
        public int Add(object item)
        {
            NListBoxItem listItem = item as NListBoxItem ?? new NListBoxItem(item.ToString());
            m_items.Add(listItem);
            if (m_mirror != null) m_mirror.Add(listItem);
            Changed?.Invoke();
            return m_items.Count - 1;
        }
        public NListBoxItem this[int index]
        {
            get { return m_items[index]; }
        }
        public int Count
        {
            get { return m_items.Count; }
        }
        public void Clear()
        {
            m_items.Clear();
            if (m_mirror != null) m_mirror.Clear();
            Changed?.Invoke();
        }
        public IEnumerator<NListBoxItem> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        internal Action Changed;
        // The WinForms item list that shows these items, if any.
        internal IList m_mirror;
        private List<NListBoxItem> m_items = new List<NListBoxItem>();
    }

    public delegate void NListBoxItemCheckedEventHandler(object sender, EventArgs e);

    public enum CheckStyle
    {
        RadioButton = 1
    }

    /// <summary>
    /// A list box of NListBoxItems, each drawn with an optional check mark and an image from
    /// ImageList. Clicking a check mark toggles it and raises CheckedChanged.
    /// </summary>
    public class NListBox : ListBox
    {
        public NListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            m_items.m_mirror = base.Items;
        }

        public new NListBoxItemCollection Items
        {
            get { return m_items; }
        }
        public ImageList ImageList
        {
            get { return m_imageList; }
            set { m_imageList = value; Invalidate(); }
        }
        public bool CheckBoxes
        {
            get { return m_checkBoxes; }
            set { m_checkBoxes = value; Invalidate(); }
        }
        /// <summary>
        /// Kept only: check marks are drawn as radio buttons, the style the callers choose.
        /// </summary>
        public CheckStyle CheckStyle { get; set; }
        public Size ImageSize
        {
            get { return m_imageSize; }
            set { m_imageSize = value; Invalidate(); }
        }
        public event NListBoxItemCheckedEventHandler CheckedChanged;

        private Rectangle CheckRect(Rectangle bounds)
        {
            return new Rectangle(bounds.X + 3, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= m_items.Count) return;
            e.DrawBackground();
            NListBoxItem item = m_items[e.Index];
            Rectangle r = e.Bounds;
            if (m_checkBoxes)
            {
                Rectangle check = CheckRect(r);
                ControlPaint.DrawRadioButton(e.Graphics, check, item.Checked ? ButtonState.Checked : ButtonState.Normal);
                r = Rectangle.FromLTRB(check.Right + 1, r.Y, r.Right, r.Bottom);
            }
            Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            NPaint.DrawListItem(e.Graphics, item, m_imageList, m_imageSize, r, Font, color);
            e.DrawFocusRectangle();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int index = IndexFromPoint(e.Location);
            if (m_checkBoxes && e.Button == MouseButtons.Left && index >= 0 && index < m_items.Count &&
                CheckRect(GetItemRectangle(index)).Contains(e.Location))
            {
                NListBoxItem item = m_items[index];
                item.Checked = !item.Checked;
                Invalidate(GetItemRectangle(index));
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnMouseDown(e);
        }

        private NListBoxItemCollection m_items = new NListBoxItemCollection();
        private ImageList m_imageList;
        private bool m_checkBoxes;
        private Size m_imageSize = new Size(16, 16);
    }

    /// <summary>
    /// A combo box made of a box, a drop-down button and a pop-up list of NListBoxItems. It is not
    /// a WinForms ComboBox: an editable one (Editable = true) holds its EditControl, a TextBox, as
    /// a child control, and a fixed one draws the selected item's text itself.
    /// </summary>
    public class NComboBox : Control
    {
        private const int ButtonWidth = 17;

        public NComboBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            m_edit.BorderStyle = BorderStyle.None;
            m_edit.TextChanged += Edit_TextChanged;
            m_edit.KeyDown += Edit_KeyDown;
            m_items.Changed = Items_Changed;
            Size = new Size(121, 21);
        }

        public NListBoxItemCollection Items
        {
            get { return m_items; }
        }
        public NListProperties ListProperties
        {
            get { return m_listProperties; }
        }
        /// <summary>
        /// The text box of the combo; a child control only while Editable is true.
        /// </summary>
        public TextBox EditControl
        {
            get { return m_edit; }
        }
        public ImageList ImageList
        {
            get { return m_imageList; }
            set { m_imageList = value; Invalidate(); }
        }
        /// <summary>
        /// True lets the user type any text; false (the default) allows only the items. The
        /// callers set it to true only, as they build the combo.
        /// </summary>
        public bool Editable
        {
            get { return m_editable; }
            set
            {
                m_editable = value;
                Controls.Add(m_edit);
            }
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// -1 for no selection. An index outside the items also clears the selection. Selecting an
        /// item sets Text to the item's text; clearing it empties Text.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                if (value < -1 || value >= m_items.Count) value = -1;
                if (value == m_selectedIndex) return;
                m_selectedIndex = value;
                m_edit.Text = value >= 0 ? m_items[value].Text : "";
                Invalidate();
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }
        public object SelectedItem
        {
            get { return m_selectedIndex >= 0 ? m_items[m_selectedIndex] : null; }
        }

        /// <summary>
        /// The shown text. On a fixed combo, setting it selects the item with that text and is
        /// ignored when there is none ("" clears the selection).
        /// </summary>
        public override string Text
        {
            get { return m_edit.Text; }
            set
            {
                if (!m_editable)
                {
                    int index = FindStringExact(value);
                    if (index >= 0 || string.IsNullOrEmpty(value)) SelectedIndex = index;
                    return;
                }
                m_edit.Text = value;
            }
        }

        /// <summary>
        /// Index of the first item whose text starts with text, ignoring case, or -1.
        /// </summary>
        public int FindString(string text)
        {
            if (text == null) return -1;
            for (int i = 0; i < m_items.Count; i++)
                if (m_items[i].Text != null && m_items[i].Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }

        /// <summary>
        /// Index of the first item whose text equals text, ignoring case, or -1.
        /// </summary>
        public int FindStringExact(string text)
        {
            for (int i = 0; i < m_items.Count; i++)
                if (string.Equals(m_items[i].Text, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }

        /// <summary>
        /// Adds one item per name of the enum, in declaration order.
        /// </summary>
        public void FillFromEnum(Type enumType)
        {
            foreach (string name in Enum.GetNames(enumType))
                m_items.Add(name);
        }

        public void SetItemsAsAutoCompleteSource()
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            foreach (NListBoxItem item in m_items)
                source.Add(item.Text);
            m_edit.AutoCompleteCustomSource = source;
            m_edit.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        private void Items_Changed()
        {
            if (m_items.Count == 0) m_selectedIndex = -1;
            Invalidate();
        }

        private void Edit_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            HandleKey(e);
        }

        private Rectangle ButtonRect
        {
            get { return new Rectangle(Width - ButtonWidth - 1, 1, ButtonWidth, Math.Max(1, Height - 2)); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            m_edit.SetBounds(3, Math.Max(1, (Height - m_edit.Height) / 2), Math.Max(1, Width - ButtonWidth - 6), m_edit.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Enabled ? BackColor : SystemColors.Control);
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            ControlPaint.DrawComboButton(g, ButtonRect, !Enabled ? ButtonState.Inactive : m_dropped ? ButtonState.Pushed : ButtonState.Normal);
            if (m_editable) return;
            Rectangle r = Rectangle.FromLTRB(2, 2, ButtonRect.Left - 1, Height - 2);
            bool focused = Focused && !m_dropped;
            if (focused) g.FillRectangle(SystemBrushes.Highlight, r);
            if (m_selectedIndex < 0) return;
            Color color = !Enabled ? SystemColors.GrayText : focused ? SystemColors.HighlightText : ForeColor;
            NPaint.DrawListItem(g, m_items[m_selectedIndex], m_imageList, new Size(16, 16), r, Font, color);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (m_editable) m_edit.Focus();
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            if (!m_editable || ButtonRect.Contains(e.Location)) ToggleDropDown();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            HandleKey(e);
        }

        /// <summary>
        /// F4 or Alt+Down opens the list; Up and Down step through the items.
        /// </summary>
        private void HandleKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.KeyCode == Keys.Down && e.Alt))
            {
                ToggleDropDown();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down && m_items.Count > 0)
            {
                SelectedIndex = Math.Min(m_selectedIndex + 1, m_items.Count - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up && m_items.Count > 0)
            {
                SelectedIndex = Math.Max(m_selectedIndex - 1, 0);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The pop-up list is a separate window, not a child control of the combo.
        /// </summary>
        private void ToggleDropDown()
        {
            if (m_dropped)
            {
                m_dropDown.Close();
                return;
            }
            if (m_items.Count == 0) return;
            if (m_dropDown == null)
            {
                m_list = new NListBox();
                m_list.BorderStyle = BorderStyle.FixedSingle;
                m_list.IntegralHeight = false;
                m_list.MouseClick += List_MouseClick;
                m_list.KeyDown += List_KeyDown;
                m_host = new ToolStripControlHost(m_list);
                m_host.Margin = Padding.Empty;
                m_host.Padding = Padding.Empty;
                m_host.AutoSize = false;
                m_host.ControlAlign = ContentAlignment.TopLeft;
                m_dropDown = new ToolStripDropDown();
                m_dropDown.Padding = Padding.Empty;
                m_dropDown.Items.Add(m_host);
                m_dropDown.Closed += DropDown_Closed;
            }
            m_list.Font = Font;
            m_list.ImageList = m_imageList;
            m_list.ItemHeight = Math.Max(Font.Height + 2, m_imageList != null ? 18 : 0);
            m_list.Items.Clear();
            foreach (NListBoxItem item in m_items)
                m_list.Items.Add(item);
            m_list.SelectedIndex = m_selectedIndex;
            Size size = new Size(Math.Max(Width, 60), m_list.ItemHeight * Math.Min(m_items.Count, 12) + 2);
            m_list.Size = size;
            m_host.Size = size;
            m_dropped = true;
            Invalidate();
            m_dropDown.Show(this, new Point(0, Height));
            m_list.Focus();
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            m_dropped = false;
            Invalidate();
        }

        private void List_MouseClick(object sender, MouseEventArgs e)
        {
            int index = m_list.IndexFromPoint(e.Location);
            if (index < 0) return;
            m_dropDown.Close();
            SelectedIndex = index;
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_list.SelectedIndex >= 0)
            {
                int index = m_list.SelectedIndex;
                m_dropDown.Close();
                SelectedIndex = index;
            }
            else if (e.KeyCode == Keys.Escape)
                m_dropDown.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_dropDown != null) m_dropDown.Dispose();
                if (!m_editable) m_edit.Dispose();
            }
            base.Dispose(disposing);
        }

        private TextBox m_edit = new TextBox();
        private NListBoxItemCollection m_items = new NListBoxItemCollection();
        private NListProperties m_listProperties = new NListProperties();
        private ImageList m_imageList;
        private int m_selectedIndex = -1;
        private bool m_editable;
        private bool m_dropped;
        private ToolStripDropDown m_dropDown;
        private ToolStripControlHost m_host;
        private NListBox m_list;
    }
}
