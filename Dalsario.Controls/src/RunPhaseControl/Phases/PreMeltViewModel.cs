using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using System.Collections.ObjectModel;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// The ViewModel for the Pre-Melt step.
    /// </summary>
    [HasSelfValidation]
    public class PreMeltViewModel : TemperatureStepViewModelBase, IPreMeltViewModel
    {
        /// <summary>
        /// Holds the support value of the underlying model (pre-melt).
        /// </summary>
        private Melt objModelMelt;

        /// <summary>
        /// Value backing the TouchdownCommand property.
        /// </summary>
        private ICommand editTouchdownCommand;

        /// <summary>
        /// Value backing the LongRangeCommand property.
        /// </summary>
        private ICommand editLongRangeCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreMeltViewModel"/> class.
        /// </summary>
        /// <param name="container">Instance of the unity container.</param>
        /// <param name="eventAggregator">Instance of the EventAggregator.</param>
        public PreMeltViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // The commands are created before any view can bind, so EditTouchdownCommand and
            // EditLongRangeCommand are never null; both handlers do nothing because this step has
            // no touchdown or long range.
            CreateLocalCommands();
        }

        /// <summary>
        /// Gets or sets the support value holding the instance of the underlying pre-melt.
        /// </summary>
        /// <value>The object model melt.</value>
        public Melt ObjModelMelt
        {
            get { return objModelMelt; }

            set
            {
                // Assigning the same melt again does nothing, so there is no repeated validation
                // and no change notice.
                if (objModelMelt != value)
                {
                    objModelMelt = value;

                    // Validation is refreshed before the change notice so that bound views read
                    // errors that match the new melt.
                    UpdateValidationErrors();

                    OnPropertyChanged("ObjModelMelt");
                }
            }
        }

        /// <summary>
        /// Gets or sets the target temperature.
        /// </summary>
        /// <value>The target temperature.</value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Melt), "StartTemperature")]
        public override double? TargetTemperature
        {
            get
            {
                // Without a melt the target temperature reads as null, and the setter below
                // ignores writes.
                if (ObjModelMelt != null)
                {
                    return ObjModelMelt.StartTemperature;
                }

                return null;
            }

            set
            {
                if (ObjModelMelt != null)
                {
                    // Both sides are nullable, so null compared to null counts as equal and a
                    // cleared value stays cleared.
                    if (ObjModelMelt.StartTemperature != value)
                    {
                        ObjModelMelt.StartTemperature = value;

                        // Validation runs before the notice so the editor and its error state
                        // update together.
                        UpdateValidationErrors();

                        OnPropertyChanged("TargetTemperature");
                    }
                }
            }
        }

        /// <summary>
        /// Gets a reference to the pre-melt acquisitions.
        /// </summary>
        /// <value>The acquisitions.</value>
        public override ObservableCollection<Acquisition> Acquisitions
        {
            // Returns null rather than an empty collection; anything bound to it must accept null.
            get { return null; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance PreMelt has acquisitions.
        /// </summary>
        /// <value>True if this instance has any acquisitions; otherwise, false.</value>
        public override bool HasAcquisitions
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this are acquisitions are enabled.
        /// </summary>
        /// <value>True if the acquisitions are enabled; otherwise, false.</value>
        public override bool AreAcquisitionsEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the duration is read only.
        /// </summary>
        /// <value>
        /// <c>True</c> if the duration is read-only; otherwise, <c>false</c>.
        /// </value>
        public override bool IsDurationReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the duration of the default pre-melt is set to 90 seconds.
        /// </summary>
        /// <value>The duration.</value>
        public override int? Duration
        {
            get
            {
                // Always 90 seconds whatever the melt holds; the empty setter drops any value
                // written through a binding, in line with IsDurationReadOnly returning true.
                return 90; // default pre-melt time
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets a value indicating whether duration's time string is visible.
        /// </summary>
        /// <value>
        /// <c>True</c> if the time string is visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsTimeTextVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a context menu.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has context menu; otherwise, <c>false</c>.
        /// </value>
        public override bool HasContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an active touchdown.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has an active touchdown; otherwise, <c>false</c>.
        /// </value>
        public override bool TouchdownActive
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a selected touchdown.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has a selected touchdown; otherwise, <c>false</c>.
        /// </value>
        public override bool TouchdownSelected 
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an active long range.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has an active long range; otherwise, <c>false</c>.
        /// </value>
        public override bool LongRangeActive
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a selected long range.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has a selected long range; otherwise, <c>false</c>.
        /// </value>
        public override bool LongRangeSelected 
        {
            get { return false; }
        }

        /// <summary>
        /// Indicates whether we should check for validation errors.
        /// Some view models are based on this view model but may not need to check for errors.
        /// </summary>
        /// <returns>True, if the validation is active, false otherwise.</returns>
        protected override bool IsValidationActive()
        {
            // Keeps the validators declared on this class, such as the one on TargetTemperature,
            // in effect.
            return true;
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Each command wraps a handler that ignores its argument.
            EditTouchdownCommand = new RalsatraCommand(this, EditTouchdown);
            EditLongRangeCommand = new RalsatraCommand(this, EditLongRange);
        }

        /// <summary>
        /// Handles the touchdown edit request; the pre-melt step has no touchdown.
        /// </summary>
        /// <param name="param">
        /// The empty command argument.
        /// </param>
        private void EditTouchdown(EmptyCommandArgument param)
        {
        }

        /// <summary>
        /// Handles the long range edit request; the pre-melt step has no long range.
        /// </summary>
        /// <param name="param">
        /// The empty command argument.
        /// </param>
        private void EditLongRange(EmptyCommandArgument param)
        {
        }

        /// <summary>
        /// Gets or sets the EditTouchdownCommand, command for the touchdown editor.
        /// </summary>
        /// <value>The EditTouchdownCommand.</value>
        public ICommand EditTouchdownCommand
        {
            get { return editTouchdownCommand; }
            private set { editTouchdownCommand = value; }
        }

        /// <summary>
        /// Gets or sets the EditLongRangeCommand, command for the long range editor.
        /// </summary>
        /// <value>The EditLongRangeCommand.</value>
        public ICommand EditLongRangeCommand
        {
            get { return editLongRangeCommand; }
            private set { editLongRangeCommand = value; }
        }

    } // PreMeltViewModel
} // Dalsario.Controls.RunPhaseControl.Phases
