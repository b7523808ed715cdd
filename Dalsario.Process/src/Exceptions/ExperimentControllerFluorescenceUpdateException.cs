/*
 * Serializable exception type derived from RalsatraException that stores nothing itself. Its
 * constructors hand an optional RalsatraMessageBase, an inner exception or serialization data
 * unchanged to the base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Process.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class ExperimentControllerFluorescenceUpdateException : RalsatraException
    {
        public ExperimentControllerFluorescenceUpdateException()
            : base()
        { }

        public ExperimentControllerFluorescenceUpdateException(RalsatraMessageBase message)
            : base(message)
        { }

        public ExperimentControllerFluorescenceUpdateException(RalsatraMessageBase message,
            Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Deserialization constructor that restores the exception from SerializationInfo; it is
        /// declared public, so code outside the type can call it too.
        /// </summary>
        public ExperimentControllerFluorescenceUpdateException(SerializationInfo serializationInfo,
            StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        { }
    }
}
