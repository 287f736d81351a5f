namespace UxDto
{
    public class uxDtoHowTo
    {
        /// <summary>
        /// All members are strings that start null; Image and Link are plain text.
        /// </summary>
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public string Image { get; set; }
        public string Tag { get; set; }
        public string Link { get; set; }
    }
}
