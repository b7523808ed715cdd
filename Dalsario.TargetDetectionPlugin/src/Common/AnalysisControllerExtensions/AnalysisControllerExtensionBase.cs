using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Reporting.WinForms;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.Events;

namespace Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// IAnalysisControllerExtension defines all the methods that for implementation of IPlugainAnalysisControllerExtension.
    /// </summary>
    public abstract class AnalysisControllerExtensionBase : IAnalysisControllerExtensionBase
    {
        #region Private fields
        /// <summary>
        /// <see cref="AnalysisControllerExtensionBase.PluginAnalysisController"/>
        /// </summary>
        private IPluginAnalysisControllerBase _pluginAnalysisController;

        /// <summary>
        /// <see cref="AnalysisControllerExtensionBase.ExperimentControllerId"/>
        /// </summary>
        private int _experimentControllerId;

        /// <summary>
        /// <see cref="AnalysisControllerExtensionBase.AnalysisControllerId"/>
        /// </summary>
        private int _analysisControllerId;

        /// <summary>
        /// <see cref="AnalysisControllerExtensionBase.EventAggregator"/>
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// The changed objects list which is used as the default return value by 
        /// methods like <see cref="OnTargetCollectionChanged"/>.
        /// </summary>
        private readonly List<ChangedObject> _changedObjects;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisControllerExtensionBase" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        protected AnalysisControllerExtensionBase(IEventAggregator eventAggregator)
        {
            // Stored as given without a null check; subclasses reading EventAggregator get
            // whatever the container passed in.
            _eventAggregator = eventAggregator;
            // Created once and never filled here, so the default change hooks report nothing
            // changed without allocating on each call.
            _changedObjects = new List<ChangedObject>();
        }
        #endregion

        #region IAnalysisControllerExtension
        /// <summary>
        /// The EventAggregator for this IAnalysisControllerExtension.
        /// </summary>
        /// <value>The event aggregator.</value>
        protected IEventAggregator EventAggregator
        {
            // Read-only after construction; the field is readonly.
            get { return _eventAggregator; }
        }

        /// <summary>
        /// A local pointer of the PluginAnalysisController associated with the VM of this IAnalysisControllerExtension.
        /// </summary>
        /// <value>The plugin analysis controller.</value>
        protected IPluginAnalysisControllerBase PluginAnalysisController
        {
            // Stays null until Initialize runs, so hooks called earlier must not rely on it.
            get { return _pluginAnalysisController; }
            // Settable by subclasses so an override of Initialize can assign a different
            // controller.
            set { _pluginAnalysisController = value; }
        }

        /// <summary>
        /// Gets the experiment controller unique Id.
        /// </summary>
        /// <value>The experiment controller unique Id.</value>
        public virtual int ExperimentControllerId
        {
            // Virtual, so a subclass can report an id other than the one copied in Initialize.
            get
            {
                // Zero until Initialize copies the id from the controller.
                return _experimentControllerId;
            }
            protected set
            {
                // Protected so only Initialize or a subclass can change the id after setup.
                _experimentControllerId = value;
            }
        }

        /// <summary>
        /// Gets the analysis controller unique Id.
        /// </summary>
        /// <value>The analysis controller unique Id.</value>
        public virtual int AnalysisControllerId
        {
            // Virtual like ExperimentControllerId; overriding it bypasses the value set in
            // Initialize.
            get
            {
                // Zero until Initialize copies the controller's UniqueId.
                return _analysisControllerId;
            }
            protected set
            {
                // Protected for the same reason as ExperimentControllerId.
                _analysisControllerId = value;
            }
        }

        /// <summary>
        /// Initializes the AnalysisControllerExtension.
        /// </summary>
        /// <param name="analysisControllerBase">The analysis controller base.</param>
        public virtual void Initialize(IPluginAnalysisControllerBase analysisControllerBase)
        {
            // Assigned before the ids so the controller is already stored if a cast below throws.
            PluginAnalysisController = analysisControllerBase;
            // Throws InvalidCastException when the given controller does not also implement
            // IAnalysisController; both ids are read through that cast.
            ExperimentControllerId = ((IAnalysisController)analysisControllerBase).ExperimentControllerId;
            AnalysisControllerId = ((IAnalysisController)analysisControllerBase).UniqueId;
        }

        /// <summary>
        /// Determines whether this IAnalysisControllerExtension is valid for use in PCR product calculations.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsValid()
        {
            // Default accepts every extension; subclasses override to exclude themselves from the
            // PCR product calculations.
            return true;
        }

        /// <summary>
        /// Called once the AnalysisResult/Analysis VM and file are set and assigned.
        /// </summary>
        public virtual void OnAnalysisAssigned() { }

        /// <summary>
        /// Called also on initialization. This method provides the changed dye info keys.
        /// </summary>
        /// <returns>A list of all changed Dye-Info.</returns>
        public virtual IReadOnlyList<ChangedObject> OnTargetAssignmentChanged()
        {
            // Every default hook returns this same empty list instance, so overrides that return
            // their own list must not assume the base list is fresh or per call.
            return _changedObjects;
        }

        /// <summary>
        /// Called also on initialization.
        /// </summary>
        /// <returns>A list of all changed Well- or Sample-Info.</returns>
        public virtual IReadOnlyList<ChangedObject> OnTargetCollectionChanged()
        {
            // Empty by default: an extension that leaves this alone contributes no changed well or
            // sample info, including on initialization.
            return _changedObjects;
        }

        /// <summary>
        /// Called also on initialization. 
        /// </summary>
        /// <returns>A list of all changed Tube-Info.</returns>
        public virtual IReadOnlyList<ChangedObject> OnTubeInformationChanged()
        {
            // Empty by default, so no tube info is reported as changed unless a subclass overrides
            // this.
            return _changedObjects;
        }

        /// <summary>
        /// Called during report creation to allow extensions to add extra data sources.
        /// </summary>
        /// <param name="dataSources">The data sources.</param>
        public virtual void OnAddReportDataPayload(Dictionary<String, ReportDataSource> dataSources) { }

        /// <summary>
        /// PrePerforms initialize aggregated quantification results.
        /// </summary>
        public virtual void PrePerformInitializeAggregatedQuantificationResults() { }

        /// <summary>
        /// PostPerforms initialize aggregated quantification results.
        /// </summary>
        public virtual void PostPerformInitializeAggregatedQuantificationResults() { }

        /// <summary>
        /// PrePerforms the quantification analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property that triggered the PerformAnalysis call.</param>
        public virtual void PrePerformQuantificationAnalysisAsync(string triggeredPropertyName) { }

        /// <summary>
        /// PostPerforms the quantification analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property that triggered the PerformAnalysis call.</param>
        public virtual void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName) { }

        /// <summary>
        /// PrePerforms the melt analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property that triggered the PerformAnalysis call.</param>
        public virtual void PrePerformMeltAnalysisAsync(string triggeredPropertyName) { }

        /// <summary>
        /// PostPerforms the melt analysis.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the property that triggered the PerformAnalysis call.</param>
        public virtual void PostPerformMeltAnalysisAsync(string triggeredPropertyName) { }

        /// <summary>
        /// Gets the invalid targets text.
        /// </summary>
        /// <returns>Empty string.</returns>
        public virtual string GetInvalidTargetsText()
        {
            // An empty string means this extension has no invalid targets to report.
            return string.Empty;
        }
        #endregion
    }
}
