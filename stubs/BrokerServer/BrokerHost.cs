// Stand-in for the broker server: hosts the run provider on a local address over basic HTTP.
using System;
using System.Configuration;
using System.ServiceModel;

namespace BrokerServer
{
    /// <summary>
    /// Hosts a <see cref="RunProviderService"/>.
    /// </summary>
    public sealed class BrokerHost : IDisposable
    {
        /// <summary>
        /// The appSetting with the address served; the default is <see cref="DefaultAddress"/>.
        /// </summary>
        public const string AddressSetting = "BrokerRunProviderAddress";

        /// <summary>
        /// The address served when no setting gives one.
        /// </summary>
        public const string DefaultAddress = "http://localhost:8733/Broker/RunProvider";

        private readonly ServiceHost host;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrokerHost"/> class and starts serving.
        /// </summary>
        /// <param name="address">The address; only local addresses are served.</param>
        public BrokerHost(string address)
        {
            var uri = new Uri(address);
            if (!uri.IsLoopback)
            {
                throw new ArgumentException("The broker stand-in serves local addresses only.", "address");
            }

            this.Service = new RunProviderService(30);
            this.host = new ServiceHost(this.Service);
            this.host.AddServiceEndpoint(typeof(IRunProviderService), new BasicHttpBinding(), uri);
            this.host.Open();
        }

        /// <summary>Gets the service holding what was sent.</summary>
        public RunProviderService Service { get; private set; }

        /// <summary>
        /// Serves on the configured address until Enter is pressed.
        /// </summary>
        public static void Main()
        {
            var address = ConfigurationManager.AppSettings[AddressSetting] ?? DefaultAddress;
            using (new BrokerHost(address))
            {
                Console.WriteLine("Broker stand-in serving " + address + "; press Enter to stop.");
                Console.ReadLine();
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if (this.host.State == CommunicationState.Opened)
            {
                this.host.Close();
            }
            else
            {
                this.host.Abort();
            }
        }
    }
}
