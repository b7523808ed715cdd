/*
 * Pairs a Target with flag strings and a result-error marker. The parameterless constructor
 * supplies a fresh Target, so Target is not null there, while the other constructor keeps whatever
 * it is given, including null.
 */
using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// This class wraps a <see cref="Target"/> with additional properties that are required for the target result table.
    /// </summary>
    [Serializable]
    public class TargetResult : ObjectModelBase
    {
        private readonly Target target;
        private readonly ObservableCollection<string> flags;

        public TargetResult()
        {
            target = new Target();
            flags = new ObservableCollection<string>();
        }

        public TargetResult(Target target)
        {
            this.target = target;
            flags = new ObservableCollection<string>();
        }

        /// <summary>
        /// The list itself cannot be replaced; callers change flags by adding to or removing from
        /// it.
        /// </summary>
        public ObservableCollection<string> Flags
        {
            get { return flags; }
        }

        public Target Target
        {
            get { return target; }
        }

        private bool hasResultError = false;

        /// <summary>
        /// Unlike the other properties in these files, setting this raises no PropertyChanged
        /// notification.
        /// </summary>
        public bool HasResultError
        {
            get { return hasResultError; }
            set { hasResultError = value; }
        }

    }
}
