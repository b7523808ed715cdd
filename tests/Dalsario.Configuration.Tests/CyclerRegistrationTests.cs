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
    /// Cycler registration through the registration service on PostgreSQL, audited by the cycler
    /// management tab into the system audit trail.
    /// </summary>
    public class CyclerRegistrationTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public CyclerRegistrationTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ARegisteredCyclerIsStoredAndItsAuditEntryIsFound()
        {
            var service = this.fixture.Container.Resolve<ICyclerRegistrationService>();
            string serialNumber = new Random().Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            // As "Add Cycler" creates it, and the copy the tab keeps before the edit dialog opens.
            var cycler = new CyclerRegistration { OpticsValue = 0, FirmwareVersion = string.Empty };
            CyclerRegistration beforeEdit = cycler.DeepClone();
            // What the user types in the dialog.
            cycler.Name = "C" + serialNumber.Substring(0, 6);
            cycler.SerialNumber = serialNumber;

            List<SystemAuditTrailEntry> entries = this.SaveAndAudit(beforeEdit, cycler);

            CyclerRegistration stored = Assert.Single(service.GetRegisteredCyclers(), c => c.SerialNumber == serialNumber);
            Assert.Equal(cycler.Name, stored.Name);
            Assert.Contains(entries, e => e.MessageId == Messages.MessageKeys.CyclerRegistration_NewCycler_Added.Id
                                          && e.Context == SystemAuditTrailContext.Settings
                                          && e.MessageInternational.Contains(cycler.Name));
        }

        [Fact]
        public void AnEditedCyclersEntriesCarryTheOldAndNewNameAndSerialNumber()
        {
            var service = this.fixture.Container.Resolve<ICyclerRegistrationService>();
            string serialNumber = new Random().Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            service.SaveOrUpdate(new CyclerRegistration { Name = "O" + serialNumber.Substring(0, 6), SerialNumber = serialNumber, FirmwareVersion = string.Empty });
            CyclerRegistration cycler = service.GetRegisteredCyclers().Single(c => c.SerialNumber == serialNumber);
            CyclerRegistration beforeEdit = cycler.DeepClone();
            cycler.Name = "N" + serialNumber.Substring(0, 6);
            cycler.SerialNumber = "1" + serialNumber;

            List<SystemAuditTrailEntry> entries = this.SaveAndAudit(beforeEdit, cycler);

            SystemAuditTrailEntry nameEntry = Assert.Single(entries, e => e.MessageId == Messages.MessageKeys.CyclerRegistration_Name_Changed.Id);
            Assert.Contains(beforeEdit.Name, nameEntry.MessageInternational);
            Assert.Contains(cycler.Name, nameEntry.MessageInternational);
            SystemAuditTrailEntry serialEntry = Assert.Single(entries, e => e.MessageId == Messages.MessageKeys.CyclerRegistration_SerialNumber_Changed.Id);
            Assert.Contains(cycler.SerialNumber, serialEntry.MessageInternational);
        }

        [Fact]
        public void ARemovedCyclerIsNoLongerRegistered()
        {
            var service = this.fixture.Container.Resolve<ICyclerRegistrationService>();
            string serialNumber = new Random().Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            var cycler = new CyclerRegistration { Name = "R" + serialNumber.Substring(0, 6), SerialNumber = serialNumber, FirmwareVersion = string.Empty };
            service.SaveOrUpdate(cycler);

            service.Remove(service.GetRegisteredCyclers().Single(c => c.SerialNumber == serialNumber));

            Assert.DoesNotContain(service.GetRegisteredCyclers(), c => c.SerialNumber == serialNumber);
        }

        /// <summary>
        /// Saves the edited cycler and runs the tab's audit step after the edit dialog closed with
        /// OK; gives the user's audit entries written meanwhile. The step's caller
        /// (OnEditCyclerCommand) cannot run under Mono: the dialog's result type lives in
        /// PresentationFramework.
        /// </summary>
        private List<SystemAuditTrailEntry> SaveAndAudit(CyclerRegistration beforeEdit, CyclerRegistration cycler)
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            this.fixture.Container.Resolve<ICyclerRegistrationService>().SaveOrUpdate(cycler);
            typeof(CyclerManagementViewModel)
                .GetMethod("LogEventAppSettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this.fixture.Container.Resolve<CyclerManagementViewModel>(), new object[] { beforeEdit, cycler });

            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.UserId == ConfigurationFixture.UserName && e.CreationDateTime >= start).ToList());
            return entries;
        }
    }
}
