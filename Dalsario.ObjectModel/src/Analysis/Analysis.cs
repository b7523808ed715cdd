namespace Dalsario.ObjectModel.Analysis
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Plugin;

    /// <summary>
    /// Base class for analysis.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "RC Too much side effects.")]
    [Template]
    public abstract class Analysis : ObjectModelBase
    {
        #region Fields

        /// <summary>
        /// Plugin key and selection state are the only state held here; analysis results and name
        /// live in subclasses.
        /// </summary>
        private PluginKey pluginKey;
        private bool isSelected;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Analysis"/> class.
        /// </summary>
        protected Analysis()
        {
        }

        #endregion

        #region Property Overrides

        /// <summary>
        /// Gets or sets the CQ values for analysis.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "RC But that is the design.")]
        public abstract SerializableDictionary<int, SerializableDictionary<Target, double>> CQValues { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [Template]
        public abstract string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this analysis is valid.
        /// </summary>
        /// <value>
        ///    <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsAnalysisValid { get; set; }
        #endregion

        #region Construction

        /// <summary>
        /// Gets the extra types for serialization.
        /// </summary>
        /// <returns>The list of extra types.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RC Too much risk.")]
        public abstract IList<Type> GetExtraTypes();
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the plugin key.
        /// </summary>
        /// <value>The plugin key.</value>
        [Template]
        public PluginKey PluginKey
        {
            get
            {
                return this.pluginKey;
            }

            set
            {
                // Reference inequality, so the event fires only when a different key instance is
                // assigned.
                if (this.pluginKey != value)
                {
                    this.pluginKey = value;
                    this.OnPropertyChanged("PluginKey");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Analysis"/> is selected.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // Assigning the same value raises no event, so bindings are not refreshed for a
                // no-op selection.
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        #endregion
    }
}
