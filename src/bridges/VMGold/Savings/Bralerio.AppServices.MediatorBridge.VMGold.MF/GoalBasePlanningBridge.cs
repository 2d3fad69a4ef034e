/*
 * Exposes GoalBasePlanningBL through the IMFGoalDetailsBridge and IMFDEPreSaleBridge interfaces,
 * passing quotation, fund, model, risk-profile and member requests on to it. Each supported member
 * creates a fresh GoalBasePlanningBL from the DataLib captured by the constructor, forwards its
 * arguments unchanged and returns the result untouched. Exceptions pass back to the caller through
 * a bare rethrow. GetData, GetScenarioDetail and CalcInstallmentAmount throw
 * NotSupportedException. The data library reference is the only state the members share, so they
 * can be called in any order.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// One instance serves callers of either interface, and both sets of calls reach the same
    /// GoalBasePlanningBL logic through the shared data library.
    /// </summary>
    public class GoalBasePlanningBridge : IMFGoalDetailsBridge, IMFDEPreSaleBridge
    {
        /// <summary>
        /// Never reassigned after construction; every GoalBasePlanningBL the bridge creates
        /// receives this same reference.
        /// </summary>
        DataLib dataLibrary = null;

        /// <summary>
        /// The argument is stored without a null check, so a null value only fails later, inside
        /// the business layer.
        /// </summary>
        public GoalBasePlanningBridge(DataLib dataLib)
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
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                // A new GoalBasePlanningBL per call means nothing is cached between requests, and
                // each result reflects the business layer at the time of the call.
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                return objGoalBasePlanningBL.GetDetailData(quotationID, scenID);
            }
            catch
            {
                // The bare throw keeps the original stack trace, so a failure inside
                // GoalBasePlanningBL reaches the caller unchanged.
                throw;
            }
            finally
            {
                // Runs whether the call returned or threw, clearing the local reference in both
                // cases.
                objGoalBasePlanningBL = null;
            }
        }
        /// <summary>
        /// Gets the detail data CS.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Dataset</returns>
        public DataSet GetDetailDataCS(Object quotationID, int scenID)
        {
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // Takes the same quotation and scenario arguments as GetDetailData but calls the
                // business layer's CS variant, so the two can return different data sets for the
                // same quotation.
                return objGoalBasePlanningBL.GetDetailDataCS(quotationID, scenID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalBasePlanningBL = null;
            }
        }

        public DataRow GetMasterRow(Object quotationID)
        {
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The object key goes to the business layer as it is, so the caller decides its
                // runtime type.
                return objGoalBasePlanningBL.GetMasterRow(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalBasePlanningBL = null;
            }
        }

        public DataTable GetData()
        {
            // Callers that reach this bridge through IMFDEPreSaleBridge get NotSupportedException
            // here rather than data.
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
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The integer result is GoalBasePlanningBL.SaveMasterDetail's own value, returned
                // without any check.
                return objGoalBasePlanningBL.SaveMasterDetail(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalBasePlanningBL = null;
            }
        }

        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Boolean</returns>
        public bool DeleteMasterDetail(Object quotationID)
        {
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The boolean is GoalBasePlanningBL's own result, passed back unchanged.
                return objGoalBasePlanningBL.DeleteMasterDetail(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalBasePlanningBL = null;
            }
        }

        public bool IsDupQuotation(string quotNumb, int quotID)
        {
            GoalBasePlanningBL objGoalBasePlanningBL = null;
            try
            {
                objGoalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // Both the quotation number and its ID are forwarded, and the business layer
                // decides what counts as a duplicate.
                return objGoalBasePlanningBL.IsDupQuotation(quotNumb, quotID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objGoalBasePlanningBL = null;
            }
        }

        public DataTable GetScenarioDetail(int scenID)
        {
            // The scenario ID is never read, because the method throws straight away.
            throw new NotSupportedException();
        }

        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            // None of the eight arguments is used; any call ends in NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the fund details.
        /// </summary>
        /// <param name="fundID">The fund ID.</param>
        /// <returns>Datatable</returns>
        public DataTable GetFundDetails(object fundID)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The fund ID is an object and is forwarded without any conversion or validation.
                return goalBasePlanningBL.GetFundDetails(fundID);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }
        /// <summary>
        /// Gets the exist li data.
        /// </summary>
        /// <param name="MembId">The memb id.</param>
        /// <returns>Dataset</returns>
        public DataSet GetExistLIData(Object MembId)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The member ID passes through as an object, so any type conversion happens in
                // GoalBasePlanningBL.
                return goalBasePlanningBL.GetExistLIData(MembId);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }

        public DataSet GetUltraDetailData(Object quotationID)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // Takes only a quotation ID, with no scenario, unlike GetDetailData and
                // GetDetailDataCS.
                return goalBasePlanningBL.GetUltraDetailData(quotationID);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }
        /// <summary>
        /// Saves the ultra tarang plan master.
        /// </summary>
        /// <param name="quotationRow">The quotation row.</param>
        /// <param name="quotationDetailData">The quotation detail data.</param>
        /// <returns>Int</returns>
        public int SaveUltraTarangPlanMast(DataRow quotationRow, DataSet quotationDetailData)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // Takes a master row and detail set of the same shape as SaveMasterDetail, but is
                // saved through the business layer's separate SaveUltraTarangPlanMast path.
                return goalBasePlanningBL.SaveUltraTarangPlanMast(quotationRow, quotationDetailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }

        /// <summary>
        /// Gets the name of the model folio fund details for particular model.
        /// </summary>
        /// <param name="ModeID">The Mode Id.</param>
        /// <returns>Datatable</returns>
        public DataTable GetModelFolioFundDetails(Object ModeID)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The model ID is passed through unchanged, and the business layer builds the
                // returned table.
                return goalBasePlanningBL.GetModelFolioFundDetails(ModeID);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }
        /// <summary>
        /// Gets the risk profiler.
        /// </summary>
        /// <param name="qustnID">The qustn ID.</param>
        /// <returns>
        /// Datarow
        /// </returns>
        public DataRow GetRiskProfiler(Object qustnID)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // Returns the single row that GoalBasePlanningBL produces for the question ID,
                // with no further checks here.
                return goalBasePlanningBL.GetRiskProfiler(qustnID);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }

        /// <summary>
        /// Saves the user risk profile detail.
        /// </summary>
        /// <param name="MembID">The memb ID.</param>
        /// <param name="RiskID">The risk ID.</param>
        /// <returns>Int</returns>
        public int SaveUserRiskProfileDetail(Object MembID, int RiskID)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The member ID stays an object while the risk ID is an int; both go to the
                // business layer unchanged, and its integer result is returned.
                return goalBasePlanningBL.SaveUserRiskProfileDetail(MembID, RiskID);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }
        /// <summary>
        /// Gets the model BSE folio fund details.
        /// </summary>
        /// <param name="ModeID">The mode ID.</param>
        /// <param name="Type">The type.</param>
        /// <param name="IsSIP">if set to <c>true</c> [is SIP].</param>
        /// <returns>Datatable</returns>
        public DataTable GetModelBSEFolioFundDetails(Object ModeID, string Type, bool IsSIP)
        {
            GoalBasePlanningBL goalBasePlanningBL = null;
            try
            {
                goalBasePlanningBL = new GoalBasePlanningBL(dataLibrary);
                // The type string and the SIP flag are forwarded as given, so any filtering by
                // them is done in GoalBasePlanningBL and not here.
                return goalBasePlanningBL.GetModelBSEFolioFundDetails(ModeID, Type, IsSIP);
            }
            catch
            {
                throw;
            }
            finally
            {
                goalBasePlanningBL = null;
            }
        }
    }
}
