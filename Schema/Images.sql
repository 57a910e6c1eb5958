-- Images database (Images.mdb): categories, copied files and images. The build makes the SQLite
-- template bin/Resources/Images.mdb from this file (stubs/OleDb opens it in place of Jet).
-- Yes/No columns take No for a missing value, as in Jet. Tick values and file sizes are DECIMAL.
-- An ID the code never sets is numbered on insert (AutoNumber).

CREATE TABLE Categories (
    CategoryID INT PRIMARY KEY,
    Description TEXT,
    RangeStart DECIMAL,
    RangeStop DECIMAL,
    SortOrder INT
);
CREATE TRIGGER Categories_AutoNumber AFTER INSERT ON Categories WHEN NEW.CategoryID IS NULL
BEGIN
    UPDATE Categories SET CategoryID = (SELECT IFNULL(MAX(CategoryID), 0) + 1 FROM Categories) WHERE rowid = NEW.rowid;
END;

-- Same column order as CopyCopy's file table, whose values are handed on by position;
-- FilesCopiedID is set afterwards.
CREATE TABLE FilesCopied (
    OriginalFileName TEXT,
    OriginalFilePath TEXT,
    OriginalFileTime DECIMAL,
    CopiedFileName TEXT,
    CopiedFilePath TEXT,
    CopiedFileSize DECIMAL,
    BackedUpFile BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    BackupFileName TEXT,
    BackupFilePath TEXT,
    BackupFileSize DECIMAL,
    ThumbExtracted BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ThumbFileName TEXT,
    ThumbFilePath TEXT,
    ThumbFileSize DECIMAL,
    OriginalFileDeleted BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    TimeWhenCopyStarted DATETIME,
    TimeWhenCopyCompleted DATETIME,
    Photographer TEXT,
    FilesCopiedID INT PRIMARY KEY
);

CREATE TABLE Images (
    ImageID INT PRIMARY KEY,
    ImageName TEXT,
    KeyWords TEXT,
    Category1 TEXT,
    Category2 TEXT,
    Category3 TEXT,
    Deleted BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Photographer TEXT,
    ImgCropPosX DOUBLE,
    ImgCropPosY DOUBLE,
    ImgCropWidth DOUBLE,
    ImgCropHeight DOUBLE,
    ImgRotate TEXT,
    RelativeLocation TEXT
);
