using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    /// <summary>
    /// A mutual-fund presale product's bridge.
    /// </summary>
    public interface IMFDEPreSaleBridge
    {
        /// <summary>
        /// Deletes the master detail.
        /// </summary>
        /// <param name="quotationID">The quotation ID.</param>
        /// <returns>Bool</returns>
        bool DeleteMasterDetail(object quotationID);

        /// <summary>
        /// Determines whether another quotation has the number.
        /// </summary>
        /// <param name="quotNumb">The quot numb.</param>
        /// <param name="quotID">The quot ID.</param>
        /// <returns>Bool</returns>
        bool IsDupQuotation(string quotNumb, int quotID);

        /// <summary>
        /// Calc the installment amount.
        /// </summary>
        /// <param name="years">The No of Years.</param>
        /// <param name="currage">The Age.</param>
        /// <param name="modeOfPay">The installments a year.</param>
        /// <param name="amountNeeded">The amount needed.</param>
        /// <param name="investmentpatternData">The investment pattern data.</param>
        /// <param name="riskAppTable">The risk appetite table.</param>
        /// <param name="markScenaTable">The market scenario table.</param>
        /// <param name="entryLoads">The entry loads.</param>
        /// <returns>double</returns>
        double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads);
    }
}
