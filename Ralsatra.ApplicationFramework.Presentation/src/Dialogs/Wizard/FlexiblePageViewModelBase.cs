/*
 * Wizard page base that only ties the shared page behaviour of WizardPageViewModelBase to
 * IFlexiblePageViewModel, the type flexible wizards add and remove.
 */
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{

    public abstract class FlexiblePageViewModelBase : WizardPageViewModelBase, IFlexiblePageViewModel
    {
        protected FlexiblePageViewModelBase(IUnityContainer container) : base(container)
        {
        }
    }
}
