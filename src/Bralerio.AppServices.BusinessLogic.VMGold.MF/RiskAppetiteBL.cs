using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The risk appetite: which risk profile suits which age band.
    /// </summary>
    public class RiskAppetiteBL
    {
        DataLib dataLibrary = null;

        public RiskAppetiteBL(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        /// <summary>
        /// Gets the age bands of a risk profile, or of all when filterBy is null, by AgeFrom.
        /// </summary>
        /// <param name="filterBy">The risk profile.</param>
        /// <returns>Datatable</returns>
        public DataTable GetData(object filterBy)
        {
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM RiskAppetite WHERE @filterBy IS NULL OR RiskProfile = @filterBy ORDER BY AgeFrom",
                new DBParameters { { "@filterBy", filterBy } });
            table.TableName = "RiskAppetite";
            return table;
        }

        /// <summary>
        /// Saves the rows of the table by row state in one transaction.
        /// </summary>
        /// <param name="masterTable">The master table.</param>
        /// <returns><c>true</c> when saved</returns>
        public bool SaveData(DataTable masterTable)
        {
            dataLibrary.BeginTransaction();
            try
            {
                dataLibrary.SaveTable(masterTable, "RiskAppetite", "RiskAppetiteID");
                dataLibrary.CommitTransaction();
                return true;
            }
            catch
            {
                dataLibrary.RollbackTransaction();
                throw;
            }
        }
    }
}
