// Stand-in for WPF's Duration, which this machine lacks: a time span, or none (Automatic).

namespace System.Windows
{
    public struct Duration
    {
        private readonly TimeSpan? Span;

        public Duration(TimeSpan timeSpan)
        {
            Span = timeSpan;
        }

        public static Duration Automatic
        {
            get { return new Duration(); }
        }

        public bool HasTimeSpan
        {
            get { return Span.HasValue; }
        }

        /// <summary>
        /// Throws InvalidOperationException when there is no time span.
        /// </summary>
        public TimeSpan TimeSpan
        {
            get { return Span.Value; }
        }
    }
}
