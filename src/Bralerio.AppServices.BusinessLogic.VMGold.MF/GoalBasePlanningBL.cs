using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The goal plans, with the look-ups of goal planning.
    /// </summary>
    public class GoalBasePlanningBL : PreSaleBL
    {
        const string ModelFundsQuery = "SELECT m.*, f.FundName, f.FundType, f.BSECode FROM ModelFolioFund m"
            + " JOIN Fund f ON f.FundID = m.FundID WHERE m.ModelID = @modelID";

        public GoalBasePlanningBL(DataLib dataLib)
            : this(dataLib, "GoalBasePlanningDetail")
        {
        }

        protected GoalBasePlanningBL(DataLib dataLib, string detailTable)
            : base(dataLib, "GoalBasePlanning", detailTable)
        {
        }

        /// <summary>
        /// Gets the fund details.
        /// </summary>
        /// <param name="fundID">The fund ID.</param>
        /// <returns>Datatable</returns>
        public DataTable GetFundDetails(object fundID)
        {
            return dataLibrary.GetDataTable("SELECT * FROM Fund WHERE FundID = @fundID", new DBParameters { { "@fundID", fundID } });
        }

        /// <summary>
        /// Gets the member's existing life insurance.
        /// </summary>
        /// <param name="membID">The memb ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetExistLIData(object membID)
        {
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM ExistingLI WHERE MembID = @membID ORDER BY ExistLIID",
                new DBParameters { { "@membID", membID } });
            table.TableName = "ExistingLI";
            DataSet existLIData = new DataSet();
            existLIData.Tables.Add(table);
            return existLIData;
        }

        /// <summary>
        /// Gets the model folio's funds with each fund's name and type.
        /// </summary>
        /// <param name="modelID">The model ID.</param>
        /// <returns>Datatable</returns>
        public DataTable GetModelFolioFundDetails(object modelID)
        {
            return dataLibrary.GetDataTable(ModelFundsQuery + " ORDER BY m.ModelFolioFundID", new DBParameters { { "@modelID", modelID } });
        }

        /// <summary>
        /// Gets the model folio's funds of one fund type, with their BSE codes; only those that allow SIP when isSIP.
        /// </summary>
        /// <param name="modelID">The model ID.</param>
        /// <param name="type">The fund type.</param>
        /// <param name="isSIP">if set to <c>true</c> only SIP funds.</param>
        /// <returns>Datatable</returns>
        public DataTable GetModelBSEFolioFundDetails(object modelID, string type, bool isSIP)
        {
            return dataLibrary.GetDataTable(ModelFundsQuery + " AND f.FundType = @type AND (@isSIP = 0 OR f.SIPAllowed = 1) ORDER BY m.ModelFolioFundID",
                new DBParameters { { "@modelID", modelID }, { "@type", type }, { "@isSIP", isSIP } });
        }

        /// <summary>
        /// Gets the risk profiler question.
        /// </summary>
        /// <param name="questionID">The question ID.</param>
        /// <returns>Datarow, or null when there is none</returns>
        public DataRow GetRiskProfiler(object questionID)
        {
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM RiskProfiler WHERE QuestionID = @questionID",
                new DBParameters { { "@questionID", questionID } });
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// Records the member's risk profile, replacing an earlier one.
        /// </summary>
        /// <param name="membID">The memb ID.</param>
        /// <param name="riskID">The risk ID.</param>
        /// <returns>The rows written</returns>
        public int SaveUserRiskProfileDetail(object membID, int riskID)
        {
            return dataLibrary.ExecuteNonQuery("INSERT OR REPLACE INTO UserRiskProfile (MembID, RiskID) VALUES (@membID, @riskID)",
                new DBParameters { { "@membID", membID }, { "@riskID", riskID } });
        }

        /// <summary>
        /// Gets an Ultra Tarang plan's detail, of every scenario.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetUltraDetailData(object quotationID)
        {
            return new UltraTarangBL(dataLibrary).GetDetailData(quotationID);
        }

        /// <summary>
        /// Saves an Ultra Tarang plan.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>The plan's ID</returns>
        public int SaveUltraTarangPlanMast(DataRow quotationRow, DataSet quotationDetailData)
        {
            return new UltraTarangBL(dataLibrary).SaveMasterDetail(quotationRow, quotationDetailData);
        }
    }
}
