/*
 * Converts between real and simulated time using one integer scale, where 1 means real time. Waits
 * and deadlines divide by the scale, while elapsed and simulated spans multiply by it.
 */
using System;
using System.Runtime.ExceptionServices;

using System.Threading;
using System.Timers;
using Device.Infrastructure;

namespace Device.VALRIFEN.Utility
{
    public class TimeSource : ITimeBase
    {
        private volatile int scale;

        public Boolean Simulated { get { return ( scale != 1 ); } }

        public Int32 Scale { get { return scale; } set { scale = value; } }

        public void Delay(TimeSpan timeSpan)
        {
            // Rounds to the nearest millisecond, so 1.5 ms becomes 2.
            Delay((int)(timeSpan.TotalMilliseconds + 0.5));
        }

        public void Delay(Int32 ms)
        {
            if (Simulated)
                Thread.Sleep(ms / scale);
            else
                Thread.Sleep(ms);
        }

        public TimeSpan TimeElapsed(DateTime @ref)
        {
            // Real time passed is multiplied by the scale, so 2 real seconds at scale 5 report 10
            // seconds.
            return new TimeSpan((DateTime.Now - @ref).Ticks * scale);
        }

        public DateTime FutureTime(TimeSpan howFar)
        {
            return FutureTime(DateTime.Now, howFar);
        }

        public DateTime FutureTime(DateTime @ref, TimeSpan howFar)
        {
            // The deadline is in real time, so the simulated span shrinks by the scale, and
            // integer tick division truncates.
            return @ref + new TimeSpan(howFar.Ticks / scale);
        }

        public TimeSpan SimulatedTimeSpan(TimeSpan span)
        {
            return new TimeSpan(span.Ticks * scale);
        }

        public TimeSpan RealTimeSpan(TimeSpan span)
        {
            return new TimeSpan(span.Ticks / scale);
        }

        public TimeSource()
        {
            scale = 1;
        }
    }
}
