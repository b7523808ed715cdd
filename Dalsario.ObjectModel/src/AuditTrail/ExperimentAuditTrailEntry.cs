using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Enums;

namespace Dalsario.ObjectModel.AuditTrail
{
    /// <summary>
    /// One entry of the audit trail that an experiment carries in its file: what happened, when,
    /// by whom, in the international and in the local language.
    /// </summary>
    [Serializable]
    public class ExperimentAuditTrailEntry : ObjectModelBase
    {
        private DateTime creationDateTime;
        private string applicationId;
        private int messageId;
        private string messageInt;
        private string messageLocal;
        private MessageType messageType;
        private string userId;
        private string userName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentAuditTrailEntry"/> class with
        /// empty texts.
        /// </summary>
        public ExperimentAuditTrailEntry()
        {
            this.creationDateTime = DateTime.MinValue;
            this.applicationId = string.Empty;
            this.messageInt = string.Empty;
            this.messageLocal = string.Empty;
            this.messageType = MessageType.Information;
            this.userId = string.Empty;
            this.userName = string.Empty;
        }

        /// <summary>
        /// Gets or sets the point in time (UTC) the entry was created.
        /// </summary>
        public DateTime CreationDateTime
        {
            get { return this.creationDateTime; }
            set
            {
                if (this.creationDateTime != value)
                {
                    this.creationDateTime = value;
                    this.OnPropertyChanged("CreationDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the id of the application that wrote the entry.
        /// </summary>
        public string ApplicationId
        {
            get { return this.applicationId; }
            set
            {
                if (this.applicationId != value)
                {
                    this.applicationId = value;
                    this.OnPropertyChanged("ApplicationId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the id of the message.
        /// </summary>
        public int MessageId
        {
            get { return this.messageId; }
            set
            {
                if (this.messageId != value)
                {
                    this.messageId = value;
                    this.OnPropertyChanged("MessageId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the message in the international (default) culture.
        /// </summary>
        public string MessageInt
        {
            get { return this.messageInt; }
            set
            {
                if (this.messageInt != value)
                {
                    this.messageInt = value;
                    this.OnPropertyChanged("MessageInt");
                }
            }
        }

        /// <summary>
        /// Gets or sets the message in the user's culture.
        /// </summary>
        public string MessageLocal
        {
            get { return this.messageLocal; }
            set
            {
                if (this.messageLocal != value)
                {
                    this.messageLocal = value;
                    this.OnPropertyChanged("MessageLocal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the kind of the message.
        /// </summary>
        public MessageType MessageType
        {
            get { return this.messageType; }
            set
            {
                if (this.messageType != value)
                {
                    this.messageType = value;
                    this.OnPropertyChanged("MessageType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the id (login name) of the user.
        /// </summary>
        public string UserId
        {
            get { return this.userId; }
            set
            {
                if (this.userId != value)
                {
                    this.userId = value;
                    this.OnPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the full name of the user.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set
            {
                if (this.userName != value)
                {
                    this.userName = value;
                    this.OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of the entry.
        /// </summary>
        /// <returns>A deep clone of the entry.</returns>
        public ExperimentAuditTrailEntry DeepClone()
        {
            return (ExperimentAuditTrailEntry)this.Clone();
        }
    }
}
