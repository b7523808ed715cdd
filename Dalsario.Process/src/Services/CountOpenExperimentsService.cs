/*
 * Tracks how many experiments are open against a fixed maximum taken from ConstantValues. Callers
 * report the count through SetNumberOfOpenExperiments, read it back with the getters, and can show
 * a dialog when the limit is hit. The counter only changes when a caller sets it, so every reading
 * reflects the last value set.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Process.Resources;
using ConstantValues = Dalsario.Process.Resources.ConstantValues;
using Labels = Dalsario.Process.Resources.Labels;
using Dalsario.Infrastructure.Resources;

namespace Dalsario.Process.Services
{
    public class CountOpenExperimentsService : ServiceBase, ICountOpenExperimentsService
    {
        private int numberOfOpenExperiments;
        private int maximumNumberOfTabs;
        private readonly IUnityContainer container;

        public CountOpenExperimentsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container)
            : base(eventAggregator, logger)
        {
            maximumNumberOfTabs = ConstantValues.MaximumNumberOfOpenedExperiments;
            this.container = container;
        }

        public bool IsMaximumNumberOfOpenedExperimentsReached
        {
            // True only at exactly the maximum; the setter keeps the count from going above it.
            get { return maximumNumberOfTabs == numberOfOpenExperiments; }
        }

        public int GetNumberOfOpenExperiments()
        {
            return numberOfOpenExperiments;
        }

        public int GetNumberOfEmptySlots()
        {
            // Clamped at zero so the result is never negative.
            return Math.Max(maximumNumberOfTabs - numberOfOpenExperiments, 0);
        }

        public void SetNumberOfOpenExperiments(int number)
        {
            // Accepts any value from 0 up to and including the maximum. Anything outside that
            // range throws with the too-many-tabs message and leaves the stored count unchanged.
            if (number < 0 || number > maximumNumberOfTabs)
            {
                throw new RalsatraException(new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.ExperimentEnvironmentTabViewModel_TooManyTabs));
            }
            numberOfOpenExperiments = number;
        }

        public void ShowTooManyTabsDialog()
        {
            RalsatraMessage message = new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.ExperimentEnvironmentTabViewModel_TooManyTabs);

            // The dialog view model is resolved from the container on each call.
            IInformationDialogViewModel dialog = container.Resolve<IInformationDialogViewModel>();
            dialog.ShowInformation(message, Labels.Info);
        }
    }
}
