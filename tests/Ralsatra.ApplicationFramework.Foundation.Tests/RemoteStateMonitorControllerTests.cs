using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BrokerInterface;
using BrokerServer;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Controllers;
using Ralsatra.MitavikAuth.Model;
using Ralsatra.MitavikAuth.Services;
using Xunit;

namespace Ralsatra.ApplicationFramework.Foundation.Tests
{
    /// <summary>
    /// The remote state monitor reporting to the broker stand-in on a local port.
    /// </summary>
    public class RemoteStateMonitorControllerTests
    {
        [Fact]
        public void HostUsersAndRunReachTheBroker()
        {
            var address = "http://localhost:" + FreePort() + "/Broker/RunProvider";
            var store = new UserStore(new[] { "admin" });
            var users = new UserManagementService(store);
            users.CreateAccount(true, "Secret-123", new UserInfo("carol", DateTime.Now, true) { LastName = "Jones" });
            users.SetRoles("carol", new[] { "admin" });

            using (var broker = new BrokerHost(address))
            {
                var controller = new RemoteStateMonitorController(new EventAggregator(), null, users) { BrokerAddress = address };
                var host = controller.GetDefaultHostInformation();
                host.Software = new[] { new SoftwareType { Name = "Dalsario", Version = "1.2.3.4" } };
                controller.UpdateSystemInformation(host);
                controller.UpdateUsersFromLocalUserManagement();
                controller.StartRun(new InstrumentRunType { RunId = "run-1", RunName = "Run 1", Hardware = InstrumentHardware.Rotorgene, State = RunStateType.Busy }, new[] { "carol" });
                controller.PublishEvent("run-1", new RunEventType { State = RunStateType.Busy, Progress = 40, Message = "cycle 16", EventTime = DateTime.Now });
                controller.FinishRun("run-1");

                var stored = broker.Service.Hosts[controller.HostId];
                Assert.Equal("1.2.3.4", stored.Software.Single().Version);
                var user = broker.Service.UserDatabases[controller.HostId].Single();
                Assert.Equal("carol", user.UserId);
                Assert.Equal(new[] { "admin" }, user.Roles);
                Assert.Equal(controller.HostId, broker.Service.GetRun("run-1").HostId);
                Assert.Equal(RunStateType.Finished, broker.Service.GetRun("run-1").State);
                Assert.Equal("cycle 16", broker.Service.GetEvents("run-1").Single().Message);
                Assert.Equal(30, controller.GetHeartbeatInterval());
            }
        }

        /// <summary>
        /// Finds a free local port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
