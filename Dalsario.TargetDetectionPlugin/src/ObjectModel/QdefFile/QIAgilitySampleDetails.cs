/*
 * Holds one sample's details for a tube. The tube is fixed at construction, while the name,
 * upstream status and sample type can be changed later. The editable properties raise
 * OnPropertyChanged only when the new value differs from the stored one.
 */
using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile
{
    [ExcludeFromCodeCoverage]
    [Serializable]
    public class QIAgilitySampleDetails : ObjectModelBase
    {
        #region construction and destruction
        public QIAgilitySampleDetails(Tube tube, string sampleName, UpstreamStatus upstreamStatus, SampleType sampleType)
        {
            // The constructor writes the fields directly, so no change notification is raised for
            // the initial values, and no argument is checked for null.
            this.tube = tube;
            this.sampleName = sampleName;
            this.upstreamStatus = upstreamStatus;
            this.sampleType = sampleType;
        }
        #endregion construction and destruction

        #region private members
        private UpstreamStatus upstreamStatus;
        private string sampleName;
        /// <summary>
        /// The field is readonly and exposed by a getter only, so the instance stays bound to the
        /// same tube reference for its whole lifetime.
        /// </summary>
        private readonly Tube tube;
        private SampleType sampleType;
        #endregion private members


        #region public members

        public string SampleName
        {
            get { return sampleName; }
            set
            {
                if (sampleName != value)
                {
                    sampleName = value;
                    OnPropertyChanged("SampleName");
                }
            }
        }


        public UpstreamStatus UpstreamStatus
        {
            get { return upstreamStatus; }
            set
            {
                if(upstreamStatus != value)
                {
                    upstreamStatus = value;
                    OnPropertyChanged("UpstreamStatus");
                }
            }
        }

        public SampleType SampleType
        {
            get { return sampleType; }
            set
            {
                if (sampleType != value)
                {
                    sampleType = value;
                    OnPropertyChanged("SampleType");
                }
            }
        }

        public Tube Tube { get { return tube; } }
        #endregion public members
    }
}
