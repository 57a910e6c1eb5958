-- Local order database (LocalOrder.mdb): the default product options, company info and sales
-- settings kept beside the programs (SoldaRa's ConnectionStringLocalOrder). Same shapes as in
-- Orders.sql. The build makes the SQLite file bin/Resources/LocalOrder.mdb from this file
-- (stubs/OleDb opens it in place of Jet).

CREATE TABLE ProductOption (
    ProductOptionID INT PRIMARY KEY,
    Description TEXT,
    SizeDescription TEXT,
    Price CURRENCY,
    LayoutTemplateFile TEXT,
    Cost CURRENCY,
    SortOrder INT,
    MustShip BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MustShipPrice CURRENCY,
    MaxPhotos INT,
    MinPhotos INT,
    ForceNote BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
CREATE TRIGGER ProductOption_AutoNumber AFTER INSERT ON ProductOption WHEN NEW.ProductOptionID IS NULL
BEGIN
    UPDATE ProductOption SET ProductOptionID = (SELECT IFNULL(MAX(ProductOptionID), 0) + 1 FROM ProductOption) WHERE rowid = NEW.rowid;
END;

CREATE TABLE CompanyInfo (
    CompanySettingsID INT PRIMARY KEY,
    CompanyName TEXT,
    CompanyStreetAddress TEXT,
    CompanyZipCode TEXT,
    CompanyCity TEXT,
    CompanyRegion TEXT,
    CompanyCountry TEXT,
    CompanyPhone TEXT,
    CompanyFax TEXT,
    CompanyEmail TEXT,
    CompanyWebSite TEXT,
    CompanyTaxNumber TEXT,
    CompanyFreeText1 TEXT,
    CompanyFreeText2 TEXT,
    CompanyFreeText3 TEXT
);
INSERT INTO CompanyInfo VALUES (0, '', '', '', '', '', '', '', '', '', '', '', '', '', '');

CREATE TABLE SalesSettings (
    SalesSettingsID INT PRIMARY KEY,
    ProductTaxRate DECIMAL,
    ShippingTaxRate DECIMAL,
    ShippingCost CURRENCY,
    PrintShipOptionID INT,
    FirstNameRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    LastNameRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    StreetAddressRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CityRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    RegionRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    PostCodeRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    EmailRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    PhoneRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MobilePhoneRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    EmailListOption BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CurrencyDenomination TEXT,
    UsStyleTax BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    InvoiceStartNo INT,
    AutoPrintInvoice BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidateEmail BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    EmailRegularExpr TEXT,
    CopyrightText TEXT,
    CopyrightFont TEXT,
    CopyrightColor INT,
    CopyrightOpacity DECIMAL,
    CopyrightCoverage DECIMAL,
    SmallestChange CURRENCY,
    ClientViewBackground TEXT,
    PreviewBackground TEXT,
    ShoppingCartBackground TEXT,
    ThumbSizeX DECIMAL,
    ThumbSizeY DECIMAL,
    DataBaseVersion INT,
    ModelRelease BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ModelReleaseRequired BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ModelReleaseText TEXT,
    CustomerPresetCountry TEXT,
    AutoReceiptTemplate TEXT,
    ManualReceiptTemplate TEXT
);
-- Row 0 holds the settings. DataBaseVersion 1 is the version this program accepts.
-- CopyrightColor -5658199 is DarkGray (ARGB).
INSERT INTO SalesSettings VALUES (0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '$', 0, 1, 0, 0, '',
    '', 'Arial', -5658199, 80, 80, 0.01, '', '', '', 160, 160, 1, 0, 0, '', '', 'DefaultReceipt.rpt', 'DefaultReceipt.rpt');
