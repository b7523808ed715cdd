using System;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using BrokerInterface;

namespace Ralsatra.ApplicationFramework.Foundation.Controllers
{
    /// <summary>
    /// Interface to encapsulate communication between instrument and WorkBench
    /// </summary>
    public interface IRemoteStateMonitorController
    {
        /// <summary>
        /// Start a Run on the WorkBench
        /// </summary>
        /// <param name="newRun">Description of Run to start</param>
        /// <param name="observerIds">Observers of the Run</param>
        void StartRun(InstrumentRunType newRun, string[] observerIds);

        /// <summary>
        /// Send a Heartbeat to the WorkBench
        /// </summary>
        /// <param name="runId">Id of the Run to which the Heartbeat belongs</param>
        void SendHeartbeat(String runId);

        /// <summary>
        /// Query the heartbeat interval that should be used to send Heartbeats
        /// </summary>
        /// <returns>Heartbeat interval in seconds</returns>
        int GetHeartbeatInterval();

        /// <summary>
        /// Publish a run event to the WorkBench
        /// </summary>
        /// <param name="runId">Id of the Run</param>
        /// <param name="runEvent">Event message to publish</param>        
        void PublishEvent(String runId, RunEventType runEvent);

        /// <summary>
        /// Indicate a Run has been finished
        /// </summary>
        /// <param name="runId">Id of the Run</param>
        void FinishRun(String runId);

        /// <summary>
        /// Sends information about an updated instrument user list to
        /// the remote state monitor
        /// </summary>
        /// <param name="users">All users known to the instrument</param>
        void UpdateUsers(UserType[] users);

        /// <summary>
        /// Updates the local user cache with the current local user list
        /// from local user management.
        /// </summary>
        void UpdateUsersFromLocalUserManagement();

        /// <summary>
        /// Removes all users from local cache and remote state monitor.
        /// </summary>
        void RemoveUsers();

        /// <summary>
		/// Sends information about the host PC to the remote state monitor
        /// </summary>
        void UpdateSystemInformation(HostPCType hostPc);

        /// <summary>
        /// Remove host PC information from cache and remote monitor
        /// </summary>
        void RemoveSystemInformation();

        /// <summary>
        /// Gets a HostPCType containing default host information.
        /// </summary>
        HostPCType GetDefaultHostInformation();
    }
}
