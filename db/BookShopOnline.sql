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
CREATE TABLE [ShoppingCart] (
    [CartID] int IDENTITY(1,1) PRIMARY KEY,
    [CartGuid] nvarchar(50) NOT NULL,
    [BookID] int NOT NULL,
    [Quatity] int NOT NULL
)
GO
CREATE TABLE [Orders] (
    [OrderID] nvarchar(50) NOT NULL PRIMARY KEY,
    [UserID] int NOT NULL,
    [StaticID] int NULL,
    [OrderDate] datetime NOT NULL,
    [ShipDate] datetime NULL,
    [TipID] int NULL,
    [PayTypeID] int NULL,
    [PortTypeID] int NULL,
    [ReceiverName] nvarchar(50) NULL,
    [ReceiverAddress] nvarchar(200) NULL,
    [ReceiverPhone] nvarchar(50) NULL,
    [ReceiverPostalCode] nvarchar(10) NULL
)
GO
CREATE TABLE [OrderDetail] (
    [OrderDetailID] bigint IDENTITY(1,1) PRIMARY KEY,
    [OrderID] nvarchar(50) NOT NULL,
    [BookID] int NOT NULL,
    [Quatity] int NOT NULL
)
GO
CREATE TABLE [OrderStatic] (
    [StaticID] int NOT NULL PRIMARY KEY,
    [StaticName] nvarchar(50) NOT NULL,
    [OrderBy] int NOT NULL
)
GO
CREATE TABLE [Order_OrderStatic] (
    [OrderID] nvarchar(50) NOT NULL,
    [StaticID] int NOT NULL,
    [YesOrNo] bit NOT NULL,
    PRIMARY KEY ([OrderID], [StaticID])
)
GO
INSERT INTO [OrderStatic]([StaticID],[StaticName],[OrderBy]) VALUES
    (1, N'已付款', 1),
    (2, N'已配货', 2),
    (3, N'已发货', 3),
    (4, N'已收货', 4)
GO
