namespace Ralsatra.ApplicationFramework.Presentation.Events
{
    using System;
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Published before the application shuts down; a subscriber cancels the shutdown through
    /// <see cref="PreviewApplicationShutdownEventArgs.Cancel"/>.
    /// </summary>
    public class PreviewApplicationShutdownEvent : EventAggregatorEventBase<PreviewApplicationShutdownEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="PreviewApplicationShutdownEvent"/>.
    /// </summary>
    public class PreviewApplicationShutdownEventArgs : EventArgs
    {
        /// <summary>
        /// Gets a value indicating whether a subscriber canceled the shutdown.
        /// </summary>
        public bool IsCanceled { get; private set; }

        /// <summary>
        /// Gets the reason given by the subscriber that canceled the shutdown.
        /// </summary>
        public RalsatraMessageBase CancelReason { get; private set; }

        /// <summary>
        /// Cancels the shutdown.
        /// </summary>
        /// <param name="reason">The reason, shown to the user.</param>
        public void Cancel(RalsatraMessageBase reason)
        {
            this.IsCanceled = true;
            this.CancelReason = reason;
        }
    }

    /// <summary>
    /// Published to collect the dialogs that hold unsaved data.
    /// </summary>
    public class PersistenceCheckEvent : EventAggregatorEventBase<PersistenceCheckEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="PersistenceCheckEvent"/>: each subscriber adds a line per unsaved item.
    /// </summary>
    public class PersistenceCheckEventArgs : EventArgs
    {
        private readonly List<string> unsavedDialogList = new List<string>();

        /// <summary>
        /// Gets the lines added by the subscribers.
        /// </summary>
        public List<string> UnsavedDialogList
        {
            get { return this.unsavedDialogList; }
        }

        /// <summary>
        /// Adds a line naming an item with unsaved data.
        /// </summary>
        /// <param name="dialog">The line.</param>
        public void AddDialog(string dialog)
        {
            this.unsavedDialogList.Add(dialog);
        }
    }

    /// <summary>
    /// Published to ask whether a run is in progress.
    /// </summary>
    public class RunRogressCheckEvent : EventAggregatorEventBase<RunRogressCheckEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="RunRogressCheckEvent"/>; a subscriber with a running run sets
    /// <see cref="IsRunInProgress"/>.
    /// </summary>
    public class RunRogressCheckEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether a run is in progress.
        /// </summary>
        public bool IsRunInProgress { get; set; }
    }

    /// <summary>
    /// Asks the environment selector to activate the environment with the given key.
    /// </summary>
    public class EnvironmentNavigationRequestEvent : EventAggregatorEventBase<EnvironmentNavigationRequestEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="EnvironmentNavigationRequestEvent"/>.
    /// </summary>
    public class EnvironmentNavigationRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentNavigationRequestEventArgs"/> class.
        /// </summary>
        /// <param name="environmentKey">The key of the environment to activate.</param>
        public EnvironmentNavigationRequestEventArgs(string environmentKey)
        {
            this.EnvironmentKey = environmentKey;
        }

        /// <summary>
        /// Gets the key of the environment to activate.
        /// </summary>
        public string EnvironmentKey { get; private set; }
    }

    /// <summary>
    /// Published when a file dialog has a selected path, so that subscribers can check it.
    /// </summary>
    public class ValidateFileDialogSelectedPathEvent : EventAggregatorEventBase<ValidateFileDialogSelectedPathEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="ValidateFileDialogSelectedPathEvent"/>; the path is valid unless a
    /// subscriber says otherwise.
    /// </summary>
    public class ValidateFileDialogSelectedPathEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateFileDialogSelectedPathEventArgs"/> class.
        /// </summary>
        /// <param name="path">The selected path.</param>
        public ValidateFileDialogSelectedPathEventArgs(string path)
        {
            this.Path = path;
            this.IsPathValid = true;
        }

        /// <summary>
        /// Gets the selected path.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the path is valid.
        /// </summary>
        public bool IsPathValid { get; set; }
    }

    /// <summary>
    /// Published when the user management created a user.
    /// </summary>
    public class UserCreatedEvent : EventAggregatorEventBase<UserCreatedEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="UserCreatedEvent"/>.
    /// </summary>
    public class UserCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserCreatedEventArgs"/> class.
        /// </summary>
        /// <param name="userName">The name of the new user.</param>
        /// <param name="isActivated">Whether the new user is activated.</param>
        public UserCreatedEventArgs(string userName, bool isActivated)
        {
            this.UserName = userName;
            this.IsActivated = isActivated;
        }

        /// <summary>
        /// Gets the name of the new user.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the new user is activated.
        /// </summary>
        public bool IsActivated { get; private set; }
    }
}
