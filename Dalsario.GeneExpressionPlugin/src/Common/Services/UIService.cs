/*
 * Gives view code application-wide styles looked up by resource key, and a way to yield to the
 * dispatcher so pending work can run. Style lookups go through Application.Current, so they need a
 * running WPF application.
 */
using System.Threading.Tasks;
using System.Windows;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using System.Windows.Threading;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Example", ApprovedOn = "2016-02-10")]
    public class UIService : ServiceBase, IUIService
    {
        public UIService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        { }

        #region Implementation of IUIService

        public Style FindResource(string styleName)
        {
            // FindResource throws when the key is missing; the as cast yields null when the
            // resource exists but is not a Style.
            return Application.Current.FindResource(styleName) as Style;
        }

        public Style GetValidButtonStylePB19()
        {
            return FindResource("ValidButtonControlStyle_PB19");
        }

        public Style GetInvalidButtonStylePB19()
        {
            return FindResource("InvalidButtonControlStyle_PB19");
        }

        public async Task DoEventsAsync()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // Queued at Background priority, so ExitFrame runs only after pending work of higher
            // priority; awaiting it yields until then.
            await Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), frame);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Dispatcher callback that ends the given frame's loop by clearing Continue; its return
        /// value is unused.
        /// </summary>
        private object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            return null;
        }

        #endregion
    }
}
