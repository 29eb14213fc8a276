namespace calculation
{
    /// <summary>
    /// Rounding mode for rounding results
    /// </summary>
    /// 
    public enum enum_round_type
    {
        /// <summary>
        /// Only up is numbered; five_four, down and no become 1, 2 and 3.
        /// </summary>
        up = 0,
        five_four,
        down,
        no
    }
}
