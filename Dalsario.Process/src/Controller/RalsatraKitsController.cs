/*
 * Builds a catalogue of kits from the RalsatraKits folder under the application base directory,
 * where each subdirectory holds one kit. In each subdirectory the first XML file is imported
 * through an IKitInfoLoadService resolved from the Unity container, and every other file is
 * recorded as a matching template. Each imported kit becomes a row of a six-column DataTable and a
 * RalsatraKit key in a dictionary that points at its KitInfo. It also becomes an element of
 * KitsQuery, an expression-built projection over the table rows used by the data grid. The
 * constructor runs InitializeRepository, so these properties are filled once an instance exists.
 * The table and the query live in static fields, so each new instance or repeated call replaces
 * what every instance sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Infrastructure.Interfaces.RalsatraKits;
using Dalsario.ObjectModel.Kits;
using static Dalsario.Process.Resources.TechnicalMessages;

namespace Dalsario.Process.Controller
{
	public class RalsatraKitsController : ServiceBase, IRalsatraKitsController
	{
		#region constants
		private const String KitRepositoryName = "RalsatraKits";
		#endregion

		#region fields

		/// <summary>
		/// used to get kit info and build list of templates
		/// </summary>
		private readonly IUnityContainer _container;

		/// <summary>
		/// Static, so it is shared by every instance; each InitializeRepository call replaces it
		/// with a new, empty table.
		/// </summary>
		private static System.Data.DataTable _ralsatraKitsDataTable;

		/// <summary>
		/// stores our available kits
		/// </summary>
		private static IQueryable<RalsatraKit> _kitsQuery;

		/// <summary>
		/// Created only when the kit folder exists; otherwise it keeps its earlier value, which is
		/// null on a new instance.
		/// </summary>
		private Dictionary<RalsatraKit, KitInfo> _ralsatraKitsToKitInfo;

		/// <summary>
		/// Set to true inside the per-directory loop, so a kit folder with no subdirectories leaves
		/// it false on a new instance.
		/// </summary>
		private bool _repositorySuccessfullyInitialized;

		#endregion
		#region constructors
		public RalsatraKitsController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container)
			: base(eventAggregator, logger)
		{
			_container = container;
			// Runs the whole folder scan during construction, so any exception thrown by the
			// import service propagates out of the constructor.
			InitializeRepository();
		}

		#endregion

		#region properties
		public DataTable RalsatraKitsDataTable { get { return _ralsatraKitsDataTable; } }

		/// <summary>
		/// used for data grid
		/// </summary>
		public IQueryable<RalsatraKit> KitsQuery
		{
			get { return _kitsQuery; }
			// Writes the static field, so a value set here is seen by every instance until the
			// next InitializeRepository call replaces it.
			set { _kitsQuery = value; }
		}

		public Dictionary<RalsatraKit, KitInfo> MappedKitsToInfo { get { return _ralsatraKitsToKitInfo; } }

		public bool RepositorySuccessfullyInitialized { get { return _repositorySuccessfullyInitialized; } private set { _repositorySuccessfullyInitialized = value; } }
		#endregion

		#region public methods

		/// <summary>
		/// Rebuilds the table, dictionary and query from disk, visiting subdirectories in the order
		/// Directory.GetDirectories returns them; a folder whose XML file imports as null is
		/// skipped without a log entry.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
				Justification = "Reviewed")]
		public void InitializeRepository()
		{
			_ralsatraKitsDataTable = new DataTable("RalsatraKits");
			// Fixes the table culture to en-US so its culture-dependent string comparisons do not
			// follow the machine's regional settings.
			_ralsatraKitsDataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
			string kitRepo = AppDomain.CurrentDomain.BaseDirectory + "RalsatraKits";
			if (Directory.Exists(kitRepo))
			{
				_ralsatraKitsToKitInfo = new Dictionary<RalsatraKit, KitInfo>();

				// Column order matters: rows are written and the KitsQuery projection reads them
				// by index 0 to 5, so inserting or reordering a column here shifts every field.
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.APPLICATION.ToUpperInvariant(), typeof (String));
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.CATALOGNUMBER.ToUpperInvariant(), typeof(String));
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.MATERIALNUMBER.ToUpperInvariant(), typeof(String));
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.KITNAME.ToUpperInvariant(), typeof(String));
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.REAGENTTYPE.ToUpperInvariant(), typeof(String));
				_ralsatraKitsDataTable.Columns.Add(RalsatraKitPropertyNames.STARTMATERIAL.ToUpperInvariant(), typeof(String));

				foreach (string dir in Directory.GetDirectories(kitRepo))
				{
					// Only the first file ending in .xml, in any letter case, is imported; further
					// XML files in the same folder are ignored, and a folder without one is logged
					// as a warning below.
					string KitInfoFileName = Directory.GetFiles(dir).FirstOrDefault(p => p.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));

					if (KitInfoFileName != null)
					{
						KitInfo _currentKitInfo =
							_container.Resolve<IKitInfoLoadService>().ImportKitInfo(KitInfoFileName);

						if (_currentKitInfo != null)
						{
							DataRow _currentRow = _ralsatraKitsDataTable.NewRow();
							_currentRow[0] = _currentKitInfo.Application;
							// Several catalog numbers collapse into one cell, e.g. numbers 123 and
							// 456 give "123;456".
							_currentRow[1] = String.Join(";", _currentKitInfo.CatalogNumbers.CatalogNumber.Select(c => c.Number));
							// The material number column is filled from ProductNumber.
							_currentRow[2] = _currentKitInfo.ProductNumber;
							_currentRow[3] = _currentKitInfo.Name;
							_currentRow[4] = _currentKitInfo.ReagentType;
							_currentRow[5] = _currentKitInfo.StartMaterial;
							_ralsatraKitsDataTable.Rows.Add(_currentRow);

							// Every non-XML file in the kit folder counts as a template for that
							// kit, and its full path is appended to the KitInfo's
							// MatchingTemplates.
							string[] _templates = Directory.GetFiles(dir).Where(p => !p.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)).ToArray();

							foreach (string fileName in _templates.Where(p => !p.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
							{

								_currentKitInfo.MatchingTemplates.Add(fileName);
							}

							// The key is a new RalsatraKit built from the row strings. Lookups only
							// find it if RalsatraKit compares by value. A kit that produces an
							// equal key makes Add throw.
							_ralsatraKitsToKitInfo.Add(new RalsatraKit
							{
								Application = _currentRow[0].ToString(),
								CatalogNumber = _currentRow[1].ToString(),
								MaterialNumber = _currentRow[2].ToString(),
								KitName = _currentRow[3].ToString(),
								ReagentType = _currentRow[4].ToString(),
								StartMaterial = _currentRow[5].ToString()
							}, _currentKitInfo);
						}
					}
					else
					{
						Logger.Log(RalsatraLogLevel.Warning, RalsatraLogCategory.Business, new RalsatraMessage(MessageKeys.ProblemWithKitInfoFile, dir));
					}
					// The query and the success flag are rebuilt on every pass of the loop,
					// including passes that added no row; the query reads the table's rows, so
					// after the loop it covers all imported kits.
					IQueryable<DataRow> query = _ralsatraKitsDataTable.AsEnumerable().AsQueryable<DataRow>();

					ParameterExpression rowParameter = Expression.Parameter(typeof(DataRow), "p");

					// Maps row columns 0 to 5 onto the RalsatraKit setters by index, calling
					// ToString on each cell.
					var selectExpr = Expression.MemberInit(
				   Expression.New(typeof(RalsatraKit).GetConstructor(Type.EmptyTypes)),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_Application"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(0, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_CatalogNumber"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(1, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_MaterialNumber"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(2, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_KitName"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(3, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_ReagentType"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(4, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })),
				   Expression.Bind(typeof(RalsatraKit).GetMethod("set_StartMaterial"),
					   Expression.Call(
						   Expression.Call(
						   rowParameter,
						   typeof(DataRow).GetMethod("get_Item", new Type[] { typeof(Int32) }),
						   Expression.Constant(5, typeof(Int32))),
					   typeof(Object).GetMethod("ToString", new Type[] { }),
					   new Expression[] { })));

					// Each enumeration yields freshly constructed RalsatraKit objects, separate
					// from the instances used as dictionary keys.
					KitsQuery = query.Select<DataRow, RalsatraKit>(
						Expression.Lambda<Func<DataRow, RalsatraKit>>(
							selectExpr,
							new ParameterExpression[] { rowParameter }));

					RepositorySuccessfullyInitialized = true;
				}
			}
			else
				RepositorySuccessfullyInitialized = false;
		}
		#endregion
	}
}
