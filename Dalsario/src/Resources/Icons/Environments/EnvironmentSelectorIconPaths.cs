/*
 * Builds pack URIs for twelve environment selector icons stored as resources in the executing
 * assembly, and exposes them through read-only static properties. The static constructor derives
 * the assembly's short name once, puts it into a base URI, and appends one image file name per
 * field. After that, each property just returns its stored Uri, so every caller gets the same
 * instance.
 */
using System;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.Resources.Icons.Environments
{
    /// <summary>
    /// Holds locations to icons for environmetn selectors.
    /// </summary>
    public static class EnvironmentSelectorIconPaths
    {
        /// <summary>
        /// WPF pack URI with the application authority; {0} receives the assembly short name, so
        /// the result addresses resources compiled into that assembly under the icons folder.
        /// </summary>
        private const string LocationHintFormatString = "pack://application:,,,/{0};component/Resources/Icons/Environments/";
        private static readonly Uri ProcessActiveIcon;
        private static readonly Uri ProcessEnabledIcon;
        private static readonly Uri ProcessDisabledIcon;
        private static readonly Uri ConfigurationEnabledIcon;
        private static readonly Uri ConfigurationDisabledIcon;
        private static readonly Uri ConfigurationActiveIcon;
        private static readonly Uri ApprovalDisabledIcon;
        private static readonly Uri ApprovalActiveIcon;
        private static readonly Uri ApprovalEnabledIcon;
        private static readonly Uri ServiceActiveIcon;
        private static readonly Uri ServiceEnabledIcon;
        private static readonly Uri ServiceDisabledIcon;

        [SuppressMessage("Microsoft.Performance", 
            "CA1810:InitializeReferenceTypeStaticFieldsInline",
            Justification = "RV: Initializing inline is not possible as Module name is generated dynamically.")]
        [SuppressMessage("Microsoft.Globalization", 
            "CA1303:Do not pass literals as localized parameters", 
            MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
            Justification = "RV: Icons are not Globalized.")]
        static EnvironmentSelectorIconPaths()
        {
            // Uses the assembly that contains this class, so the URIs resolve against its
            // resources whichever assembly calls the properties.
            Assembly assembly = Assembly.GetExecutingAssembly();
            string nameOfModule = assembly.ManifestModule.Name;
            // Location can be an empty string, for example for an assembly loaded from bytes.
            // Path.GetExtension then returns empty, which the fallback below replaces with ".exe".
            string extensionformModule = Path.GetExtension(assembly.Location);

            if (String.IsNullOrEmpty(extensionformModule))
            {
                extensionformModule = ".exe";
            }

            string locationHintToAssembly = StringFormatter.Format(CultureInfo.InvariantCulture, LocationHintFormatString, nameOfModule.Substring(0, nameOfModule.IndexOf(extensionformModule, StringComparison.OrdinalIgnoreCase)));

            // Each icon family gets an Active, an Enabled and a Disabled image file, all resolved
            // under the same base URI.
            ProcessActiveIcon = new Uri(locationHintToAssembly + "runeyegreenmagnifier_small.png");
            ProcessEnabledIcon = new Uri(locationHintToAssembly + "runeyeblackmagnifier_small.png");
            ProcessDisabledIcon = new Uri(locationHintToAssembly + "runeyegrey_small.png");
            ConfigurationActiveIcon = new Uri(locationHintToAssembly + "configeyegreen_small.png");
            ConfigurationEnabledIcon = new Uri(locationHintToAssembly + "configeyeblack_small.png");
            ConfigurationDisabledIcon = new Uri(locationHintToAssembly + "configeyegrey_small.png");
            ServiceActiveIcon = new Uri(locationHintToAssembly + "serviceeyegreen_small.png");
            ServiceEnabledIcon = new Uri(locationHintToAssembly + "serviceeyeblack_small.png");
            ServiceDisabledIcon = new Uri(locationHintToAssembly + "serviceeyegrey_small.png");
            ApprovalActiveIcon = new Uri(locationHintToAssembly + "approveyegreen_small.png");
            ApprovalEnabledIcon = new Uri(locationHintToAssembly + "approveyeblack_small.png");
            ApprovalDisabledIcon = new Uri(locationHintToAssembly + "approveyegrey_small.png");
        }

        /// <summary>
        /// Like every property below, this returns the field set once by the static constructor and
        /// does no further work.
        /// </summary>
        public static Uri ApprovalEnabledIconUri {
            get {
                return ApprovalEnabledIcon;
            }
        }

        public static Uri ApprovalDisabledIconUri {
            get {
                return ApprovalDisabledIcon;
            }
        }

        public static Uri ApprovalActiveIconUri {
            get {
                return ApprovalActiveIcon;
            }
        }

        public static Uri ProcessActiveIconUri
        {
            get
            {
                return ProcessActiveIcon;
            }
        }

        public static Uri ProcessEnabledIconUri
        {
            get
            {
                return ProcessEnabledIcon;
            }
        }

        public static Uri ProcessDisabledIconUri
        {
            get
            {
                return ProcessDisabledIcon;
            }
        }

        public static Uri ConfigurationActiveIconUri
        {
            get
            {
                return ConfigurationActiveIcon;
            }
        }

        public static Uri ConfigurationEnabledIconUri
        {
            get
            {
                return ConfigurationEnabledIcon;
            }
        }

        public static Uri ConfigurationDisabledIconUri
        {
            get
            {
                return ConfigurationDisabledIcon;
            }
        }
        public static Uri ServiceActiveIconUri
        {
            get
            {
                return ServiceActiveIcon;
            }
        }

        public static Uri ServiceEnabledIconUri
        {
            get
            {
                return ServiceEnabledIcon;
            }
        }

        /// <summary>
        /// The last of the twelve accessors; together they cover the four families in three states
        /// each.
        /// </summary>
        public static Uri ServiceDisabledIconUri
        {
            get
            {
                return ServiceDisabledIcon;
            }
        }
    }
}
