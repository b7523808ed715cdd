/*
 * Wizard page base that only ties the shared page behaviour of WizardPageViewModelBase to
 * IFixedPageViewModel, the type fixed wizards accept.
 */
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    public abstract class FixedPageViewModelBase : WizardPageViewModelBase, IFixedPageViewModel
    {
        protected FixedPageViewModelBase(IUnityContainer container) : base(container)
        {
        }

    }
}
