namespace UxDto
{
    // A variable element, a function parameter or a system input.
    public class uxDtoVariable : uxDtoElement
    {
        public string DataType { get; set; }
        public string Value { get; set; }
        public string DefaultValue { get; set; }
        public string EnumName { get; set; }
        public string ParmCategory { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Starts null, unlike the inherited lists, so check it before use.
        /// </summary>
        public uxDtoOffset Offset { get; set; }
        public string VarType { get; set; }
        public string SystemName { get; set; }
        /// <summary>
        /// bOnInputList and DeleteFromModel are false until set.
        /// </summary>
        public bool bOnInputList { get; set; }
        public bool DeleteFromModel { get; set; }
        public string Author { get; set; }
    }
}
