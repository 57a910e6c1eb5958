-- Log database (ZALVATIA_Log.mdb): the exception log that DebugAndLog writes and shows. The build
-- makes the SQLite file bin/Resources/ZALVATIA_Log.mdb from this file (stubs/OleDb opens it in
-- place of Jet). ID is never set by the code, so it is numbered on insert (AutoNumber). The memo
-- column is LONGTEXT (Jet's synonym), which SQLite keeps as text.

CREATE TABLE ZALVATIALog (
    ID INT PRIMARY KEY,
    LogType TEXT,
    CMethod TEXT,
    Message TEXT,
    FullException LONGTEXT,
    Comment TEXT,
    DTime DATETIME
);
CREATE TRIGGER ZALVATIALog_AutoNumber AFTER INSERT ON ZALVATIALog WHEN NEW.ID IS NULL
BEGIN
    UPDATE ZALVATIALog SET ID = (SELECT IFNULL(MAX(ID), 0) + 1 FROM ZALVATIALog) WHERE rowid = NEW.rowid;
END;
