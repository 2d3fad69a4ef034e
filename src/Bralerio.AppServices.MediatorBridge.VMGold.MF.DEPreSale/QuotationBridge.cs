/*
 * Passes quotation requests from callers of the bridge interfaces to QuotationBL: detail and
 * scenario reads, master row lookup, the full list, master-detail save and delete, and a
 * duplicate-number check. Each delegating method builds a new QuotationBL from the DataLib handed
 * to the constructor, returns the business layer's result unchanged and lets any exception leave
 * through a bare rethrow. No business object is kept between calls, so the class holds no state
 * beyond the DataLib and its methods can be called in any order.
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
    public class QuotationBridge : IMFDEPreSaleBridge
    {
        /// <summary>
        /// Set once by the constructor and handed to every QuotationBL this class creates; whatever
        /// the caller passed, null included, goes through unchanged.
        /// </summary>
        DataLib dataLibrary = null;

        public QuotationBridge(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        #region IMIDEPreSaleBridge Members

        //get detail data by quotationId and scenarioId
        public DataSet GetDetailData(object quotationID, int scenID)
        {
            // Declared before the try so the finally block can reach it; it stays null if the
            // QuotationBL constructor throws.
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.GetDetailData(quotationID, scenID);
            }
            catch
            {
                 // A bare throw rethrows the same exception with its original stack trace, so
                 // callers see the business layer's failure as if no bridge stood between.
                 throw;              
            }
            finally
            {
                quotB = null;
            }
        }
         /// <summary>
         /// Same create, call and release sequence as GetDetailData, but routed to the business
         /// layer's CS variant; both IDs pass through untouched.
         /// </summary>
         public DataSet GetDetailDataCS(object quotationID, int scenID)
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.GetDetailDataCS(quotationID, scenID);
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


        public DataTable GetScenarioDetail(int scenID)
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.GetScenarioDetail(scenID);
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

        public DataRow GetMasterRow(object quotationID)
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.GetMasterRow(quotationID);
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

        public DataTable GetData()
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.GetData();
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

        /// <summary>
        /// Returns the integer the business layer produces for the save, without inspecting it.
        /// </summary>
        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
                return quotB.SaveMasterDetail(quotationRow, quotationDetailData);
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

        public bool DeleteMasterDetail(object quotationID)
        {
            QuotationBL quotB = null;
            try
            {
                quotB = new QuotationBL(dataLibrary);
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
            // Unlike the other methods here, the business object is created outside the try, so a
            // failure in its constructor skips the catch and finally; callers see the same outcome
            // because the catch only rethrows.
            QuotationBL quotB = new QuotationBL(dataLibrary);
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
            return 0;
        }

        #endregion
    }
}
