namespace Dalsario.Report.Extensions
{
    using System.Linq;
    using Dalsario.Report.ObjectModel.DataSources;

    /// <summary>
    /// Extensions of the report's data sources.
    /// </summary>
    public static class DataSourceExtensions
    {
        /// <summary>
        /// Gets a value indicating whether a .qdef file header holds nothing to show: no header,
        /// or every column empty.
        /// </summary>
        /// <param name="dataSource">The file header.</param>
        /// <returns><c>true</c> if nothing is to be shown.</returns>
        public static bool IsDataSourceEmpty(this QdefFileHeaderDataSource dataSource)
        {
            return dataSource == null
                || new[] { dataSource.System, dataSource.Software, dataSource.SoftwareVersion, dataSource.SerialNumber, dataSource.Operator, dataSource.Timestamp }
                    .All(string.IsNullOrEmpty);
        }
    }
}
