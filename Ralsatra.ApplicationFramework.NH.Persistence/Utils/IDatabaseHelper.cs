namespace Ralsatra.ApplicationFramework.NH.Persistence.Utils
{
    /// <summary>
    /// Prepares the database of one connection string for the entities mapped in an assembly.
    /// </summary>
    public interface IDatabaseHelper
    {
        /// <summary>
        /// Gets the connection string of the database.
        /// </summary>
        string ConnectionString { get; }

        /// <summary>
        /// Creates the tables of the mapped entities that the database lacks and adds missing columns.
        /// </summary>
        void UpdateSchema();
    }
}
