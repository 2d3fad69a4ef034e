/*
 * Binds the shared quotation logic to the LeadGenerator and LeadGeneratorDetail tables, adding no
 * rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The lead generator's quotations.
    /// </summary>
    public class LeadGeneratorBL : PreSaleBL
    {
        public LeadGeneratorBL(DataLib dataLib)
            : base(dataLib, "LeadGenerator", "LeadGeneratorDetail")
        {
        }
    }
}
