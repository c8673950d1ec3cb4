namespace Got.Libraries.NativeApi
{
    /// <summary>
    /// Window message numbers.
    /// </summary>
    public static class WM
    {
        public const int QUERYENDSESSION = 0x0011;
        public const int APPCOMMAND = 0x0319;
    }
}
