using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows;

namespace Dalsario.Process.Services
{
    /// <summary>
    /// Wraps the Win32 SetThreadExecutionState call. The execution state belongs to the calling
    /// thread, so Enable and Disable should be called from the same thread.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SystemHelper : ServiceBase, ISystemHelper
    {
        public SystemHelper(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        // Encapsulated SetThreadExecutionState
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "RV: No need to check return value.")]
        [Tag("ServiceCall")]
        public void EnableSystemSleep()
        {
            // Calling with ES_CONTINUOUS alone clears the flags set by DisableSystemSleep, so the
            // system may sleep again.
            NativeMethods.SetThreadExecutionState(NativeMethods.ES_CONTINUOUS);
        }

        // Encapsulated SetThreadExecutionState
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "RV: No need to check return value.")]
        [Tag("ServiceCall")]
        public void DisableSystemSleep()
        {
            // These flags stay in effect until the next ES_CONTINUOUS call or until the thread
            // ends. The returned previous state, which is 0 on failure, is ignored.
            NativeMethods.SetThreadExecutionState(NativeMethods.ES_CONTINUOUS | NativeMethods.ES_SYSTEM_REQUIRED | NativeMethods.ES_AWAYMODE_REQUIRED);
        }

        internal static class NativeMethods
        {
            // Import SetThreadExecutionState Win32 API and necessary flags
            [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
            internal static extern uint SetThreadExecutionState(uint esFlags);

            // Declare ES_CONTINUOUS
            // Informs the system that the state being set should remain in effect until the next call that uses ES_CONTINUOUS
            // and one of the other state flags is cleared (e.g. ES_SYSTEM_REQUIRED)
            internal const uint ES_CONTINUOUS = 0x80000000;

            // Declare ES_SYSTEM_REQUIRED
            // Informs the system that the application requires the sleep to be disabled
            internal const uint ES_SYSTEM_REQUIRED = 0x00000001;

            // Declare ES_AWAYMODE_REQUIRED
            // Enables away mode.  Use only in multimedia apps that record TV or media. 
            // ES_AWAYMODE_REQUIRED on Windows 8 may prevent automatic Modern Standby on some platforms. 
            // If you want to run some work when your PC is "sleeping", use Windows.System.Background APIs.
            internal const uint ES_AWAYMODE_REQUIRED = 0x00000040;
        }
    }
}
