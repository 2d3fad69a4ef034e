/*
 * Binds the shared quotation logic to the QuotationMI and QuotationMIDetail tables, adding no
 * rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The MI quotations.
    /// </summary>
    public class QuotationBLMI : PreSaleBL
    {
        public QuotationBLMI(DataLib dataLib)
            : base(dataLib, "QuotationMI", "QuotationMIDetail")
        {
        }
    }
}
