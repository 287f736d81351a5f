// Stand-in for the missing third-party UI suite: the modal question dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    [Flags]
    public enum TaskDialogButtons
    {
        None = 0,
        Ok = 1,
        OK = Ok,
        Yes = 2,
        No = 4,
        Cancel = 8,
        Close = 32
    }

    public enum TaskDialogDisplayPosition
    {
        CenterScreen,
        CenterParent,
        ParentFormCenter
    }

    /// <summary>
    /// What Show() returns, as the standard dialog result numbers.
    /// </summary>
    public enum TaskDialogStandardResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
        Close = 8
    }

    public class NTaskDialogContent
    {
        /// <summary>
        /// The message; it may hold the rich label markup.
        /// </summary>
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// A modal dialog with a message and the predefined buttons (OK when none is given).
    /// </summary>
    public class NTaskDialog
    {
        public string Title { get; set; } = "";
        public int PreferredWidth { get; set; } = 400;
        public NTaskDialogContent Content
        {
            get { return m_content; }
        }
        public TaskDialogButtons PredefinedButtons { get; set; }
        public TaskDialogDisplayPosition DisplayPosition { get; set; }

        /// <summary>
        /// Shows the dialog and returns the pressed button as a TaskDialogStandardResult number,
        /// e.g. 6 for Yes; closing the window returns Cancel (2).
        /// </summary>
        public int Show()
        {
            int result = (int)TaskDialogStandardResult.Cancel;
            using (Form form = new Form())
            {
                int width = Math.Max(PreferredWidth, 200);
                form.Text = Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                string text = NPaint.PlainText(m_content.Text).TrimEnd();
                Size textSize = TextRenderer.MeasureText(text, form.Font, new Size(width - 32, 0), TextFormatFlags.WordBreak);
                Label label = new Label();
                label.Text = text;
                label.UseMnemonic = false;
                label.SetBounds(16, 16, width - 32, textSize.Height + 4);
                form.Controls.Add(label);

                TaskDialogButtons buttons = PredefinedButtons == TaskDialogButtons.None ? TaskDialogButtons.Ok : PredefinedButtons;
                int x = width - 12;
                int y = label.Bottom + 16;
                foreach (TaskDialogButtons flag in new[] { TaskDialogButtons.Close, TaskDialogButtons.Cancel,
                    TaskDialogButtons.No, TaskDialogButtons.Yes, TaskDialogButtons.Ok })
                {
                    if ((buttons & flag) == 0) continue;
                    TaskDialogStandardResult value = flag == TaskDialogButtons.Ok ? TaskDialogStandardResult.Ok :
                        (TaskDialogStandardResult)Enum.Parse(typeof(TaskDialogStandardResult), flag.ToString());
                    Button button = new Button();
                    button.Text = value == TaskDialogStandardResult.Ok ? "OK" : value.ToString();
                    button.SetBounds(x - 80, y, 80, 25);
                    button.Click += (s, e) => { result = (int)value; form.DialogResult = DialogResult.OK; };
                    form.Controls.Add(button);
                    if (value == TaskDialogStandardResult.Cancel || (value == TaskDialogStandardResult.Close && form.CancelButton == null))
                        form.CancelButton = button;
                    x -= 88;
                }
                form.ClientSize = new Size(width, y + 25 + 12);

                Form owner = Form.ActiveForm;
                form.StartPosition = owner != null && DisplayPosition != TaskDialogDisplayPosition.CenterScreen ?
                    FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                form.ShowDialog(owner);
            }
            return result;
        }

        private NTaskDialogContent m_content = new NTaskDialogContent();
    }
}
