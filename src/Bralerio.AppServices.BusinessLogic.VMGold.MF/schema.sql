-- The VMGold mutual-fund presale desk's database (SQLite).
-- Presale products: a master table and a detail table each.
CREATE TABLE Quotation (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE QuotationDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES Quotation ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE QuotationMI (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE QuotationMIDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES QuotationMI ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE CustomizedWithdrawalPlan (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE CustomizedWithdrawalPlanDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES CustomizedWithdrawalPlan ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE FreedomULIP (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE FreedomULIPDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES FreedomULIP ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE MagicPlanDreamz (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE MagicPlanDreamzDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES MagicPlanDreamz ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE LeadGenerator (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE LeadGeneratorDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES LeadGenerator ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE CommunicationPanel (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE CommunicationPanelDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES CommunicationPanel ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE GoalBasePlanning (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE GoalBasePlanningDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES GoalBasePlanning ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
CREATE TABLE UltraTarang (
    QuotationID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationNo TEXT NOT NULL,
    ClientName TEXT
);
CREATE TABLE UltraTarangDetail (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES UltraTarang ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);
-- The fund lines of a goal plan: a second detail table of GoalBasePlanning.
CREATE TABLE GoalFolioFundMapping (
    DetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    QuotationID INTEGER NOT NULL REFERENCES GoalBasePlanning ON DELETE CASCADE,
    ScenarioID INTEGER,
    FundID INTEGER,
    Year INTEGER,
    Amount REAL
);

-- Market scenarios: each asset class's expected yearly return.
CREATE TABLE Scenario (
    ScenarioID INTEGER PRIMARY KEY AUTOINCREMENT,
    ScenarioName TEXT NOT NULL
);
CREATE TABLE ScenarioDetail (
    ScenarioDetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    ScenarioID INTEGER REFERENCES Scenario ON DELETE CASCADE,
    AssetClass TEXT,
    ReturnPct REAL
);

-- Which risk profile suits which age band.
CREATE TABLE RiskAppetite (
    RiskAppetiteID INTEGER PRIMARY KEY AUTOINCREMENT,
    RiskProfile TEXT,
    AgeFrom INTEGER,
    AgeTo INTEGER
);

-- Goal-planning reference data, kept by other parts of the desk and only read here.
CREATE TABLE Fund (
    FundID INTEGER PRIMARY KEY,
    FundName TEXT,
    FundType TEXT,
    BSECode TEXT,
    SIPAllowed INTEGER
);
CREATE TABLE ModelFolioFund (
    ModelFolioFundID INTEGER PRIMARY KEY,
    ModelID INTEGER,
    FundID INTEGER REFERENCES Fund,
    Pct REAL
);
CREATE TABLE ExistingLI (
    ExistLIID INTEGER PRIMARY KEY,
    MembID INTEGER,
    PolicyName TEXT,
    SumAssured REAL,
    Premium REAL
);
CREATE TABLE RiskProfiler (
    QuestionID INTEGER PRIMARY KEY,
    Question TEXT
);
CREATE TABLE UserRiskProfile (
    MembID INTEGER PRIMARY KEY,
    RiskID INTEGER
);
