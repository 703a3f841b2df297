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
CREATE TABLE [Book] (
    [BookID] int IDENTITY(1,1) PRIMARY KEY,
    [BookName] nvarchar(100) NOT NULL,
    [BookTypeID] int NOT NULL,
    [BookImg] nvarchar(200) NULL,
    [OriginalPrice] money NOT NULL,
    [SellPrice] money NOT NULL,
    [Description] nvarchar(2000) NULL,
    [SoldCount] int NOT NULL DEFAULT 0,
    [VisitedCount] int NOT NULL DEFAULT 0,
    [SellOff] decimal(3,2) NOT NULL DEFAULT 1,
    [DatePressed] datetime NULL,
    [DateAdded] datetime NOT NULL
)
GO
CREATE TABLE [Users] (
    [UserID] int IDENTITY(1,1) PRIMARY KEY,
    [RoleID] int NOT NULL,
    [UserName] nvarchar(50) NOT NULL,
    [UserPwd] nvarchar(50) NOT NULL,
    [RealName] nvarchar(50) NULL,
    [PostalCode] nvarchar(10) NULL,
    [Phone] nvarchar(50) NULL,
    [Email] nvarchar(100) NOT NULL,
    [Address] nvarchar(200) NULL
)
GO
CREATE TABLE [Favorites] (
    [FavoritesID] int IDENTITY(1,1) PRIMARY KEY,
    [UserID] int NOT NULL,
    [BookID] int NOT NULL
)
GO
