-- Orders database (Orders.mdb): customers, orders, payments and the sales settings. The build
-- makes the SQLite template bin/Resources/Orders.mdb from this file (stubs/OleDb opens it in place
-- of Jet). Yes/No columns take No for a missing value, as in Jet. Dates are DateTime ticks in
-- DECIMAL columns; the memo column is LONGTEXT (Jet's synonym), which SQLite keeps as text. An ID
-- the code never sets is numbered on insert (AutoNumber).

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

CREATE TABLE Customer (
    CustomerID INT PRIMARY KEY,
    FirstName TEXT,
    LastName TEXT,
    StreetAddress TEXT,
    Postcode TEXT,
    City TEXT,
    Region TEXT,
    Country TEXT,
    Email TEXT,
    Phone TEXT,
    MobilePhone TEXT,
    CustomerComment LONGTEXT,
    BillingCustomerID INT,
    BillingFirstName TEXT,
    BillingLastName TEXT,
    BillingStreetAddress TEXT,
    BillingPostcode TEXT,
    BillingCity TEXT,
    BillingRegion TEXT,
    BillingEmail TEXT,
    BillingPhone TEXT,
    SaleDate DECIMAL,
    EmailList BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CollectionQuestion TEXT,
    CollectionAnswer TEXT,
    CcPurchaseID INT
);

CREATE TABLE Orders (
    OrderID INT PRIMARY KEY,
    CustomerID INT,
    ImageID INT,
    ProductOptionID INT,
    Quantity INT,
    IndividualLayoutFile TEXT,
    Comment TEXT,
    SoldBy TEXT,
    Collected BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MarkedCollectedBy TEXT,
    CollectionDate DECIMAL,
    SalesDate DECIMAL,
    ModelReleased BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MultiProductID INT
);

CREATE TABLE PaymentLog (
    ID INT PRIMARY KEY,
    CustomerID INT,
    ReceivedPayment CURRENCY,
    ReceivedUsername TEXT,
    PayDate DECIMAL
);

CREATE TABLE Payments (
    PaymentID INT PRIMARY KEY,
    CustomerID INT,
    ShippingCost CURRENCY,
    Discount CURRENCY,
    OtherCost CURRENCY,
    UpdateDate DECIMAL,
    PaymentType TEXT,
    PaymentDate DECIMAL,
    PaymentReceiver TEXT,
    ProductTotal CURRENCY,
    ProductTax CURRENCY,
    ShippingTax CURRENCY,
    GrandTotal CURRENCY
);

CREATE TABLE PrintShipOption (
    PrintShipOptionID INT PRIMARY KEY,
    PrintShipOptions TEXT
);
INSERT INTO PrintShipOption VALUES (0, 'Print and ship');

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
