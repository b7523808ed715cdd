using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.ServiceLocation;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp
{
    /// <summary>
    /// Helper interface for the context help
    /// </summary>
    public interface IHelpWrapper
    {
        /// <summary>
        /// Returns the collection with all the added Entries
        /// </summary>
        IList<HelpMenuEntry> HelpMenuEntries { get; }

        /// <summary>
        /// Initialize the HelpMenuEntries and the ServiceLocator.
        /// 
        /// Please use also the method CreateHelpFilePool to initialize the rest of pool
        /// </summary>
        /// <param name="helpMenuEntry">HelpMenuEntry (If the entry already exists in the Help File get only the globalcontext)</param>
        /// <param name="path">Path where the .chm File is located ( folder = Documentation ) </param>
        /// <param name="cultureKey">Current culture Key</param>
        /// <param name="defaultTopic">Default Topic in the ContextHelp File</param>
        void AddGlobalContext(HelpMenuEntry helpMenuEntry, string path, string cultureKey, string defaultTopic);

        /// <summary>
        /// Show the entire help file
        /// </summary>
        void ShowHelp();

        /// <summary>
        /// Show the entire help file for the given globalcontext
        /// </summary>
        /// <param name="globalContext">GlobalContext</param>
        void ShowHelpFile(string globalContext);

        /// <summary>
        /// Show one help topic using the given globalcontext
        /// </summary>
        /// <param name="globalContext">GlobalContext key</param>
        /// <param name="topic">Topic</param>
        void ShowHelpTopic(string globalContext, string topic);

        /// <summary>
        /// please use CreateHelpFilePool after AddGlobalContext without Parameters and its initialization is complete
        /// </summary>
        void CreateHelpFilePool();
    }
}
