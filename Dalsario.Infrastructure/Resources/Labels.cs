namespace Dalsario.Infrastructure.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class for the labels shared by the Dalsario parts; it reads
    /// Labels.resx, embedded as "Dalsario.Infrastructure.Resources.Labels.resources".
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Labels
    {
        private static readonly object InternalSyncObject = new object();

        private static ResourceManager resourceManager;

        /// <summary>
        /// Gets the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                lock (InternalSyncObject)
                {
                    if (resourceManager == null)
                    {
                        resourceManager = new ResourceManager("Dalsario.Infrastructure.Resources.Labels", typeof(Labels).Assembly);
                    }

                    return resourceManager;
                }
            }
        }

        /// <summary>
        /// Gets or sets the culture the texts are looked up for; <c>null</c> for the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Gets the text of the label "ApplicationCommands_Copy".
        /// </summary>
        public static string ApplicationCommands_Copy
        {
            get { return ResourceManager.GetString("ApplicationCommands_Copy", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "ApplicationCommands_Cut".
        /// </summary>
        public static string ApplicationCommands_Cut
        {
            get { return ResourceManager.GetString("ApplicationCommands_Cut", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "ApplicationCommands_Delete".
        /// </summary>
        public static string ApplicationCommands_Delete
        {
            get { return ResourceManager.GetString("ApplicationCommands_Delete", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "ApplicationCommands_Paste".
        /// </summary>
        public static string ApplicationCommands_Paste
        {
            get { return ResourceManager.GetString("ApplicationCommands_Paste", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Confirmation_Title".
        /// </summary>
        public static string Confirmation_Title
        {
            get { return ResourceManager.GetString("Confirmation_Title", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "EnvironmentKey_Approval".
        /// </summary>
        public static string EnvironmentKey_Approval
        {
            get { return ResourceManager.GetString("EnvironmentKey_Approval", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "EnvironmentKey_Configuration".
        /// </summary>
        public static string EnvironmentKey_Configuration
        {
            get { return ResourceManager.GetString("EnvironmentKey_Configuration", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "EnvironmentKey_Process".
        /// </summary>
        public static string EnvironmentKey_Process
        {
            get { return ResourceManager.GetString("EnvironmentKey_Process", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "EnvironmentKey_Runs".
        /// </summary>
        public static string EnvironmentKey_Runs
        {
            get { return ResourceManager.GetString("EnvironmentKey_Runs", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Error".
        /// </summary>
        public static string Error
        {
            get { return ResourceManager.GetString("Error", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "ErrorDialog_title".
        /// </summary>
        public static string ErrorDialog_title
        {
            get { return ResourceManager.GetString("ErrorDialog_title", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Loading".
        /// </summary>
        public static string Loading
        {
            get { return ResourceManager.GetString("Loading", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "OpenFileDialogForExperiment".
        /// </summary>
        public static string OpenFileDialogForExperiment
        {
            get { return ResourceManager.GetString("OpenFileDialogForExperiment", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "SaveFileDialogForExperiment".
        /// </summary>
        public static string SaveFileDialogForExperiment
        {
            get { return ResourceManager.GetString("SaveFileDialogForExperiment", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "SaveFileDialogForTemplate".
        /// </summary>
        public static string SaveFileDialogForTemplate
        {
            get { return ResourceManager.GetString("SaveFileDialogForTemplate", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Saving".
        /// </summary>
        public static string Saving
        {
            get { return ResourceManager.GetString("Saving", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Unchecked".
        /// </summary>
        public static string Unchecked
        {
            get { return ResourceManager.GetString("Unchecked", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Warning".
        /// </summary>
        public static string Warning
        {
            get { return ResourceManager.GetString("Warning", Culture); }
        }

        /// <summary>
        /// Gets the text of the label "Yes".
        /// </summary>
        public static string Yes
        {
            get { return ResourceManager.GetString("Yes", Culture); }
        }
    }
}
