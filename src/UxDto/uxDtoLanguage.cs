namespace UxDto
{
    public class uxDtoLanguage
    {
        public string Name { get; set; }
        public string Lang { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// DisplayOrder is 0 until set; the strings start null.
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
