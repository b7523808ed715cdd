namespace Ralsatra.ApplicationFramework.Presentation.Tests
{
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Xunit;

    public class WizardNavigationTests
    {
        [Fact]
        public void NextPreviousAndGoToPage_MoveTheCurrentPage()
        {
            var container = TestContainer.Create();
            var wizard = new ThreePageWizard(container);
            wizard.Prepare(null);
            wizard.Activate();

            Assert.Same(wizard.First, wizard.CurrentPage);
            Assert.False(wizard.MoveToPreviousPageCommand.CanExecute(null));

            wizard.MoveToNextPageCommand.Execute(null);
            Assert.Same(wizard.Second, wizard.CurrentPage);
            Assert.True(wizard.Second.IsActive);
            Assert.False(wizard.First.IsPageActive);

            wizard.MoveToPreviousPageCommand.Execute(null);
            Assert.Same(wizard.First, wizard.CurrentPage);

            Assert.True(wizard.MoveToPageCommand.CanExecute(wizard.Third));
            wizard.MoveToPageCommand.Execute(wizard.Third);
            Assert.Same(wizard.Third, wizard.CurrentPage);
            Assert.True(wizard.IsOnLastPage);
            Assert.False(wizard.MoveToNextPageCommand.CanExecute(null));
            Assert.True(wizard.FinishCommand.CanExecute(null));
        }

        private class Page : FixedPageViewModelBase
        {
            private readonly string label;

            public Page(IUnityContainer container, string label)
                : base(container)
            {
                this.label = label;
                this.GetAssociatedViewType = () => typeof(PlainView);
            }

            public override bool CanNavigateDirectlyToPage
            {
                get { return true; }
            }

            public override string StepLabel
            {
                get { return this.label; }
            }
        }

        private class ThreePageWizard : FixedWizardViewModelBase
        {
            public ThreePageWizard(IUnityContainer container)
                : base(container)
            {
                this.GetAssociatedViewType = () => typeof(PlainView);
                this.First = new Page(container, "1");
                this.Second = new Page(container, "2");
                this.Third = new Page(container, "3");
            }

            public Page First { get; private set; }

            public Page Second { get; private set; }

            public Page Third { get; private set; }

            protected override void OnRegisterFixedPageViewModels()
            {
                this.AddFixedPageViewModel(this.First);
                this.AddFixedPageViewModel(this.Second);
                this.AddFixedPageViewModel(this.Third);
            }

            protected override void OnFinishWizard()
            {
            }
        }
    }
}
