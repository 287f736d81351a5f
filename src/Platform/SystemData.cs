using System.Collections.Generic;
using UxDto;

namespace Platform
{
    /// <summary>
    /// One stored system: its function (Parameters are the inputs) and its elements in order,
    /// the first being the Start element.
    /// </summary>
    public class SystemData
    {
        public uxDtoFunction System { get; set; } = new uxDtoFunction();
        public List<uxDtoElement> Elements { get; set; } = new List<uxDtoElement>();
    }
}
