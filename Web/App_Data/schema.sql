-- The company site's database (SQLite standing in for the Access file): the tables and columns
-- that ELTEFEN.DAL's SQL names, and the rows the code needs to start with.
CREATE TABLE admin (id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT NOT NULL, userpass TEXT NOT NULL);
CREATE TABLE title (id INTEGER PRIMARY KEY, title TEXT DEFAULT '', KeyWords TEXT DEFAULT '', Description TEXT DEFAULT '');
CREATE TABLE foot (fid INTEGER PRIMARY KEY, foottext TEXT DEFAULT '');
CREATE TABLE ArticleType (tid INTEGER PRIMARY KEY AUTOINCREMENT, tName TEXT NOT NULL);
CREATE TABLE articles (aid INTEGER PRIMARY KEY AUTOINCREMENT, aType INTEGER NOT NULL, aTitle TEXT DEFAULT '', aPublisher TEXT DEFAULT '',
    aContent TEXT DEFAULT '', aAddDate TEXT DEFAULT '', aDaodu TEXT DEFAULT '');
CREATE TABLE DownType (dtid INTEGER PRIMARY KEY AUTOINCREMENT, dtName TEXT NOT NULL);
CREATE TABLE Downs (did INTEGER PRIMARY KEY AUTOINCREMENT, dname TEXT DEFAULT '', daddtime DATETIME, downurl TEXT DEFAULT '',
    dcontent TEXT DEFAULT '', dsystem TEXT DEFAULT '', dhit INTEGER DEFAULT 0, dfilesize TEXT DEFAULT '', dtype INTEGER NOT NULL);
CREATE TABLE producttype (ptid INTEGER PRIMARY KEY AUTOINCREMENT, ptName TEXT NOT NULL);
CREATE TABLE products (pid INTEGER PRIMARY KEY AUTOINCREMENT, pName TEXT DEFAULT '', pType INTEGER NOT NULL, pDateTime DATETIME,
    pContent TEXT DEFAULT '', pPrice DOUBLE DEFAULT 0, pImage TEXT DEFAULT '');
CREATE TABLE Affiche (afid INTEGER PRIMARY KEY AUTOINCREMENT, afTitle TEXT DEFAULT '', afurl TEXT DEFAULT '');
CREATE TABLE friend (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT DEFAULT '', url TEXT DEFAULT '', image TEXT DEFAULT '');
CREATE TABLE Success (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT DEFAULT '', url TEXT DEFAULT '');

-- admin / admin: the password as AdminDAL.AdminMd5("admin") stores it
INSERT INTO admin (id, username, userpass) VALUES (1, 'admin', '21232F297A57A5A743894AE4A801FC3');
INSERT INTO title (id, title, KeyWords, Description) VALUES (1, '易特芬科技', '网站建设,软件开发', '易特芬科技有限公司');
INSERT INTO foot (fid, foottext) VALUES (1, '版权所有 易特芬科技');
INSERT INTO foot (fid, foottext) VALUES (2, '在线客服 QQ');
-- Article lists type 3, News lists type 4
INSERT INTO ArticleType (tid, tName) VALUES (3, '技术文章');
INSERT INTO ArticleType (tid, tName) VALUES (4, '新闻动态');
