/*
 * Exposes CommunicationPanelBL's quotation operations through the IMFDEPreSaleBridge interface.
 * Each supported member builds a new CommunicationPanelBL from the DataLib stored at construction,
 * forwards its arguments unchanged and returns the result as it is. GetData, GetDetailDataCS,
 * GetScenarioDetail and CalcInstallmentAmount throw NotSupportedException instead. The only shared
 * state is the data library reference, so the calls need no particular order.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class CommunicationPanelBridge : IMFDEPreSaleBridge
    {
        /// <summary>
        /// Set once by the constructor and handed to every CommunicationPanelBL this bridge
        /// creates, so all of them work against the same data library.
        /// </summary>
        DataLib dataLibrary = null;

        /// <summary>
        /// The reference is stored without a null check, so a null dataLib only shows up later,
        /// when a CommunicationPanelBL is built from it.
        /// </summary>
        public CommunicationPanelBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public System.Data.DataSet GetDetailData(Object quotationID, int scenID)
        {
            CommunicationPanelBL objCommunicationPanelBL = null;
            try
            {
                // A new business object is created on each call, so no business-layer state
                // carries over from one call to the next.
                objCommunicationPanelBL = new CommunicationPanelBL(dataLibrary);
                return objCommunicationPanelBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the business layer's failure exactly as it was raised.
                throw;
            }
            finally
            {
                // Runs on both the return path and the exception path, clearing the local
                // reference either way.
                objCommunicationPanelBL = null;
            }
        }

        public DataTable GetData()
        {
            // Callers that reach this bridge through IMFDEPreSaleBridge get NotSupportedException
            // here rather than an empty table.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Data row</returns>
        public DataRow GetMasterRow(Object primaryKey)
        {
            CommunicationPanelBL objCommunicationPanelBL = null;
            try
            {
                objCommunicationPanelBL = new CommunicationPanelBL(dataLibrary);
                return objCommunicationPanelBL.GetMasterRow(primaryKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommunicationPanelBL = null;
            }
        }

        /// <summary>
        /// Unlike GoalBasePlanningBridge and LeadGeneratorBridge, this bridge does not serve the CS
        /// detail variant and throws for it.
        /// </summary>
        public DataSet GetDetailDataCS(Object quotationID, int scenID)
        {
            throw new NotSupportedException();
        }

        public DataTable GetScenarioDetail(int scenID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="masterRow">The master row.</param>
        /// <param name="detailData">The detail data.</param>
        /// <returns>Count</returns>
        public int SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            CommunicationPanelBL objCommunicationPanelBL = null;
            try
            {
                objCommunicationPanelBL = new CommunicationPanelBL(dataLibrary);
                // The count is whatever CommunicationPanelBL.SaveMasterDetail returns; the bridge
                // neither checks nor changes it.
                return objCommunicationPanelBL.SaveMasterDetail(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommunicationPanelBL = null;
            }
        }

        /// <summary>
        /// Determines whether [is dup quotation] [the specified quot numb].
        /// </summary>
        /// <param name="quotNumb">The quot numb.</param>
        /// <param name="quotID">The quot ID.</param>
        /// <returns>
        ///   <c>true</c> if [is dup quotation] [the specified quot numb]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            CommunicationPanelBL objCommunicationPanelBL = null;
            try
            {
                objCommunicationPanelBL = new CommunicationPanelBL(dataLibrary);
                // Both the quotation number and the ID go to the business layer, which decides
                // what counts as a duplicate.
                return objCommunicationPanelBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommunicationPanelBL = null;
            }
        }

        /// <summary>
        /// Every argument is ignored, because the method throws before it uses any of them.
        /// </summary>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="leadQueryID">The lead query ID.</param>
        /// <returns>Boolean</returns>
        public bool DeleteMasterDetail(Object leadQueryID)
        {
            CommunicationPanelBL objCommunicationPanelBL = null;
            try
            {
                objCommunicationPanelBL = new CommunicationPanelBL(dataLibrary);
                return objCommunicationPanelBL.DeleteMasterDetail(leadQueryID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommunicationPanelBL = null;
            }
        }
    }
}
