using System;

using Dalsario.ObjectModel.Resources;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;

using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// Represents a single run profile.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class  RunProfile : ObjectModelBase
    {
        #region Fields
        /// <summary>
        /// Tolerance used when comparing double values.
        /// </summary>
        protected const double DoubleEpsilon = 1e-05;

        /// <summary>
        /// Phases are kept as IRunPhase so holds and melts share one ordered list; order in the
        /// collection is the run order.
        /// </summary>
        private ObservableCollection<IRunPhase> runPhases;
        private AutogainTimepoint autogainTimepoint;
        private double? autogainTemperature;
        private string carrier;
        private double? reactionVolume;
        private string pathOfImportedFile;
        /// <summary>
        /// Distinguishes a user-entered volume from one derived after a tube type change, so
        /// callers can tell whether to recalculate it.
        /// </summary>
        private bool isReactionVolumeChangedByUser;
        #endregion

        #region CTor
        /// <summary>
        /// Constructor
        /// </summary>
        public RunProfile()
            : base()
        {
            // Empty collection and strings from the start so a new profile can be edited and
            // compared without null checks.
            runPhases = new ObservableCollection<IRunPhase>();
            carrier = string.Empty;
            pathOfImportedFile = String.Empty;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Sets or gets if the volume was changed by the user or calculated automatically after changing the tube type.
        /// </summary>
        [Template]
        public bool IsReactionVolumeChangedByUser
        {
            get { return isReactionVolumeChangedByUser; }
            set
            {
                if (isReactionVolumeChangedByUser != value)
                {
                    isReactionVolumeChangedByUser = value;
                    OnPropertyChanged(Resources.Constants.IsReactionVolumeChangedBy_User);
                }
            }
        }

        /// <summary>
        /// Sets or gets the temperature used for the autogain.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 4d, 99d, 4d, MessageTemplateResourceName = "RunProfile_AutogainTemperature", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public virtual double? AutogainTemperature
        {
            get { return autogainTemperature; }
            set
            {
                if ((autogainTemperature != value))
                {
                    autogainTemperature = value;
                    OnPropertyChanged(Resources.Constants.AutogainTemperature);
                }
            }
        }

        /// <summary>
        /// Sets or gets a list of IRunPhases.
        /// </summary>
        [Template]
        public ObservableCollection<IRunPhase> RunPhases
        {
            get { return runPhases; }
            set
            {
                // Reference check only; adding or removing phases goes through the collection's
                // own events, not this one.
                if (runPhases != value)
                {
                    runPhases = value;
                    OnPropertyChanged(Resources.Constants.RunPhases);
                }
            }
        }

        /// <summary>
        /// Sets or gets the used carrier.
        /// </summary>
        [Template]
        public string Carrier
        {
            get { return carrier; }
            set
            {
                if(carrier != value)
                {
                    carrier = value;
                    OnPropertyChanged(Resources.Constants.Carrier);
                }
                
            }
        }

        /// <summary>
        /// Sets or gets the volume of a reaction.
        /// </summary>
        [Template]
        public double? ReactionVolume
        {
            get { return reactionVolume; }
            set
            {
                if((reactionVolume != value))
                {
                    reactionVolume = value;
                    OnPropertyChanged(Resources.Constants.ReactionVolume);
                }
            }
        }

        /// <summary>
        /// Sets or gets the path of the importet file.
        /// </summary>
        [Template]
        public string PathOfImportedFile
        {
            get { return pathOfImportedFile; }
            set
            {
                if(pathOfImportedFile != value)
                {
                    pathOfImportedFile = value;
                    OnPropertyChanged(Resources.Constants.PathOfImportedFile); 
                }
            }
        }
        /// <summary>
        /// Sets or gets the point of time the autogain should be started.
        /// </summary>
        [Template]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Timepoint", Justification = "RC Well, this is not so dramatic and risk is high.")]
        public virtual AutogainTimepoint AutogainTimepoint
        {
            get { return autogainTimepoint; }
            set
            {
                if (autogainTimepoint != value)
                {
                    autogainTimepoint = value;
                    OnPropertyChanged(Resources.Constants.AutogainTimepoint);
                }
            }
        }
        #endregion

        #region Public Methods
        /// <returns>The cloned RunProfile.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public RunProfile DeepClone()
        {
            // Deep clone including the phase list; the cast expects the base to keep the
            // RunProfile type.
            return (RunProfile)base.Clone();
        }

        /// <returns>The cloned RunProfile.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public RunProfile DeepCloneWithoutPersistenceInformation()
        {
            return (RunProfile)base.CloneWithoutPersistenceInformation();
        }
        #endregion
    }
}
