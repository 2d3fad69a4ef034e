using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;


namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class LeadGeneratorBridge : IMFDEPreSaleBridge
    {
        DataLib dataLibrary = null;

        public LeadGeneratorBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Gets the detail data.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailData(Object quotationID, int scenID)
        {
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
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
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
            }
        }

        public DataTable GetData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the master row.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>Datarow</returns>
        public DataRow GetMasterRow(Object primaryKey)
        {
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.GetMasterRow(primaryKey);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
            }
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
        /// <returns>Int</returns>
        public int SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.SaveMasterDetail(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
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
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
            }
        }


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
            LeadGeneratorBL objLeadGeneratorBL = null;
            try
            {
                objLeadGeneratorBL = new LeadGeneratorBL(dataLibrary);
                return objLeadGeneratorBL.DeleteMasterDetail(leadQueryID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objLeadGeneratorBL = null;
            }
        }
    }
}
