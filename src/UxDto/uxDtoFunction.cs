using System;
using System.Collections.Generic;

namespace UxDto
{
    // A library function, a function element, or a whole system (its Parameters are the inputs).
    public class uxDtoFunction : uxDtoElement
    {
        public List<uxDtoVariable> Parameters { get; set; } = new List<uxDtoVariable>();
        public string FunctionTypeType { get; set; }
        public string LibraryFunctionName { get; set; }
        public string Code { get; set; }
        public string CodeType { get; set; }
        public bool bAllowClone { get; set; }
        public bool Configured { get; set; }
        public DateTime TimeStamp { get; set; }
        public int BuildNumber { get; set; }
    }
}
