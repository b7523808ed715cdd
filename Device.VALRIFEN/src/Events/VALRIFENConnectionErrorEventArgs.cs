/*
 * Event data that carries a connection error message, fixed by the constructor, and an optional
 * ErrorObject that stays null until a caller assigns it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Events
{
    [ExcludeFromCodeCoverage]
    public class VALRIFENConnectionErrorEventArgs : EventArgs
    {
        private string valrifenConnectionError;
        /// <summary>
        /// No constructor sets this untyped field, so it starts out null.
        /// </summary>
        private Object errorObject;

        public VALRIFENConnectionErrorEventArgs(string ex)
        {
            this.valrifenConnectionError = ex;
        }

        public string ValrifenConnectionError
        {
            get { return this.valrifenConnectionError; }
        }

        public Object ErrorObject
        {
            get { return this.errorObject; }
            set { this.errorObject = value; }
        }
    }
}
