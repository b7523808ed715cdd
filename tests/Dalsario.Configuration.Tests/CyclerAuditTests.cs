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
    /// The audit entries the cycler management tab writes for an edited registered cycler.
    /// </summary>
    public class CyclerAuditTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public CyclerAuditTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ASerialNumberChangeIsLoggedAsSuch()
        {
            var service = this.fixture.Container.Resolve<ICyclerRegistrationService>();
            string serialNumber = new Random().Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            service.SaveOrUpdate(new CyclerRegistration { Name = "S" + serialNumber.Substring(0, 6), SerialNumber = serialNumber, FirmwareVersion = string.Empty });
            CyclerRegistration cycler = service.GetRegisteredCyclers().Single(c => c.SerialNumber == serialNumber);
            CyclerRegistration beforeEdit = cycler.DeepClone();
            cycler.SerialNumber = "1" + serialNumber;
            DateTime start = DateTime.Now.AddSeconds(-1);

            service.SaveOrUpdate(cycler);
            typeof(CyclerManagementViewModel)
                .GetMethod("LogEventAppSettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this.fixture.Container.Resolve<CyclerManagementViewModel>(), new object[] { beforeEdit, cycler });

            List<SystemAuditTrailEntry> entries = null;
            this.fixture.InUnitOfWork(() => entries = this.fixture.Container.Resolve<ISystemAuditTrailRepository>().GetAllAsLinq()
                .Where(e => e.UserId == ConfigurationFixture.UserName && e.CreationDateTime >= start).ToList());
            Assert.Contains(entries, e => e.MessageId == Messages.MessageKeys.CyclerRegistration_SerialNumber_Changed.Id);
            Assert.DoesNotContain(entries, e => e.MessageId == Messages.MessageKeys.CyclerRegistration_Name_Changed.Id);
        }
    }
}
