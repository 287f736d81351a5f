// Stand-in for the missing third-party UI suite: the modal question dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    [Flags]
    public enum TaskDialogButtons
    {
        Ok = 1,
        OK = Ok,
        Yes = 2,
        No = 4,
        Close = 32
    }

    /// <summary>
    /// Kept only: the dialog is centred over the active form, or on the screen without one.
    /// </summary>
    public enum TaskDialogDisplayPosition
    {
        CenterParent,
        ParentFormCenter
    }

    /// <summary>
    /// What Show() returns, as the standard dialog result numbers.
    /// </summary>
    public enum TaskDialogStandardResult
    {
        Yes = 6
    }

    public class NTaskDialogContent
    {
        /// <summary>
        /// The message; it may hold the rich label markup.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// A modal dialog with a message and the predefined buttons.
    /// </summary>
    public class NTaskDialog
    {
        public string Title { get; set; }
        public int PreferredWidth { get; set; }
        public NTaskDialogContent Content
        {
            get { return m_content; }
        }
        public TaskDialogButtons PredefinedButtons { get; set; }
        public TaskDialogDisplayPosition DisplayPosition { get; set; }

        /// <summary>
        /// Shows the dialog and returns the pressed button as a standard dialog result number:
        /// OK 1, Cancel 2 (closing the window), Yes 6, No 7, Close 8.
        /// </summary>
        public int Show()
        {
            using (Form form = new Form())
            {
                int width = PreferredWidth;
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

                // Right to left.
                int x = width - 12;
                int y = label.Bottom + 16;
                foreach (Tuple<TaskDialogButtons, string, DialogResult> b in new[] {
                    Tuple.Create(TaskDialogButtons.Close, "Close", DialogResult.Abort),
                    Tuple.Create(TaskDialogButtons.No, "No", DialogResult.No),
                    Tuple.Create(TaskDialogButtons.Yes, "Yes", DialogResult.Yes),
                    Tuple.Create(TaskDialogButtons.Ok, "OK", DialogResult.OK) })
                {
                    if ((PredefinedButtons & b.Item1) == 0) continue;
                    Button button = new Button();
                    button.Text = b.Item2;
                    button.DialogResult = b.Item3;
                    button.SetBounds(x - 80, y, 80, 25);
                    form.Controls.Add(button);
                    if (b.Item3 == DialogResult.Abort) form.CancelButton = button;
                    x -= 88;
                }
                form.ClientSize = new Size(width, y + 25 + 12);

                Form owner = Form.ActiveForm;
                form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                // Close has no dialog result of its own: it stands in as Abort.
                DialogResult result = form.ShowDialog(owner);
                return result == DialogResult.Abort ? 8 : (int)result;
            }
        }

        private NTaskDialogContent m_content = new NTaskDialogContent();
    }
}
