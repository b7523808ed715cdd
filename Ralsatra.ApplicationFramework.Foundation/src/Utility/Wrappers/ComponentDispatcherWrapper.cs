namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
	/// <summary>
	/// Wraps the System.Windows.Interop.ComponentDispatcher for testing.
	/// </summary>
	public class ComponentDispatcherWrapper : IComponentDispatcher
	{
		/// <summary>
		/// Wraps the System.Windows.Interop.ComponentDispatcher.PushModal() method.
		/// </summary>
		public void PushModal()
		{
			// Each PushModal must be matched by a PopModal. The thread stays modal until the calls
			// balance.
			System.Windows.Interop.ComponentDispatcher.PushModal();
		}

		/// <summary>
		/// Wraps the System.Windows.Interop.ComponentDispatcher.PopModal() method.
		/// </summary>
		public void PopModal()
		{
			System.Windows.Interop.ComponentDispatcher.PopModal();
		}
	}
}
