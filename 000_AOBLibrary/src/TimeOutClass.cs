using System.Diagnostics;

namespace AOB_Library
{
    /// <summary>
    /// Measures the time since the last Reset, for waiting on an answer.
    /// </summary>
    public class TimeOutClass
    {
        private Stopwatch watch = Stopwatch.StartNew();

        public void Reset()
        {
            watch.Restart();
        }

        public bool IsTimeOut(int milliseconds)
        {
            return watch.ElapsedMilliseconds >= milliseconds;
        }
    }
}
