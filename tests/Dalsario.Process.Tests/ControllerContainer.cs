namespace Dalsario.Process.Tests
{
    using System.Collections.Generic;
    using Microsoft.Practices.Unity;
    using Dalsario.Device.Tests;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.ApplicationSettings;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// A container in which an experiment controller makes a new experiment: the device side's
    /// registrations (among them the signed-in session), then the process module's, with the tube
    /// colours (registered in the program by the bootstrapper) and the settings (by ConfigurationModule,
    /// kept in the database: here the defaults).
    /// </summary>
    internal static class ControllerContainer
    {
        public static IUnityContainer Create(DeviceFixture.TestPortScanner ports)
        {
            var container = DeviceFixture.CreateContainer(DeviceFixture.CreateCycler(), ports, new DeviceFixture.AuditTrailLogger());
            ProcessContainer.Fill(container);
            container.RegisterInstance<IColorsAssignerService>(new NoColors());
            container.RegisterInstance<ISettingsManager>(new DefaultSettings());
            return container;
        }

        private class NoColors : IColorsAssignerService
        {
            public void AssignTubeColors(IEnumerable<Tube> tubes)
            {
            }

            public void AssignColors(IEnumerable<IColoredObject> coloredObjects)
            {
            }
        }

        private class DefaultSettings : ISettingsManager
        {
            public GlobalSettings GetGlobalSettings() => new GlobalSettings();

            public SystemSettings GetSystemSettings() => new SystemSettings();
        }
    }
}
