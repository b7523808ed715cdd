/*
 * Routes NHibernate session factory requests by data source name. A proxy forwards every standard
 * factory member to a production factory, while GetFactory builds one factory per other data
 * source name and caches it. When a caller passes an ambient session, GetFactory also creates one
 * unit of work per session and name, or rebinds its managed session when none is bound. The
 * handler that InitializeUnitOfWorkFactory subscribes disposes and drops those units when a
 * session ends. Two separate locks guard the factory cache and the unit-of-work map. A user type
 * encrypts string columns on write and decrypts them on read, and a helper factory picks a
 * database helper from a provider name.
 */
#define CODE_ANALYSIS

namespace Dalsario.PersistenceAccess.Services {
	
	
	public partial class SessionFactoryProxy : Dalsario.Infrastructure.Interfaces.ISessionFactoryProxy, NHibernate.Engine.ISessionFactoryImplementor, NHibernate.Engine.IMapping, NHibernate.ISessionFactory, System.IDisposable {
		
		/// <summary>
		/// Target of every delegating member below. GetFactory also returns it directly when the
		/// initialization service reports a name as the production database, skipping both caches.
		/// </summary>
		private readonly NHibernate.Engine.ISessionFactoryImplementor _productionFactory;
		
		/// <summary>
		/// Built once in the constructor from the parameterless configuration, with no data source
		/// name. It is null when that configuration comes back null.
		/// </summary>
		private readonly NHibernate.ISessionFactory _callBasedProductionFactory;
		
		/// <summary>
		/// Call-based factories keyed by data source name, read and written only under
		/// _callBasedFactoryLookupPadlock. A null result from BuildCallBasedFactory is cached like
		/// any other, so a failed configuration is not retried for that name.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, NHibernate.ISessionFactory> _callBasedFactories = new System.Collections.Generic.Dictionary<string, NHibernate.ISessionFactory>();
		
		private readonly Dalsario.Infrastructure.Interfaces.IPersistenceInitializationService _initializationService;
		
		private readonly Ralsatra.ApplicationFramework.Foundation.Logging.IRalsatraLoggerFacade _loggerFacade;
		
		/// <summary>
		/// Units of work per ambient session, then per data source name, guarded by
		/// _unitOfWorkLookupPadlock. Entries are added only by GetFactory and removed only by the
		/// session-terminated handler.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<NHibernate.ISession, System.Collections.Generic.Dictionary<string, Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork>> _unitOfWorkFactories = new System.Collections.Generic.Dictionary<NHibernate.ISession, System.Collections.Generic.Dictionary<string, Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork>>();
		
		private readonly object _callBasedFactoryLookupPadlock = new object();
		
		private readonly object _unitOfWorkLookupPadlock = new object();

		/// <summary>
		/// This property and the ones below it up to UpdateTimestampsCache read straight from the
		/// production factory; none consults the call-based factories.
		/// </summary>
		public NHibernate.Stat.IStatistics Statistics {
			get {return _productionFactory.Statistics;}
		}

		public bool IsClosed {
			get {return _productionFactory.IsClosed;}
		}

		public System.Collections.Generic.ICollection<string> DefinedFilterNames {
			get {return _productionFactory.DefinedFilterNames;}
		}

		public NHibernate.Cache.IQueryCache QueryCache {
			get {return _productionFactory.QueryCache;}
		}

		public NHibernate.Engine.Query.QueryPlanCache QueryPlanCache {
			get {return _productionFactory.QueryPlanCache;}
		}

		public NHibernate.Exceptions.ISQLExceptionConverter SQLExceptionConverter {
			get {return _productionFactory.SQLExceptionConverter;}
		}

		public NHibernate.Dialect.Function.SQLFunctionRegistry SQLFunctionRegistry {
			get {return _productionFactory.SQLFunctionRegistry;}
		}

		public NHibernate.Cfg.Settings Settings {
			get {return _productionFactory.Settings;}
		}

		public NHibernate.Stat.IStatisticsImplementor StatisticsImplementor {
			get {return _productionFactory.StatisticsImplementor;}
		}

		public NHibernate.Transaction.ITransactionFactory TransactionFactory {
			get {return _productionFactory.TransactionFactory;}
		}

		public NHibernate.IInterceptor Interceptor {
			get {return _productionFactory.Interceptor;}
		}

		public NHibernate.Connection.IConnectionProvider ConnectionProvider {
			get {return _productionFactory.ConnectionProvider;}
		}

		public NHibernate.Context.ICurrentSessionContext CurrentSessionContext {
			get {return _productionFactory.CurrentSessionContext;}
		}

		public NHibernate.Dialect.Dialect Dialect {
			get {return _productionFactory.Dialect;}
		}

		public NHibernate.Proxy.IEntityNotFoundDelegate EntityNotFoundDelegate {
			get {return _productionFactory.EntityNotFoundDelegate;}
		}

		public NHibernate.Cache.UpdateTimestampsCache UpdateTimestampsCache {
			get {return _productionFactory.UpdateTimestampsCache;}
		}

		public NHibernate.ISessionFactory CallBasedProductionFactory {
			get {return _callBasedProductionFactory;}
		}

		/// <summary>
		/// Configuration and factory building for the call-based production factory happen here, so
		/// construction pays the full cost of building a session factory.
		/// </summary>
		public SessionFactoryProxy(NHibernate.Engine.ISessionFactoryImplementor productionFactory, Dalsario.Infrastructure.Interfaces.IPersistenceInitializationService initializationService, Ralsatra.ApplicationFramework.Foundation.Logging.IRalsatraLoggerFacade loggerFacade) {
			_productionFactory = productionFactory;
			_initializationService = initializationService;
			_callBasedProductionFactory = BuildCallBasedFactory(null);
			_loggerFacade = loggerFacade;
		}
		
		/// <summary>
		/// Until this is called, no handler removes entries from _unitOfWorkFactories, so units of
		/// work stay in the map after their session ends. A second call subscribes the handler
		/// twice; its second run finds the session already removed and does nothing.
		/// </summary>
		public void InitializeUnitOfWorkFactory(Ralsatra.ApplicationFramework.NH.Persistence.ISessionLifetimeObserver sessionLifetimeObserver) {
			sessionLifetimeObserver.SessionTerminated += new Ralsatra.ApplicationFramework.NH.Persistence.SessionLifetimeEventHandler(SessionFactoryProxySessionTerminated);
		}
		
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
		public Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork GetAttachedUnitOfWork(string dataSourceName, NHibernate.ISession ambientSession) {
			// Holds the lock across both lookups and the read so the terminated handler cannot
			// remove the entry between the check and the indexer.
			lock (_unitOfWorkLookupPadlock) {
				if (_unitOfWorkFactories.ContainsKey(ambientSession) && _unitOfWorkFactories[ambientSession].ContainsKey(dataSourceName)) {
					return _unitOfWorkFactories[ambientSession][dataSourceName];
				}
			}
			// Returns null when GetFactory was never called with this session and name, or after
			// the session's units of work were disposed.
			return null;
		}
		
		/// <summary>
		/// Passes no ambient session, so no unit of work is created or rebound.
		/// </summary>
		public NHibernate.ISessionFactory GetFactory(string dataSourceName) {
			return GetFactory(dataSourceName, null);
		}
		
		public NHibernate.ISessionFactory GetFactory(string dataSourceName, NHibernate.ISession ambientSession) {
			// A production name returns the shared production factory, and no unit of work is
			// registered for the ambient session.
			if (_initializationService.IsProductionDatabaseName(dataSourceName)) {
				return _productionFactory;
			}
			NHibernate.ISessionFactory cachedFactory;
			lock (_callBasedFactoryLookupPadlock) {
				// Building inside the lock means at most one factory is built per name, but
				// callers asking for any other name wait for that build to finish.
				if (!_callBasedFactories.ContainsKey(dataSourceName)) {
					NHibernate.ISessionFactory factory = BuildCallBasedFactory(dataSourceName);
					_callBasedFactories.Add(dataSourceName, factory);
				}
				cachedFactory = _callBasedFactories[dataSourceName];
			}
			// Example: the first call with name A and session S builds A's factory, adds S to the
			// map and stores a new unit of work for A. A later call with A and S finds it and
			// binds its managed session only if A's factory has no bound current session.
			if (ambientSession != null) {
				lock (_unitOfWorkLookupPadlock) {
					// Creates the per-session inner map on the first call for that session; the
					// second lock below then relies on it existing.
					if (!_unitOfWorkFactories.ContainsKey(ambientSession)) {
						_unitOfWorkFactories.Add(ambientSession, new System.Collections.Generic.Dictionary<string, Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork>());
					}
				}
				// At this point the factory for dataSourceName is already cached and held in
				// cachedFactory by the block above. Keep that block first.
				lock (_unitOfWorkLookupPadlock) {
					if (!_unitOfWorkFactories[ambientSession].ContainsKey(dataSourceName)) {
						NHibernate.ISessionFactory callBasedFactory = cachedFactory;
						// Wraps the cached call-based factory, not the production one, so the unit
						// of work's session comes from the data source named here.
						Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWorkFactory unitOfWorkFactory = new Ralsatra.ApplicationFramework.NH.Persistence.UnitOfWorkFactory(_loggerFacade, callBasedFactory);
						_unitOfWorkFactories[ambientSession].Add(dataSourceName, unitOfWorkFactory.Create());
					} else if (!NHibernate.Context.CurrentSessionContext.HasBind(cachedFactory)) {
						Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork unitOfWork = _unitOfWorkFactories[ambientSession][dataSourceName];
						NHibernate.Context.CurrentSessionContext.Bind(((Ralsatra.ApplicationFramework.NH.Persistence.ISessionOwner)unitOfWork).ManagedSession);
					}
				}
			}
			// May be null when the initialization service produced no configuration for this name.
			return cachedFactory;
		}
		
		/// <summary>
		/// Builds a fresh session factory on every call; GetFactory's cache keeps this to once per
		/// name. A null or empty name selects the parameterless configuration.
		/// </summary>
		private NHibernate.ISessionFactory BuildCallBasedFactory(string dataSourceName) {
			NHibernate.Cfg.Configuration configuration = null;
			if (!string.IsNullOrEmpty(dataSourceName)) {
				configuration = _initializationService.ConfigureNHPersistence(dataSourceName);
			} else {
				configuration = _initializationService.ConfigureNHPersistence();
			}
			if (configuration != null) {
				// Sets one property, with key and value taken from the string lookup, on the
				// configuration before the factory is built, so every call-based factory gets it.
				configuration.SetProperty(StringLookup.IntegrityHelper.hIexe1p8v(3084), StringLookup.IntegrityHelper.hIexe1p8v(3146));
				return configuration.BuildSessionFactory();
			}
			return null;
		}
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification="RC Proposed solution creates another warning.")]
		public void Dispose() {
			_productionFactory.Dispose();
		}
		
		/// <summary>
		/// This and every member below up to HasNonIdentifierPropertyNamedId forward to the
		/// production factory, so sessions opened through the proxy itself never use a call-based
		/// factory.
		/// </summary>
		public NHibernate.ISession OpenSession(System.Data.Common.DbConnection conn) {
			return _productionFactory.OpenSession(conn);
		}
		
		public NHibernate.ISession OpenSession(NHibernate.IInterceptor sessionLocalInterceptor) {
			return _productionFactory.OpenSession(sessionLocalInterceptor);
		}
		
		public NHibernate.ISession OpenSession() {
			return _productionFactory.OpenSession();
		}
		
		public NHibernate.Metadata.IClassMetadata GetClassMetadata(System.Type persistentClass) {
			return _productionFactory.GetClassMetadata(persistentClass);
		}
		
		public NHibernate.Metadata.IClassMetadata GetClassMetadata(string entityName) {
			return _productionFactory.GetClassMetadata(entityName);
		}
		
		public NHibernate.Metadata.ICollectionMetadata GetCollectionMetadata(string roleName) {
			return _productionFactory.GetCollectionMetadata(roleName);
		}
		
		public System.Collections.Generic.IDictionary<string, NHibernate.Metadata.IClassMetadata> GetAllClassMetadata() {
			return _productionFactory.GetAllClassMetadata();
		}
		
		public System.Collections.Generic.IDictionary<string, NHibernate.Metadata.ICollectionMetadata> GetAllCollectionMetadata() {
			return _productionFactory.GetAllCollectionMetadata();
		}
		
		/// <summary>
		/// Closes only the production factory; call-based factories stay open.
		/// </summary>
		public void Close() {
			_productionFactory.Close();
		}
		
		public void Evict(System.Type persistentClass) {
			_productionFactory.Evict(persistentClass);
		}
		
		public void Evict(System.Type persistentClass, object id) {
			_productionFactory.Evict(persistentClass, id);
		}
		
		public void EvictEntity(string entityName) {
			_productionFactory.EvictEntity(entityName);
		}
		
		public void EvictEntity(string entityName, object id) {
			_productionFactory.EvictEntity(entityName, id);
		}
		
		public void EvictCollection(string roleName) {
			_productionFactory.EvictCollection(roleName);
		}
		
		public void EvictCollection(string roleName, object id) {
			_productionFactory.EvictCollection(roleName, id);
		}
		
		public void EvictQueries() {
			_productionFactory.EvictQueries();
		}
		
		public void EvictQueries(string cacheRegion) {
			_productionFactory.EvictQueries(cacheRegion);
		}
		
		public NHibernate.IStatelessSession OpenStatelessSession() {
			return _productionFactory.OpenStatelessSession();
		}
		
		public NHibernate.Engine.FilterDefinition GetFilterDefinition(string filterName) {
			return _productionFactory.GetFilterDefinition(filterName);
		}
		
		public NHibernate.ISession GetCurrentSession() {
			return _productionFactory.GetCurrentSession();
		}
		
		public NHibernate.IStatelessSession OpenStatelessSession(System.Data.Common.DbConnection connection) {
			return _productionFactory.OpenStatelessSession(connection);
		}
		
		public NHibernate.ISession OpenSession(System.Data.Common.DbConnection conn, NHibernate.IInterceptor sessionLocalInterceptor) {
			return _productionFactory.OpenSession(conn, sessionLocalInterceptor);
		}
		
		public System.Collections.Generic.IDictionary<string, NHibernate.Cache.ICache> GetAllSecondLevelCacheRegions() {
			return _productionFactory.GetAllSecondLevelCacheRegions();
		}
		
		public NHibernate.Persister.Collection.ICollectionPersister GetCollectionPersister(string role) {
			return _productionFactory.GetCollectionPersister(role);
		}
		
		public System.Collections.Generic.ISet<string> GetCollectionRolesByEntityParticipant(string entityName) {
			return _productionFactory.GetCollectionRolesByEntityParticipant(entityName);
		}
		
		public NHibernate.Persister.Entity.IEntityPersister GetEntityPersister(string entityName) {
			return _productionFactory.GetEntityPersister(entityName);
		}
		
		public NHibernate.Id.IIdentifierGenerator GetIdentifierGenerator(string rootEntityName) {
			return _productionFactory.GetIdentifierGenerator(rootEntityName);
		}
		
		public string[] GetImplementors(string entityOrClassName) {
			return _productionFactory.GetImplementors(entityOrClassName);
		}
		
		public string GetImportedClassName(string name) {
			return _productionFactory.GetImportedClassName(name);
		}
		
		public NHibernate.Engine.NamedQueryDefinition GetNamedQuery(string queryName) {
			return _productionFactory.GetNamedQuery(queryName);
		}
		
		public NHibernate.Engine.NamedSQLQueryDefinition GetNamedSQLQuery(string queryName) {
			return _productionFactory.GetNamedSQLQuery(queryName);
		}
		
		public NHibernate.Cache.IQueryCache GetQueryCache(string regionName) {
			return _productionFactory.GetQueryCache(regionName);
		}
		
		public NHibernate.Engine.ResultSetMappingDefinition GetResultSetMapping(string resultSetRef) {
			return _productionFactory.GetResultSetMapping(resultSetRef);
		}
		
		public string[] GetReturnAliases(string queryString) {
			return _productionFactory.GetReturnAliases(queryString);
		}
		
		public NHibernate.Type.IType[] GetReturnTypes(string queryString) {
			return _productionFactory.GetReturnTypes(queryString);
		}
		
		public NHibernate.Cache.ICache GetSecondLevelCacheRegion(string regionName) {
			return _productionFactory.GetSecondLevelCacheRegion(regionName);
		}
		
		public NHibernate.ISession OpenSession(System.Data.Common.DbConnection connection, bool flushBeforeCompletionEnabled, bool autoCloseSessionEnabled, NHibernate.ConnectionReleaseMode connectionReleaseMode) {
			return _productionFactory.OpenSession(connection, flushBeforeCompletionEnabled, autoCloseSessionEnabled, connectionReleaseMode);
		}
		
		public NHibernate.Persister.Entity.IEntityPersister TryGetEntityPersister(string entityName) {
			return _productionFactory.TryGetEntityPersister(entityName);
		}
		
		public string TryGetGuessEntityName(System.Type implementor) {
			return _productionFactory.TryGetGuessEntityName(implementor);
		}
		
		public string GetIdentifierPropertyName(string className) {
			return _productionFactory.GetIdentifierPropertyName(className);
		}
		
		public NHibernate.Type.IType GetIdentifierType(string className) {
			return _productionFactory.GetIdentifierType(className);
		}
		
		public NHibernate.Type.IType GetReferencedPropertyType(string className, string propertyName) {
			return _productionFactory.GetReferencedPropertyType(className, propertyName);
		}
		
		public bool HasNonIdentifierPropertyNamedId(string className) {
			return _productionFactory.HasNonIdentifierPropertyNamedId(className);
		}
		
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
		private void SessionFactoryProxySessionTerminated(object sender, Ralsatra.ApplicationFramework.NH.Persistence.SessionLifetimeEventArgs e) {
			// Runs under the same lock as GetFactory's unit-of-work steps, so lookups never see a
			// partly disposed set. Each stored unit of work is cast to IDisposable and disposed
			// before the session's entry is cleared and removed.
			lock (_unitOfWorkLookupPadlock) {
				if (_unitOfWorkFactories.ContainsKey(e.Session)) {
					foreach (System.Collections.Generic.KeyValuePair<string, Ralsatra.ApplicationFramework.Foundation.Data.IUnitOfWork> entry in _unitOfWorkFactories[e.Session]) {
						((System.IDisposable)entry.Value).Dispose();
					}
					_unitOfWorkFactories[e.Session].Clear();
					_unitOfWorkFactories.Remove(e.Session);
				}
			}
		}
	}
}
namespace Dalsario.PersistenceAccess.UserTypes {
	
	
	/// <summary>
	/// NHibernate user type that stores a string property as an encrypted string column and hands
	/// entities the decrypted text.
	/// </summary>
	public class EncryptedString : NHibernate.UserTypes.IUserType {
		
		private readonly Dalsario.Infrastructure.Interfaces.IEncryptionService _encryptionService;

		public System.Type ReturnedType {
			get {return typeof(string);}
		}

		public bool IsMutable {
			get {return false;}
		}

		public NHibernate.SqlTypes.SqlType[] SqlTypes {
			get {return new NHibernate.SqlTypes.SqlType[] {new NHibernate.SqlTypes.SqlType(System.Data.DbType.String)};}
		}

		/// <summary>
		/// Resolves the encryption service through the service locator when NHibernate creates the
		/// type, so the locator must be set up before mappings using this type are built.
		/// </summary>
		public EncryptedString() {
			_encryptionService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Dalsario.Infrastructure.Interfaces.IEncryptionService>();
		}
		
		/// <summary>
		/// Hides the static object.Equals and serves IUserType. Two different string instances with
		/// the same text compare equal through string value equality; two nulls match by reference,
		/// and one null gives false.
		/// </summary>
		public new bool Equals(object x, object y) {
			if (object.ReferenceEquals(x, y)) {
				return true;
			}
			if (x == null || y == null) {
				return false;
			}
			return x.Equals(y);
		}
		
		public object NullSafeGet(System.Data.Common.DbDataReader rs, string[] names, NHibernate.Engine.ISessionImplementor session, object owner) {
			// Reads only the first mapped column. A database null gives null without calling
			// Decrypt.
			object value = NHibernate.NHibernateUtil.String.NullSafeGet(rs, names[0], session);
			if (value != null) {
				return _encryptionService.Decrypt((string)value);
			}
			return null;
		}
		
		public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, NHibernate.Engine.ISessionImplementor session) {
			// Null is written as a database null without calling Encrypt. Any non-null value must
			// be a string, or the cast throws InvalidCastException.
			if (value == null) {
				NHibernate.NHibernateUtil.String.NullSafeSet(cmd, null, index, session);
				return;
			}
			string encrypted = _encryptionService.Encrypt((string)value);
			NHibernate.NHibernateUtil.String.NullSafeSet(cmd, encrypted, index, session);
		}
		
		public int GetHashCode(object x) {
			// Throws for null instead of returning a hash, so callers must not pass null values
			// here.
			if (x == null) {
				throw new System.ArgumentNullException(StringLookup.IntegrityHelper.hIexe1p8v(3158));
			}
			return x.GetHashCode();
		}
		
		public object DeepCopy(object value) {
			if (value != null) {
				// Returns a new string instance with the same text; since IsMutable is false, this
				// copy is not needed for dirty checking.
				return string.Copy((string)value);
			}
			return null;
		}
		
		public object Replace(object original, object target, object owner) {
			// Strings are immutable, so merging keeps the original value as is.
			return original;
		}
		
		public object Assemble(object cached, object owner) {
			// The cached form is the same decrypted text the entity holds, copied on both the way
			// in and the way out.
			return DeepCopy(cached);
		}
		
		public object Disassemble(object value) {
			return DeepCopy(value);
		}
	}
}
namespace Dalsario.PersistenceAccess.Utils {
	
	
	/// <summary>
	/// Picks a database helper from a provider name by substring match, with no registry or
	/// configuration lookup.
	/// </summary>
	public static class DatabaseHelperFactory {
		
		private const string SQLCE4_PROVIDER = "Microsoft.SqlServerCe";
		
		private const string SQLSERVEREXPRESS_SYSTEM_PROVIDER = "System.Data.SqlClient";
		
		private const string SQLSERVEREXPRESS_OLEDB_PROVIDER = "System.Data.OleDb";
		
		private const string SQLSERVEREXPRESS_MICROSOFTJET_PROVIDER = "Microsoft.Jet.OLEDB";

		public static Ralsatra.ApplicationFramework.NH.Persistence.Utils.IDatabaseHelper CreateDatabaseHelper(string providerName, string connectionString) {
			// Passes a null mapping assembly to the helper.
			return CreateDatabaseHelper(providerName, connectionString, null);
		}
		
		public static Ralsatra.ApplicationFramework.NH.Persistence.Utils.IDatabaseHelper CreateDatabaseHelper(string providerName, string connectionString, System.Reflection.Assembly mappingAssembly) {
			// Empty strings are rejected with ArgumentNullException as well as null ones.
			if (string.IsNullOrEmpty(providerName)) {
				throw new System.ArgumentNullException(StringLookup.IntegrityHelper.hIexe1p8v(3164));
			}
			if (string.IsNullOrEmpty(connectionString)) {
				throw new System.ArgumentNullException(StringLookup.IntegrityHelper.hIexe1p8v(3192));
			}
			// Both the provider name and each lookup token are upper-cased with the invariant
			// culture, so the match ignores letter case.
			string provider = providerName.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			// Checked first, so a provider name that contains both tokens gets the compact edition
			// helper.
			if (provider.Contains(StringLookup.IntegrityHelper.hIexe1p8v(3228).ToUpper(System.Globalization.CultureInfo.InvariantCulture))) {
				return new Ralsatra.ApplicationFramework.NH.Persistence.Utils.SqlServerCeDatabaseHelper(connectionString, mappingAssembly);
			}
			if (provider.Contains(StringLookup.IntegrityHelper.hIexe1p8v(3274).ToUpper(System.Globalization.CultureInfo.InvariantCulture))) {
				return new Ralsatra.ApplicationFramework.NH.Persistence.Utils.SqlServerExpressDatabaseHelper(connectionString, mappingAssembly);
			}
			// Any provider name matching neither token throws, with no message.
			throw new System.NotSupportedException();
		}
	}
}
