namespace Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp
{
    /// <summary>
    /// A manual listed in the help menu.
    /// </summary>
    public class HelpMenuEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HelpMenuEntry"/> class.
        /// </summary>
        /// <param name="uniqueKey">The key the manual is known by.</param>
        /// <param name="displayName">The name shown in the menu.</param>
        /// <param name="globalContext">The help context that opens the manual.</param>
        public HelpMenuEntry(string uniqueKey, string displayName, string globalContext)
        {
            this.UniqueKey = uniqueKey;
            this.DisplayName = displayName;
            this.GlobalContext = globalContext;
        }

        /// <summary>
        /// Gets the key the manual is known by.
        /// </summary>
        public string UniqueKey { get; private set; }

        /// <summary>
        /// Gets the name shown in the menu.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the help context that opens the manual.
        /// </summary>
        public string GlobalContext { get; private set; }
    }
}
