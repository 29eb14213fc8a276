namespace calculation
{
    /// <summary>
    /// Explicit numbers from 0 to 10 keep int casts mapping to the same operation.
    /// </summary>
    public enum enum_oper
    {
        /// <summary>
        /// Zero is none, so a default enum_oper field means no operation.
        /// </summary>
        none = 0,
        plus = 1,
        minus = 2,
        multiply = 3,
        divide = 4,
        equal = 5,
        sqrt = 6,
        div1x = 7,
        backsp = 8,
        power2 = 9,
        percent = 10
    }

}
