namespace Dalsario.Configuration.Resources
{
    using System.Resources;
    using System.Threading;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    ///   Texts of the technical log messages of the configuration part, read from TechnicalMessages.resx.
    /// </summary>
    public class TechnicalMessages
    {
        /// <summary>
        ///   The resource manager, created on first use.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        ///   Gets the resource manager of TechnicalMessages.resx.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    Interlocked.CompareExchange(ref resourceManager, new ResourceManager("Dalsario.Configuration.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly), null);
                }

                return resourceManager;
            }
        }

        /// <summary>
        ///   The keys of the messages, for <see cref="RalsatraMessage"/>.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            ///   Gets the key of the message "HomeScreenSettingsService_NewHomeScreenSettingsCreated".
            /// </summary>
            public static MessageKey HomeScreenSettingsService_NewHomeScreenSettingsCreated
            {
                get { return new MessageKey(TechnicalMessages.ResourceManager, "HomeScreenSettingsService_NewHomeScreenSettingsCreated", 1420000); }
            }

            /// <summary>
            ///   Gets the key of the message "UserSettingsController_NewUserSettingsCreated".
            /// </summary>
            public static MessageKey UserSettingsController_NewUserSettingsCreated
            {
                get { return new MessageKey(TechnicalMessages.ResourceManager, "UserSettingsController_NewUserSettingsCreated", 1420001); }
            }

            /// <summary>
            ///   Gets the key of the message "UserSettingsController_UserSettingsSaved".
            /// </summary>
            public static MessageKey UserSettingsController_UserSettingsSaved
            {
                get { return new MessageKey(TechnicalMessages.ResourceManager, "UserSettingsController_UserSettingsSaved", 1420002); }
            }
        }
    }
}
