-- BookShopOnline: tables, stored procedures and reference rows, for SQL Server on a new database.
CREATE TABLE [T_Sample] (
    [SampleId] int IDENTITY(1,1) PRIMARY KEY,
    [SampleName] nvarchar(50) NULL
)
GO
CREATE TABLE [BookType] (
    [BookTypeID] int IDENTITY(1,1) PRIMARY KEY,
    [BookTypeName] nvarchar(50) NOT NULL,
    [ParentID] int NOT NULL DEFAULT 0,
    [OrderBy] int NOT NULL DEFAULT 0
)
GO
CREATE PROCEDURE [Book_Root_Selects]
AS
SELECT [BookTypeID],[BookTypeName],[ParentID],[OrderBy] FROM [BookType] WHERE [ParentID]=0 ORDER BY [OrderBy]
GO
CREATE PROCEDURE [Book_Selects_With_Parent]
    @ParentID int
AS
SELECT [BookTypeID],[BookTypeName],[ParentID],[OrderBy] FROM [BookType] WHERE [ParentID]=@ParentID ORDER BY [OrderBy]
GO
