/*
 * Routes scenario master-detail work to ScenarioBL: reading master rows and detail sets with or
 * without a scenario ID, listing master keys in a chosen order, and saving or deleting a master
 * row with its performance data. Every delegating method creates its own ScenarioBL from the
 * DataLib given to the constructor, returns its result as is and rethrows failures with their
 * original stack trace. Since nothing is cached, two calls never share a business object.
 */
using System.Data;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.MediatorBridge;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class ScenarioBridge : IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// The only state held; each ScenarioBL receives this same instance.
        /// </summary>
        DataLib dataLibrary = null;

        public ScenarioBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridgeExtended Members

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return null;
        }

        /// <summary>
        /// What this parameterless overload returns without a scenario ID is decided by
        /// ScenarioBL.GetDetailData().
        /// </summary>
        public DataSet GetDetailData()
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        public DataSet GetDetailData(object scenarioID)
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.GetDetailData(scenarioID);
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        /// <summary>
        /// Calls the parameterless ScenarioBL.GetMasterRow; the overload taking scenarioID below
        /// forwards the ID instead.
        /// </summary>
        public DataRow GetMasterRow()
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.GetMasterRow();
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        public DataRow GetMasterRow(object scenarioID)
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.GetMasterRow(scenarioID);
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        /// <summary>
        /// Returns a bool from ScenarioBL, where the quotation bridges return an int from their
        /// saves; the row and data set are reference types, so any changes the business layer makes
        /// to them are visible to the caller.
        /// </summary>
        public bool SaveMasterDetail(DataRow scenarioRow, DataSet scenarioperformanceData)
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.SaveMasterDetail(scenarioRow, scenarioperformanceData);
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        /// <summary>
        /// sortColumn goes to ScenarioBL unchecked, so its allowed values are whatever that class
        /// accepts.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        public bool DeleteMasterDetail(object scenarioID)
        {
            ScenarioBL scenB = null;
            try
            {
                scenB = new ScenarioBL(dataLibrary);
                return scenB.DeleteMasterDetail(scenarioID);
            }
            catch
            {
                throw;
            }
            finally
            {
                scenB = null;
            }
        }

        #endregion
    }
}
