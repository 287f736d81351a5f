namespace UxDto
{
    public class uxDtoWelcomeIcon
    {
        /// <summary>
        /// All members are strings and start null; Position and SystemType are not parsed here.
        /// </summary>
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string IconType { get; set; }
        public string IconText { get; set; }
        public string Image { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipText { get; set; }
        public string Position { get; set; }
        public string SystemType { get; set; }
        public string ElementGuid { get; set; }
    }
}
