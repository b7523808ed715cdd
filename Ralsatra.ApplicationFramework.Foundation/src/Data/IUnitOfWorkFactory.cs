// $Id$

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
	/// <summary>
	/// Produces IUnitOfWork instances through Create, each disposable and able to start
	/// transactions.
	/// </summary>
	public interface IUnitOfWorkFactory
	{
		IUnitOfWork Create();
	}
}
