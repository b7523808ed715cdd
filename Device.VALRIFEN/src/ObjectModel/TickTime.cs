namespace Device.VALRIFEN.ObjectModel
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A class representing the time the sensor state.
    /// </summary>
    public class TickTime
    {
        #region Private Fields

        /// <summary>
        /// Milliseconds since Windows started, taken once at construction and never changed
        /// afterwards.
        /// </summary>
        private readonly System.TimeSpan upTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TickTime"/> class.
        /// </summary>
        public TickTime()
        {
            // Get system up-time at creation
            this.upTime = GetUpTime();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TickTime"/> class.
        /// </summary>
        /// <param name="copySource">The copy source.</param>
        public TickTime(TickTime copySource)
        {
            // Takes the source's creation up-time, so a copy reports the same age as its source.
            this.upTime = copySource.upTime;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the creation time.
        /// </summary>
        /// <value>The creation time.</value>
        public System.TimeSpan CreatedTime
        {
            get { return this.upTime; }
        }

        /// <summary>
        /// Gets the age of this data in seconds.
        /// </summary>
        /// <remarks>
        /// The age is calculated at the system up-time 
        /// at                                          
        /// creation.                                   
        /// It takes the current system up-time and     
        /// decreases it                                 
        /// with the up-time at creation time.          
        /// </remarks>
        /// <value>The age of the data in seconds.</value>
        public double Age
        {
            get
            {
                // Get system up-time for calculation
                System.TimeSpan nowTime = GetUpTime();

                // In the case where the currentTimeValue has wrapped around 
                // after 2^32 milliseconds since the system has started, and
                // hence is a smaller value than the upTime from when the 
                // object was created, it is necessary to add a value corresponding 
                // to 2^32 milliseconds to nowTime in order to calculate the age 
                // correctly.
                while (nowTime < this.upTime)
                {
                    // Both values lie below 2^32 ms, so one addition always lifts nowTime above
                    // upTime, and the loop runs at most once. Example: upTime 4,294,967,000 ms and
                    // nowTime 704 ms after the wrap give 4,294,968,000 - 4,294,967,000 = 1000 ms,
                    // an age of 1 s.
                    nowTime = nowTime.Add(System.TimeSpan.FromMilliseconds(System.Math.Pow(2, 32)));
                }

                // Calculate age
                System.TimeSpan age = nowTime - this.upTime;

                // Fractional seconds at millisecond resolution, never negative after the loop.
                return age.TotalSeconds;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Determines whether this instance is older than the specified period of time.
        /// </summary>
        /// <param name="ageInSeconds">The age in seconds.</param>
        /// <returns>true, if this instances age is older than the specified value.</returns>
        public bool IsOlderThan(int ageInSeconds)
        {
            // An age exactly equal to the limit counts as older. A limit of zero or less always
            // returns true, since Age is never negative.
            return Age >= ageInSeconds;
        }

        /// <summary>
        /// Deeps the clone.
        /// </summary>
        /// <returns> Copy of this instance</returns>
        public TickTime DeepClone()
        {
            return new TickTime(this);
        }

        /// <summary>
        /// Gets the upTime for the system.
        /// </summary>
        /// <remarks>
        /// The upTime is calculated as the current time-stamp
        /// relative to the start of Windows in milliseconds.
        /// </remarks>
        /// <returns>System.TimeSpan.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "MR: This behaviour has been verified.")]
        public static System.TimeSpan GetUpTime()
        {
            // timeGetTime returns an unsigned millisecond count that wraps to zero after 2^32 ms,
            // about 49.7 days of uptime; Age compensates for this.
            return System.TimeSpan.FromMilliseconds(MillisecondsSinceWindowsStarted());
        }

        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage("Microsoft.Design", "CA1060:MovePInvokesToNativeMethodsClass", Justification = "MR: This behaviour has been verified.")]
        [DllImport("winmm", EntryPoint = "timeGetTime")]
        private static extern uint MillisecondsSinceWindowsStarted();
        #endregion
    }
}
