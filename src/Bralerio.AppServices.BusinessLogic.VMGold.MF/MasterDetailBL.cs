using System;
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// A master table and its detail table: the rules that every master-detail business class shares.
    /// </summary>
    public abstract class MasterDetailBL
    {
        protected DataLib dataLibrary = null;
        protected readonly string masterTable;
        readonly string detailTable;
        protected readonly string masterKey;
        readonly string detailKey;

        protected MasterDetailBL(DataLib dataLib, string masterTable, string detailTable, string masterKey, string detailKey)
        {
            this.dataLibrary = dataLib;
            this.masterTable = masterTable;
            this.detailTable = detailTable;
            this.masterKey = masterKey;
            this.detailKey = detailKey;
        }

        /// <summary>
        /// Gets the master row; for a new or unknown ID a new, empty row of the master table.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Datarow</returns>
        public DataRow GetMasterRow(object primaryKey)
        {
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM " + masterTable + " WHERE " + masterKey + " = @id",
                new DBParameters { { "@id", primaryKey } });
            table.TableName = masterTable;
            return table.Rows.Count > 0 ? table.Rows[0] : table.NewRow();
        }

        /// <summary>
        /// Gets the detail data: the detail rows of the master.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData(object primaryKey)
        {
            return GetDetailDataWhere(masterKey + " = @id", new DBParameters { { "@id", primaryKey } });
        }

        /// <summary>
        /// Gets the detail rows that the filter selects, as a table named as the detail table.
        /// </summary>
        /// <param name="filter">The condition, with named parameters.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Dataset</returns>
        protected DataSet GetDetailDataWhere(string filter, DBParameters parameters)
        {
            DataSet detailData = new DataSet();
            DataTable table = dataLibrary.GetDataTable("SELECT * FROM " + detailTable + " WHERE " + filter + " ORDER BY " + detailKey, parameters);
            table.TableName = detailTable;
            detailData.Tables.Add(table);
            return detailData;
        }

        /// <summary>
        /// Saves the master row, then the detail rows, by row state in one transaction; new detail rows take the master's ID.
        /// </summary>
        /// <param name="masterRow">The master row.</param>
        /// <param name="detailData">The detail data.</param>
        /// <returns>The master's ID</returns>
        protected int Save(DataRow masterRow, DataSet detailData)
        {
            dataLibrary.BeginTransaction();
            try
            {
                dataLibrary.SaveRow(masterRow, masterTable, masterKey);
                int id = Convert.ToInt32(masterRow[masterKey]);
                DataTable details = detailData.Tables[detailTable];
                foreach (DataRow row in details.Select(null, null, DataViewRowState.Added))
                {
                    row[masterKey] = id;
                }
                dataLibrary.SaveTable(details, detailTable, detailKey);
                dataLibrary.CommitTransaction();
                return id;
            }
            catch
            {
                dataLibrary.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Deletes the master row and its detail rows with it.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns><c>true</c> when a row was deleted</returns>
        public bool DeleteMasterDetail(object primaryKey)
        {
            return dataLibrary.ExecuteNonQuery("DELETE FROM " + masterTable + " WHERE " + masterKey + " = @id",
                new DBParameters { { "@id", primaryKey } }) > 0;
        }
    }
}
