namespace Ralsatra.ApplicationFramework.Presentation.Tests
{
    using System.Collections.Generic;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Xunit;

    public class ViewModelLifecycleTests
    {
        [Fact]
        public void PrepareActivateDeactivateRelease_WalkTheStateMachine()
        {
            var viewModel = new RecordingViewModel(TestContainer.Create());

            Assert.Equal(ViewModelState.Created, viewModel.State);
            Assert.False(viewModel.CanActivate);

            viewModel.Prepare(null);
            Assert.Equal(ViewModelState.Prepared, viewModel.State);
            Assert.Same(viewModel, viewModel.View.ViewModel);

            viewModel.Activate();
            Assert.True(viewModel.IsActive);
            Assert.False(viewModel.CanRelease);

            viewModel.Deactivate();
            Assert.Equal(ViewModelState.Prepared, viewModel.State);

            viewModel.Release();
            Assert.Equal(ViewModelState.Created, viewModel.State);
            Assert.Null(viewModel.View);
            Assert.Equal(new[] { "Prepare", "Activate", "Deactivate", "Release" }, viewModel.Calls);
        }

        private class RecordingViewModel : ViewModelBase
        {
            public readonly List<string> Calls = new List<string>();

            public RecordingViewModel(IUnityContainer container)
                : base(container)
            {
                this.GetAssociatedViewType = () => typeof(PlainView);
            }

            protected override void OnPrepare()
            {
                this.Calls.Add("Prepare");
            }

            protected override void OnActivate()
            {
                this.Calls.Add("Activate");
            }

            protected override void OnDeactivate()
            {
                this.Calls.Add("Deactivate");
            }

            protected override void OnRelease()
            {
                this.Calls.Add("Release");
                base.OnRelease();
            }
        }
    }
}
