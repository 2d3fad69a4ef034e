/*
 * Binds the shared quotation logic to the UltraTarang and UltraTarangDetail tables, adding no
 * rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The Ultra Tarang plans.
    /// </summary>
    public class UltraTarangBL : PreSaleBL
    {
        public UltraTarangBL(DataLib dataLib)
            : base(dataLib, "UltraTarang", "UltraTarangDetail")
        {
        }
    }
}
