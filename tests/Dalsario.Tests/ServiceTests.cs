namespace Dalsario.Tests
{
    using Dalsario.Infrastructure;
    using Dalsario.Utility;
    using Xunit;

    /// <summary>
    /// The services the bootstrapper and the main module register that were written for the start.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void EncryptionService_DecryptsWhatItEncrypted_AndHidesTheText()
        {
            var service = new EncryptionService();

            string cipher = service.Encrypt("smtp-secret");

            Assert.NotEqual("smtp-secret", cipher);
            Assert.DoesNotContain("smtp-secret", cipher);
            Assert.Equal("smtp-secret", service.Decrypt(cipher));
            Assert.Null(service.Encrypt(null));
        }

        [Fact]
        public void TheProgramStartsOnTheHomeScreen_WithTheFullMenu()
        {
            Assert.Equal(EnvironmentKey.HomeEnvironment, new DefaultScreenSelectorService().GetDefaultEnvironmentKey());

            // The tests do not run in the run-only process "DalsarioRun".
            var stateManager = new ApplicationStateManager();
            Assert.True(stateManager.IsAtMaximum);
            Assert.False(stateManager.IsAtMinimum);
        }
    }
}
