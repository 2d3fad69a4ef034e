using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The fund lines of the goal plans: master GoalBasePlanning, detail GoalFolioFundMapping.
    /// </summary>
    public class GoalFolioFundMappingBL : GoalBasePlanningBL
    {
        public GoalFolioFundMappingBL(DataLib dataLib)
            : base(dataLib, "GoalFolioFundMapping")
        {
        }
    }
}
