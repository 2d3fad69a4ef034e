/*
 * Runs each product bridge through the same quotation cycle: open a blank master, save it with
 * detail lines, reopen it, edit, delete and re-add lines, save again, check that quotation numbers
 * are unique and delete it. Other tests cover what is specific to one bridge: scenario returns
 * that come with a quotation, the MI quotation with no scenario argument, goal fund mapping shared
 * with the goal bridge, Ultra Tarang deletion, a failed detail save and keys that the database
 * assigns. Each test uses its own in-memory database.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    public class PreSaleTests
    {
        /// <summary>
        /// The second value says whether the bridge's GetData list is also checked, since only some
        /// of these bridges are expected to list quotations.
        /// </summary>
        [Theory]
        [InlineData(typeof(QuotationBridge), true)]
        [InlineData(typeof(CustomizedWithdrawalPlanBridge), true)]
        [InlineData(typeof(FreedomULIPBridge), true)]
        [InlineData(typeof(MagicPlanDreamzMB), true)]
        [InlineData(typeof(LeadGeneratorBridge), false)]
        [InlineData(typeof(CommunicationPanelBridge), false)]
        [InlineData(typeof(GoalBasePlanningBridge), false)]
        public void ProductBridgeKeepsItsQuotations(Type bridgeType, bool lists)
        {
            // The bridge is dynamic because the types are used only through methods they share by
            // name, resolved at run time.
            dynamic bridge = Activator.CreateInstance(bridgeType, TestDatabase.Create());
            DataRow quotation = bridge.GetMasterRow(0);
            quotation["QuotationNo"] = "Q-1";
            // The second argument picks scenario 1; the lines below use scenario 1 twice and
            // scenario 2 once.
            DataSet lines = bridge.GetDetailData(0, 1);
            TestDatabase.AddLine(lines, 1, 101, 500);
            TestDatabase.AddLine(lines, 1, 102, 700);
            TestDatabase.AddLine(lines, 2, 103, 900);
            int id = bridge.SaveMasterDetail(quotation, lines);

            DataRow reopened = bridge.GetMasterRow(id);
            DataSet reopenedLines = bridge.GetDetailData(id, 1);
            Assert.Equal("Q-1", reopened["QuotationNo"]);
            // Only the two scenario 1 lines come back, because the third line belongs to scenario
            // 2.
            Assert.Equal(2, reopenedLines.Tables[0].Rows.Count);
            reopened["ClientName"] = "Ravi";
            reopenedLines.Tables[0].Rows[0]["Amount"] = 550.0;
            // The deleted line and the new fund 104 line test that one save handles an updated, a
            // deleted and an added row together.
            reopenedLines.Tables[0].Rows[1].Delete();
            TestDatabase.AddLine(reopenedLines, 1, 104, 300);
            int savedID = bridge.SaveMasterDetail(reopened, reopenedLines);

            // Saving an existing quotation keeps its id and does not create a new row.
            Assert.Equal(id, savedID);
            DataRow edited = bridge.GetMasterRow(id);
            DataSet editedLines = bridge.GetDetailData(id, 1);
            Assert.Equal("Ravi", edited["ClientName"]);
            // Fund 102 is gone and 104 follows 101, so the lines are read back in the order they
            // were saved.
            Assert.Equal(new object[] { 101L, 104L }, new object[] { editedLines.Tables[0].Rows[0]["FundID"], editedLines.Tables[0].Rows[1]["FundID"] });
            Assert.Equal(550.0, editedLines.Tables[0].Rows[0]["Amount"]);
            if (lists)
            {
                DataTable list = bridge.GetData();
                Assert.Single(list.Rows);
            }

            DataRow other = bridge.GetMasterRow(0);
            other["QuotationNo"] = "Q-2";
            // A second quotation with no lines gives IsDupQuotation an id that differs from the
            // one holding Q-1.
            int otherID = bridge.SaveMasterDetail(other, bridge.GetDetailData(0, 1));
            bool ownNumber = bridge.IsDupQuotation("Q-1", id);
            bool takenNumber = bridge.IsDupQuotation("Q-1", otherID);
            Assert.False(ownNumber);
            Assert.True(takenNumber);

            bool deleted = bridge.DeleteMasterDetail(id);
            // Scenario 2 is read after the delete, so the line there must have gone with the
            // quotation.
            DataSet otherScenarioLines = bridge.GetDetailData(id, 2);
            DataRow gone = bridge.GetMasterRow(id);
            Assert.True(deleted);
            Assert.Empty(otherScenarioLines.Tables[0].Rows);
            // For an id that no longer exists, GetMasterRow returns a new row that is not in any
            // table, so its state is Detached.
            Assert.Equal(DataRowState.Detached, gone.RowState);
        }

        [Fact]
        public void QuotationComesWithItsScenario()
        {
            DataLib dataLib = TestDatabase.Create();
            int scenarioID = TestDatabase.SaveScenario(dataLib, "Growth", "Equity", 12.0, "Debt", 7.0);
            QuotationBridge bridge = new QuotationBridge(dataLib);
            DataRow quotation = bridge.GetMasterRow(0);
            quotation["QuotationNo"] = "Q-1";
            DataSet lines = bridge.GetDetailData(0, scenarioID);
            TestDatabase.AddLine(lines, scenarioID, 101, 500);
            // This line goes under a different scenario, so the filtered read below must exclude
            // it.
            TestDatabase.AddLine(lines, scenarioID + 1, 102, 700);
            int id = bridge.SaveMasterDetail(quotation, lines);

            DataSet withScenario = bridge.GetDetailDataCS(id, scenarioID);

            Assert.Equal(101L, ((DataRow)Assert.Single(withScenario.Tables["QuotationDetail"].Rows))["FundID"]);
            // The scenario's returns come in the same DataSet, in the order Equity, Debt.
            Assert.Equal("Debt", withScenario.Tables["ScenarioDetail"].Rows[1]["AssetClass"]);
            Assert.Equal(7.0, bridge.GetScenarioDetail(scenarioID).Rows[1]["ReturnPct"]);
        }

        [Fact]
        public void MIQuotationIsSavedReopenedListedAndDeleted()
        {
            QuotationBridgeMI bridge = new QuotationBridgeMI(TestDatabase.Create());
            DataRow quotation = bridge.GetMasterRow(0);
            quotation["QuotationNo"] = "MI-1";
            // This GetDetailData takes only an id, so the lines of both scenarios return together
            // below.
            DataSet lines = bridge.GetDetailData(0);
            TestDatabase.AddLine(lines, 1, 101, 500);
            TestDatabase.AddLine(lines, 2, 102, 700);
            int id = bridge.SaveMasterDetail(quotation, lines);

            Assert.Equal(2, bridge.GetDetailData(id).Tables["QuotationMIDetail"].Rows.Count);
            Assert.Equal("MI-1", ((DataRow)Assert.Single(bridge.GetData().Rows))["QuotationNo"]);
            Assert.True(bridge.DeleteMasterDetail(id));
            Assert.Empty(bridge.GetData().Rows);
            Assert.Empty(bridge.GetDetailData(id).Tables[0].Rows);
        }

        [Fact]
        public void GoalFolioFundMappingKeepsTheFundLinesOfAGoalPlan()
        {
            DataLib dataLib = TestDatabase.Create();
            int scenarioID = TestDatabase.SaveScenario(dataLib, "Growth", "Equity", 12.0);
            GoalFolioFundMappBridge bridge = new GoalFolioFundMappBridge(dataLib);
            GoalBasePlanningBridge goalBridge = new GoalBasePlanningBridge(dataLib);
            // The master row comes from the goal bridge, while the fund lines are saved by the
            // mapping bridge.
            DataRow plan = goalBridge.GetMasterRow(0);
            plan["QuotationNo"] = "G-1";
            DataSet funds = bridge.GetDetailData(0, scenarioID);
            TestDatabase.AddLine(funds, scenarioID, 101, 60);
            TestDatabase.AddLine(funds, scenarioID, 102, 40);
            int id = bridge.SaveMasterDetail(plan, funds);

            Assert.Equal(2, bridge.GetDetailData(id, scenarioID).Tables["GoalFolioFundMapping"].Rows.Count);
            DataSet withScenario = bridge.GetDetailDataCS(id, scenarioID);
            Assert.Equal(2, withScenario.Tables["GoalFolioFundMapping"].Rows.Count);
            Assert.Equal("Equity", ((DataRow)Assert.Single(withScenario.Tables["ScenarioDetail"].Rows))["AssetClass"]);
            // The mapping lines go to GoalFolioFundMapping, so the goal bridge's own detail table
            // stays empty for this plan.
            Assert.Empty(goalBridge.GetDetailData(id, scenarioID).Tables["GoalBasePlanningDetail"].Rows);
        }

        [Fact]
        public void UltraTarangPlanIsDeletedWithItsLines()
        {
            DataLib dataLib = TestDatabase.Create();
            GoalBasePlanningBridge goalBridge = new GoalBasePlanningBridge(dataLib);
            int id = GoalPlanningTests.SaveUltraTarangPlan(goalBridge, "U-1");
            UltraTarangPlanningBridge bridge = new UltraTarangPlanningBridge(dataLib);

            Assert.True(bridge.DeleteMasterDetail(id));
            Assert.Empty(goalBridge.GetUltraDetailData(id).Tables[0].Rows);
            // Once the plan is deleted, U-1 is no longer taken, even when checked with id 0.
            Assert.False(bridge.IsDupQuotation("U-1", 0));
            // A second delete of the same id returns false because nothing is left to remove.
            Assert.False(bridge.DeleteMasterDetail(id));
        }

        [Fact]
        public void FailedDetailSaveLeavesNoMasterRow()
        {
            QuotationBridge bridge = new QuotationBridge(TestDatabase.Create());
            DataRow quotation = bridge.GetMasterRow(0);
            quotation["QuotationNo"] = "Q-1";
            DataSet lines = bridge.GetDetailData(0, 1);
            lines.Tables[0].Columns.Add("NoSuchColumn", typeof(string));
            // The values are DetailID, QuotationID, ScenarioID, FundID, Year, Amount, then the
            // extra column, which does not exist in the table and makes the insert fail.
            lines.Tables[0].Rows.Add(null, null, 1, 101, 1, 500.0, "x");

            Assert.Throws<SqliteException>(() => bridge.SaveMasterDetail(quotation, lines));
            // The master row inserted before the failing line is not kept, so the list stays
            // empty.
            Assert.Empty(bridge.GetData().Rows);
        }

        [Fact]
        public void NewRowsGetTheirKeysFromTheDatabase()
        {
            QuotationBridge bridge = new QuotationBridge(TestDatabase.Create());
            DataRow first = bridge.GetMasterRow(0);
            first["QuotationNo"] = "Q-1";
            bridge.SaveMasterDetail(first, bridge.GetDetailData(0, 1));
            // Quotation 1 is created and deleted, so the next insert has to get a new key.
            bridge.DeleteMasterDetail(first["QuotationID"]);
            DataRow quotation = bridge.GetMasterRow(0);
            // Setting id 1 on the new row does not decide its key; the database assigns 2.
            quotation["QuotationID"] = 1;
            quotation["QuotationNo"] = "Q-2";
            DataSet lines = bridge.GetDetailData(0, 1);
            DataRow line = TestDatabase.AddLine(lines, 1, 101, 500);

            int id = bridge.SaveMasterDetail(quotation, lines);

            Assert.Equal(2, id);
            // After the save, the new key is written back into the master row and copied into each
            // line's QuotationID.
            Assert.Equal(2L, quotation["QuotationID"]);
            Assert.Equal(2L, line["QuotationID"]);
            Assert.Equal(1L, line["DetailID"]);
        }
    }
}
