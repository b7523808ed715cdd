namespace Dalsario.Process.Services
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Threading.Tasks;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Writes the support package of an experiment: a zip file in the folder <see cref="PackageFolderName"/> of the
    /// log folder, holding the saved experiment file and the application's log files. It asks nothing, silent or not.
    /// </summary>
    public class SupportPackageService : ServiceBase, ISupportPackageService
    {
        /// <summary>
        /// The folder of the packages, below the log folder.
        /// </summary>
        public const string PackageFolderName = "SupportPackages";

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportPackageService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public SupportPackageService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <see cref="ISupportPackageService"/>
        public Task CreateSupportPackageAsync(IExperimentController experimentController, bool silent)
        {
            var experimentPath = experimentController.SavePath;
            var logFolder = Settings.GlobalApplicationSettings.LogDirectoryPath;
            return Task.Run(() =>
            {
                // An experiment that was never saved has no file to pack.
                if (string.IsNullOrEmpty(experimentPath) || !File.Exists(experimentPath))
                {
                    return;
                }

                var packageFolder = Path.Combine(logFolder, PackageFolderName);
                Directory.CreateDirectory(packageFolder);
                var packagePath = Path.Combine(
                    packageFolder,
                    Path.GetFileNameWithoutExtension(experimentPath) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".zip");
                using (var package = new ZipArchive(new FileStream(packagePath, FileMode.Create), ZipArchiveMode.Create))
                {
                    Add(package, experimentPath);
                    if (Directory.Exists(logFolder))
                    {
                        foreach (var logFile in Directory.GetFiles(logFolder, "*.log"))
                        {
                            Add(package, logFile);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Adds a file to the package; a log file is read while its writer keeps it open.
        /// </summary>
        private static void Add(ZipArchive package, string path)
        {
            using (var source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var entry = package.CreateEntry(Path.GetFileName(path)).Open())
            {
                source.CopyTo(entry);
            }
        }
    }
}
