using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// Serializable result record whose validity flag notifies bindings only on a real change.
    /// </summary>
    [Serializable]
    public class Result : ObjectModelBase
    {
        public Result()
        {
        }

        /// <summary>
        /// Property to set and get the State of the Result Record.
        /// </summary>
        public bool IsResultValid
        {
            get { return isValid; }
            set
            {
                if (isValid == value)
                {
                    return;
                }
                isValid = value;
                OnPropertyChanged("IsResultValid");
            }
        }
        private bool isValid;

        /// <summary>
        /// DeepClone this object
        /// </summary>
        /// <returns>cloned object</returns>
        public Result DeepClone()
        {
            // Cloning is delegated to the base class; this only casts the copy back to Result.
            return (Result)base.Clone();
        }

        /// <summary>
        /// DeepClone this object without persistence information
        /// </summary>
        /// <returns>cloned object</returns>
        public Result DeepCloneWithoutPersistenceInformation()
        {
            // Same as DeepClone but uses the base clone that drops persistence information, so the
            // copy is not tied to the stored record.
            return (Result)base.CloneWithoutPersistenceInformation();
        }
    }
}
