namespace Dalsario.Controls.RunPhaseControl
{
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// Construction of the acquisitions dialog.
    /// </summary>
    public partial class AcquisitionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsViewModel"/> class. The channels
        /// are filled when the dialog is shown.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        public AcquisitionsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.CreateLocalCommands();
        }
    }
}
