using System;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Configuration.Dialogs.CyclerManagement;
using Dalsario.Configuration.Resources;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Xunit;

namespace Dalsario.Configuration.Tests
{
    /// <summary>
    /// The edit cycler dialog refuses an invalid cycler with the dialog's messages. The dialog's
    /// view model derives from the modal dialog base, whose result type (MessageBoxResult) lives in
    /// PresentationFramework: these tests run where it loads, and are skipped under Mono.
    /// </summary>
    public class EditCyclerValidationTests : IClassFixture<ConfigurationFixture>
    {
        private readonly ConfigurationFixture fixture;

        public EditCyclerValidationTests(ConfigurationFixture fixture)
        {
            this.fixture = fixture;
        }

        [WpfFact]
        public void ANameLongerThanEightCharactersIsRefused()
        {
            var dialog = this.Edit(new CyclerRegistration { Name = "Cycler", SerialNumber = "1234" });

            dialog.CyclerName = "Cycler123";

            Assert.Equal(new[] { StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditCycler_CyclerNameLength, 8) }, Refusals(dialog));
        }

        [WpfFact]
        public void ASerialNumberLongerThanTenCharactersIsRefused()
        {
            var dialog = this.Edit(new CyclerRegistration { Name = "Cycler", SerialNumber = "1234" });

            dialog.SerialNumber = "12345678901";

            Assert.Equal(new[] { StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditCycler_SerialNumberLength, 10) }, Refusals(dialog));
        }

        [WpfFact]
        public void AVerificationDateInTheFutureIsRefused()
        {
            var dialog = this.Edit(new CyclerRegistration { Name = "Cycler", SerialNumber = "1234" });

            dialog.LastVerificationDate = new DateTime(2020, 3, 2);

            Assert.Equal(new[] { Messages.EditCycler_LastVerificationDateInFuture }, Refusals(dialog));
        }

        /// <summary>
        /// The dialog on <paramref name="cycler"/>, as ShowDialog hands it over (without the modal loop),
        /// on a clock standing at 1 March 2020.
        /// </summary>
        private EditCyclerViewModel Edit(CyclerRegistration cycler)
        {
            var dialog = new EditCyclerViewModel(this.fixture.Container, null, null, this.fixture.Container.Resolve<ICyclerRegistrationService>(), new FixedClock(new DateTime(2020, 3, 1, 15, 0, 0)));
            typeof(EditCyclerViewModel).GetProperty("EditingCycler").SetValue(dialog, cycler);
            Assert.True(dialog.IsValid());
            return dialog;
        }

        private static string[] Refusals(EditCyclerViewModel dialog)
        {
            return dialog.Validate().Select(result => result.Message).ToArray();
        }

        private sealed class FixedClock : IDateTime
        {
            public FixedClock(DateTime now)
            {
                this.Now = now;
            }

            public DateTime Now { get; private set; }

            public DateTime Today => this.Now.Date;
        }
    }

    /// <summary>
    /// A fact that runs only where PresentationFramework loads (not under Mono).
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.MessageBoxResult, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                this.Skip = "Needs PresentationFramework (WPF), which Mono lacks.";
            }
        }
    }
}
