namespace Dalsario.Infrastructure.DataTypes
{
    using System.Collections.Generic;

    /// <summary>
    /// The pattern of a selection of sample names, from which further names are generated (e.g.
    /// "S1", "S3" gives the prefix "S", the step 2 and the initial value 3).
    /// </summary>
    public class AutoNamingPattern
    {
        /// <summary>
        /// Gets or sets a value indicating whether the selection has a pattern names can be generated from.
        /// </summary>
        public bool IsInputValid { get; set; }

        /// <summary>
        /// Gets or sets the message telling why the selection has no pattern.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the prefix of the names.
        /// </summary>
        public string NamePrefix { get; set; }

        /// <summary>
        /// Gets or sets the number the generated names count on from.
        /// </summary>
        public int InitialValue { get; set; }

        /// <summary>
        /// Gets or sets the steps between the numbers, used in turn.
        /// </summary>
        public IList<int> NumberingSequence { get; set; }
    }
}
