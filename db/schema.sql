-- FennoNo schema: accounts, the group > item > field tree, telex messages, and the seed data.
-- The answer tables qDATA_<field> are made by the program (Main.InsertAnswerTable); the seed
-- field's table is made here in the same form.

CREATE TABLE IF NOT EXISTS qSYSTEM_users (
  Id varchar(36) NOT NULL,
  Name varchar(100) NOT NULL,
  NickName varchar(100) NOT NULL DEFAULT '',
  Email varchar(200) NOT NULL DEFAULT '',
  Comment text,
  Password varchar(32) NOT NULL,
  MagicWord varchar(100) NOT NULL DEFAULT '',
  PrivateKeySystem varchar(32) NOT NULL DEFAULT '',
  PrivateIVSystem varchar(16) NOT NULL DEFAULT '',
  AvatarImage longblob,
  PRIMARY KEY (Id),
  UNIQUE KEY (Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

CREATE TABLE IF NOT EXISTS qSYSTEM_group (
  IdGroup varchar(36) NOT NULL,
  ownerGroup varchar(100) NOT NULL,
  pathName varchar(500) NOT NULL,
  PRIMARY KEY (IdGroup)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

CREATE TABLE IF NOT EXISTS qSYSTEM_item (
  IdItem varchar(36) NOT NULL,
  IdGroup varchar(36) NOT NULL,
  ownerItem varchar(100) NOT NULL,
  pathItem varchar(500) NOT NULL,
  PRIMARY KEY (IdItem)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

CREATE TABLE IF NOT EXISTS qSYSTEM_field (
  IdField varchar(36) NOT NULL,
  IdItem varchar(36) NOT NULL,
  ownerField varchar(100) NOT NULL,
  pathField varchar(500) NOT NULL,
  nameDB varchar(200) NOT NULL,
  PRIMARY KEY (IdField)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

CREATE TABLE IF NOT EXISTS qSYSTEM_msgTelex (
  IdTelexMsg varchar(36) NOT NULL,
  OwnerName varchar(100) NOT NULL,
  ToName varchar(100) NOT NULL,
  Message text NOT NULL,
  MsgDate datetime NOT NULL,
  OwnerAvatarImage longblob,
  PRIMARY KEY (IdTelexMsg)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- Seed accounts; the passwords are in the README, stored as their MD5 hash.
INSERT INTO qSYSTEM_users (Id, Name, NickName, Email, Comment, Password, MagicWord, PrivateKeySystem, PrivateIVSystem) VALUES
  ('11111111-1111-1111-1111-111111111111', 'admin', 'Admin', 'admin@localhost', 'Administrator', '08a76a2ec5240c9e3786d7f2ee7d78ec', 'admin magic', 'AdminPrivateKey0123456789abcdefg', 'AdminPrivateIV01'),
  ('22222222-2222-2222-2222-222222222222', 'demo', 'Demo', 'demo@localhost', 'Demo account', 'fe01ce2a7fbac8fafaed7c982a04e229', 'demo magic', 'DemoPrivateKey0123456789abcdefgh', 'DemoPrivateIV012'),
  ('33333333-3333-3333-3333-333333333333', 'maria', 'Maria', 'maria@localhost', 'Ordinary user', '813f48648f0e4444f0c5fc4b3da2603c', 'maria magic', 'MariaPrivateKey0123456789abcdefg', 'MariaPrivateIV01');

-- The ordinary user's small tree: |Home > |Documents > |Papers.
INSERT INTO qSYSTEM_group (IdGroup, ownerGroup, pathName) VALUES ('a1111111-0000-0000-0000-000000000001', 'maria', '|Home');
INSERT INTO qSYSTEM_item (IdItem, IdGroup, ownerItem, pathItem) VALUES ('b1111111-0000-0000-0000-000000000001', 'a1111111-0000-0000-0000-000000000001', 'maria', '|Documents');
INSERT INTO qSYSTEM_field (IdField, IdItem, ownerField, pathField, nameDB) VALUES ('c1111111-0000-0000-0000-000000000001', 'b1111111-0000-0000-0000-000000000001', 'maria', '|Papers', 'qDATA_Papers');

CREATE TABLE IF NOT EXISTS `qDATA_Papers` (`IdAnswer` varchar(36) NOT NULL,`QuestionToAnswerDB` text,`Question` text,`AnswerDescription` text,`AnswerData` longblob,`AnswerFileName` text,  `AnswerFileMime` text,`AnswerFileSize` bigint(20) DEFAULT NULL,`AnswerFileDate` datetime DEFAULT NULL,`AnswerMotivationRestriction` text,`AnswerEncrypted` int(11) DEFAULT NULL,`AnswerStatus` int(11) DEFAULT NULL,`AnswerOwner` text,`AnswerDelete` int(11) DEFAULT NULL,PRIMARY KEY (`IdAnswer`)) ENGINE=InnoDB DEFAULT CHARSET=utf8;
