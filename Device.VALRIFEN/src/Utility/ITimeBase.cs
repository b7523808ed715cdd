/*
 * Declares a time source with a Simulated flag and a settable integer Scale. It offers delays,
 * elapsed-time and future-time calculations, and conversions of spans between simulated and real
 * time.
 */
namespace Device.VALRIFEN.Utility
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    public interface ITimeBase
    {
        bool Simulated { get; }

        int Scale { get; set; }

        void Delay(TimeSpan timeSpan);

        [SuppressMessage(
                "Microsoft.Naming",
                "CA1704:IdentifiersShouldBeSpelledCorrectly",
                MessageId = "ms",
                Justification = "MR: The spelling is correct.")]
        void Delay(int ms);

        [SuppressMessage(
                "Microsoft.Naming",
                "CA1716:IdentifiersShouldNotMatchKeywords",
                MessageId = "ref",
                Justification = "MR: The spelling is correct.")]
        TimeSpan TimeElapsed(DateTime @ref);

        DateTime FutureTime(TimeSpan howFar);

        [SuppressMessage(
                "Microsoft.Naming",
                "CA1716:IdentifiersShouldNotMatchKeywords",
                MessageId = "ref",
                Justification = "MR: Refactoring not feasible.")]
        DateTime FutureTime(DateTime @ref, TimeSpan howFar);

        TimeSpan SimulatedTimeSpan(TimeSpan span);

        TimeSpan RealTimeSpan(TimeSpan span);
    }
}
