namespace Dalsario.Common.Services {
	/// <summary>
	/// UI helper service that a plug-in registers in its child container.
	/// </summary>
	public interface IUIService {
	}
}
