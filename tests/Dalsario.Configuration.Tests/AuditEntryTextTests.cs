using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Dialogs.CyclerManagement;
using Dalsario.Configuration.Resources;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.ObjectModel.Cycler;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// The text of a system audit trail entry, read back from PostgreSQL, carries the values its
    /// message was given.
    /// </summary>
    public class AuditEntryTextTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public AuditEntryTextTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ARenamedCyclersEntryShowsItsOldAndNewName()
        {
            var service = this.fixture.Container.Resolve<ICyclerRegistrationService>();
            string serialNumber = new Random().Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            service.SaveOrUpdate(new CyclerRegistration { Name = "O" + serialNumber.Substring(0, 6), SerialNumber = serialNumber, FirmwareVersion = string.Empty });
            CyclerRegistration cycler = service.GetRegisteredCyclers().Single(c => c.SerialNumber == serialNumber);
            CyclerRegistration beforeEdit = cycler.DeepClone();
            cycler.Name = "N" + serialNumber.Substring(0, 6);
            DateTime start = DateTime.Now.AddSeconds(-1);

            service.SaveOrUpdate(cycler);
            // The tab's audit step after the edit dialog closed with OK (see CyclerRegistrationTests).
            typeof(CyclerManagementViewModel)
                .GetMethod("LogEventAppSettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this.fixture.Container.Resolve<CyclerManagementViewModel>(), new object[] { beforeEdit, cycler });

            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.MessageId == Messages.MessageKeys.CyclerRegistration_Name_Changed.Id && e.CreationDateTime >= start).ToList());
            Assert.Contains(entries, e => e.MessageInternational.Contains(beforeEdit.Name) && e.MessageInternational.Contains(cycler.Name));
        }
    }
}
