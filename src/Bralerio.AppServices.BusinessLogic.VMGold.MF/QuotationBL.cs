using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The quotations of the presale desk.
    /// </summary>
    public class QuotationBL : PreSaleBL
    {
        public QuotationBL(DataLib dataLib)
            : base(dataLib, "Quotation", "QuotationDetail")
        {
        }
    }
}
