namespace UxDto
{
    public class uxDtoChooseItem
    {
        /// <summary>
        /// All members are strings and start null; Guid is text, not System.Guid.
        /// </summary>
        public string Name { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Tooltip { get; set; }
        public string Guid { get; set; }
        public string ListName { get; set; }
    }
}
