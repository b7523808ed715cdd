using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BrokerInterface;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.WcfClient.Service;
using Ralsatra.MitavikAuth.Services;

namespace Ralsatra.ApplicationFramework.Foundation.Controllers
{
    /// <summary>
    /// Reports this host, its users and its runs to the broker, which shows them to remote observers.
    /// <para>
    /// The broker's run provider endpoint is read from the appSetting <c>BrokerRunProviderAddress</c>
    /// (a basic HTTP address, e.g. <c>http://localhost:8733/Broker/RunProvider</c>). Without it nothing
    /// is sent. The broker only observes, so a broker that cannot be reached is logged and the work goes on.
    /// </para>
    /// </summary>
    public class RemoteStateMonitorController : ServiceBase, IRemoteStateMonitorController
    {
        /// <summary>
        /// The appSetting holding the broker's address.
        /// </summary>
        public const string BrokerAddressSetting = "BrokerRunProviderAddress";

        /// <summary>
        /// The heartbeat interval in seconds used when the broker cannot be asked.
        /// </summary>
        private const int DefaultHeartbeatInterval = 60;

        /// <summary>
        /// The accounts reported as the host's users.
        /// </summary>
        private readonly IUserManagementService userManagementService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteStateMonitorController"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="userManagementService">The accounts reported as the host's users.</param>
        public RemoteStateMonitorController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUserManagementService userManagementService)
            : base(eventAggregator, logger)
        {
            this.userManagementService = userManagementService;
            this.BrokerAddress = ConfigurationManager.AppSettings[BrokerAddressSetting];
            this.HostId = "Host-" + Environment.MachineName;
        }

        /// <summary>
        /// Gets or sets the address of the broker's run provider endpoint; null or empty turns reporting off.
        /// </summary>
        public string BrokerAddress { get; set; }

        /// <summary>
        /// Gets the id this host is known by at the broker; it also names the host's user database.
        /// </summary>
        public string HostId { get; private set; }

        /// <inheritdoc/>
        public void StartRun(InstrumentRunType newRun, string[] observerIds)
        {
            newRun.HostId = newRun.HostId ?? this.HostId;
            if (!this.Call(client => client.AddRun(newRun, this.HostId, observerIds ?? new string[0]), true))
            {
                this.Log(RalsatraLogLevel.Warning, new RalsatraMessage(TechnicalMessages.MessageKeys.RemoteStateMonitorController_StartRunReturnedNull));
            }
        }

        /// <inheritdoc/>
        public void SendHeartbeat(string runId)
        {
            this.Call(client => { client.HeartbeatRun(runId); return true; }, true);
        }

        /// <inheritdoc/>
        public int GetHeartbeatInterval()
        {
            return this.Call(client => client.GetHeartbeatInterval(), DefaultHeartbeatInterval);
        }

        /// <inheritdoc/>
        public void PublishEvent(string runId, RunEventType runEvent)
        {
            if (!this.Call(client => client.AddEvent(runId, runEvent), true))
            {
                this.Log(RalsatraLogLevel.Warning, new RalsatraMessage(TechnicalMessages.MessageKeys.RemoteStateMonitorController_AddEventReturnedNull));
            }
        }

        /// <inheritdoc/>
        public void FinishRun(string runId)
        {
            this.Call(client => client.FinishRun(runId), true);
        }

        /// <inheritdoc/>
        public void UpdateUsers(UserType[] users)
        {
            this.Call(client => { client.UpdateUserDb(this.HostId, users); return true; }, true);
        }

        /// <inheritdoc/>
        public void UpdateUsersFromLocalUserManagement()
        {
            var users = this.userManagementService.AllUsers
                .Select(user => new UserType
                {
                    UserId = user.UserName,
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    Email = user.Email,
                    IsActivated = user.IsActivated,
                    Roles = this.userManagementService.GetRoles(user.UserName).ToArray()
                })
                .ToArray();
            this.UpdateUsers(users);
        }

        /// <inheritdoc/>
        public void RemoveUsers()
        {
            this.Call(client => { client.RemoveUserDb(this.HostId); return true; }, true);
        }

        /// <inheritdoc/>
        public void UpdateSystemInformation(HostPCType hostPc)
        {
            this.Call(client => { client.UpdateSystemInformation(hostPc); return true; }, true);
        }

        /// <inheritdoc/>
        public void RemoveSystemInformation()
        {
            this.Call(client => { client.RemoveSystemInformation(this.HostId); return true; }, true);
        }

        /// <inheritdoc/>
        public HostPCType GetDefaultHostInformation()
        {
            return new HostPCType
            {
                HostId = this.HostId,
                HostName = Environment.MachineName,
                HostAddress = GetHostAddress(),
                OperatingSystem = Environment.OSVersion.VersionString,
                UserDbId = this.HostId,
                Software = new SoftwareType[0],
                InstrumentNames = new string[0]
            };
        }

        /// <summary>
        /// Gets the first IPv4 address of this host, or the loopback address.
        /// </summary>
        /// <returns>The address.</returns>
        private static string GetHostAddress()
        {
            try
            {
                var address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return (address ?? IPAddress.Loopback).ToString();
            }
            catch (SocketException)
            {
                return IPAddress.Loopback.ToString();
            }
        }

        /// <summary>
        /// Calls the broker through a new client, which is closed afterwards.
        /// </summary>
        /// <typeparam name="T">The result type.</typeparam>
        /// <param name="call">The call.</param>
        /// <param name="resultWhenNotSent">The result when reporting is off or the broker cannot be reached.</param>
        /// <returns>The broker's answer.</returns>
        private T Call<T>(Func<BrokerRunProviderClient, T> call, T resultWhenNotSent)
        {
            if (string.IsNullOrEmpty(this.BrokerAddress))
            {
                return resultWhenNotSent;
            }

            var client = new BrokerRunProviderClient(new BasicHttpBinding(), new EndpointAddress(this.BrokerAddress));
            try
            {
                var result = call(client);
                client.Close();
                return result;
            }
            catch (CommunicationException ex)
            {
                client.Abort();
                this.LogException(ex);
            }
            catch (TimeoutException ex)
            {
                client.Abort();
                this.LogException(ex);
            }

            return resultWhenNotSent;
        }

        /// <summary>
        /// Logs a failed call to the broker.
        /// </summary>
        /// <param name="exception">The failure.</param>
        private void LogException(Exception exception)
        {
            if (this.Logger != null)
            {
                this.Logger.Log(RalsatraLogCategory.Service, exception);
            }
        }

        /// <summary>
        /// Logs a message of the service category.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message.</param>
        private void Log(RalsatraLogLevel level, RalsatraMessageBase message)
        {
            if (this.Logger != null)
            {
                this.Logger.Log(level, RalsatraLogCategory.Service, message);
            }
        }
    }
}
