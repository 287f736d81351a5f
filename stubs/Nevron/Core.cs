// Stand-in for the missing third-party UI suite: graphics and theme types, and the namespaces the callers import.
using System.Drawing;

namespace Nevron.GraphicsCore
{
    [System.Flags]
    public enum FontStyleEx
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }

    public struct NSize
    {
        public NSize(int width, int height)
        {
            m_size = new Size(width, height);
        }
        internal Size m_size;
    }

    public struct NArgbColor
    {
        public NArgbColor(byte a, byte r, byte g, byte b)
        {
            m_color = Color.FromArgb(a, r, g, b);
        }
        internal Color m_color;
    }

    /// <summary>
    /// A solid colour used to fill text.
    /// </summary>
    public class NColorFillStyle
    {
        public NColorFillStyle(NArgbColor color)
        {
            m_color = color.m_color;
        }
        internal Color m_color;
    }
}

namespace Nevron.UI
{
    public enum ImageTextRelation
    {
        ImageBeforeText
    }

    /// <summary>
    /// The default, 0, is horizontal.
    /// </summary>
    public enum TextOrientation
    {
        Vertical = 1
    }

    /// <summary>
    /// The font of a header, footer or label item.
    /// </summary>
    public class NThemeFontInfo
    {
        public NThemeFontInfo(string family, float size, Nevron.GraphicsCore.FontStyleEx style)
        {
            m_font = new Font(family, size, (FontStyle)style);
        }
        internal Font Font
        {
            get { return m_font; }
        }
        private Font m_font;
    }

    /// <summary>
    /// Text style of an item: its font and text colour. Null values mean the owner's Font and
    /// ForeColor.
    /// </summary>
    public class NItemStyle
    {
        public NThemeFontInfo FontInfo
        {
            get { return m_fontInfo; }
            set { m_fontInfo = value; Changed?.Invoke(); }
        }
        public Nevron.GraphicsCore.NColorFillStyle TextFillStyle
        {
            get { return m_textFillStyle; }
            set { m_textFillStyle = value; Changed?.Invoke(); }
        }
        internal System.Action Changed;
        private NThemeFontInfo m_fontInfo;
        private Nevron.GraphicsCore.NColorFillStyle m_textFillStyle;
    }
}

// Namespaces that the callers import but use no type from. A namespace of a referenced assembly
// exists only if it holds a type.
namespace Nevron.Drawing { internal class NamespaceMarker { } }
namespace Nevron.Presentation { internal class NamespaceMarker { } }
namespace Nevron.Dom { internal class NamespaceMarker { } }
namespace Nevron.Syntax { internal class NamespaceMarker { } }
namespace Nevron.FileDialog { internal class NamespaceMarker { } }
namespace Nevron.UI.Tab { internal class NamespaceMarker { } }
namespace Nevron.UI.Paginator { internal class NamespaceMarker { } }
namespace Nevron.UI.SyntaxBox { internal class NamespaceMarker { } }
namespace Nevron.UI.StyleSheet { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.Layout { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.Toolbar { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.TreeDataControl { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.Decoration { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.TreeViewControl { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.TreeViewControl.Binding { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.Tray { internal class NamespaceMarker { } }
namespace Nevron.UI.WinForm.MenuBar { internal class NamespaceMarker { } }
