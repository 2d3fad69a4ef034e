using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The market scenarios: each asset class's expected yearly return.
    /// </summary>
    public class ScenarioBL : MasterDetailBL
    {
        public ScenarioBL(DataLib dataLib)
            : base(dataLib, "Scenario", "ScenarioDetail", "ScenarioID", "ScenarioDetailID")
        {
        }

        /// <summary>
        /// Gets a new, empty scenario row.
        /// </summary>
        /// <returns>Datarow</returns>
        public DataRow GetMasterRow()
        {
            return GetMasterRow(null);
        }

        /// <summary>
        /// Gets the empty detail data of a new scenario.
        /// </summary>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData()
        {
            return GetDetailData(null);
        }

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="scenarioRow">The scenario row.</param>
        /// <param name="scenarioperformanceData">The scenario performance data.</param>
        /// <returns><c>true</c> when saved</returns>
        public bool SaveMasterDetail(DataRow scenarioRow, DataSet scenarioperformanceData)
        {
            Save(scenarioRow, scenarioperformanceData);
            return true;
        }

        /// <summary>
        /// Gets the ID and name of every scenario.
        /// </summary>
        /// <param name="sortColumn">The sort column; one that Scenario lacks is refused.</param>
        /// <returns>Datatable</returns>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            DataTable table = dataLibrary.GetDataTable("SELECT ScenarioID, ScenarioName FROM Scenario", null);
            table.DefaultView.Sort = sortColumn;
            return table.DefaultView.ToTable(masterTable);
        }
    }
}
