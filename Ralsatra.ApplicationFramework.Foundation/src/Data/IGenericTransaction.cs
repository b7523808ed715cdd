// $Id$
using System;

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
	/// <summary>
	/// Transaction handle ended by Commit or Rollback, and disposable like a unit of work.
	/// </summary>
	public interface IGenericTransaction : IDisposable
	{
		void Commit();
		void Rollback();
	}
}
