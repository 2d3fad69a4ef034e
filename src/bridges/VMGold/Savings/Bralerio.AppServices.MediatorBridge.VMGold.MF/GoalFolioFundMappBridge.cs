/*
 * Exposes GoalFolioFundMappingBL through two bridge interfaces, IMFGoalDetailsBridge and
 * IMFDEPreSaleBridge, but only part of each is backed. GetDetailData, GetDetailDataCS,
 * SaveMasterDetail, GetUltraDetailData, SaveUltraTarangPlanMast and SaveUserRiskProfileDetail each
 * build a new business-logic object over the stored DataLib, call the same-named method and return
 * its result; every other method throws NotSupportedException. The stored DataLib is the only
 * state, so the supported calls can come in any order. Callers holding this object through either
 * interface have to know which members are backed.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class GoalFolioFundMappBridge : IMFGoalDetailsBridge, IMFDEPreSaleBridge
    {
        /// <summary>
        /// Set by the constructor and reused by every GoalFolioFundMappingBL created here.
        /// </summary>
        DataLib dataLibrary = null;

        public GoalFolioFundMappBridge(DataLib dataLib)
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
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                // One business-logic object per call; none is kept on the bridge.
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                return objGoalFolioFundMapBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // A bare throw keeps the original stack trace, so failures surface exactly as the
                // business layer raised them.
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }
        /// <summary>
        /// Gets the detail data CS.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailDataCS(Object quotationID, int scenID)
        {
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                // Same keys as GetDetailData, but served by GetDetailDataCS on the business
                // object.
                return objGoalFolioFundMapBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException, so any caller that asks this bridge for a master
        /// row must catch it or avoid the call.
        /// </summary>
        public DataRow GetMasterRow(Object quotationID)
        {
            throw new NotSupportedException();
        }

        public DataTable GetData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves the master detail.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>Count</returns>
        public int SaveMasterDetail(DataRow quotationRow, DataSet quotationDetailData)
        {
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                // The master row and detail set are handed over in one call; the returned int is
                // passed back unchanged.
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                return objGoalFolioFundMapBL.SaveMasterDetail(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }

        /// <summary>
        /// Takes only a quotation ID, with no scenario ID, unlike GetDetailData.
        /// </summary>
        public DataSet GetUltraDetailData(Object quotationID)
        {
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                return objGoalFolioFundMapBL.GetUltraDetailData(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }
        /// <summary>
        /// Has the same argument shape as SaveMasterDetail but calls SaveUltraTarangPlanMast on the
        /// business object, so the two are not interchangeable even though their signatures match.
        /// </summary>
        public int SaveUltraTarangPlanMast(DataRow quotationRow, DataSet quotationDetailData)
        {
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                return objGoalFolioFundMapBL.SaveUltraTarangPlanMast(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }

        /// <summary>
        /// Deletion is not supported here; the call throws before doing any work.
        /// </summary>
        public bool DeleteMasterDetail(Object quotationID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws on every call, so no duplicate check is available through this bridge.
        /// </summary>
        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            throw new NotSupportedException();
        }

        public DataTable GetScenarioDetail(int scenID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No installment figure is produced; every call throws NotSupportedException.
        /// </summary>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException for any fund ID.
        /// </summary>
        public DataTable GetFundDetails(object fundID)
        {
            throw new NotSupportedException();
        }

        public DataTable GetModelFolioFundDetails(Object ModeID)
        {
            throw new NotSupportedException();
        }

        #region Not used
        /// <summary>
        /// Both methods in this region throw NotSupportedException whenever called.
        /// </summary>
        public DataSet GetExistLIData(Object MembId)
        {
            throw new NotSupportedException();
        }

        public DataRow GetRiskProfiler(Object qustnID)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Saves the user risk profile detail.
        /// </summary>
        /// <param name="MembID">The memb ID.</param>
        /// <param name="RiskID">The risk ID.</param>
        /// <returns>Int</returns>
        public int SaveUserRiskProfileDetail(Object MembID, int RiskID)
        {
            GoalFolioFundMappingBL objGoalFolioFundMapBL = null;
            try
            {
                objGoalFolioFundMapBL = new GoalFolioFundMappingBL(dataLibrary);
                // The member ID and risk ID go to the business layer unchanged; the int it returns
                // comes back to the caller.
                return objGoalFolioFundMapBL.SaveUserRiskProfileDetail(MembID, RiskID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalFolioFundMapBL = null;
            }
        }

        /// <summary>
        /// Throws NotSupportedException whatever the mode ID, type or IsSIP flag.
        /// </summary>
        public DataTable GetModelBSEFolioFundDetails(Object ModeID, string Type, bool IsSIP)
        {
            throw new NotSupportedException();
        }
    }
}
