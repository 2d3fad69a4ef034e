using System;
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The Magic Plan Dreamz quotations and their installment.
    /// </summary>
    public class MagicPlanDreamzBL : PreSaleBL
    {
        public MagicPlanDreamzBL(DataLib dataLib)
            : base(dataLib, "MagicPlanDreamz", "MagicPlanDreamzDetail")
        {
        }

        /// <summary>
        /// Calc the installment amount that grows to the amount needed: each installment, less its entry load,
        /// is paid at the start of its period and grows at the return of the risk profile that suits the
        /// client's age in that year.
        /// </summary>
        /// <param name="years">The No of Years.</param>
        /// <param name="currage">The Age.</param>
        /// <param name="modeOfPay">The installments a year.</param>
        /// <param name="amountNeeded">The amount needed.</param>
        /// <param name="investmentpatternData">Each risk profile's split: RiskProfile, AssetClass, Pct.</param>
        /// <param name="riskAppTable">The risk appetite rows: RiskProfile, AgeFrom, AgeTo.</param>
        /// <param name="markScenaTable">The market scenario's rows: AssetClass, ReturnPct.</param>
        /// <param name="entryLoads">The entry load, in percent, under EntryLoad.</param>
        /// <returns>double</returns>
        public double CalcInstallmentAmount(int years, int currage, int modeOfPay, double amountNeeded, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable, DataRow entryLoads)
        {
            double load = Convert.ToDouble(entryLoads["EntryLoad"]) / 100;
            double unit = 0;
            for (int year = 0; year < years; year++)
            {
                double yearReturn = GetYearReturn(currage + year, investmentpatternData, riskAppTable, markScenaTable);
                for (int period = 0; period < modeOfPay; period++)
                {
                    unit = (unit + (1 - load)) * (1 + yearReturn / modeOfPay);
                }
            }
            return Math.Round(amountNeeded / unit, 2);
        }

        /// <summary>
        /// The yearly return at an age: the sum of the age band's profile's asset class percentages times their returns.
        /// </summary>
        static double GetYearReturn(int age, DataTable investmentpatternData, DataTable riskAppTable, DataTable markScenaTable)
        {
            object riskProfile = null;
            foreach (DataRow band in riskAppTable.Rows)
            {
                if (Convert.ToInt32(band["AgeFrom"]) <= age && age <= Convert.ToInt32(band["AgeTo"]))
                {
                    riskProfile = band["RiskProfile"];
                    break;
                }
            }
            double total = 0;
            foreach (DataRow pattern in investmentpatternData.Rows)
            {
                foreach (DataRow scenario in markScenaTable.Rows)
                {
                    if (Equals(pattern["RiskProfile"], riskProfile) && Equals(scenario["AssetClass"], pattern["AssetClass"]))
                    {
                        total += Convert.ToDouble(pattern["Pct"]) * Convert.ToDouble(scenario["ReturnPct"]);
                    }
                }
            }
            return total / 10000;
        }
    }
}
