using System.Windows.Forms;

namespace UI.Forms
{
    /// <summary>
    /// Field validation modes; no behaviour is attached to them here.
    /// </summary>
    public enum ValidationException
    {
        NONE,
        IGNORE,
        EMPTY_ONLY,
        FORWARD
    }
}
