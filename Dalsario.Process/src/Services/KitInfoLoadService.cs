namespace Dalsario.Process.Services
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Interfaces.RalsatraKits;
    using Dalsario.ObjectModel.Kits;
    using static Dalsario.Process.Resources.TechnicalMessages;

    /// <summary>
    /// Kit info load service.
    /// </summary>
    public class KitInfoLoadService : ServiceBase, IKitInfoLoadService
    {
        #region Fields

        /// <summary>
        /// Holds the path only while ImportKitInfo runs, so the UnknownNode handler can name the
        /// file in its warning. Only one import per instance should run at a time, or the warnings
        /// may name the wrong file.
        /// </summary>
        private string fileName;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="KitInfoLoadService"/> class.
        /// </summary>
        /// <param name="eventAggregator">is used for CAL communication</param>
        /// <param name="logger">are used for logging purposes</param>
        public KitInfoLoadService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Imports the kitinfo from the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// KitInfo object.
        /// </returns>
        public KitInfo ImportKitInfo(string fileName)
        {
            this.fileName = fileName;
            var serializer = new XmlSerializer(typeof(KitInfo));
            serializer.UnknownNode += this.SerializerUnknownNode;

            KitInfo kitInfo = null;
            using (var reader = XmlReader.Create(fileName))
            {
                try
                {
                    // Unknown elements and attributes do not throw here; each one raises
                    // UnknownNode and reading continues.
                    kitInfo = (KitInfo)serializer.Deserialize(reader);
                }
                catch (InvalidOperationException ex)
                {
                    // XmlSerializer wraps the underlying XML error in an
                    // InvalidOperationException, so only the inner exception is logged. kitInfo
                    // stays null and null is returned.
                    this.Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Technical, new RalsatraMessage(MessageKeys.KitInfoFileCouldNotBeLoaded, ex.InnerException));
                }
            }

            this.fileName = null;

            return kitInfo;
        }

        /// <summary>
        /// Serializer unknown node.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">arguments for node</param>
        private void SerializerUnknownNode(object sender, XmlNodeEventArgs e)
        {
            // One warning per unknown node; the file name comes from the field set in
            // ImportKitInfo.
            this.Logger.Log(RalsatraLogLevel.Warning, RalsatraLogCategory.Technical, new RalsatraMessage(MessageKeys.UnknownNodeInKitInfo, e.Name, this.fileName));
        }
    }
}
