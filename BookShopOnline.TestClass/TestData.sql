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
SET IDENTITY_INSERT [Book] ON
INSERT INTO [Book]([BookID],[BookName],[BookTypeID],[OriginalPrice],[SellPrice],[SoldCount],[VisitedCount],[SellOff],[DatePressed],[DateAdded]) VALUES
    (1, N'C# test 入门', 9, 50, 40, 12, 300, 0.8, '2007-05-01', '2008-01-10'),
    (2, N'SQL Server 2005', 85, 60, 54, 30, 120, 0.9, '2006-03-01', '2008-02-11'),
    (3, N'数据库系统概论', 85, 40, 36, 7, 80, 0.9, '2005-09-01', '2008-03-12'),
    (4, N'数据库设计', 85, 45, 31.5, 3, 95, 0.7, '2007-11-01', '2008-04-13'),
    (5, N'Oracle 管理', 85, 80, 64, 18, 40, 0.8, '2008-01-01', '2008-05-14'),
    (6, N'MySQL test 实战', 85, 55, 55, 22, 60, 1, '2008-06-01', '2008-06-15'),
    (7, N'红楼梦', 86, 35, 28, 90, 500, 0.8, '1982-03-01', '2008-01-20'),
    (8, N'算法导论', 9, 85, 76.5, 9, 210, 0.9, '2006-09-01', '2008-07-01'),
    (9, N'围城', 86, 20, 18, 40, 150, 0.9, '1991-02-01', '2008-02-25'),
    (10, N'代码大全', 9, 100, 80, 15, 260, 0.8, '2006-03-01', '2008-08-01')
SET IDENTITY_INSERT [Book] OFF
GO
SET IDENTITY_INSERT [Users] ON
INSERT INTO [Users]([UserID],[RoleID],[UserName],[UserPwd],[RealName],[Email]) VALUES
    (1, 1, N'user1', N'password1', N'李四', N'user1@mail.example'),
    (5, 1, N'user5', N'password5', N'王五', N'user5@mail.example'),
    (7, 1, N'demouser', N'demopass', N'张三', N'demouser@mail.example'),
    (13, 1, N'user13', N'password13', N'赵六', N'user13@mail.example')
SET IDENTITY_INSERT [Users] OFF
GO
SET IDENTITY_INSERT [ShoppingCart] ON
INSERT INTO [ShoppingCart]([CartID],[CartGuid],[BookID],[Quatity]) VALUES
    (21, N'sadfsdfs9-23423-23423', 1, 1),
    (22, N'sadfsdfs9-23423-23423', 2, 1),
    (23, N'23232323-232323232', 4, 1),
    (24, N'23232323-232323232', 5, 2)
SET IDENTITY_INSERT [ShoppingCart] OFF
GO
INSERT INTO [Orders]([OrderID],[UserID],[StaticID],[OrderDate],[TipID],[PayTypeID],[PortTypeID],[ReceiverName]) VALUES
    (N'200882021301862736', 1, 0, '2008-08-20 21:30:18', 1, 1, 1, N'李四'),
    (N'2008820213741718836', 1, 0, '2008-08-20 21:37:41', 1, 1, 1, N'李四'),
    (N'2008822122538984185', 5, 0, '2008-08-22 12:25:38', 1, 1, 1, N'王五'),
    (N'200882022556109636', 1, 0, '2008-08-20 22:55:06', 1, 1, 1, N'李四')
GO
-- Order 200882021301862736 comes to 2 * 54 + 40 = 148.
INSERT INTO [OrderDetail]([OrderID],[BookID],[Quatity]) VALUES
    (N'200882021301862736', 2, 2),
    (N'200882021301862736', 1, 1),
    (N'2008820213741718836', 3, 1),
    (N'2008822122538984185', 7, 1),
    (N'200882022556109636', 8, 1)
GO
INSERT INTO [Order_OrderStatic]([OrderID],[StaticID],[YesOrNo])
    SELECT [Orders].[OrderID], [OrderStatic].[StaticID], 0 FROM [Orders] CROSS JOIN [OrderStatic]
GO
