/*
 * Routes quotation work for the IMFDEPreSaleBridge contract to CustomizedWithdrawalPlanBL. Each
 * delegating method builds a fresh business-logic object over the DataLib stored at construction,
 * calls the method of the same name with the same arguments and returns its result untouched. That
 * DataLib reference is the only state kept between calls, so the methods can be called in any
 * order and none depends on an earlier one. Exceptions raised below pass straight through to the
 * caller. CalcInstallmentAmount is the only member that does not delegate; it returns 0.0.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class CustomizedWithdrawalPlanBridge : IMFDEPreSaleBridge
    {
        /// <summary>
        /// Assigned once by the constructor and never changed afterwards; every
        /// CustomizedWithdrawalPlanBL this bridge creates receives this same reference.
        /// </summary>
        DataLib dataLibrary = null;

        public CustomizedWithdrawalPlanBridge(DataLib dataLib)
        {
            // The argument is kept without a null check, so a null DataLib is handed on to each
            // business-logic object, and whatever that object does with it applies to every call.
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData(Object quotationID, int scenID)
        {
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                // A new business-logic object is built for each call and none is reused, so one
                // call leaves nothing behind on this bridge for the next.
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                return objCWPBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace, so the
                // caller sees the business layer's error as it was raised.
                throw;
            }
            finally
            {
                // This runs after the return value is already computed, so clearing the local
                // never changes what the caller gets.
                objCWPBL = null;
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
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                // Takes the same two keys as GetDetailData but is routed to GetDetailDataCS, a
                // separate method on the business object.
                return objCWPBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
            }
        }

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>
        /// DataRow
        /// </returns>
        public DataRow GetMasterRow(Object quotationID)
        {
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                // Whatever row the business layer yields, null included, is returned as is.
                return objCWPBL.GetMasterRow(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetData()
        {
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                return objCWPBL.GetData();
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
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
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                // The master row and detail set travel together in one call; the int from the
                // business layer is returned unchanged.
                return objCWPBL.SaveMasterDetail(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
            }
        }

        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Bool</returns>
        public bool DeleteMasterDetail(Object quotationID)
        {
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                return objCWPBL.DeleteMasterDetail(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
            }
        }

        /// <summary>
        /// Reads none of its eight arguments and never uses dataLibrary, so every call returns 0.0
        /// whatever the years, age, payment mode or amount needed.
        /// </summary>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            return 0.0;
        }

        public DataTable GetScenarioDetail(int scenID)
        {
            CustomizedWithdrawalPlanBL customizedWithdrawalBL = null;
            try
            {
                customizedWithdrawalBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                // Looks up by scenario ID alone, with no quotation ID, using the same create, call
                // and release steps as the other methods.
                return customizedWithdrawalBL.GetScenarioDetail(scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                customizedWithdrawalBL = null;
            }
        }

        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            CustomizedWithdrawalPlanBL objCWPBL = null;
            try
            {
                objCWPBL = new CustomizedWithdrawalPlanBL(dataLibrary);
                // Both the quotation number and the quotation ID are forwarded; the bridge adds no
                // comparison of its own.
                return objCWPBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCWPBL = null;
            }
        }
    }
}
