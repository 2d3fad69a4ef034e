using System;
using System.Data;
using System.IO;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.Tests
{
    /// <summary>
    /// A new in-memory database made from schema.sql, and the rows that the tests save through the bridges.
    /// </summary>
    static class TestDatabase
    {
        public static DataLib Create()
        {
            DataLib dataLib = new DataLib("Data Source=:memory:");
            // schema.sql is read from the test output folder, so it has to be copied there.
            dataLib.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), null);
            return dataLib;
        }

        /// <summary>Adds a detail line: DetailID, QuotationID, ScenarioID, FundID, Year, Amount.</summary>
        public static DataRow AddLine(DataSet detailData, int scenarioID, int fundID, double amount)
        {
            // Year is always 1, and the two ID columns are left null.
            return detailData.Tables[0].Rows.Add(null, null, scenarioID, fundID, 1, amount);
        }

        /// <summary>Saves a scenario through ScenarioBridge with asset classes and returns in pairs.</summary>
        public static int SaveScenario(DataLib dataLib, string name, params object[] returns)
        {
            ScenarioBridge bridge = new ScenarioBridge(dataLib);
            DataRow scenario = bridge.GetMasterRow();
            scenario["ScenarioName"] = name;
            DataSet detailData = bridge.GetDetailData();
            for (int i = 0; i < returns.Length; i += 2)
            {
                // Each pair is an asset class then its return; an odd count of values throws on
                // returns[i + 1].
                detailData.Tables["ScenarioDetail"].Rows.Add(null, null, returns[i], returns[i + 1]);
            }
            bridge.SaveMasterDetail(scenario, detailData);
            return Convert.ToInt32(scenario["ScenarioID"]);
        }
    }
}
