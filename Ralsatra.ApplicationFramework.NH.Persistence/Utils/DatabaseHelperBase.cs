using System.Reflection;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace Ralsatra.ApplicationFramework.NH.Persistence.Utils
{
    /// <summary>
    /// Database helper that lets NHibernate update the schema from the mappings embedded in an
    /// assembly, with the dialect and driver of one kind of database.
    /// </summary>
    public abstract class DatabaseHelperBase : IDatabaseHelper
    {
        private readonly string connectionString;

        private readonly Assembly mappingAssembly;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseHelperBase"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="mappingAssembly">The assembly holding the .hbm.xml mappings; null for none.</param>
        protected DatabaseHelperBase(string connectionString, Assembly mappingAssembly)
        {
            this.connectionString = connectionString;
            this.mappingAssembly = mappingAssembly;
        }

        /// <summary>
        /// Gets the connection string of the database.
        /// </summary>
        public string ConnectionString
        {
            get { return this.connectionString; }
        }

        /// <summary>
        /// Gets the assembly-qualified name of the NHibernate dialect.
        /// </summary>
        protected abstract string DialectName { get; }

        /// <summary>
        /// Gets the assembly-qualified name of the NHibernate driver.
        /// </summary>
        protected abstract string DriverName { get; }

        /// <summary>
        /// Creates the tables of the mapped entities that the database lacks and adds missing columns.
        /// </summary>
        public void UpdateSchema()
        {
            var configuration = new Configuration();
            configuration.SetProperty(Environment.Dialect, this.DialectName);
            configuration.SetProperty(Environment.ConnectionDriver, this.DriverName);
            configuration.SetProperty(Environment.ConnectionString, this.connectionString);
            if (this.mappingAssembly != null)
            {
                configuration.AddAssembly(this.mappingAssembly);
            }

            new SchemaUpdate(configuration).Execute(false, true);
        }
    }
}
