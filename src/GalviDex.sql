-- The database of the GalviDex library for MariaDB, which stands in for SQL Server: the tables
-- and columns that the entities map (their [DBTable]/[DBField*] attributes) and that the given
-- SQL reads, and the rows the entities need. Loaded by stubs/mariadb.sh into a server running
-- with lower_case_table_names=1 and sql_mode MSSQL.

CREATE TABLE DBVersion (Version VARCHAR(20) NOT NULL);

CREATE TABLE Sites (Nr INT NOT NULL PRIMARY KEY, Name VARCHAR(255));

CREATE TABLE RCStates (ID SMALLINT NOT NULL PRIMARY KEY, Name VARCHAR(50) NOT NULL);

CREATE TABLE Parts (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, Nr INT,
  MaskNr SMALLINT, Design VARCHAR(255), Sort VARCHAR(255), DMC FLOAT, CLength FLOAT, CRadius FLOAT,
  CWidth FLOAT, Descript VARCHAR(255), Teeth SMALLINT, NonMetric TINYINT(1) NOT NULL DEFAULT 0,
  ZMin FLOAT, MID VARCHAR(255), Adapt VARCHAR(255), UID VARCHAR(255), UNr INT,
  Cutter TINYINT(1) NOT NULL DEFAULT 0, UMDate DATETIME, USign VARCHAR(255), OwnerNr SMALLINT,
  MeasurePoint TINYINT(1) NOT NULL DEFAULT 0, SpinArc FLOAT, SpinDir SMALLINT DEFAULT 1, NeckDia FLOAT,
  UseLength FLOAT, InfoLink1 VARCHAR(255), InfoLink2 VARCHAR(255), InfoLink3 VARCHAR(255),
  WearPart TINYINT(1) NOT NULL DEFAULT 0, PackageSize SMALLINT DEFAULT 1, IsUnique TINYINT(1) NOT NULL DEFAULT 0,
  YInfluence FLOAT, ArcInfluenceX SMALLINT, ArcInfluenceZ SMALLINT, MasksSubNr SMALLINT,
  InfoLink VARCHAR(255), UClass INT, GroupID INT, PartPicID INT,
  OPrice DOUBLE, U1 VARCHAR(255), U2 VARCHAR(255), U3 VARCHAR(255), U4 VARCHAR(255), KeyWord VARCHAR(255),
  AddOn TINYINT(1) NOT NULL DEFAULT 0, NameGiving TINYINT(1) NOT NULL DEFAULT 0, Adapter TINYINT(1) NOT NULL DEFAULT 0,
  Clutch TINYINT(1) NOT NULL DEFAULT 0, AdjDM FLOAT, DMChange FLOAT, DMMin FLOAT, CMainArc FLOAT, CFreeArc FLOAT,
  CArc FLOAT, DMNose FLOAT, CenterCut TINYINT(1) NOT NULL DEFAULT 0, Sense SMALLINT, Length FLOAT,
  ZInfluence FLOAT, XInfluence FLOAT, ArcInfluence FLOAT, DMConflict FLOAT, ZConflict FLOAT, ZNose FLOAT,
  Weight FLOAT, MatchSize1 FLOAT, ISONorm VARCHAR(255));

CREATE TABLE SiteParts (
  SiteNr INT NOT NULL, PartID INT NOT NULL, OrderMin SMALLINT, OrderMax SMALLINT, OrderQuant SMALLINT,
  Stock SMALLINT, Available SMALLINT, Place VARCHAR(255), Price DOUBLE, DDuration VARCHAR(50),
  Preferred TINYINT(1) NOT NULL DEFAULT 0, PSUsed TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (SiteNr, PartID));

CREATE TABLE RCParts (ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, PartID INT NOT NULL, Revision INT NOT NULL, ChangeToState SMALLINT);

CREATE TABLE Tools (
  Nr INT NOT NULL PRIMARY KEY, MaskNr SMALLINT, Design VARCHAR(255), Sort VARCHAR(255), DMC FLOAT,
  CLength FLOAT, CRadius FLOAT, CWidth FLOAT, Descript VARCHAR(255), Teeth SMALLINT,
  NonMetric TINYINT(1) NOT NULL DEFAULT 0, Size FLOAT,
  ID VARCHAR(50), Machine VARCHAR(255), Sense SMALLINT, Coolent TINYINT(1) NOT NULL DEFAULT 0,
  UserModel TINYINT(1) NOT NULL DEFAULT 0, CArc FLOAT, La FLOAT, Da FLOAT, v2 FLOAT, p FLOAT, Dp FLOAT,
  Length FLOAT, SumArcInfluence FLOAT, ToolShiftX FLOAT, ToolShiftY FLOAT, ToolShiftZ FLOAT);

-- The style of a tool in a CAM system (CAMID): which of the system's tool classes exports it.
CREATE TABLE CAMStyles (ToolNr INT NOT NULL, CAMID INT NOT NULL, StyleId VARCHAR(10), PRIMARY KEY (ToolNr, CAMID));

CREATE TABLE RCTools (ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ToolNr INT NOT NULL, Revision INT NOT NULL, ChangeToState SMALLINT);

CREATE TABLE ToolParts (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ToolNr INT NOT NULL, PartID INT NOT NULL, Pos SMALLINT,
  Nbr SMALLINT, AdjDMVal FLOAT, AdjZVal FLOAT, AdjArcVal FLOAT, AdjXVal FLOAT);

CREATE TABLE PartPics (
  Nr INT, ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, PicDraft1 LONGBLOB, PicDraft2 LONGBLOB, PartShape LONGBLOB,
  Ref1Z FLOAT, Ref1X FLOAT, Size1Z FLOAT, Size1X FLOAT, Ref2Z FLOAT, Ref2X FLOAT, Size2Z FLOAT, Size2X FLOAT);

CREATE TABLE CutData (Nr INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ToolNr INT, PartID INT);

CREATE TABLE CutData10 (Nr INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ToolNr INT, PartID INT);

-- Database version 10: parts use the cutting data of table CutData10.
INSERT INTO DBVersion (Version) VALUES ('10.0');
INSERT INTO Sites (Nr, Name) VALUES (1, 'Main site');
INSERT INTO RCStates (ID, Name) VALUES (1, 'Edit'), (2, 'Released');

-- Users, roles and rights of the roles administration. A user's PHash is the hash of its number
-- and password (AppUser.CreatePasswordHash); the links of a deleted user or role go with it.
CREATE TABLE AppUsers (AppUserId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255) NOT NULL UNIQUE, PHash VARCHAR(64));

CREATE TABLE AppUserRoles (UserRoleId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserRole VARCHAR(255) NOT NULL UNIQUE);

CREATE TABLE AppUserRoleLinks (
  AppUserId INT NOT NULL, UserRoleId INT NOT NULL, PRIMARY KEY (AppUserId, UserRoleId),
  FOREIGN KEY (AppUserId) REFERENCES AppUsers (AppUserId) ON DELETE CASCADE,
  FOREIGN KEY (UserRoleId) REFERENCES AppUserRoles (UserRoleId) ON DELETE CASCADE);

-- A right's Name is the name of its property in the role-rights model.
CREATE TABLE AppRights (AppRightId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255) NOT NULL UNIQUE);

CREATE TABLE AppUserRoleRights (
  UserRoleId INT NOT NULL, AppRightId INT NOT NULL, PRIMARY KEY (UserRoleId, AppRightId),
  FOREIGN KEY (UserRoleId) REFERENCES AppUserRoles (UserRoleId) ON DELETE CASCADE,
  FOREIGN KEY (AppRightId) REFERENCES AppRights (AppRightId) ON DELETE CASCADE);

-- The role Admins and its user Admin (empty password), which the screens refuse to delete.
INSERT INTO AppUserRoles (UserRoleId, UserRole) VALUES (1, 'Admins');
INSERT INTO AppUsers (AppUserId, Name, PHash) VALUES (1, 'Admin', '4355a46b19d348dc2f57c046f8ef63d4538ebb936000f3c9ee954a27460dd865');
INSERT INTO AppUserRoleLinks (AppUserId, UserRoleId) VALUES (1, 1);
INSERT INTO AppRights (AppRightId, Name) VALUES (1, 'Administration');
INSERT INTO AppUserRoleRights (UserRoleId, AppRightId) VALUES (1, 1);

-- The revision control settings (RevisionControlSettings): one row, whether parts, tools and tool
-- lists keep revisions, and the mode (TrackModes: 0 none, 1 ISO, 2 FDA).
CREATE TABLE RevisionControlSettings (
  TrackParts TINYINT(1) NOT NULL DEFAULT 0, TrackTools TINYINT(1) NOT NULL DEFAULT 0,
  TrackToolLists TINYINT(1) NOT NULL DEFAULT 0, TrackMode SMALLINT NOT NULL DEFAULT 0);
INSERT INTO RevisionControlSettings (TrackMode) VALUES (0);

-- The expert programs offered in the expert list: expert Nr is WTE<Nr>.exe (.mde, .mdb) in the
-- program folder.
CREATE TABLE Experts (Nr INT NOT NULL PRIMARY KEY);
