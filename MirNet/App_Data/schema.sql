-- The game site's database (SQLite standing in for the Access file): the tables and columns that
-- the MirNet pages' SQL names, and the rows the code needs to start with.
CREATE TABLE ss_User (FUser TEXT PRIMARY KEY, FPwd TEXT NOT NULL, FLastTime TEXT, FLastIp TEXT);
CREATE TABLE ss_Group (FID INTEGER PRIMARY KEY, FName TEXT NOT NULL);
CREATE TABLE [text] (FID INTEGER PRIMARY KEY, FText TEXT DEFAULT '');
CREATE TABLE ServerList (FID INTEGER PRIMARY KEY AUTOINCREMENT, FUrl TEXT DEFAULT '', FName TEXT DEFAULT '', FState TEXT DEFAULT '',
    FTime TEXT DEFAULT '');

INSERT INTO ss_User (FUser, FPwd) VALUES ('admin', 'admin');
-- FID 0 to 4: game, announcements, equipment, downloads, bank transfer
INSERT INTO [text] (FID, FText) VALUES (0, '游戏介绍');
INSERT INTO [text] (FID, FText) VALUES (1, '游戏公告');
INSERT INTO [text] (FID, FText) VALUES (2, '装备展示');
INSERT INTO [text] (FID, FText) VALUES (3, '相关下载');
INSERT INTO [text] (FID, FText) VALUES (4, '汇款方式');
