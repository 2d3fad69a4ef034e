using System;
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The quotations of a presale product: a master table keyed by QuotationID and a detail table
    /// with a line per scenario, fund and year.
    /// </summary>
    public abstract class PreSaleBL : MasterDetailBL
    {
        protected PreSaleBL(DataLib dataLib, string masterTable, string detailTable)
            : base(dataLib, masterTable, detailTable, "QuotationID", "DetailID")
        {
        }

        /// <summary>
        /// Gets the data: every quotation, by ID.
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetData()
        {
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM " + masterTable + " ORDER BY " + masterKey, null);
            table.TableName = masterTable;
            return table;
        }

        /// <summary>
        /// Gets the detail data of the quotation under one scenario.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <param name="scenID">The scenario ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData(object quotationID, int scenID)
        {
            return GetDetailDataWhere(masterKey + " = @id AND ScenarioID = @scenID",
                new DBParameters { { "@id", quotationID }, { "@scenID", scenID } });
        }

        /// <summary>
        /// Gets the scenario detail: each asset class's yearly return.
        /// </summary>
        /// <param name="scenID">The scenario ID.</param>
        /// <returns>Datatable</returns>
        public DataTable GetScenarioDetail(int scenID)
        {
            DataSet scenarioData = new ScenarioBL(dataLibrary).GetDetailData(scenID);
            DataTable table = scenarioData.Tables[0];
            scenarioData.Tables.Remove(table);
            return table;
        }

        /// <summary>
        /// Gets the detail data of the quotation under one scenario, with the scenario's detail as a second table.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <param name="scenID">The scenario ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailDataCS(object quotationID, int scenID)
        {
            DataSet detailData = GetDetailData(quotationID, scenID);
            detailData.Tables.Add(GetScenarioDetail(scenID));
            return detailData;
        }

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>The quotation ID</returns>
        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            return Save(quotationRow, quotationDetailData);
        }

        /// <summary>
        /// Determines whether another quotation of the product has the number.
        /// </summary>
        /// <param name="quotNumb">The quot numb.</param>
        /// <param name="quotID">The quot ID.</param>
        /// <returns><c>true</c> if it is a duplicate; otherwise, <c>false</c>.</returns>
        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            object count = dataLibrary.ExecuteScalar("SELECT COUNT(*) FROM " + masterTable + " WHERE QuotationNo = @no AND " + masterKey + " <> @id",
                new DBParameters { { "@no", quotNumb }, { "@id", quotID } });
            return Convert.ToInt64(count) > 0;
        }
    }
}
