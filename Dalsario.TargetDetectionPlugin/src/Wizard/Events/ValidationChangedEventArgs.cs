/*
 * Carries a controller id and a set of changed validation items.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Events
{
    using System.Collections.Generic;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.TargetDetectionPlugin.Common.Events;

    public class ValidationChangedEventArgs : DataChangedEventArgs
    {
        #region Constructors

        public ValidationChangedEventArgs(int controllerId, IEnumerable<ValidationBase> entityMetadata)
            : base(null, controllerId)
        {
            // The base receives null; the items are copied here into a set, which drops
            // duplicates.
            this.DataChangedObjects = new HashSet<ValidationBase>(entityMetadata);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property, so code using a DataChangedEventArgs reference sees the base
        /// value.
        /// </summary>
        public new HashSet<ValidationBase> DataChangedObjects { get; private set; }

        #endregion
    }
}
