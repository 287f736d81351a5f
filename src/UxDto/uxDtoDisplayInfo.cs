namespace UxDto
{
    // Place of a function in a tree menu, one per segment of the menu path.
    public class uxDtoDisplayInfo
    {
        public int DisplayOrder { get; set; }
        public string ElementGuid { get; set; }
        public string TreeviewMenuPath { get; set; }
        public string TreeviewName { get; set; }
        public int IconIndexMedium { get; set; }
    }
}
