namespace Ralsatra.ApplicationFramework {
    /// <summary>
    /// Build and version information of this assembly.
    /// </summary>
    internal sealed class ThisAssembly {
        
        /// <summary>
        /// The assembly name.
        /// </summary>
        internal const string AssemblyName = "Ralsatra.ApplicationFramework";
        
        /// <summary>
        /// The assembly version.
        /// </summary>
        internal const string AssemblyVersion = "0.0.1.0";
        
        /// <summary>
        /// The file version.
        /// </summary>
        internal const string FileVersion = "0.0.1.356";
        
        /// <summary>
        /// The informational version.
        /// </summary>
        internal const string InformationalVersion = "0.0.1.607";
        
        /// <summary>
        /// The product name.
        /// </summary>
        internal const string Product = "RALSATRA Application Framework";
        
        /// <summary>
        /// The company name.
        /// </summary>
        internal const string Company = "RALSATRA GmbH, Hilden, Germany";
        
        /// <summary>
        /// The copyright notice.
        /// </summary>
        internal const string Copyright = "Copyright © 2012 RALSATRA GmbH, Hilden, Germany";
        
        /// <summary>
        /// The configuration.
        /// </summary>
        internal const string Configuration = "";
        
        /// <summary>
        /// The trademark.
        /// </summary>
        internal const string Trademark = "";
        
        /// <summary>
        /// The culture.
        /// </summary>
        internal const string Culture = "";
        
        /// <summary>
        /// The description.
        /// </summary>
        internal const string Description = "";
        
        /// <summary>
        /// Build timestamp.
        /// </summary>
        internal const string BuildTimestamp = "Tue Nov 15 14:53:37 CET 2011";
        
        /// <summary>
        /// Subversion revision.
        /// </summary>
        internal const string Revision = "356";
        
        /// <summary>
        /// The build date.
        /// </summary>
        internal const string BuildDate = "2011/11/15 14:08:11";
        
        /// <summary>
        /// Latest Subversion revision.
        /// </summary>
        internal const string LatestRevision = "607";
        
        /// <summary>
        /// Do not instantiate this class.
        /// </summary>
        private ThisAssembly() {
        }
    }
}
