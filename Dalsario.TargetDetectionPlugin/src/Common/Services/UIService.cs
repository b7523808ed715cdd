/*
 * Gives view code access to application-wide WPF styles, and a way to let the calling thread's
 * dispatcher process queued work.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
  [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Miller", ApprovedOn = "2016-02-10")]
  public class UIService : ServiceBase, IUIService
    {
    public UIService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
      : base(eventAggregator, logger)
    {
    }

    /// <summary>
    /// Looks the key up through the current Application's resources. A resource that is not a Style
    /// yields null, and WPF's FindResource throws when the key is not found at all.
    /// </summary>
    public Style FindResource(string styleName)
    {
      return Application.Current.FindResource(styleName) as Style;
    }

    public Style GetValidButtonStylePB19()
    {
      return FindResource("ValidRoundButtonPB19_Style");
    }

    public Style GetInvalidButtonStylePB19()
    {
      return FindResource("InvalidRoundButtonPB19_Style");
    }

    /// <summary>
    /// Queues ExitFrame at Background priority on the calling thread's dispatcher and awaits it, so
    /// work queued at higher priorities runs first. ExitFrame then sets Continue to false on the
    /// frame, which makes a PushFrame loop on that frame return.
    /// </summary>
    public async Task DoEventsAsync()
    {
      var frame = new DispatcherFrame();
      await Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), frame);
      Dispatcher.PushFrame(frame);
    }

    private object ExitFrame(object f)
    {
      ((DispatcherFrame)f).Continue = false;
      return null;
    }
  }
}
