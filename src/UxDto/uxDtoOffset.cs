namespace UxDto
{
    public class uxDtoOffset
    {
        public string ElementGuid { get; set; }
        /// <summary>
        /// bOffsetEnabled is false until set; OffsetValue stays text, unparsed.
        /// </summary>
        public bool bOffsetEnabled { get; set; }
        public string Action { get; set; }
        public string Point { get; set; }
        public string OffsetValue { get; set; }
    }
}
