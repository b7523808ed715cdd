// $Id$
using System;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using BrokerInterface;

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
	/// <summary>
	/// Disposable scope that opens transactions through StartTransaction, each returned as an
	/// IGenericTransaction.
	/// </summary>
	public interface IUnitOfWork : IDisposable
	{
		IGenericTransaction StartTransaction();
	}
}
