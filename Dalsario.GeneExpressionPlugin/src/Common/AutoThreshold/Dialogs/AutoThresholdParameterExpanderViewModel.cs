/*
 * Exposes the auto-threshold tuning values to the expander view by passing each one straight
 * through to the auto-threshold extension of an analysis controller, so edits land in the
 * extension itself rather than in a copy held here. Initialize must run first to fetch that
 * extension; until then the four parameter properties dereference a null field. The selected
 * target and the controller are kept as plain values without change notification.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs
{
    /// <summary>
    /// Auto Threshold Parameters ViewModel
    /// </summary>
    public class AutoThresholdParameterExpanderViewModel : ViewModelBase, IAutoThresholdParameterExpanderViewModel
    {
        #region Fields

        /// <summary>
        /// Auto Threshold Extension
        /// </summary>
        private IAutoThresholdQuantificationACE _autoThresholdExtension;

        /// <summary>
        /// Selected Target
        /// </summary>
        private SelectableTarget _selectableTarget;

        /// <summary>
        /// AnalysisController
        /// </summary>
        private IQuantificationAnalysisControllerBase _analysisController;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">UnityContainer</param>
        public AutoThresholdParameterExpanderViewModel(IUnityContainer container) : base(container)
        {
            // The method body is empty, so no commands are created here.
            CreateLocalCommands();

            // The header text comes from the localized resource labels.
            DisplayName = Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources.Labels.AnalysisParameter_AutoThresholdExpander_Header;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reflects the selected active target of the analysis
        /// </summary>
        public SelectableTarget SelectableTarget
        {
            // Plain stored value: setting it raises no PropertyChanged, so bound controls are not
            // told about a new target.
            get { return _selectableTarget; }
            set { _selectableTarget = value; }
        }

        /// <summary>
        /// Analysis controller
        /// </summary>
        [UsedImplicitly]
        public IQuantificationAnalysisControllerBase AnalysisController
        {
            // Also a plain field; Initialize does not fill it, so it stays null until a caller
            // assigns it.
            get { return _analysisController; }
            set { _analysisController = value; }
        }

        /// <summary>
        /// Excluded Fluorescence
        /// </summary>
        [UsedImplicitly]
        public double ExcludedFluorescence
        {
            // There is no local copy: the value is read from the extension on every get, so a
            // change made to the extension elsewhere shows up on the next read.
            get { return _autoThresholdExtension.ExcludedFluorescence; }

            set
            {
                // Writes to the extension before notifying, so change handlers that call the
                // getter already see the new value.
                _autoThresholdExtension.ExcludedFluorescence = value;

                // The string must match the property name exactly, or bindings will not refresh.
                OnPropertyChanged("ExcludedFluorescence");
            }
        }

        /// <summary>
        /// Starting Point
        /// </summary>
        [UsedImplicitly]
        public double StartingPoint
        {
            // Same pass-through as ExcludedFluorescence: read from and written to the extension.
            get { return _autoThresholdExtension.StartingPoint; }

            set
            {
                _autoThresholdExtension.StartingPoint = value;

                OnPropertyChanged("StartingPoint");
            }
        }

        /// <summary>
        /// Granularity
        /// </summary>
        [UsedImplicitly]
        public double Granularity
        {
            get { return _autoThresholdExtension.Granularity; }

            set
            {
                _autoThresholdExtension.Granularity = value;

                OnPropertyChanged("Granularity");
            }
        }

        /// <summary>
        /// RSquareLimit
        /// </summary>
        [UsedImplicitly]
        public double RSquareLimit
        {
            // No range check is made here, so any double, including a negative value or NaN,
            // reaches the extension unchanged.
            get { return _autoThresholdExtension.RSquareLimit; }

            set
            {
                _autoThresholdExtension.RSquareLimit = value;

                OnPropertyChanged("RSquareLimit");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="analysisController">Analysis Controller</param>
        public void Initialize(IPluginAnalysisControllerBase analysisController)
        {
            // Calling this again with another controller points all four parameter properties at
            // that controller's extension; the current values are not carried over.
            _autoThresholdExtension = analysisController.GetExtension<IAutoThresholdQuantificationACE>();
        }

        /// <summary>
        /// Creates all local commands
        /// </summary>
        private void CreateLocalCommands()
        {
            //no local commands
        }

        #endregion
    }
}
