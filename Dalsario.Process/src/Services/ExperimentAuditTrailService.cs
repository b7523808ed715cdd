namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.AuditTrail;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The idea of this audit trail service is to have a central point where log messages can be put in the exp. audit trail.
    /// BUT: It is also possible, that one of these messages needs to be removed later again.
    /// e.g. There is one specific check in the RunExperimentController.UpdateHardwareStatusCheck function.
    /// This check is always executed and it checks if the block is in a specific state. 
    /// If the block status is the right one for this check, the check document often seems to go to Pass at once.
    /// Therefore the succeeded message is added into the experiments audit trail.
    /// If the block is in a different state for this check, the check document changes to InProgress. 
    /// But after a few seconds the block state changed to the correct one and also this check goes the Pass.
    /// In this case the successful mesage is already in the audit trail. If all checks are ok the run is started.
    /// Therefore the check successful message from the first run attempt might be removed.
    /// This means, pending final check log messages are stored in the property m_pendingFinalChecksMessages until the Flush() method is called.
    /// The Flush method can be called if the final status of the whole check document (where this log message belongs to) is known.
    /// 
    /// In case of e.g. the check in the UpdateHardwareStatusCheck method, the check can run and produce log entries more than once.
    /// Therefore we are able to remove an already logged message from the pending list with a special check value as additional information.
    /// In the example with the check in the UpdateHardwareStatusCheck method this check value might be the tearm "VST" and the name of the
    /// block. This way it is possible to removed wrong log entries and we can log the right times the corresponding check has been finished.
    /// </summary>
    public class ExperimentAuditTrailService : ServiceBase, IExperimentAuditTrailService
    {
        #region Private Fields

        private Dalsario.ObjectModel.Experiment.Experiment experiment;
        /// <summary>
        /// Holds every pending entry, with or without a check value, in the order they are written
        /// out by Flush. Each value in the dictionary below is also in this list.
        /// </summary>
        private IList<ExperimentAuditTrailEntry> pendingFinalChecksMessages;
        /// <summary>
        /// Maps a check value to its one pending entry so a repeated check can replace or withdraw
        /// its earlier message.
        /// </summary>
        private IDictionary<string, ExperimentAuditTrailEntry> pendingFinalChecksMessagesWithCheckValue;
        private IUnityContainer container;

        #endregion
        #region Constructor

        /// <summary>
        /// Creates an <see cref="ExperimentAuditTrailService"/> instance.
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="logger">The logger</param>
        public ExperimentAuditTrailService(IUnityContainer container,
                                           IEventAggregator eventAggregator,
                                           IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
            this.container = container;
            this.pendingFinalChecksMessages = new List<ExperimentAuditTrailEntry>();
            this.pendingFinalChecksMessagesWithCheckValue = new Dictionary<string, ExperimentAuditTrailEntry>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Must be set before Flush is called; Flush adds to this experiment's audit trail.
        /// </summary>
        public ObjectModel.Experiment.Experiment Experiment
        {
            get { return this.experiment; }
            set { this.experiment = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Log Info message in ExperimentAuditTrail
        /// </summary>
        /// <param name="message">Content of message.</param>
        /// <param name="messageType">Content of message.</param>
        /// <param name="checkValue">Additional message text</param>
        public void LogMessage(RalsatraMessageBase message, MessageType messageType, string checkValue)
        {
            // Create a new audit trail entry.
            ExperimentAuditTrailEntry auditTrail = this.CreateExperimentAuditTrailFromRalsatraMessage(message, messageType);
            ExperimentAuditTrailEntry previousEntry;

            // A null checkValue makes the dictionary lookup throw. Any earlier pending entry for
            // the same check value is dropped from both collections, and the dictionary Add below
            // would throw on a duplicate key without this. Example: logging A with "X", then B
            // without a value, then C with "X" leaves B, C pending.
            if (this.pendingFinalChecksMessagesWithCheckValue.TryGetValue(checkValue, out previousEntry))
            {
                this.pendingFinalChecksMessages.Remove(previousEntry);
                this.pendingFinalChecksMessagesWithCheckValue.Remove(checkValue);
            }

            // add the message to pending list
            this.pendingFinalChecksMessagesWithCheckValue.Add(checkValue, auditTrail);
            // The replacement goes to the end of the list, so after a flush it follows entries
            // logged before it rather than taking the old entry's place.
            this.pendingFinalChecksMessages.Add(auditTrail);
        }

        /// <summary>
        /// Log Info message in ExperimentAuditTrail
        /// </summary>
        /// <param name="message">Content of message.</param>
        /// <param name="messageType">Content of message.</param>
        /// <param name="flush">If true, the messages will be written to the experiment audit trail automatically every time a log message is added here.</param>
        public void LogMessage(RalsatraMessageBase message, MessageType messageType, bool flush)
        {
            // Entries logged without a check value can only be discarded by the parameterless
            // Rollback.
            this.LogMessage(message, messageType);

            // With flush false the entry stays pending like any other.
            if (flush)
            {
                this.Flush();
            }
        }

        /// <summary>
        /// Log Info message in ExperimentAuditTrail
        /// </summary>
        /// <param name="message">Content of message.</param>
        /// <param name="messageType">Content of message.</param>
        public void LogMessage(RalsatraMessageBase message, MessageType messageType)
        {
            // Create a new audit trail entry.
            ExperimentAuditTrailEntry auditTrail = this.CreateExperimentAuditTrailFromRalsatraMessage(message, messageType);

            // add the message to pending list
            this.pendingFinalChecksMessages.Add(auditTrail);
        }

        #endregion

        #region IExperimentAuditTrailService Members

        /// <summary>
        /// Transforms a RalsatraMessage into an ObjectModel.ExperimentAuditTrailEntry.
        /// </summary>
        private ExperimentAuditTrailEntry CreateExperimentAuditTrailFromRalsatraMessage(RalsatraMessageBase message, MessageType messageType)
        {
            ExperimentAuditTrailEntry auditTrail = new ExperimentAuditTrailEntry();

            // The time is taken when the entry is created, not when it is flushed, so a flushed
            // entry keeps the time its check finished.
            auditTrail.CreationDateTime = DateTime.UtcNow;
            auditTrail.ApplicationId = string.Empty;
            auditTrail.MessageId = message.MessageId.Id;
            // MessageInt is always rendered in the fixed default culture and MessageLocal in the
            // current UI culture, so both texts are stored.
            string messageInternational = message.ToString(System.Globalization.CultureInfo.CreateSpecificCulture(Dalsario.Process.Resources.ConstantValues.DefaultCultureInfo));
            auditTrail.MessageInt = messageInternational;
            auditTrail.MessageLocal = message.ToString(System.Globalization.CultureInfo.CurrentUICulture);
            auditTrail.MessageType = messageType;

            // The session controller is resolved on every call, so the user logged in at that
            // moment is recorded.
            ISessionController sessionController = this.container.Resolve<ISessionController>();

            // Without a session, UserId and UserName stay unset.
            if (sessionController.CurrentSession != null)
            {
                var userInfo = sessionController.CurrentSession.CurrentUser;

                auditTrail.UserId = userInfo.UserName;
                auditTrail.UserName = userInfo.FirstName + " " + userInfo.LastName;
            }

            return auditTrail;
        }

        /// <summary>
        /// Writes all pending final check log messages to the experiment audit trail list.
        /// </summary>
        public void Flush()
        {
            // Add messages to experiment audit trail
            foreach (var message in this.pendingFinalChecksMessages)
            {
                // Entries are appended in pending order. A null experiment throws here before
                // anything is cleared, so the pending entries stay.
                this.experiment.ExperimentAuditTrail.Add(message);
            }

            // Clear pending list
            this.pendingFinalChecksMessages.Clear();
            // Both collections are cleared together so no check value still points at an entry
            // that is already in the trail.
            this.pendingFinalChecksMessagesWithCheckValue.Clear();
        }

        /// <summary>
        /// Deletes all messages which hasn't been flushed jet. The audit trail is reset to the initial state, no messages will be lost.
        /// </summary>
        public void Rollback()
        {
            // Only pending entries are dropped; entries already flushed into the experiment
            // remain.
            this.pendingFinalChecksMessages.Clear();
            this.pendingFinalChecksMessagesWithCheckValue.Clear();
        }

        /// <summary>
        /// Deletes all messages which hasn't been flushed jet and which contains the specified check value. The entire audit trail does not reset.
        /// </summary>
        /// <param name="checkValue"></param>
        public void Rollback(string checkValue)
        {
            ExperimentAuditTrailEntry entry;

            // An unknown check value leaves everything unchanged.
            if (this.pendingFinalChecksMessagesWithCheckValue.TryGetValue(checkValue, out entry))
            {
                this.pendingFinalChecksMessages.Remove(entry);
                this.pendingFinalChecksMessagesWithCheckValue.Remove(checkValue);
            }
        }

        #endregion
    }
}
