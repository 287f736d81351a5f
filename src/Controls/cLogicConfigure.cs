using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PlatformEnum;
using UI.Forms;
using Nevron.UI.WinForm.Controls;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Panel that edits a rule as one row per condition in a single-column table. Every row except
    /// the last ends in a connector, and the last row ends in THEN.
    /// </summary>
    public class cLogicConfigure : cChangeEventBase, IControlConfiguration
    {
        private uxDtoElement m_logic;
        /// <summary>
        /// Each key is a condition row control and each value is the condition it was built from.
        /// Hashtable enumeration order is not insertion order, so anything that saves or reports in
        /// order must sort by ConditionOrder.
        /// </summary>
        private Hashtable m_logictable;
        private int m_lastcount;
        private bool m_removed_condition;
        private bool m_enableparenthesis = true;
        /// <summary>
        /// The designer creates the table with RowCount = 1, so the first AddCondition fills that
        /// row instead of growing the table.
        /// </summary>
        private bool m_firsttime = true;

        private form_ConfigureLogic m_parent;
        /// <summary>
        /// Height reserved per row for the scroll area. For example, 3 rows give 194 * 3 + 200 =
        /// 782.
        /// </summary>
        private int m_height = 194;
        private string m_command = string.Empty;
        public cLogicConfigure(form_ConfigureLogic parent, uxDtoElement logic)
        {
            InitializeComponent();
            this.AutoScroll = true;
            m_table.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            m_logic = logic;
            m_parent = parent;
            m_logictable = new Hashtable();
            LoadLogic();
            SetLastValues();
            m_table.Resize += new EventHandler(m_table_Resize);
        }

        /// <summary>
        /// Applies to rows that already exist and, through m_enableparenthesis, to rows built
        /// later.
        /// </summary>
        public bool EnableParenthesis
        {
            set
            {
                m_enableparenthesis = value;
                if (m_logictable != null)
                {
                    foreach(DictionaryEntry obj in m_logictable)
                    {
                        ((obj.Key as cLogicCondition)).EnableParenthesis = value;
                    }
                }
            }
        }

        /// <summary>
        /// Becomes true once any remove runs, even one that removed nothing. Nothing in this class
        /// clears it, and SetLastValues leaves it alone.
        /// </summary>
        public bool RemovedLogic
        {
            get
            {
                return m_removed_condition;

            }
        }
        /// <summary>
        /// Keeps both the table and the panel scrolled to the bottom after any resize, so a newly
        /// added last row stays in view.
        /// </summary>
        private void m_table_Resize(object sender, EventArgs e)
        {
            m_table.VerticalScroll.Value = m_table.VerticalScroll.Maximum;
            this.VerticalScroll.Value = this.VerticalScroll.Maximum;
        }

        private cLogicCondition AddCondition(uxDtoCondition lineoflogic, int index)
        {
            //suspend layout until completely loaded
            this.SuspendLayout();
            int i = index; 
                      
            // After the first call, each call grows RowCount and inserts an AutoSize row style at
            // the target index.
            if (m_firsttime)
            {
                m_firsttime = false;
            }
            else
            {
                m_table.RowCount += 1;
                m_table.RowStyles.Insert(i, new RowStyle(SizeType.AutoSize));
                // The rows from the target index on move down by one, the mirror of
                // RemoveConditon, so the new row goes in between.
                for (int row = m_table.RowCount - 2; row >= i; row--)
                {
                    Control conditon = m_table.GetControlFromPosition(0, row);
                    if (conditon != null)
                    {
                        m_table.SetRow(conditon, row + 1);
                    }
                }
            }

            //add a new condition
            cLogicCondition cond = BuildCondition(lineoflogic, i);
            m_parent.AddValidatorException(cond.LeftOperand, ValidationException.EMPTY_ONLY);
            m_parent.AddValidatorException(cond.RightOperand, ValidationException.EMPTY_ONLY);
            m_table.Controls.Add(cond, 0, i);
            
            //change THEN to AND on every condition but the last
            for (int index1 = 0; index1 < m_table.RowCount; index1++)
            {
                cLogicCondition control = m_table.GetControlFromPosition(0, index1) as cLogicCondition;
                control.SetName(index1);
                if (index1 < m_table.RowCount - 1)
                {
                    if (control.Next.Text == LogicNext.THEN.ToString())
                    {
                        int newIndex = control.Next.FindStringExact(LogicNext.AND.ToString());
                        if (newIndex >= 0)
                        {
                            control.Next.SelectedIndex = newIndex;
                        }

                    }
                }

            }
          
            var RowCount = m_table.RowCount;
            this.AutoScrollMinSize = new Size(25, m_height * RowCount + 200);

            //restart layout
            this.ResumeLayout();
            // Hashtable.Add throws on a duplicate key, so the same control is never registered
            // twice.
            if (!m_logictable.Contains(cond))
            {
                m_logictable.Add(cond, lineoflogic);
            }
            return cond;
        }

        /// <summary>
        /// An index outside 0..RowCount-1 leaves the table untouched, but the removed flag is still
        /// set.
        /// </summary>
        private void RemoveConditon(cLogicCondition uxcond, int index)
        {
            this.SuspendLayout();
            if (index < m_table.RowCount && index >= 0)
            {
                m_table.RowCount -= 1;
                m_table.RowStyles.RemoveAt(index);
                m_table.Controls.Remove(uxcond);
                // These must mirror the handlers attached in BuildCondition. Removing with a new
                // delegate works because delegates compare equal by target and method.
                uxcond.AddButton.Click -= new EventHandler(AddButton_Click);
                uxcond.AddButton.CommandClick -= new CommandEventHandler(AddButton_CommandClick);
                uxcond.AddButton.MouseClick -= new MouseEventHandler(AddButton_MouseClick);

                uxcond.Next.SelectedIndexChanged -= new EventHandler(SelectedIndexChanged);
                uxcond.Operator.SelectedIndexChanged -= new EventHandler(SelectedIndexChanged);
                uxcond.LeftOperand.TextChanged -= new EventHandler(Operand_TextChanged);
                uxcond.RightOperand.TextChanged -= new EventHandler(Operand_TextChanged);
                uxcond.OpenP.Click -= new EventHandler(P_Click);
                uxcond.CloseP.Click -= new EventHandler(P_Click);
                
                // RowCount has already been decremented, so the old last row now sits at index
                // RowCount. The bound goes one past it so every row below the removed one moves up
                // by one.
                for (int i = index; i <= m_table.RowCount + 1; i++)
                {
                    cLogicCondition conditon = m_table.GetControlFromPosition(0, i) as cLogicCondition;
                    if (conditon != null)
                    {
                        m_table.Controls.Remove(conditon);
                        m_table.Controls.Add(conditon, 0, i - 1);
                    }

                }

                for (int index1 = 0; index1 < m_table.RowCount; index1++)
                {
                    cLogicCondition control = m_table.GetControlFromPosition(0, index1) as cLogicCondition;
                    if (control != null)
                    {
                        control.SetName(index1);
                    }
                    // The new last row is forced back to THEN in case the removed row was the one
                    // that ended the rule.
                    if (index1 == m_table.RowCount - 1)
                    {
                        if (control.Next.Text != LogicNext.THEN.ToString())
                        {
                            int newIndex = control.Next.FindStringExact(LogicNext.THEN.ToString());
                            if (newIndex >= 0)
                            {
                                control.Next.SelectedIndex = newIndex;
                            }

                        }
                    }

                }
                var RowCount = m_table.RowCount;
                this.AutoScrollMinSize = new Size(25, m_height * RowCount + 200);
                if (m_logictable.Contains(uxcond))
                {
                    m_logictable.Remove(uxcond);
                }
                uxcond.Dispose();
            }
            //restart layout
            this.ResumeLayout();
            m_removed_condition = true;
        }
        /// <summary>
        /// A null condition produces a row for a fresh, empty condition. Every handler attached
        /// here has to be detached in RemoveConditon.
        /// </summary>
        private cLogicCondition BuildCondition(uxDtoCondition lineoflogic, int index)
        {
            if (lineoflogic == null)
            {
                lineoflogic = new uxDtoCondition();
            }
            cLogicCondition condition = new cLogicCondition(lineoflogic, m_parent, m_logic, index);

            condition.Dock = DockStyle.Fill;
            condition.AddButton.Click+= new EventHandler(AddButton_Click);
            condition.AddButton.CommandClick += new CommandEventHandler(AddButton_CommandClick);
            condition.AddButton.MouseClick += new MouseEventHandler(AddButton_MouseClick);

            condition.Next.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            condition.Operator.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            condition.LeftOperand.TextChanged += new EventHandler(Operand_TextChanged);
            condition.RightOperand.TextChanged += new EventHandler(Operand_TextChanged);
            condition.OpenP.Click += new EventHandler(P_Click);
            condition.CloseP.Click += new EventHandler(P_Click);

            condition.EnableParenthesis = m_enableparenthesis;
            return condition;
        }

        private void P_Click(object sender, EventArgs e)
        {
            EchoChange(sender, AnyChanges());
        }

        private void Operand_TextChanged(object sender, EventArgs e)
        {
            EchoChange(sender, AnyChanges());
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            EchoChange(sender, AnyChanges());
        }

        /// <summary>
        /// With reset, each row writes into a new condition object. Without reset, each row writes
        /// into its own LineOfLogic and that same object is stored. Either way the list is sorted
        /// by ConditionOrder because Hashtable order is arbitrary. SetLastValues then makes the
        /// saved state the new baseline for AnyChanges.
        /// </summary>
        public void SaveLogic(uxDtoElement logic, bool reset)
        {
            logic.Name = this.m_parent.ValueText;
            if (reset)
            {
                logic.Conditions.Clear();
                foreach (DictionaryEntry entry in m_logictable)
                {
                    uxDtoCondition cond = new uxDtoCondition();
                    ((entry.Key as cLogicCondition)).SaveCondition(cond);

                    logic.Conditions.Add(cond);
                }
                logic.Conditions = logic.Conditions.OrderBy(c => c.ConditionOrder).ToList();
            }
            else 
            {
                logic.Conditions.Clear();
                foreach (DictionaryEntry entry in m_logictable)
                {
                    var cond = (entry.Key as cLogicCondition);
                    cond.SaveCondition();

                    logic.Conditions.Add(cond.LineOfLogic);
                }
                logic.Conditions = logic.Conditions.OrderBy(c => c.ConditionOrder).ToList();
            }
           
            SetLastValues();
        }
        public string _T(string text)
        {
            return m_parent.PlatformService._T(text);
        }
        /// <summary>
        /// Click and CommandClick set m_command first. A button without an arrow always means Add,
        /// and an empty command also counts as Add. Commands are compared with translated labels
        /// from _T.
        /// </summary>
        private void AddButton_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is NOptionButton && !(sender as NOptionButton).ShowArrow)
            {
                m_command = (_T("Add"));
            }
            
            if (m_command == _T("Add") || m_command == string.Empty)
            {
                // Only acts when focus is on a condition row. The new row goes directly after the
                // focused one.
                if (this.ActiveControl is cLogicCondition)
                {
                    cLogicCondition cond = this.ActiveControl as cLogicCondition;
                    AddCondition(null, cond.Index + 1);
                }
            }
            else if (m_command == _T("Remove"))
            {
                if (this.ActiveControl is cLogicCondition)
                {
                    cLogicCondition cond = this.ActiveControl as cLogicCondition;
                    RemoveConditon(cond, cond.Index);
                }
            }

            // The change is reported even when the command did nothing.
            EchoChange(sender, AnyChanges());
        }
        private void AddButton_CommandClick(object sender, CommandEventArgs e)
        {
            if (sender is NOptionButton)
            {
                m_command = e.Command.ToString();
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
        
            m_command = (_T("Add"));
        }

        /// <summary>
        /// An element with no conditions still gets one blank row. Otherwise the rows are appended
        /// in ConditionOrder, and the sorted list replaces m_logic.Conditions.
        /// </summary>
        public void LoadLogic()
        {
            if (m_logic.Conditions.Count == 0)
            {
                AddCondition(null, m_logictable.Count);
            }
            else
            {
                m_logic.Conditions = m_logic.Conditions.OrderBy(c => c.ConditionOrder).ToList();
                foreach (uxDtoCondition condition in m_logic.Conditions)
                    AddCondition(condition, m_logictable.Count);
            }
        }

        /// <summary>
        /// The last row always keeps Add enabled. The value only affects the rows above it.
        /// </summary>
        private bool EnabledAdd
        {

            set
            {
                int count = m_table.RowCount;

                for (int i = 0; i < count; i++)
                {
                    Control ctl = m_table.GetControlFromPosition(0, i);
                    if (ctl is cLogicCondition)
                    {
                        cLogicCondition condition = ctl as cLogicCondition;
                        if (i == count - 1)
                        {
                            condition.EnableAdd = true;
                        }
                        else
                        {
                            condition.EnableAdd = value;
                        }
                    }
                }
            }
        }

        public void UpdateForm(string name)
        {
            foreach (DictionaryEntry pair in m_logictable)
            {
                (pair.Key as cLogicCondition).UpdateForm(name);
            }
        }

        /// <summary>
        /// One Title per row in table order, each followed by a newline. With no rows the result is
        /// an empty string.
        /// </summary>
        public string ToolTipFromForm
        {
            get {
                
                string resolutions = string.Empty;
                for (int i = 0; i < m_table.RowCount; i++)
                {
                    Control ctl = m_table.GetControlFromPosition(0, i);
                    if (ctl is cLogicCondition)
                    {
                        cLogicCondition condition = ctl as cLogicCondition;
                        resolutions = resolutions + condition.Title +"\n";
                    }
                }
                return resolutions; 
            }
        }

        #region IControlConfiguration
     
        /// <summary>
        /// True if any row is dirty or if the row count differs from the count recorded at the last
        /// SetLastValues.
        /// </summary>
        public override bool AnyChanges()
        {
            foreach (DictionaryEntry entry in m_logictable)
            {
                if ((entry.Key as cLogicCondition).Dirty)
                {
                    return true;
                }
            }
            if (m_lastcount != m_logictable.Count)
            {
                return true;
            }
            return false;
        }

        public override void SetLastValues()
        {
            foreach (DictionaryEntry entry in m_logictable)
            {
                ((entry.Key as cLogicCondition)).SetLastValues();
            }
            m_lastcount = m_logictable.Count;
        }

        /// <summary>
        /// Sorts the element's stored list in place and returns a copy. Rows not yet saved are not
        /// included.
        /// </summary>
        public List<uxDtoCondition> Conditions
        {
            get 
            { 
                m_logic.Conditions = m_logic.Conditions.OrderBy(c => c.ConditionOrder).ToList();
                return m_logic.Conditions.ToList();
             }

        }

        public int DisplayOrder
        {
            get { return 10; }
        }

        public bool ReadOnly
        {
            set
            {
            }
        }

        /// <summary>
        /// actions to save the inherited elements of this controls.
        /// </summary>
        /// <returns>return true for saving success, else false</returns>
        public bool Save()
        {
            return true;
        }

        public void UpdateControl()
        {
        }

        public bool IsValid
        {
            get { return true; }
        }

        public string Title { get; set; }

        #endregion IControlConfiguration

        #region Forms Designer
    
        private IContainer components = null;

        TableLayoutPanel m_table;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_table = new System.Windows.Forms.TableLayoutPanel();
        
            this.SuspendLayout();
            // 
            // m_table
            // 
            this.m_table.AutoScroll = true;
            this.m_table.AutoSize = true;
            this.m_table.ColumnCount = 1;
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_table.Location = new System.Drawing.Point(0, 0);
            this.m_table.Name = "m_table";
            this.m_table.RowCount = 1;
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_table.Size = new System.Drawing.Size(737, 255);
            this.m_table.TabIndex = 0;
            // 
            // cConfigureLogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_table);
            this.Name = "cConfigureLogic";
            this.Size = new System.Drawing.Size(737, 255);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Form designer
    }
}
