// $Id$
using System;
using System.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// Specifies the set of information contained in exceptions an their inner exceptions,
    /// that is written to persistent storage.
    /// </summary>
    [Flags()]
    public enum ExceptionOutputModes
    {
        /// <summary>
        /// Do not write anything from exceptions to logs.
        /// </summary>
        None = 0,

        /// <summary>
        /// Only write the message text.
        /// </summary>
        MessageText = 1,

        /// <summary>
        /// Only write the class name.
        /// </summary>
        ClassName = 2,

        /// <summary>
        /// Only write the stack trace.
        /// </summary>
        StackTrace = 4,

        /// <summary>
        /// Only write the exception header.
        /// </summary>
        Header = 8,

        /// <summary>
        /// Write both message text and class name.
        /// </summary>
        MessageTextAndClassName = MessageText | ClassName,

        /// <summary>
        /// Write message text, class name and stack trace.
        /// </summary>
        MessageTextAndClassNameAndStackTrace = MessageText | ClassName | StackTrace,

        /// <summary>
        /// Write the full information: message text, class name, stack trace and exception header.
        /// </summary>
        MessageTextAndClassNameAndHeaderAndStackTrace = MessageText | ClassName | Header | StackTrace
    }
}
