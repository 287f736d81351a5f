namespace UxDto
{
    public class uxDtoNVP
    {
        /// <summary>
        /// Nothing here keeps Name unique within an element's NVPs.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
        public string ElementGuid { get; set; }
    }
}
