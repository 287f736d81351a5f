namespace UxDto
{
    // One line of a logic element; Operator and NextOperation hold PlatformEnum names.
    public class uxDtoCondition
    {
        public string LeftOperand { get; set; }
        public string RightOperand { get; set; }
        public string Operator { get; set; }
        public string NextOperation { get; set; }
        public int NumOpenParenthesis { get; set; }
        public int NumCloseParenthesis { get; set; }
        public int ConditionOrder { get; set; }
    }
}
