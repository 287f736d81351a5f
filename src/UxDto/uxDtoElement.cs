using System.Collections.Generic;

namespace UxDto
{
    public class uxDtoElement
    {
        /// <summary>
        /// Type stays null with this constructor.
        /// </summary>
        public uxDtoElement() { }
        public uxDtoElement(string type) { Type = type; }

        public string Name { get; set; }
        public string Type { get; set; }
        public string HelpTopic { get; set; }
        public string Comment { get; set; }
        public string ToolTip { get; set; }
        public string ElementGuid { get; set; }
        public string SystemGuid { get; set; }
        public bool bReadOnly { get; set; }
        /// <summary>
        /// The lists start empty, not null, so callers can add without checks; a setter can still
        /// put null.
        /// </summary>
        public List<uxDtoNVP> NVPs { get; set; } = new List<uxDtoNVP>();
        public List<uxDtoCondition> Conditions { get; set; } = new List<uxDtoCondition>();
        public List<uxDtoMessage> Messages { get; set; } = new List<uxDtoMessage>();
        public List<uxDtoDisplayInfo> DisplayInfoes { get; set; } = new List<uxDtoDisplayInfo>();
    }
}
