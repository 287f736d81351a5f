using System.Collections.Generic;

namespace UxDto
{
    public class uxDtoOption
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Category { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// Value and DefaultValue stay text whatever DataType says; nothing here converts them.
        /// </summary>
        public string Value { get; set; }
        public string DefaultValue { get; set; }
        public string ToolTip { get; set; }
        public int DisplayOrder { get; set; }
        public string Lang { get; set; }
        public string Icon { get; set; }
        public string EnumType { get; set; }
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        public List<string> EnumList { get; set; } = new List<string>();
    }
}
