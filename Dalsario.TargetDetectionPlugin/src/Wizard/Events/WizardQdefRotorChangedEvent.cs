/*
 * Event-aggregator event type carrying WizardQdefRotorChangedEventArgs, adding nothing beyond its
 * generic base.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.TargetDetectionPlugin.Wizard.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Events
{
    public class WizardQdefRotorChangedEvent : EventAggregatorEventBase<WizardQdefRotorChangedEventArgs> 
    {
    }
}
