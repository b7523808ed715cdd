/*
 * Supplies a default, do-nothing analysis controller extension that derived classes override
 * selectively. Initialize binds it to one plugin analysis controller and copies that controller's
 * experiment controller id and unique id, so the ids read 0 and the controller is null until it
 * runs. By default the change callbacks return an empty list, validation passes and the
 * invalid-targets text is empty. The pre and post hooks around aggregation, quantification and
 * melt analysis are empty and let subclasses act before and after each step.
 */
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions
{
    public abstract class AnalysisControllerExtensionBase : IAnalysisControllerExtensionBase
    {
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Private and never added to here, so each change callback returns this same empty
        /// instance; a derived class cannot fill it and must override a callback to report changes.
        /// </summary>
        private readonly List<ChangedObject> _changedObjectList = new List<ChangedObject>();

        private IPluginAnalysisControllerBase _analysisControllerBase;
        private int _experimentControllerId;
        private int _analysisControllerId;

        protected AnalysisControllerExtensionBase(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        protected IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }
        protected IPluginAnalysisControllerBase PluginAnalysisController
        {
            get { return _analysisControllerBase; }
            set { _analysisControllerBase = value; }
        }
        public virtual int ExperimentControllerId
        {
            get { return _experimentControllerId; }
            protected set { _experimentControllerId = value; }
        }
        public virtual int AnalysisControllerId
        {
            get { return _analysisControllerId; }
            protected set { _analysisControllerId = value; }
        }

        /// <summary>
        /// Dereferences the argument, so a null controller throws NullReferenceException; the ids
        /// are copied once as values and do not follow later changes on the controller.
        /// </summary>
        public virtual void Initialize(IPluginAnalysisControllerBase analysisControllerBase)
        {
            PluginAnalysisController = analysisControllerBase;
            ExperimentControllerId = analysisControllerBase.ExperimentControllerId;
            AnalysisControllerId = analysisControllerBase.UniqueId;
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void OnAnalysisAssigned()
        {
        }

        public virtual IReadOnlyList<ChangedObject> OnTargetAssignmentChanged()
        {
            return _changedObjectList;
        }

        public virtual IReadOnlyList<ChangedObject> OnTargetCollectionChanged()
        {
            return _changedObjectList;
        }

        public virtual IReadOnlyList<ChangedObject> OnTubeInformationChanged()
        {
            return _changedObjectList;
        }

        /// <summary>
        /// Unlike the callbacks above, this and OnTubeChanged are not virtual, so a derived class
        /// can only hide them, and calls through the base type get the empty list.
        /// </summary>
        public IReadOnlyList<ChangedObject> OnTargetInformationChangedEvent()
        {
            return _changedObjectList;
        }

        public IReadOnlyList<ChangedObject> OnTubeChanged()
        {
            return _changedObjectList;
        }

        public virtual void OnAddReportDataPayload(Dictionary<string, Microsoft.Reporting.WinForms.ReportDataSource> dataSources)
        {
        }

        public virtual void PrePerformInitializeAggregatedQuantificationResults()
        {
        }

        public virtual void PostPerformInitializeAggregatedQuantificationResults()
        {
        }

        public virtual void PrePerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
        }

        public virtual void PostPerformQuantificationAnalysisAsync(string triggeredPropertyName)
        {
        }

        public virtual void PrePerformMeltAnalysisAsync(string triggeredPropertyName)
        {
        }

        public virtual void PostPerformMeltAnalysisAsync(string triggeredPropertyName)
        {
        }

        /// <summary>
        /// Pairs with IsValid, which passes by default, so no invalid targets are reported unless
        /// both are overridden.
        /// </summary>
        public virtual string GetInvalidTargetsText()
        {
            return string.Empty;
        }
    }
}
