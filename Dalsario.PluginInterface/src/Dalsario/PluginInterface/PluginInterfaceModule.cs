using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Dalsario.Infrastructure.BaseClasses;
using Dalsario.PluginInterface.Core;
using Dalsario.PluginInterface.Core.Interfaces;


namespace Dalsario.PluginInterface
{
	/// <summary>
	/// Represents the PluginInterface module
	/// </summary>
	[Module(ModuleName = "PluginInterfaceModule")]
	public class PluginInterfaceModule : ModuleBase, IModule
	{
		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="PluginInterfaceModule"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		public PluginInterfaceModule(IUnityContainer container) : base(container)
		{
		}
		#endregion

		#region IModule Members
        /// <summary>
        ///     Initializes this instance.
        /// </summary>
		public void Initialize()
		{
			this.Container.RegisterType<IPluginController, PluginController>(new ContainerControlledLifetimeManager());
		}
		#endregion
	}
}
