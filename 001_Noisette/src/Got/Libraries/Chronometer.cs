using System;

namespace Got.Libraries
{
    /// <summary>
    /// Measures the time since the last start, for work that is repeated every few seconds.
    /// </summary>
    public class Chronometer
    {
        private DateTime StartTime;

        public void Start()
        {
            this.StartTime = DateTime.UtcNow;
        }
        /// <summary>
        /// True once seconds have passed since the last start; it then starts again, so the next
        /// true comes seconds later.
        /// </summary>
        public bool PassedSeconds(int seconds)
        {
            if (DateTime.UtcNow < this.StartTime.AddSeconds(seconds))
            {
                return false;
            }

            this.Start();
            return true;
        }
    }
}
