namespace UxDto
{
    public class uxDtoLoop : uxDtoElement
    {
        /// <summary>
        /// Start, stop and step are kept as strings; nothing here parses them.
        /// </summary>
        public string Start { get; set; }
        public string Stop { get; set; }
        public string Increment { get; set; }
    }
}
