using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.ObjectModel.AuditTrail
{
    /// <summary>
    /// This class represents a single entry of the system audit trail.
    /// </summary>
    [Serializable]
    public class SystemAuditTrailEntry : ObjectModelBase
    {
        private DateTime creationDateTime;
        private int messageId;
        private SystemAuditTrailContext context;
        private string userId;
        private string userName;
        private string messageInternational;
        private string messageLocal;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemAuditTrailEntry"/> class.
        /// </summary>
        public SystemAuditTrailEntry()
        {
            // Defaults keep every string non-null, so the equality checks in the setters and any
            // string use by callers see empty text rather than null.
            this.creationDateTime = DateTime.MinValue;
            this.userId = string.Empty;
            this.userName = string.Empty;
            this.messageInternational = string.Empty;
            this.messageLocal = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemAuditTrailEntry"/> class.
        /// </summary>
        /// <param name="creationDateTime">Date and time of the creation</param>
        /// <param name="messageId">Message id of the audit entry</param>
        /// <param name="context">Context of the audit entry</param>
        /// <param name="userId">User id of the audit entry </param>
        /// <param name="messageInternational">International audit trail message</param>
        /// <param name="messageLocal">Localized audit trail message</param>
        public SystemAuditTrailEntry(DateTime creationDateTime, int messageId, SystemAuditTrailContext context, string userId, string messageInternational, string messageLocal)
        {
            // Going through the property setters raises PropertyChanged for each value that
            // differs from the field default, even while the object is still being built.
            this.CreationDateTime = creationDateTime;
            this.MessageId = messageId;
            this.Context = context;
            this.UserId = userId;
            // There is no user name parameter; it starts empty and must be set afterwards through
            // UserName.
            this.userName = string.Empty;
            this.MessageInternational = messageInternational;
            this.MessageLocal = messageLocal;
        }

        /// <summary>
        /// Gets or sets the date and time of the creation.
        /// </summary>        
        public DateTime CreationDateTime
        {
            get { return this.creationDateTime; }
            set
            {
                // Notifies only on a real change, so assigning the same value again raises no
                // event.
                if (this.creationDateTime != value)
                {
                    this.creationDateTime = value;
                    this.OnPropertyChanged("CreationDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the message id of the audit entry.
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
        /// Gets or sets the context of the audit entry.
        /// </summary>
        public SystemAuditTrailContext Context
        {
            get { return this.context; }
            set
            {
                if (this.context != value)
                {
                    this.context = value;
                    this.OnPropertyChanged("Context");
                }
            }
        }

        /// <summary>
        /// Gets or sets the user id of the audit entry.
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
        /// Gets or sets the user name of the audit entry.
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
        /// Gets or sets the English audit message of entry.
        /// </summary>
        public string MessageInternational
        {
            get { return this.messageInternational; }
            set
            {
                if (this.messageInternational != value)
                {
                    this.messageInternational = value;
                    this.OnPropertyChanged("MessageInternational");
                }
            }
        }

        /// <summary>
        /// Gets or sets the localized audit message of entry.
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
        /// Returns a deep clone of the object.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new SystemAuditTrailEntry DeepClone()
        {
            // The new modifier hides the base DeepClone; a call through an ObjectModelBase
            // reference runs the base method, not this cast version.
            return (SystemAuditTrailEntry)this.Clone();
        }

        /// <summary>
        /// Returns a deep clone of the object without persistence information.
        /// </summary>
        /// <returns> A clone of the object.</returns>
        public new SystemAuditTrailEntry DeepCloneWithoutPersistenceInformation()
        {
            return (SystemAuditTrailEntry)this.CloneWithoutPersistenceInformation();
        }
    }
}
