namespace Dalsario.Report.ObjectModel.DataSources
{
    using System;

    /// <summary>
    /// A row of the report's major errors: an error entry of the experiment audit trail (data set MajorErrors).
    /// </summary>
    public class MajorErrors
    {
        /// <summary>
        /// Gets or sets the id of the application that wrote the entry.
        /// </summary>
        public string ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets the time of the entry.
        /// </summary>
        public DateTime CreationDateTime { get; set; }

        /// <summary>
        /// Gets or sets the id of the message.
        /// </summary>
        public int MessageId { get; set; }

        /// <summary>
        /// Gets or sets the message in the invariant language.
        /// </summary>
        public string MessageInt { get; set; }

        /// <summary>
        /// Gets or sets the message in the user's language.
        /// </summary>
        public string MessageLocal { get; set; }

        /// <summary>
        /// Gets or sets the id of the user.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        public string UserName { get; set; }
    }
}
