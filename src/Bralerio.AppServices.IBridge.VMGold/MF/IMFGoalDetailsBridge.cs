using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// The goal planning bridge.
    /// </summary>
    public interface IMFGoalDetailsBridge
    {
        /// <summary>
        /// Gets the fund details.
        /// </summary>
        /// <param name="fundID">The fund ID.</param>
        /// <returns>Datatable</returns>
        DataTable GetFundDetails(object fundID);

        /// <summary>
        /// Gets the exist li data.
        /// </summary>
        /// <param name="MembId">The memb id.</param>
        /// <returns>Dataset</returns>
        DataSet GetExistLIData(object MembId);

        /// <summary>
        /// Gets the ultra tarang plan detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        DataSet GetUltraDetailData(object quotationID);

        /// <summary>
        /// Saves the ultra tarang plan master.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>Int</returns>
        int SaveUltraTarangPlanMast(DataRow quotationRow, DataSet quotationDetailData);

        /// <summary>
        /// Gets the model folio fund details for particular model.
        /// </summary>
        /// <param name="ModeID">The Mode Id.</param>
        /// <returns>Datatable</returns>
        DataTable GetModelFolioFundDetails(object ModeID);

        /// <summary>
        /// Gets the risk profiler.
        /// </summary>
        /// <param name="qustnID">The qustn ID.</param>
        /// <returns>Datarow</returns>
        DataRow GetRiskProfiler(object qustnID);

        /// <summary>
        /// Saves the user risk profile detail.
        /// </summary>
        /// <param name="MembID">The memb ID.</param>
        /// <param name="RiskID">The risk ID.</param>
        /// <returns>Int</returns>
        int SaveUserRiskProfileDetail(object MembID, int RiskID);

        /// <summary>
        /// Gets the model BSE folio fund details.
        /// </summary>
        /// <param name="ModeID">The mode ID.</param>
        /// <param name="Type">The type.</param>
        /// <param name="IsSIP">if set to <c>true</c> [is SIP].</param>
        /// <returns>Datatable</returns>
        DataTable GetModelBSEFolioFundDetails(object ModeID, string Type, bool IsSIP);
    }
}
