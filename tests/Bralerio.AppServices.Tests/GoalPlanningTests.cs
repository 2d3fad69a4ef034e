/*
 * Checks the goal-planning bridges against a fresh database from TestDatabase for each test:
 * installment sums from age bands, an allocation pattern and scenario returns, lookups of funds,
 * model folios, existing insurance and risk questions, risk-profile saves and Ultra Tarang plans.
 * Several tests use two bridge types on one shared DataLib, so a row saved by one must be visible
 * to the other. SaveUltraTarangPlan is public and static so PreSaleTests can use it to build a
 * plan.
 */
using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class GoalPlanningTests
    {
        /// <summary>Saves an Ultra Tarang plan with a line in each of two scenarios through a goal bridge.</summary>
        public static int SaveUltraTarangPlan(IMFGoalDetailsBridge bridge, string quotationNo)
        {
            DataTable plans = new DataTable("UltraTarang");
            plans.Columns.Add("QuotationID", typeof(long));
            plans.Columns.Add("QuotationNo", typeof(string));
            plans.Columns.Add("ClientName", typeof(string));
            // QuotationID is left null so the saved key comes back from SaveUltraTarangPlanMast
            // and not from the test.
            DataRow plan = plans.Rows.Add(null, quotationNo, "Meera");
            // Id 0 asks for an empty detail set, which still has the table shape that AddLine
            // fills through its first table.
            DataSet lines = bridge.GetUltraDetailData(0);
            // Scenario 1, fund 101, amount 500; the second line goes under scenario 2, so the plan
            // spans two scenarios.
            TestDatabase.AddLine(lines, 1, 101, 500);
            TestDatabase.AddLine(lines, 2, 102, 700);
            return bridge.SaveUltraTarangPlanMast(plan, lines);
        }

        /// <summary>
        /// Bands: Aggressive 18-40 (all equity), Conservative 41-100 (half equity, half debt);
        /// the scenario: equity 10%, debt 5%.
        /// </summary>
        static double Installment(int years, int age, int modeOfPay, double amountNeeded, double entryLoad)
        {
            // Band ages 41 to 100 are Conservative, so a plan that starts at 40 crosses into that
            // band in its second year.
            DataTable bands = new DataTable();
            bands.Columns.Add("RiskProfile", typeof(string));
            bands.Columns.Add("AgeFrom", typeof(long));
            bands.Columns.Add("AgeTo", typeof(long));
            bands.Rows.Add("Aggressive", 18, 40);
            bands.Rows.Add("Conservative", 41, 100);
            // Conservative splits evenly, which with the scenario below gives 0.5 × 10 + 0.5 × 5 =
            // 7.5 percent.
            DataTable pattern = new DataTable();
            pattern.Columns.Add("RiskProfile", typeof(string));
            pattern.Columns.Add("AssetClass", typeof(string));
            pattern.Columns.Add("Pct", typeof(double));
            pattern.Rows.Add("Aggressive", "Equity", 100);
            pattern.Rows.Add("Conservative", "Equity", 50);
            pattern.Rows.Add("Conservative", "Debt", 50);
            DataTable scenario = new DataTable();
            scenario.Columns.Add("AssetClass", typeof(string));
            scenario.Columns.Add("ReturnPct", typeof(double));
            scenario.Rows.Add("Equity", 10);
            scenario.Rows.Add("Debt", 5);
            // A single-column table is built only so that loads.Rows.Add can produce the
            // entry-load DataRow the call expects.
            DataTable loads = new DataTable();
            loads.Columns.Add("EntryLoad", typeof(double));
            MagicPlanDreamzMB bridge = new MagicPlanDreamzMB(TestDatabase.Create());
            return bridge.CalcInstallmentAmount(years, age, modeOfPay, amountNeeded, pattern, bands, scenario, loads.Rows.Add(entryLoad));
        }

        [Fact]
        public void MagicPlanDreamzInstallmentReachesTheAmountNeeded()
        {
            // One yearly payment at age 30 grows at 10 percent, and 1000 × 1.1 = 1100; a 10
            // percent entry load gives 1000 / 0.9 = 1111.11.
            Assert.Equal(1000.00, Installment(1, 30, 1, 1100, 0));
            Assert.Equal(1111.11, Installment(1, 30, 1, 1100, 10));
        }

        [Fact]
        public void InstallmentFollowsTheModeOfPayAndTheAgeBands()
        {
            Assert.Equal(947.10, Installment(1, 30, 12, 12000, 0));
            // The expected value matches 1000 × 1.1 × 1.075 + 1000 × 1.075 = 2257.5, with the
            // first year at Aggressive 10 percent and the second at Conservative 7.5 percent once
            // age 40 becomes 41.
            Assert.Equal(1000.00, Installment(2, 40, 1, 2257.5, 0));
            // Both years at age 30 fall in Aggressive: 1000 × 1.21 + 1000 × 1.1 = 2310, and 2257.5
            // / 2.31 = 977.27.
            Assert.Equal(977.27, Installment(2, 30, 1, 2257.5, 0));
            // Age 10 is outside every band, and the expected value is 2257.5 / 2, the amount with
            // no growth over two payments.
            Assert.Equal(1128.75, Installment(2, 10, 1, 2257.5, 0));
        }

        [Fact]
        public void GoalPlanningLooksUpFundsModelFoliosInsuranceAndQuestions()
        {
            DataLib dataLib = TestDatabase.Create();
            // The last Fund column is 1 for Alpha and Gamma and 0 for Beta; model folio 8 holds
            // only Beta.
            dataLib.ExecuteNonQuery("INSERT INTO Fund VALUES (1, 'Alpha Equity', 'Equity', 'BSE1', 1), (2, 'Beta Equity', 'Equity', 'BSE2', 0), (3, 'Gamma Debt', 'Debt', 'BSE3', 1);"
                + " INSERT INTO ModelFolioFund VALUES (1, 7, 1, 50), (2, 7, 2, 30), (3, 7, 3, 20), (4, 8, 2, 100);"
                + " INSERT INTO ExistingLI VALUES (1, 5, 'Term Plan', 5000000, 12000), (2, 6, 'Endowment', 100000, 9000);"
                + " INSERT INTO RiskProfiler VALUES (1, 'How long will you stay invested?');", null);
            GoalBasePlanningBridge bridge = new GoalBasePlanningBridge(dataLib);

            Assert.Equal("Beta Equity", ((DataRow)Assert.Single(bridge.GetFundDetails(2).Rows))["FundName"]);
            DataTable folio = bridge.GetModelFolioFundDetails(7);
            Assert.Equal(3, folio.Rows.Count);
            // The third folio row is expected to be fund 3, the only Debt fund.
            Assert.Equal("Debt", folio.Rows[2]["FundType"]);
            // With false, both Equity funds of folio 7 are returned whatever their last column;
            // with true, only Alpha, whose last column is 1.
            Assert.Equal(2, bridge.GetModelBSEFolioFundDetails(7, "Equity", false).Rows.Count);
            Assert.Equal("BSE1", ((DataRow)Assert.Single(bridge.GetModelBSEFolioFundDetails(7, "Equity", true).Rows))["BSECode"]);
            // Folio 8 has only Beta, whose flag is 0, so the filtered query returns no rows.
            Assert.Empty(bridge.GetModelBSEFolioFundDetails(8, "Equity", true).Rows);
            Assert.Equal("Term Plan", ((DataRow)Assert.Single(bridge.GetExistLIData(5).Tables["ExistingLI"].Rows))["PolicyName"]);
            Assert.Equal("How long will you stay invested?", bridge.GetRiskProfiler(1)["Question"]);
            // A question id with no row gives null and no exception.
            Assert.Null(bridge.GetRiskProfiler(2));
        }

        [Fact]
        public void SavingARiskProfileAgainReplacesTheEarlierOne()
        {
            DataLib dataLib = TestDatabase.Create();

            // Each bridge reports one affected row, and the second save for member 5 must
            // overwrite the first rather than add another row.
            Assert.Equal(1, new GoalBasePlanningBridge(dataLib).SaveUserRiskProfileDetail(5, 2));
            Assert.Equal(1, new GoalFolioFundMappBridge(dataLib).SaveUserRiskProfileDetail(5, 3));
            // The single remaining row holds RiskID 3, the later value, read back as a long.
            Assert.Equal(3L, ((DataRow)Assert.Single(dataLib.GetDataTable("SELECT RiskID FROM UserRiskProfile WHERE MembID = 5", null).Rows))["RiskID"]);
        }

        [Fact]
        public void UltraTarangPlanSavedThroughGoalPlanningIsFoundByItsNumber()
        {
            DataLib dataLib = TestDatabase.Create();
            GoalBasePlanningBridge goalBridge = new GoalBasePlanningBridge(dataLib);
            int first = SaveUltraTarangPlan(goalBridge, "U-1");
            // The second plan goes through a different bridge on the same DataLib, so both plans
            // share the table.
            int second = SaveUltraTarangPlan(new GoalFolioFundMappBridge(dataLib), "U-2");
            UltraTarangPlanningBridge bridge = new UltraTarangPlanningBridge(dataLib);

            Assert.Equal(2, goalBridge.GetUltraDetailData(second).Tables["UltraTarangDetail"].Rows.Count);
            // U-1 counts as a duplicate when checked from another plan's id, but not from its own.
            Assert.True(bridge.IsDupQuotation("U-1", second));
            Assert.False(bridge.IsDupQuotation("U-1", first));
        }
    }
}
