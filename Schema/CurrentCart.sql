-- Cart database (CurrentCart.mdb): the items in the customers' carts. The build makes the SQLite
-- template bin/Resources/CurrentCart.mdb from this file (stubs/OleDb opens it in place of Jet).
-- CurrentCartID is never set by the code, so it is numbered on insert (AutoNumber).

CREATE TABLE CurrentCart (
    CurrentCartID INT PRIMARY KEY,
    ClientID INT,
    ImageID INT,
    ProductOptionID INT,
    Quantity INT,
    IndividualLayoutFile TEXT,
    MultiProductID INT
);
CREATE TRIGGER CurrentCart_AutoNumber AFTER INSERT ON CurrentCart WHEN NEW.CurrentCartID IS NULL
BEGIN
    UPDATE CurrentCart SET CurrentCartID = (SELECT IFNULL(MAX(CurrentCartID), 0) + 1 FROM CurrentCart) WHERE rowid = NEW.rowid;
END;
