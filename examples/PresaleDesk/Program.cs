/*
 * Runs the presale desk end to end on one SQLite file. It creates the schema on first use and
 * saves a market scenario, then a quotation whose lines carry that scenario's ID. It reloads and
 * prints those lines with the scenario's returns, checks the quotation number for duplicates,
 * saves two age bands and prices a Magic Plan Dreamz installment. Every bridge shares one DataLib.
 */
using System;
using System.Data;
using System.IO;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Bralerio.Shared.DataAccess;

namespace PresaleDesk
{
    /// <summary>
    /// The host's part: opens the desk's database and calls the bridges, printing what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "desk.db";
            // Checked before DataLib opens the connection, because opening a SQLite file creates
            // it, so a later check would always find it.
            bool isNew = !File.Exists(path);
            DataLib dataLib = new DataLib("Data Source=" + path);
            if (isNew)
            {
                // Runs schema.sql from the program's folder as one batch, only for a new file, so
                // a reused database keeps earlier runs' rows.
                dataLib.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), null);
            }

            ScenarioBridge scenarioBridge = new ScenarioBridge(dataLib);
            DataRow scenario = scenarioBridge.GetMasterRow();
            scenario["ScenarioName"] = "Moderate growth";
            DataSet returns = scenarioBridge.GetDetailData();
            returns.Tables["ScenarioDetail"].Rows.Add(null, null, "Equity", 12.0);
            returns.Tables["ScenarioDetail"].Rows.Add(null, null, "Debt", 7.0);
            scenarioBridge.SaveMasterDetail(scenario, returns);
            // Read back from the row after saving, so this relies on the save writing the new key
            // into the row.
            int scenarioID = Convert.ToInt32(scenario["ScenarioID"]);
            Console.WriteLine("Scenario " + scenarioID + " saved: " + scenario["ScenarioName"]);

            QuotationBridge quotationBridge = new QuotationBridge(dataLib);
            // ID 0 matches no saved quotation, so an empty row comes back to fill in.
            DataRow quotation = quotationBridge.GetMasterRow(0);
            quotation["QuotationNo"] = "Q-2026-001";
            quotation["ClientName"] = "Asha Rao";
            // Fetched for its empty detail table and columns; the new lines go into it.
            DataSet lines = quotationBridge.GetDetailData(0, scenarioID);
            lines.Tables["QuotationDetail"].Rows.Add(null, null, scenarioID, 101, 1, 60000.0);
            lines.Tables["QuotationDetail"].Rows.Add(null, null, scenarioID, 102, 1, 40000.0);
            int quotationID = quotationBridge.SaveMasterDetail(quotation, lines);

            // Reloads this quotation's lines under this scenario, plus the scenario's returns as a
            // ScenarioDetail table for the loops and the installment.
            DataSet saved = quotationBridge.GetDetailDataCS(quotationID, scenarioID);
            DataRow reopened = quotationBridge.GetMasterRow(quotationID);
            Console.WriteLine("Quotation " + quotationID + " " + reopened["QuotationNo"] + " for " + reopened["ClientName"] + ":");
            foreach (DataRow line in saved.Tables["QuotationDetail"].Rows)
            {
                Console.WriteLine("  fund " + line["FundID"] + ", year " + line["Year"] + ": " + line["Amount"]);
            }
            foreach (DataRow assetReturn in saved.Tables["ScenarioDetail"].Rows)
            {
                Console.WriteLine("  scenario return " + assetReturn["AssetClass"] + ": " + assetReturn["ReturnPct"] + "%");
            }
            // The quotation's own ID is excluded, so this is false on a fresh database but true
            // once an earlier run saved the same number.
            Console.WriteLine("Number Q-2026-001 used by another quotation: " + quotationBridge.IsDupQuotation("Q-2026-001", quotationID));

            RiskAppetiteBridge riskAppetiteBridge = new RiskAppetiteBridge(dataLib);
            // Null means no profile filter; on a reused database the table already holds earlier
            // bands.
            DataTable bands = riskAppetiteBridge.GetData(null);
            bands.Rows.Add(null, "Aggressive", 18, 40);
            bands.Rows.Add(null, "Conservative", 41, 100);
            riskAppetiteBridge.SaveData(bands);
            Console.WriteLine("Risk appetite bands saved: " + riskAppetiteBridge.GetData(null).Rows.Count);

            DataTable pattern = new DataTable();
            pattern.Columns.Add("RiskProfile", typeof(string));
            pattern.Columns.Add("AssetClass", typeof(string));
            pattern.Columns.Add("Pct", typeof(double));
            pattern.Rows.Add("Aggressive", "Equity", 80.0);
            pattern.Rows.Add("Aggressive", "Debt", 20.0);
            pattern.Rows.Add("Conservative", "Equity", 30.0);
            pattern.Rows.Add("Conservative", "Debt", 70.0);
            DataTable loads = new DataTable();
            loads.Columns.Add("EntryLoad", typeof(double));
            // A 2.25% load: in MagicPlanDreamzBL's formula each installment invests 97.75% of
            // itself.
            DataRow entryLoad = loads.Rows.Add(2.25);

            MagicPlanDreamzMB magicPlanDreamz = new MagicPlanDreamzMB(dataLib);
            // Ages 35–40 fall in Aggressive, 0.80 × 12 + 0.20 × 7 = 11% a year; ages 41–44 in
            // Conservative, 0.30 × 12 + 0.70 × 7 = 8.5%.
            double installment = magicPlanDreamz.CalcInstallmentAmount(10, 35, 12, 1000000, pattern,
                riskAppetiteBridge.GetData(null), saved.Tables["ScenarioDetail"], entryLoad);
            Console.WriteLine("Magic Plan Dreamz: 1000000 in 10 years from age 35, monthly installment " + installment.ToString("F2"));
        }
    }
}
