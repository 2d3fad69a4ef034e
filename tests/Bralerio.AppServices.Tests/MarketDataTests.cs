/*
 * Checks the market-data bridges on a fresh database for each test. Scenario tests save scenarios
 * and their asset-class returns through TestDatabase.SaveScenario, then list, edit and delete them
 * through ScenarioBridge. Risk-appetite tests save age bands in one DataTable and read them back
 * in full or by profile. The Column helper turns any column into strings, so text, integer and
 * double values compare the same way.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class MarketDataTests
    {
        static string[] Column(DataTable table, string column)
        {
            string[] values = new string[table.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                // Convert.ToString prints a double 12.0 as "12" and 6.5 as "6.5", which the return
                // checks below depend on.
                values[i] = Convert.ToString(table.Rows[i][column]);
            }
            return values;
        }

        [Fact]
        public void ScenarioIsSavedListedEditedAndDeletedWithItsReturns()
        {
            DataLib dataLib = TestDatabase.Create();
            int growth = TestDatabase.SaveScenario(dataLib, "Growth", "Equity", 12.0, "Debt", 7.0);
            int balanced = TestDatabase.SaveScenario(dataLib, "Balanced", "Equity", 9.0);
            ScenarioBridge bridge = new ScenarioBridge(dataLib);

            // Sorting by name puts Balanced first, while sorting by ScenarioID keeps the order in
            // which they were saved.
            Assert.Equal(new[] { "Balanced", "Growth" }, Column(bridge.GetMasterKeyData("ScenarioName"), "ScenarioName"));
            Assert.Equal(new[] { "Growth", "Balanced" }, Column(bridge.GetMasterKeyData("ScenarioID"), "ScenarioName"));

            DataRow scenario = bridge.GetMasterRow(growth);
            DataSet returns = bridge.GetDetailData(growth);
            Assert.Equal(new[] { "Equity", "Debt" }, Column(returns.Tables["ScenarioDetail"], "AssetClass"));
            scenario["ScenarioName"] = "Strong growth";
            // Row 1 is Debt, because the returns come back in the order they were saved.
            returns.Tables["ScenarioDetail"].Rows[1]["ReturnPct"] = 6.5;
            Assert.True(bridge.SaveMasterDetail(scenario, returns));
            Assert.Equal("Strong growth", bridge.GetMasterRow(growth)["ScenarioName"]);
            Assert.Equal(new[] { "12", "6.5" }, Column(bridge.GetDetailData(growth).Tables[0], "ReturnPct"));

            Assert.True(bridge.DeleteMasterDetail(growth));
            // Deleting Growth removes its returns, while Balanced keeps its one Equity row.
            Assert.Empty(bridge.GetDetailData(growth).Tables[0].Rows);
            Assert.Single(bridge.GetDetailData(balanced).Tables[0].Rows);
            Assert.Equal(new[] { "Balanced" }, Column(bridge.GetMasterKeyData("ScenarioName"), "ScenarioName"));
        }

        [Fact]
        public void SortColumnThatScenarioLacksIsRefused()
        {
            ScenarioBridge bridge = new ScenarioBridge(TestDatabase.Create());

            // A sort key that is not a column name is expected to raise IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => bridge.GetMasterKeyData("ScenarioName; DROP TABLE Scenario"));
        }

        [Fact]
        public void RiskAppetiteBandsAreSavedAndReadByProfile()
        {
            RiskAppetiteBridge bridge = new RiskAppetiteBridge(TestDatabase.Create());
            DataTable bands = bridge.GetData(null);
            // The first value is left null for a key filled on save, followed by profile, AgeFrom
            // and AgeTo.
            bands.Rows.Add(null, "Aggressive", 18, 40);
            bands.Rows.Add(null, "Conservative", 56, 100);
            bands.Rows.Add(null, "Moderate", 41, 55);
            Assert.True(bridge.SaveData(bands));

            DataTable saved = bridge.GetData(null);
            // Moderate is saved last but read second, which matches ordering by AgeFrom: 18, 41,
            // 56.
            Assert.Equal(new[] { "Aggressive", "Moderate", "Conservative" }, Column(saved, "RiskProfile"));
            saved.Rows[0]["AgeTo"] = 35;
            // After that order, row 2 is Conservative, so this edit is the one that removes it.
            saved.Rows[2].Delete();
            Assert.True(bridge.SaveData(saved));

            Assert.Equal(35L, ((DataRow)Assert.Single(bridge.GetData("Aggressive").Rows))["AgeTo"]);
            Assert.Empty(bridge.GetData("Conservative").Rows);
            Assert.Equal(new[] { "Aggressive", "Moderate" }, Column(bridge.GetData(null), "RiskProfile"));
        }
    }
}
