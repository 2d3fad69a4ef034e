/*
 * Hands every quotation operation of the IMFDEPreSaleBridge contract to MagicPlanDreamzBL,
 * including the installment calculation. Each method creates a MagicPlanDreamzBL over the DataLib
 * kept from construction, invokes the method with the same name and arguments, and returns the
 * result unchanged. Nothing but that DataLib is shared between calls, so they need no set order.
 * Exceptions propagate to the caller as thrown.
 */
using System;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;
using System.Data;
namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class MagicPlanDreamzMB : IMFDEPreSaleBridge
    {
        /// <summary>
        /// Assigned only in the constructor; each business-logic object made by this bridge is
        /// given this reference.
        /// </summary>
        DataLib dataLibrary = null;

        public MagicPlanDreamzMB(DataLib dataLib)
        {
            // Stored without any null check.
            dataLibrary = dataLib;
        }

        #region AbstractMethod

        public System.Data.DataSet GetDetailData(Object quotationID, int scenID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                // A new MagicPlanDreamzBL per call means no instance state carries from one
                // request to the next on this bridge's side.
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                return objMagicPlanDreamzBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // Rethrows with the original stack trace; nothing is wrapped, logged or swallowed.
                throw;
            }
            finally
            {
                // Runs only after the return value is computed, so it has no effect on the result.
                objMagicPlanDreamzBL = null;
            }
        }

        public DataSet GetDetailDataCS(Object quotationID, int scenID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // Same quotation and scenario keys as GetDetailData, answered instead by the
                // business layer's GetDetailDataCS.
                return objMagicPlanDreamzBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public DataTable GetScenarioDetail(int scenID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // Looks up by scenario ID only.
                return objMagicPlanDreamzBL.GetScenarioDetail(scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public System.Data.DataRow GetMasterRow(Object quotationID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // The row is returned exactly as the business layer supplies it, null included.
                return objMagicPlanDreamzBL.GetMasterRow(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public System.Data.DataTable GetData()
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // No key is given, so the table is whatever the business layer produces over the
                // shared DataLib.
                return objMagicPlanDreamzBL.GetData();
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // The master row and detail set reach the business layer in a single call; its int
                // result comes straight back.
                return objMagicPlanDreamzBL.SaveMasterDetail(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public bool DeleteMasterDetail(Object quotationID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                return objMagicPlanDreamzBL.DeleteMasterDetail(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // The quotation ID goes along with the number; the verdict is the business
                // layer's.
                return objMagicPlanDreamzBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objMagicPlanDreamzBL = null;
            }
        }

        #endregion

        /// <summary>
        /// Calc the installment amount.
        /// </summary>
        /// <param name="years">The No of Years.</param>
        /// <param name="currage">The Age.</param>
        /// <returns>double</returns>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            MagicPlanDreamzBL objMagicPlanDreamzBL = null;
            try
            {
                objMagicPlanDreamzBL = new MagicPlanDreamzBL(dataLibrary);
                // All eight inputs, the three DataTables and the entryLoads row included, are
                // forwarded in their original order; the bridge does no arithmetic, so the
                // installment figure is entirely what MagicPlanDreamzBL computes.
                return objMagicPlanDreamzBL.CalcInstallmentAmount(years, currage, modeOfPay, amountNeeded, investmentpatternData, riskAppTable, markScenaTable, entryLoads);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the local happens after the figure has been computed and does not
                // change it.
                objMagicPlanDreamzBL = null;
            }
        }

    }
}
