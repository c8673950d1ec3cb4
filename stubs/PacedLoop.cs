// Stand-in for the timing of a sound device's own thread, which this machine lacks: runs a step
// once per period on a thread of its own, at the real rate (by a Stopwatch deadline, so sleeps
// do not add up to drift).
using System;
using System.Diagnostics;
using System.Threading;

namespace Stubs
{
    internal class PacedLoop
    {
        private readonly Action Step;
        private readonly int PeriodMilliseconds;
        private readonly AutoResetEvent Wake = new AutoResetEvent(false);
        private Thread Worker;
        private volatile bool Running;

        public bool IsRunning
        {
            get { return Worker != null; }
        }

        public PacedLoop(Action step, int periodMilliseconds)
        {
            Step = step;
            PeriodMilliseconds = periodMilliseconds;
        }

        public void Start()
        {
            if (Worker != null)
            {
                return;
            }

            Running = true;
            Wake.Reset();
            Worker = new Thread(Run);
            Worker.IsBackground = true;
            Worker.Start();
        }

        /// <summary>
        /// Ends the thread and waits for it, unless called from the step itself.
        /// </summary>
        public void Stop()
        {
            if (Worker == null)
            {
                return;
            }

            Running = false;
            Wake.Set();

            if (Worker != Thread.CurrentThread)
            {
                Worker.Join();
            }

            Worker = null;
        }

        private void Run()
        {
            Stopwatch clock = Stopwatch.StartNew();
            long steps = 0;

            while (Running)
            {
                Step();
                steps++;
                long wait = steps * PeriodMilliseconds - clock.ElapsedMilliseconds;

                if (wait > 0)
                {
                    Wake.WaitOne((int)wait);
                }
            }
        }
    }
}
