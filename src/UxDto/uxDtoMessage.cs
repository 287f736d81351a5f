namespace UxDto
{
    public class uxDtoMessage
    {
        public string Type { get; set; }
        public int MessageId { get; set; }
        /// <summary>
        /// bEnabled is false and MessageId 0 until set.
        /// </summary>
        public bool bEnabled { get; set; }
        public string MessageData { get; set; }
        public string MessageString { get; set; }
        public string ElementGuid { get; set; }
    }
}
