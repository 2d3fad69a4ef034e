/*
 * Binds the shared quotation logic to the CommunicationPanel and CommunicationPanelDetail tables,
 * adding no rules of its own.
 */
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The communication panel's proposed plans.
    /// </summary>
    public class CommunicationPanelBL : PreSaleBL
    {
        public CommunicationPanelBL(DataLib dataLib)
            : base(dataLib, "CommunicationPanel", "CommunicationPanelDetail")
        {
        }
    }
}
