/*
 * Holds a run's start title and value, its finish title and value, and an operator name as string
 * properties that raise change notifications through the ObjectModelBase base class. Every setter
 * compares the new value with the stored one and calls OnPropertyChanged only on a real change, so
 * setting the same text again raises nothing. The two clone methods hide the base ones with new:
 * they call the base clone and cast the result to this type.
 */
using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile
{
    [ExcludeFromCodeCoverage]
    [Serializable]
    public class QIAgilityRunDetails : ObjectModelBase
    {
        #region construction and destruction
        public QIAgilityRunDetails()
        {
        }
        #endregion construction and destruction

        #region public members
        private string runStartedTitle;
        public string RunStartedTitle
        {
            get { return runStartedTitle; }
            set
            {
                // String != compares content, so an equal but distinct string instance also counts
                // as no change.
                if (runStartedTitle != value)
                {
                    runStartedTitle = value;
                    // The name is passed as a literal, so it must be updated by hand if the
                    // property is renamed.
                    OnPropertyChanged("RunStartedTitle");
                }
            }
        }

        private string runStartedValue;
        public string RunStartedValue
        {
            get { return runStartedValue; }
            set
            {
                if (runStartedValue != value)
                {
                    runStartedValue = value;
                    OnPropertyChanged("RunStartedValue");
                }
            }
        }

        private string runFinishedTitle;
        public string RunFinishedTitle
        {
            get { return runFinishedTitle; }
            set
            {
                if (runFinishedTitle != value)
                {
                    runFinishedTitle = value;
                    OnPropertyChanged("RunFinishedTitle");
                }
            }
        }

        private string runFinishedValue;
        public string RunFinishedValue
        {
            get { return runFinishedValue; }
            set
            {
                if (runFinishedValue != value)
                {
                    runFinishedValue = value;
                    OnPropertyChanged("RunFinishedValue");
                }
            }
        }

        private string operatorName;
        public string OperatorName
        {
            get { return operatorName; }
            set
            {
                if (operatorName != value)
                {
                    operatorName = value;
                    OnPropertyChanged("OperatorName");
                }
            }
        }

        /// <summary>
        /// Because new hides rather than overrides, a call made through an ObjectModelBase
        /// reference reaches the base method, not this one.
        /// </summary>
        public new QIAgilityRunDetails DeepClone()
        {
            return (QIAgilityRunDetails)base.Clone();
        }


        public new QIAgilityRunDetails DeepCloneWithoutPersistenceInformation()
        {
            return (QIAgilityRunDetails)base.CloneWithoutPersistenceInformation();
        }
        #endregion public members
    }
}
