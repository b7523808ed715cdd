namespace Dalsario.Utility.ContextHelp
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;

    /// <summary>
    /// The context help of Dalsario: the manuals of the configuration (one file per global context
    /// and culture), of which the pool keeps, for each global context, the file of the current UI
    /// culture (else of its parent culture, else the first one added).
    /// </summary>
    public class HelpWrapService : IHelpWrapper
    {
        private readonly List<HelpContextItem> items = new List<HelpContextItem>();

        private readonly List<HelpMenuEntry> helpMenuEntries = new List<HelpMenuEntry>();

        private readonly Dictionary<string, HelpContextItem> pool = new Dictionary<string, HelpContextItem>(StringComparer.OrdinalIgnoreCase);

        /// <inheritdoc />
        public IList<HelpMenuEntry> HelpMenuEntries
        {
            get { return this.helpMenuEntries; }
        }

        /// <inheritdoc />
        public void AddGlobalContext(HelpMenuEntry helpMenuEntry, string path, string cultureKey, string defaultTopic)
        {
            CultureInfo culture = string.IsNullOrEmpty(cultureKey) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(cultureKey);
            this.items.Add(new HelpContextItem(helpMenuEntry, path, culture, defaultTopic));
            if (!this.helpMenuEntries.Any(e => e.UniqueKey == helpMenuEntry.UniqueKey))
            {
                this.helpMenuEntries.Add(helpMenuEntry);
            }
        }

        /// <inheritdoc />
        public void CreateHelpFilePool()
        {
            this.pool.Clear();
            CultureInfo uiCulture = CultureInfo.CurrentUICulture;
            foreach (var group in this.items.GroupBy(i => i.MenuEntry.GlobalContext ?? string.Empty))
            {
                this.pool[group.Key] = group.FirstOrDefault(i => Equals(i.HelpCulture, uiCulture))
                    ?? group.FirstOrDefault(i => Equals(i.HelpCulture, uiCulture.Parent))
                    ?? group.First();
            }
        }

        /// <inheritdoc />
        public void ShowHelp()
        {
            var first = this.helpMenuEntries.FirstOrDefault();
            if (first != null)
            {
                this.ShowHelpFile(first.GlobalContext);
            }
        }

        /// <inheritdoc />
        public void ShowHelpFile(string globalContext)
        {
            HelpContextItem item = this.Find(globalContext);
            if (item != null)
            {
                this.ShowHelpTopic(globalContext, item.DefaultChapter);
            }
        }

        /// <inheritdoc />
        public void ShowHelpTopic(string globalContext, string topic)
        {
            HelpContextItem item = this.Find(globalContext);
            if (item == null || !File.Exists(item.PathToHelpFile))
            {
                return;
            }

            if (string.IsNullOrEmpty(topic))
            {
                Help.ShowHelp(null, item.PathToHelpFile);
            }
            else
            {
                Help.ShowHelp(null, item.PathToHelpFile, HelpNavigator.KeywordIndex, topic);
            }
        }

        /// <summary>
        /// Finds the help file of a global context in the pool.
        /// </summary>
        /// <param name="globalContext">The global context.</param>
        /// <returns>The help file, or <c>null</c>.</returns>
        private HelpContextItem Find(string globalContext)
        {
            HelpContextItem item;
            return this.pool.TryGetValue(globalContext ?? string.Empty, out item) ? item : null;
        }
    }
}
