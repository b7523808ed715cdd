using System.Reflection;

namespace Ralsatra.ApplicationFramework.NH.Persistence.Utils
{
    /// <summary>
    /// Database helper for SQL Server Compact 4.
    /// </summary>
    public class SqlServerCeDatabaseHelper : DatabaseHelperBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlServerCeDatabaseHelper"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="mappingAssembly">The assembly holding the mappings; null for none.</param>
        public SqlServerCeDatabaseHelper(string connectionString, Assembly mappingAssembly)
            : base(connectionString, mappingAssembly)
        {
        }

        /// <inheritdoc />
        protected override string DialectName
        {
            get { return typeof(NHibernate.Dialect.MsSqlCe40Dialect).AssemblyQualifiedName; }
        }

        /// <inheritdoc />
        protected override string DriverName
        {
            get { return typeof(NHibernate.Driver.SqlServerCeDriver).AssemblyQualifiedName; }
        }
    }
}
