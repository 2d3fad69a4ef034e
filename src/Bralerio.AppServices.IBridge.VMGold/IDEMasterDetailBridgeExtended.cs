using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.IBridge.VMGold
{
    /// <summary>
    /// A master-detail bridge.
    /// </summary>
    public interface IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Gets the look up view data.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Dataset</returns>
        DataSet GetLookUpViewData(DBParameters parameters);

        /// <summary>
        /// Gets the empty detail data of a new master.
        /// </summary>
        /// <returns>Dataset</returns>
        DataSet GetDetailData();

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Dataset</returns>
        DataSet GetDetailData(object primaryKey);

        /// <summary>
        /// Gets a new master row.
        /// </summary>
        /// <returns>Datarow</returns>
        DataRow GetMasterRow();

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Datarow</returns>
        DataRow GetMasterRow(object primaryKey);

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="masterRow">The master row.</param>
        /// <param name="detailData">The detail data.</param>
        /// <returns>Bool</returns>
        bool SaveMasterDetail(DataRow masterRow, DataSet detailData);

        /// <summary>
        /// Gets the key data of every master row.
        /// </summary>
        /// <param name="sortColumn">The sort column.</param>
        /// <returns>Datatable</returns>
        DataTable GetMasterKeyData(string sortColumn);

        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Bool</returns>
        bool DeleteMasterDetail(object primaryKey);
    }
}
