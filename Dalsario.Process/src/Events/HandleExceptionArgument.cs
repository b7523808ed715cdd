/*
 * Payload that pairs a controller id with an optional message and a user-canceled flag, all fixed
 * at construction. It also carries a Handled flag that receivers can set afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Process.Events
{
    [ExcludeFromCodeCoverage]
    public class HandleExceptionArgument
    {
        private readonly int mControllerId;
        private readonly RalsatraMessageBase mMessage;
        private readonly bool mUserCanceledException;
        /// <summary>
        /// The only mutable field; it starts false and changes only through the Handled setter.
        /// </summary>
        private bool mHandled;

        /// <summary>
        /// With this constructor alone, Message stays null and IsUserCanceledException stays false.
        /// </summary>
        public HandleExceptionArgument(int id)
        {
            mControllerId = id;
        }

        public HandleExceptionArgument(int id, RalsatraMessageBase message)
            : this(id)
        {
            mMessage = message;
        }

        public HandleExceptionArgument(int id, RalsatraMessageBase message,
            bool userCanceledExceptionFlag)
            : this(id)
        {
            // The message is assigned here rather than by chaining to the two-argument
            // constructor, so only the id comes from this(id).
            mMessage = message;
            mUserCanceledException = userCanceledExceptionFlag;
        }

        public bool IsUserCanceledException { get { return mUserCanceledException; } }

        public int ControllerId { get { return mControllerId; } }

        public RalsatraMessageBase Message { get { return mMessage; } }

        public bool Handled
        {
            get { return mHandled; }
            set { mHandled = value; }
        }
    }
}
