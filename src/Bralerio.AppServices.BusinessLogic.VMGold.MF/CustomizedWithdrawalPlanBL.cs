/*
 * Binds the shared quotation logic to the CustomizedWithdrawalPlan and
 * CustomizedWithdrawalPlanDetail tables, adding no rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The customized withdrawal plans.
    /// </summary>
    public class CustomizedWithdrawalPlanBL : PreSaleBL
    {
        public CustomizedWithdrawalPlanBL(DataLib dataLib)
            : base(dataLib, "CustomizedWithdrawalPlan", "CustomizedWithdrawalPlanDetail")
        {
        }
    }
}
