namespace Got.Libraries
{
    /// <summary>
    /// How MathLib's logarithm, power and root helpers treat a negative x: both work on its
    /// absolute value, and SignedOfAbsolute gives the result the sign of x.
    /// </summary>
    public enum NegativeMode
    {
        Absolute,
        SignedOfAbsolute
    }
}
