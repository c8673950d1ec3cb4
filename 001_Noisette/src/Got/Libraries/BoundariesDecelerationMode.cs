namespace Got.Libraries
{
    /// <summary>
    /// Which ends of MathLib.Decelerate's curve are slowed.
    /// </summary>
    public enum BoundariesDecelerationMode
    {
        None,
        Beginning,
        End,
        BeginningEnd
    }
}
