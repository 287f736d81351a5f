using Nevron.UI.WinForm.Controls;

namespace UI.Forms
{
  public class form_TaskDialog : NTaskDialog
  {
    public form_TaskDialog( string title, string message, int width=400, TaskDialogButtons[] buttons=null )
    {
      DisplayPosition = TaskDialogDisplayPosition.ParentFormCenter;
      PreferredWidth = width;
      Title = title;
      Content.Text = message + "<br></br><br></br>";

      // The flags are OR-ed, so duplicates are harmless. An empty array adds none, while null
      // gives Close and Ok.
      if (buttons != null)
      {
        foreach (TaskDialogButtons button in buttons)
        {
          PredefinedButtons |= button;
        }
      }
      else
      {
        PredefinedButtons = TaskDialogButtons.Close | TaskDialogButtons.Ok;
      }
    }
  }
}
