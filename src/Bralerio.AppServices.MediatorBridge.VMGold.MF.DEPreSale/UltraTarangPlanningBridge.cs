/*
 * Implements the same IMFDEPreSaleBridge interface as QuotationBridge, but sends quotation deletes
 * and duplicate-number checks to UltraTarangBL. Each of these calls builds a fresh UltraTarangBL
 * from the stored DataLib and rethrows failures unchanged.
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
    public class UltraTarangPlanningBridge : IMFDEPreSaleBridge
    {
        /// <summary>
        /// Stored by the constructor and passed to each UltraTarangBL created here.
        /// </summary>
        DataLib dataLibrary = null;

        public UltraTarangPlanningBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        #region IMIDEPreSaleBridge Members
        /// <summary>
        /// The bool from UltraTarangBL is returned unchanged; the bridge adds no check of its own
        /// on quotationID.
        /// </summary>
        public bool DeleteMasterDetail(object quotationID)
        {
            UltraTarangBL quotB = null;
            try
            {
                quotB = new UltraTarangBL(dataLibrary);
                return quotB.DeleteMasterDetail(quotationID);
            }
            catch
            {
                 throw;              
            }
            finally
            {
                quotB = null;
            }
        }


        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            // Created outside the try, so a constructor failure propagates without passing through
            // the catch or finally.
            UltraTarangBL quotB = new UltraTarangBL(dataLibrary);
            try
            {
                return quotB.IsDupQuotation(quotNumb, quotID);
            }
            catch 
            {
                throw;
            }
            finally
            {
                quotB = null;
            }
        }

        #endregion

        #region IMFDEPreSaleBridge Members

        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, System.Data.DataTable investmentpatternData, System.Data.DataTable riskAppTable, System.Data.DataTable markScenaTable, System.Data.DataRow entryLoads)
        {
            return  0;
        }

        #endregion
    }
}
