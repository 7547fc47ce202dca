-- The program's database (MariaDB, run with lower_case_table_names=1).
-- One base table for each thing; the other names the code uses are views over it.

-- products
CREATE TABLE chanpin (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ChanPinName VARCHAR(255) NOT NULL DEFAULT '',
  AttrIds VARCHAR(64) NOT NULL DEFAULT '',
  UserColumnId VARCHAR(64) NOT NULL DEFAULT '',
  defaultAttrIds VARCHAR(64) AS (AttrIds) VIRTUAL,
  defaultUserColumnIds VARCHAR(64) AS (UserColumnId) VIRTUAL,
  State INT NOT NULL DEFAULT 0,
  sendstate INT NOT NULL DEFAULT 1,
  BiaotiCount INT NOT NULL DEFAULT 0,
  NeiRongCount INT NOT NULL DEFAULT 0,
  TuPianCount INT NOT NULL DEFAULT 0,
  BaiHuaoCount INT NOT NULL DEFAULT 0,
  AddTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE VIEW tl_chanpin AS SELECT Id AS 通栏产品ID, ChanPinName AS tl_title, AttrIds AS attr_id, UserColumnId AS tl_typeid FROM chanpin;

-- titles; 状态 holds a SendState (0 NoSend, 1 Sending, 2 IsSend)
CREATE TABLE 通栏产品链接表 (
  通栏产品链接ID INT AUTO_INCREMENT PRIMARY KEY,
  通栏产品ID INT NOT NULL DEFAULT 0,
  标题 VARCHAR(255) NOT NULL DEFAULT '',
  标题内容 VARCHAR(255) NOT NULL DEFAULT '',
  作者 VARCHAR(255) NOT NULL DEFAULT '',
  文章链接 VARCHAR(255) NOT NULL DEFAULT '',
  文章网站 VARCHAR(255) NOT NULL DEFAULT '',
  状态 INT NOT NULL DEFAULT 0,
  FromSource INT NOT NULL DEFAULT 0,
  Id INT AS (通栏产品链接ID) VIRTUAL,
  BiaoTiStr VARCHAR(255) AS (标题) VIRTUAL,
  Param1 VARCHAR(255) AS (作者) VIRTUAL,
  Param2 VARCHAR(255) AS (文章链接) VIRTUAL,
  Param3 VARCHAR(255) AS (文章网站) VIRTUAL
);
-- sendstate is 0 for a sent title
CREATE VIEW qianxiang AS SELECT 通栏产品链接ID AS Id, 通栏产品ID AS chanpinid, IF(状态=2, 0, 1) AS sendstate FROM 通栏产品链接表;
CREATE VIEW ChanPin_BiaoTi AS SELECT 通栏产品链接ID AS Id, 通栏产品ID AS ChanPinId FROM 通栏产品链接表;

-- texts (ChanPin_NeiRong is this table's own name too, under lower_case_table_names=1)
CREATE TABLE chanpin_neirong (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  通栏产品ID INT NOT NULL DEFAULT 0,
  Neirong MEDIUMTEXT,
  LastTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ChanPinId INT AS (通栏产品ID) VIRTUAL
);
CREATE VIEW neirong AS SELECT Id, Neirong AS content, 通栏产品ID AS chanPinId, LastTime FROM chanpin_neirong;
CREATE VIEW pcontent AS SELECT Id AS id, Neirong AS `key`, 通栏产品ID AS chanPinId FROM chanpin_neirong;

-- pictures
CREATE TABLE tupian (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  imgUrl VARCHAR(1000) NOT NULL DEFAULT '',
  chanPinId INT NOT NULL DEFAULT 0
);
CREATE VIEW 链接图片表 AS SELECT Id, chanPinId AS 通栏产品ID, imgUrl FROM tupian;
CREATE VIEW ChanPin_TuPian AS SELECT Id, chanPinId AS ChanPinId FROM tupian;

-- a product's counts follow its titles, texts and pictures; BaiHuaoCount is what it still has to send
CREATE PROCEDURE ChanPinTongJi(cp INT)
  UPDATE chanpin SET
    BiaotiCount = (SELECT COUNT(*) FROM 通栏产品链接表 WHERE 通栏产品ID = cp),
    BaiHuaoCount = (SELECT COUNT(*) FROM 通栏产品链接表 WHERE 通栏产品ID = cp AND 状态 <> 2),
    NeiRongCount = (SELECT COUNT(*) FROM chanpin_neirong WHERE 通栏产品ID = cp),
    TuPianCount = (SELECT COUNT(*) FROM tupian WHERE chanPinId = cp)
  WHERE Id = cp;
CREATE TRIGGER biaoti_ai AFTER INSERT ON 通栏产品链接表 FOR EACH ROW CALL ChanPinTongJi(NEW.通栏产品ID);
CREATE TRIGGER biaoti_au AFTER UPDATE ON 通栏产品链接表 FOR EACH ROW CALL ChanPinTongJi(NEW.通栏产品ID);
CREATE TRIGGER biaoti_ad AFTER DELETE ON 通栏产品链接表 FOR EACH ROW CALL ChanPinTongJi(OLD.通栏产品ID);
CREATE TRIGGER neirong_ai AFTER INSERT ON chanpin_neirong FOR EACH ROW CALL ChanPinTongJi(NEW.通栏产品ID);
CREATE TRIGGER neirong_au AFTER UPDATE ON chanpin_neirong FOR EACH ROW CALL ChanPinTongJi(NEW.通栏产品ID);
CREATE TRIGGER neirong_ad AFTER DELETE ON chanpin_neirong FOR EACH ROW CALL ChanPinTongJi(OLD.通栏产品ID);
CREATE TRIGGER tupian_ai AFTER INSERT ON tupian FOR EACH ROW CALL ChanPinTongJi(NEW.chanPinId);
CREATE TRIGGER tupian_ad AFTER DELETE ON tupian FOR EACH ROW CALL ChanPinTongJi(OLD.chanPinId);

-- the text without its links
CREATE FUNCTION TrimHref(s MEDIUMTEXT) RETURNS MEDIUMTEXT DETERMINISTIC
  RETURN REGEXP_REPLACE(s, '(?i)</?a(\\s[^>]*)?>', '');

CREATE TABLE log (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  BiaoTiName VARCHAR(255) NOT NULL DEFAULT '',
  LogContent TEXT,
  LogDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  NeiRongId VARCHAR(64) NOT NULL DEFAULT ''
);

CREATE TABLE sys_config (
  Id INT PRIMARY KEY,
  BiaotiLen INT NOT NULL DEFAULT 100,
  NeiRongLen INT NOT NULL DEFAULT 60,
  ImgMax INT NOT NULL DEFAULT 30,
  GroupId VARCHAR(64) NOT NULL DEFAULT '',
  ShowNotifyNum INT NOT NULL DEFAULT 0,
  DateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  TodayCount INT NOT NULL DEFAULT 0,
  CycNum INT NOT NULL DEFAULT 0,
  ShowNotify TINYINT(1) NOT NULL DEFAULT 1,
  CycType VARCHAR(64) NOT NULL DEFAULT '00:00:00',
  ExitWithTime TINYINT(1) NOT NULL DEFAULT 0
);
INSERT INTO sys_config (Id) VALUES (1);

-- the content site's session: a row a cookie
CREATE TABLE sys_info (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL DEFAULT '',
  value VARCHAR(4000) NOT NULL DEFAULT '',
  domain VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE RndCiYu (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  CiYuName VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE tbl_RndJuZi (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  QuestionC TEXT
);

CREATE TABLE WenZiTiHuan (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  OldWenZi VARCHAR(255) NOT NULL DEFAULT '',
  NewWenZi VARCHAR(255) NOT NULL DEFAULT '',
  Status VARCHAR(16) NOT NULL DEFAULT '1'
);

CREATE TABLE t_url_repair (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ProductID INT NOT NULL DEFAULT 0
);
