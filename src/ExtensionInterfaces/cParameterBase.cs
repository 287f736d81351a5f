using System.Windows.Forms;
using UxDto;

namespace ExtensionInterfaces
{
    // Base of every parameter editor in the function dialog, plug-ins included.
    public abstract class cParameterBase : UserControl
    {
        public abstract void CreateExtern();
        public abstract string EnumName { get; }
        public abstract bool IsPoint { get; set; }
        public abstract Control ValueTextBox { get; }
        public abstract void Save();
        /// <summary>
        /// ReadOnly can only be set, never read back.
        /// </summary>
        public abstract bool ReadOnly { set; }
        public abstract string PType { get; set; }
        public abstract string PDataType { get; set; }
        public abstract string PCategory { get; }
        public abstract string PName { get; set; }
        /// <summary>
        /// Values and defaults are strings whatever PDataType says.
        /// </summary>
        public abstract string PValue { get; set; }
        public abstract string PDefaultValue { get; set; }
        public abstract bool IsParm { get; }

        // The parameter a plug-in editor edits.
        public uxDtoVariable ExtensionData { get; set; }
    }
}
