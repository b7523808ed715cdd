namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.Generic;

    using Dalsario.GeneExpressionPlugin.Resources;

    /// <summary>
    /// The constructor of the tubes dynamic columns builder (the shipped file declares its fields but no constructor).
    /// </summary>
    public partial class TubesDynamicColumnsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TubesDynamicColumnsBuilder"/> class.
        /// </summary>
        /// <param name="constants">The constants service (its empty symbol fills the cells without a value).</param>
        public TubesDynamicColumnsBuilder(IConstantsService constants)
        {
            this._constants = constants;

            // The builder's columns come with no header tooltips.
            this._fieldNamesToTooltips = new Dictionary<string, string>();
        }
    }
}
