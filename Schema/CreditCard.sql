-- Credit card database (CreditCard.mdb): card purchases and the card payment settings. The build
-- makes the SQLite template bin/Resources/CreditCard.mdb from this file (stubs/OleDb opens it in
-- place of Jet). Yes/No columns take No for a missing value, as in Jet.

CREATE TABLE CC (
    CCID INT PRIMARY KEY,
    CCNumber TEXT,
    CCType TEXT,
    NameOnCard TEXT,
    ExpireDate TEXT,
    StartDate TEXT,
    CV2 TEXT,
    IssueNumber TEXT,
    StreetAddress TEXT,
    City TEXT,
    State TEXT,
    Zip TEXT,
    Country TEXT,
    Phone TEXT,
    AmountAuthorized CURRENCY,
    Agreed BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CardCharged BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE CCSettings (
    ID INT PRIMARY KEY,
    PaymentDescription TEXT,
    HeaderInstruction TEXT,
    Instruction TEXT,
    AcceptVisa BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptMastercard BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptMaestro BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptAmex BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptJcb BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptDiscover BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptDiners BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptEnRoute BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptSolo BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptSwitch BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AcceptVisaElectron BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    VisaStartDate BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    VisaCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MastercardStartDate BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MastercardCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AmexCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MaestroCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MaestroIssueNumber BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    SoloCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    SoloIssueNumber BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    VisaElectronCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    DinersCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    DiscoverCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    EnRouteCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    JcbCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    SwitchCv2 BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    SwitchIssueNumber BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GeneralFullAddress BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GeneralPhone BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GeneralRequireAuthorization BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AuthorizationText TEXT,
    AutoMarkAsPaid BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
-- Row 0 holds the settings.
INSERT INTO CCSettings (ID, PaymentDescription, HeaderInstruction, Instruction, AuthorizationText) VALUES (0, '', '', '', '');
