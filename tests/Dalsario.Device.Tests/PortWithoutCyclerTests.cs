using System.Collections.Generic;
using System.Threading;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Interfaces;
using Device.Infrastructure.Interfaces;
using Microsoft.Practices.Unity;
using Xunit;

namespace Dalsario.Device.Tests
{
    /// <summary>
    /// The cycler manager passing over a port with no cycler behind it.
    /// </summary>
    public class PortWithoutCyclerTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CyclerOnThePortAfterAPortWithoutCyclerIsConnected(bool reportedInOneScan)
        {
            var ports = new DeviceFixture.TestPortScanner();
            var cycler = DeviceFixture.CreateCycler();
            var container = DeviceFixture.CreateContainer(cycler, ports, new DeviceFixture.AuditTrailLogger());
            // The first port opened (COM1) has nothing behind it, the second (COM3) the cycler.
            var lines = new Queue<ISerialPort>(new ISerialPort[] { new SilentPort(), cycler });
            container.RegisterType<ISerialPort>(new InjectionFactory(c => lines.Dequeue()));
            if (!reportedInOneScan)
            {
                ports.Plug("COM1");
                ports.Plug("COM3");
            }

            var cyclerManager = container.Resolve<ICyclerManager>();
            try
            {
                cyclerManager.Initialize();
                if (reportedInOneScan)
                {
                    // Both ports come in one scan while the manager runs.
                    ports.Plug("COM1", "COM3");
                }

                Assert.True(DeviceFixture.WaitFor(() => cyclerManager.CurrentCyclerState == CyclerStates.Ready));
                Assert.Equal("COM3", cyclerManager.CurrentDeviceController.SelectedPortName);
            }
            finally
            {
                ports.Unplug("COM3");
                ports.Dispose();
            }
        }

        /// <summary>
        /// A serial port with nothing behind it: it opens, takes what is written and never answers.
        /// </summary>
        private sealed class SilentPort : ISerialPort
        {
            public string PortName { get; private set; } = string.Empty;

            public bool IsOpen { get; private set; }

            public int ReadTimeout { get; set; }

            public void Open(string portName)
            {
                this.PortName = portName;
                this.IsOpen = true;
            }

            public void Close()
            {
                this.PortName = string.Empty;
                this.IsOpen = false;
            }

            public void Write(byte[] buffer, int offset, int count)
            {
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                Thread.Sleep(this.ReadTimeout);
                return 0;
            }

            public void DiscardInBuffer()
            {
            }
        }
    }
}
