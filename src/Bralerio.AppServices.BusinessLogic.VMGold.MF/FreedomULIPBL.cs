/*
 * Binds the shared quotation logic to the FreedomULIP and FreedomULIPDetail tables, adding no
 * rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The Freedom ULIP quotations.
    /// </summary>
    public class FreedomULIPBL : PreSaleBL
    {
        public FreedomULIPBL(DataLib dataLib)
            : base(dataLib, "FreedomULIP", "FreedomULIPDetail")
        {
        }
    }
}
