using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold
{
    /// <summary>
    /// A bridge over one table of settings.
    /// </summary>
    public interface IMiscellaneousBridgeExtended
    {
        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <param name="detailData">The detail data.</param>
        /// <returns>Bool</returns>
        bool SaveData(DataSet detailData);

        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <param name="masterTable">The master table.</param>
        /// <returns>Bool</returns>
        bool SaveData(DataTable masterTable);

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="filterBy">The filter.</param>
        /// <returns>Dataset</returns>
        DataSet GetDetailData(object filterBy);

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="filterBy">The filter.</param>
        /// <returns>Datatable</returns>
        DataTable GetData(object filterBy);
    }
}
