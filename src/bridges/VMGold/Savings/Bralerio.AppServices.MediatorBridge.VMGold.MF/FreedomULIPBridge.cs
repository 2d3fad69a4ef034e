/*
 * Passes quotation requests for the IMFDEPreSaleBridge contract through to FreedomULIPBL. Every
 * delegating method creates its own FreedomULIPBL over the DataLib supplied to the constructor,
 * calls the matching method with unchanged arguments and returns the answer as it comes back. No
 * state is kept beyond that DataLib, so calls need no particular order. Errors from the business
 * layer reach the caller unaltered. CalcInstallmentAmount does no delegation and yields 0.0.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class FreedomULIPBridge : IMFDEPreSaleBridge
    {
        /// <summary>
        /// The one piece of state here: set in the constructor and shared by every FreedomULIPBL
        /// the bridge builds.
        /// </summary>
        DataLib dataLibrary = null;

        public FreedomULIPBridge(DataLib dataLib)
        {
            // No null check is made; the reference is stored exactly as passed.
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData(Object quotationID, int scenID)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                // Built fresh per call and dropped at the end, so no business-logic instance
                // outlives the request that made it.
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                return objFreedomULIPBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // Rethrows the original exception object with its stack trace intact; nothing is
                // logged or wrapped.
                throw;
            }
            finally
            {
                // Executes after the return value has been fixed, so setting the local to null
                // does not alter the result.
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// Gets the detail data CS.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <param name="scenID">The scenario ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailDataCS(Object quotationID, int scenID)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // Uses the same quotation and scenario keys as GetDetailData but goes to
                // GetDetailDataCS, a separate method on the business object.
                return objFreedomULIPBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }
        

        /// <summary>
        /// Gets the scenario detail.
        /// </summary>
        /// <param name="scenID">The scen ID.</param>
        /// <returns>Datatable</returns>
        public DataTable GetScenarioDetail(int scenID)
        {
            FreedomULIPBL objFreedomULIPBL = null;

            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // Only the scenario ID is needed; no quotation is involved in this lookup.
                return objFreedomULIPBL.GetScenarioDetail(scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Datarow</returns>
        public DataRow GetMasterRow(Object quotationID)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // The DataRow comes back exactly as FreedomULIPBL returns it, null or not.
                return objFreedomULIPBL.GetMasterRow(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetData()
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // Has no parameters, so its result is decided wholly by the business layer over
                // the shared DataLib.
                return objFreedomULIPBL.GetData();
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>Int</returns>
        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // The quotation row and its detail set are saved through a single business-layer
                // call, whose int result is passed back unchanged.
                return objFreedomULIPBL.SaveMasterDetail(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Bool</returns>
        public bool DeleteMasterDetail(Object quotationID)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // Deletion and its boolean outcome are left entirely to FreedomULIPBL.
                return objFreedomULIPBL.DeleteMasterDetail(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            FreedomULIPBL objFreedomULIPBL = null;
            try
            {
                objFreedomULIPBL = new FreedomULIPBL(dataLibrary);
                // The quotation ID is sent along with the number, and the answer is the business
                // layer's own.
                return objFreedomULIPBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objFreedomULIPBL = null;
            }
        }

        /// <summary>
        /// All eight arguments are ignored and the DataLib is not touched; the result is 0.0 on
        /// every call.
        /// </summary>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, System.Data.DataTable investmentpatternData, System.Data.DataTable riskAppTable, System.Data.DataTable markScenaTable, System.Data.DataRow entryLoads)
        {
            return 0.0;
        }
    }
}
