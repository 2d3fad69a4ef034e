using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold
{
    /// <summary>
    /// The MI presale quotation bridge.
    /// </summary>
    public interface IMIDEPreSaleBridgeMI
    {
        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        DataSet GetDetailData(object quotationID);

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Datarow</returns>
        DataRow GetMasterRow(object quotationID);

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>Datatable</returns>
        DataTable GetData();

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>Int</returns>
        int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData);

        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Bool</returns>
        bool DeleteMasterDetail(object quotationID);
    }
}
