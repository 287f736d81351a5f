using System.Drawing;
using Nevron.UI.WinForm.Controls;
using PlatformInterface;
using ShellInterface;
using UI.Controls;
using UI.Dialogs;

namespace UI.Controls
{
    /// <summary>
    /// Round "?" help button. The input manager reuses it, without SetPreferences, as its round
    /// arrow buttons.
    /// </summary>
    public class cButtonQ : cButtonRound
    {
        public cButtonQ()
            : base()
        {
            Item.ContentAlign = ContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Applies the round look. The caption set by the designer is kept.
        /// </summary>
        public void SetPreferences()
        {
            DialogButtonStyle.Apply(this, 30);
        }
    }

    /// <summary>
    /// "&gt;&gt; / &lt;&lt; Details" toggle. The services are kept only to translate the caption.
    /// </summary>
    public class cButtonDetails : cButtonRound
    {
        private IPlatformService m_platformService;

        public cButtonDetails(IShellService shellService, IPlatformService platformService)
            : base()
        {
            m_platformService = platformService;
            Item.ContentAlign = ContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Keeps the caption the owner has just translated.
        /// </summary>
        public void SetPreferences()
        {
            DialogButtonStyle.Apply(this, 2);
        }
        /// <summary>
        /// Called when the details have just been hidden: the caption offers to show them.
        /// </summary>
        public void More()
        {
            Text = ">> " + _T("Details");
        }
        /// <summary>
        /// Called when the details have just been shown: the caption offers to hide them.
        /// </summary>
        public void Less()
        {
            Text = "<< " + _T("Details");
        }
        private string _T(string text)
        {
            return m_platformService._T(text);
        }
    }

    /// <summary>
    /// Cancel/OK dismiss button. Its inner Button is the form's CancelButton.
    /// </summary>
    public class cButtonCancel : cButtonRound
    {
        public cButtonCancel()
            : base()
        {
            Item.ContentAlign = ContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// The caption is left to the owner, which switches it between "Cancel" and "OK".
        /// </summary>
        public void SetPreferences()
        {
            DialogButtonStyle.Apply(this, 3);
        }
    }
}

namespace UI.Dialogs
{
    /// <summary>
    /// The look shared by the round dialog buttons (their constructors centre the caption): the
    /// AliceBlue gradient of cButtonRound, with a rounding of their own.
    /// </summary>
    internal static class DialogButtonStyle
    {
        internal static void Apply(cButtonRound button, int rounding)
        {
            button.StrokeInfo.Rounding = rounding;
            button.FillInfo.FillStyle = FillStyle.Gradient;
            button.FillInfo.GradientStyle = GradientStyle.ToBottom;
            button.FillInfo.Gradient2 = Color.AliceBlue;
        }
    }
}
