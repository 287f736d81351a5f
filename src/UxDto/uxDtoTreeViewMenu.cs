namespace UxDto
{
    // One entry of the function library's tree menu; MenuNames is a ':'-separated path.
    public class uxDtoTreeViewMenu
    {
        public string MenuNames { get; set; }
        public string ImageName { get; set; }
        public string ToolTip { get; set; }
    }
}
