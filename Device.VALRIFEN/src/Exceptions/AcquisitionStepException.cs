/*
 * Serializable exception that carries only a message, raised for failures during an acquisition
 * step.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class AcquisitionStepException : Exception
    {
        public AcquisitionStepException(string message)
            : base(message)
        {
        }
    }
}
