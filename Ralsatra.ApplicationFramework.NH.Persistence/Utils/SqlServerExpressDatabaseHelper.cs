using System.Reflection;

namespace Ralsatra.ApplicationFramework.NH.Persistence.Utils
{
    /// <summary>
    /// Database helper for SQL Server (Express).
    /// </summary>
    public class SqlServerExpressDatabaseHelper : DatabaseHelperBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlServerExpressDatabaseHelper"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="mappingAssembly">The assembly holding the mappings; null for none.</param>
        public SqlServerExpressDatabaseHelper(string connectionString, Assembly mappingAssembly)
            : base(connectionString, mappingAssembly)
        {
        }

        /// <inheritdoc />
        protected override string DialectName
        {
            get { return typeof(NHibernate.Dialect.MsSql2008Dialect).AssemblyQualifiedName; }
        }

        /// <inheritdoc />
        protected override string DriverName
        {
            get { return typeof(NHibernate.Driver.SqlClientDriver).AssemblyQualifiedName; }
        }
    }
}
