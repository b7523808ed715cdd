namespace Dalsario.HRMPlugin.ObjectModel
{
    using System;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// The disposal state of the genotype group that <see cref="RefreshReferencesTubes"/> checks.
    /// </summary>
    public partial class GenotypeGroup : ObjectModelBase
    {
        /// <summary>
        /// Whether the group was disposed; the object model base has no disposal, so a group
        /// never is, and its tube references are always refreshed.
        /// </summary>
        [NonSerialized]
        private bool isDisposed;
    }
}
