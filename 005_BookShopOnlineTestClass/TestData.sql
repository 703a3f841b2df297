-- The rows that the fixtures name, loaded after db/BookShopOnline.sql.
SET IDENTITY_INSERT [BookType] ON
INSERT INTO [BookType]([BookTypeID],[BookTypeName],[ParentID],[OrderBy]) VALUES
    (1, N'计算机', 0, 1),
    (5, N'文学', 0, 2),
    (9, N'程序设计', 1, 1),
    (85, N'数据库', 1, 2),
    (86, N'小说', 5, 1)
SET IDENTITY_INSERT [BookType] OFF
GO
