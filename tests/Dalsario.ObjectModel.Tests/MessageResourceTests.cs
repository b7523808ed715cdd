namespace Dalsario.ObjectModel.Tests
{
    using System.Globalization;
    using System.Threading;
    using Dalsario.ObjectModel.Resources;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Xunit;

    /// <summary>
    /// A message of the object model's own resources, as the program shows it.
    /// </summary>
    public class MessageResourceTests
    {
        [Fact]
        public void MessageOfAModelKey_ShowsItsResourceTextWithItsArguments()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

            var message = new RalsatraMessage(Messages.MessageKeys.AcquisitionShortName_Melt, 72);

            Assert.Equal("Temp 72", message.ToString());
            Assert.Equal(Messages.MessageKeys.AcquisitionShortName_Melt, message.MessageId);
        }
    }
}
