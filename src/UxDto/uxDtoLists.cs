using System.Collections.Generic;

namespace UxDto
{
    // Choose lists, one inner list a tab.
    public class uxDtoLists : List<List<uxDtoChooseItem>>
    {
    }
}
