namespace Dalsario.Process.Tests
{
    using System.IO;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Process.Services;
    using Xunit;

    /// <summary>
    /// An experiment file opened once is locked against a second opening, here and elsewhere.
    /// </summary>
    public class FileLockTests
    {
        [Fact]
        public void FileLockedByOneOpening_RefusesASecond_UntilUnlocked()
        {
            var container = ProcessContainer.Create();
            var lockService = container.Resolve<IFileLockService>();
            Assert.Same(lockService, container.Resolve<IFileLockService>());

            using (var folder = new TempFolder())
            {
                var path = folder.File("run.rex");
                File.WriteAllText(path, "<DalsarioFile />");

                // As ExperimentsEnvironmentTabViewModel opens a file: refused when locked or not lockable.
                Assert.False(lockService.IsFileLocked(path));
                Assert.True(lockService.LockFile(path));
                Assert.True(lockService.IsFileLocked(path));
                Assert.True(File.Exists(path));

                // Another instance of the program (its own lock service) is refused too.
                var otherInstance = new FileLockService(container.Resolve<IEventAggregator>(), new ListLogger());
                Assert.True(otherInstance.IsFileLocked(path));
                Assert.False(otherInstance.LockFile(path));
                otherInstance.UnlockFile(path);
                Assert.True(lockService.IsFileLocked(path));

                // The locked file can still be written by its holder.
                File.WriteAllText(path, "<DalsarioFile></DalsarioFile>");

                lockService.UnlockFile(path);
                Assert.False(lockService.IsFileLocked(path));
                Assert.True(otherInstance.LockFile(path));
                otherInstance.Cleanup();
                Assert.False(lockService.IsFileLocked(path));
            }
        }
    }
}
