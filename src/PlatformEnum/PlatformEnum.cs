namespace PlatformEnum
{
    // none and NoOperator are not offered; the others are ==, !=, >, <, <=, >= in that order.
    public enum Operator
    {
        none,
        NoOperator,
        EqualTo,
        NotEqualTo,
        GreaterThan,
        LessThan,
        LessThanOrEqualTo,
        GreaterThanOrEqualTo
    }

    // THEN is the first offered value: it ends a rule.
    public enum LogicNext
    {
        None,
        THEN,
        AND,
        OR
    }

    public enum VariableScope
    {
        System,
        @extern,
        Parameter
    }

    // The names are the MQL data type strings stored in uxDtoVariable.DataType.
    public enum ParamterDataType
    {
        @int,
        @double,
        @string,
        @bool,
        datetime,
        color
    }
}
