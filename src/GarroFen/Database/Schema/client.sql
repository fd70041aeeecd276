-- GarroFen client database schema (MariaDB 10.11 / MySQL 8).
--
-- Runs against the currently selected database; it creates no database and has no USE:
--     mysql -u root garrofen < client.sql
-- It can be run again: CREATE TABLE IF NOT EXISTS, CREATE OR REPLACE VIEW, INSERT IGNORE.
--
-- Table and column names are the ones the data layer writes, letter for letter: the table names
-- set in src/GarroFen/Database/DB_*.cs and the member names of the _DDLDB.TableFields_* enums,
-- from which DB__BaseV2 builds every select/insert/update/delete. Identifier case matters on a
-- server with lower_case_table_names=0 (Linux).
--
-- Ids (the Guid question)
--   * The code makes every Id with Guid.NewGuid() and binds it as DbType.Guid. MySql.Data 8.0.31,
--     with the connection-string defaults the program uses (OldGuids=false), sends a DbType.Guid
--     value as its 36-character text, lower case with hyphens ('xxxxxxxx-xxxx-...'), and reads
--     any CHAR(36) column back as System.Guid (a VARCHAR(36) column comes back as string).
--   * Every reader turns an id into a Guid through its text (new Guid(row[..].ToString()),
--     Guid.Parse(..ToString())) or compares its text (row[..].ToString() == guid.ToString()), and
--     the hand-written SQL compares ids as quoted text (PersonId = "<guid>"). System.Guid's
--     ToString() is that same lower-case text, so both CHAR(36) and VARCHAR(36) satisfy them; no
--     reader casts (Guid)row[..] or (string)row[..].
--   * So ids are CHAR(36) (read back as Guid), except where the code needs the value to stay
--     text in the DataTable:
--       - Product.ProductTypeId, Product.VatCodeId: frmProductListViewer.getAndShowProducts
--         overwrites these DataTable cells with the type name and the VAT text ("21%"); a
--         Guid-typed DataColumn refuses a string, so they are VARCHAR(36).
--       - SaleNumber.Id holds the text '0' (DB_SaleNumber.getLastNumber: where Id = "0"), which is
--         no Guid: VARCHAR(36).
--       - MemberCard.NumberGuid is a string property (Guid text printed in the card's QR code,
--         bound as DbType.String, matched as text against the scan): VARCHAR(36).
--
-- Flags (the TINYINT(1) question)
--   MySql.Data reads TINYINT(1) as System.Boolean, whose text is "True"/"False"; a TINYINT of
--   any other display width comes back as a number (SByte), whose text is "1"/"0". Each flag gets
--   the type its readers can take:
--   * TINYINT (display width 4): read with int.Parse(x.ToString()) == 1 or x.ToString() == "0",
--     which "True"/"False" would break:
--       uPerson.IsLongAbsence    (BU_Person.select_where*: int.Parse(...) == 1)
--       MemberCard.IsPrinted     (BU_MemberCard.select_where: int.Parse(...) == 1)
--       Presence.IsSubscriptionValid, Presence.IsInsuranceValid
--                                (BU_Presence: int.Parse(...) == 1 and ToString() == "0";
--                                 frmPresences: ToString() == "0")
--     Convert.ToBoolean on the grid cell (frmMembersDetails, IsLongAbsence) also takes the number.
--   * TINYINT(1): only ever read with Convert.ToBoolean, which takes a bool, and a grid that
--     shows the column then draws a check box:
--       uMemo.IsPopup, Product.IsDefault, Product.IsUnlimitedStock, Product.isArchived,
--       ProductType.IsTemporal, ProductType.IsDefault, Sale.IsSentedToAccounting
--   Writers bind every flag as DbType.Boolean (sent as 1/0); the SQL compares with true/false/1
--   and "is true"; all of that works with both types.
--
-- Other types: dates are bound as DbType.DateTime with a time of day and cast back with
-- (DateTime) -> DATETIME. Counters and orders are read with Convert.ToInt32/ToInt16 and cast
-- with (int) in frmPresences -> INT (signed, so the value is an Int32). Money and percentages
-- are DbType.Decimal -> DECIMAL. Product.MaxQuantityPerSale is bound as DbType.String and the
-- product list writes "" into its DataTable cell -> VARCHAR.
--
-- Nullability: a column that some writer binds DBNull (an empty Guid, a missing date, a null
-- string) is nullable; Ids and the values that writers always bind (ints, bools, decimals, the
-- person's type) are NOT NULL.
--
-- Foreign keys: only where the code relies on error 1451 when deleting a referenced row
-- (frmProductTypeListViewer: ProductType used by a Product; frmProductListViewer: Product used by
-- a SaleProduct or a SaleReturn). Nothing else is constrained.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Reference tables
-- ---------------------------------------------------------------------------------------------

-- sSex: DB_Sex / BU_Sex (read only; MemberEidImportDiffence picks rows by position in
-- `Order` asc: 0 = unspecified, 1 = female, 2 = male).
CREATE TABLE IF NOT EXISTS sSex (
  Id          CHAR(36)     NOT NULL,
  Name        VARCHAR(50)  NULL,
  LanguageId  CHAR(36)     NOT NULL,   -- read with new Guid(...): must hold a Guid
  `Order`     INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uPersonType: DB_PersonType / BU_PersonType (read only, combos ordered by `Order`).
CREATE TABLE IF NOT EXISTS uPersonType (
  Id          CHAR(36)     NOT NULL,
  Name        VARCHAR(100) NULL,
  LanguageId  CHAR(36)     NOT NULL,   -- read with new Guid(...): must hold a Guid
  Description VARCHAR(255) NULL,
  `Order`     INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- sWeekdays: DB_Weekdays / BU_Weekdays (read only, ordered by `Order`; CoursesView).
CREATE TABLE IF NOT EXISTS sWeekdays (
  Id          CHAR(36)     NOT NULL,
  DayName     VARCHAR(30)  NULL,
  `Order`     INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Members
-- ---------------------------------------------------------------------------------------------

-- uAddress: DB_Address / BU_Address.
CREATE TABLE IF NOT EXISTS uAddress (
  Id          CHAR(36)     NOT NULL,
  Street      VARCHAR(255) NULL,
  Number      VARCHAR(20)  NULL,
  Box         VARCHAR(20)  NULL,
  PostalCode  VARCHAR(20)  NULL,
  City        VARCHAR(100) NULL,
  Country     VARCHAR(100) NULL,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- MemberCard: DB_MemberCard / BU_MemberCard (number: digits as text, max(CAST(number as SIGNED))).
CREATE TABLE IF NOT EXISTS MemberCard (
  Id          CHAR(36)     NOT NULL,
  number      VARCHAR(20)  NULL,
  NumberGuid  VARCHAR(36)  NULL,       -- text, see the header
  IsPrinted   TINYINT      NOT NULL DEFAULT 0,   -- int.Parse reader: not TINYINT(1)
  DtPrinted   DATETIME     NULL,
  PRIMARY KEY (Id),
  KEY ix_MemberCard_number (number),
  KEY ix_MemberCard_NumberGuid (NumberGuid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uPerson: DB_Person / BU_Person (members).
CREATE TABLE IF NOT EXISTS uPerson (
  Id                      CHAR(36)     NOT NULL,
  Name                    VARCHAR(100) NULL,
  FamillyName             VARCHAR(100) NULL,
  PersonTypeId            CHAR(36)     NOT NULL,   -- bound as held, never NULL
  BirthDate               DATETIME     NULL,
  SexId                   CHAR(36)     NULL,       -- NULL when Guid.Empty
  Phone                   VARCHAR(50)  NULL,
  Gsm                     VARCHAR(50)  NULL,
  FotoPath                VARCHAR(255) NULL,
  AddressId               CHAR(36)     NULL,       -- NULL when Guid.Empty
  Memo                    TEXT         NULL,
  Email                   VARCHAR(255) NULL,
  NationalNumber          VARCHAR(20)  NULL,
  Nationality             VARCHAR(100) NULL,
  MemberCardId            CHAR(36)     NULL,       -- NULL when Guid.Empty
  IsLongAbsence           TINYINT      NOT NULL DEFAULT 0,   -- int.Parse reader: not TINYINT(1)
  IsLongAbsenceDateStart  DATETIME     NULL,
  PRIMARY KEY (Id),
  KEY ix_uPerson_Name (Name),
  KEY ix_uPerson_MemberCardId (MemberCardId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uPersonContact: DB_PersonContact / BU_PersonContact.
CREATE TABLE IF NOT EXISTS uPersonContact (
  Id            CHAR(36)     NOT NULL,
  Name          VARCHAR(100) NULL,
  FamillyName   VARCHAR(100) NULL,
  Phone         VARCHAR(50)  NULL,
  Email         VARCHAR(255) NULL,
  Relationship  VARCHAR(100) NULL,
  PersonId      CHAR(36)     NULL,
  PRIMARY KEY (Id),
  KEY ix_uPersonContact_PersonId (PersonId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uSubscription: DB_Subscription / BU_Subscription.
CREATE TABLE IF NOT EXISTS uSubscription (
  Id                CHAR(36)  NOT NULL,
  StartDate         DATETIME  NULL,
  EndDate           DATETIME  NULL,
  PersonId          CHAR(36)  NULL,
  CreationDate      DATETIME  NULL,
  NbParticipations  INT       NOT NULL DEFAULT 0,
  PRIMARY KEY (Id),
  KEY ix_uSubscription_Person_End (PersonId, EndDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uInsurance: DB_Insurance / BU_Insurance.
CREATE TABLE IF NOT EXISTS uInsurance (
  Id            CHAR(36)  NOT NULL,
  StartDate     DATETIME  NULL,
  EndDate       DATETIME  NULL,
  PersonId      CHAR(36)  NULL,
  CreationDate  DATETIME  NULL,
  PRIMARY KEY (Id),
  KEY ix_uInsurance_Person_End (PersonId, EndDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CardXAccess: DB_CardXAccess / BU_CardXAccess (place cards).
CREATE TABLE IF NOT EXISTS CardXAccess (
  Id              CHAR(36)  NOT NULL,
  NbAccessUsed    INT       NOT NULL DEFAULT 0,
  NbAccessMax     INT       NOT NULL DEFAULT 0,
  PersonId        CHAR(36)  NULL,
  CreationDate    DATETIME  NULL,
  ExpirationDate  DATETIME  NULL,
  `Order`         INT       NOT NULL DEFAULT 0,
  Memo            TEXT      NULL,
  PRIMARY KEY (Id),
  KEY ix_CardXAccess_Person (PersonId, CreationDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- uMemo: DB_Memo / BU_Memo (ImportanceLevel holds the enum name: Not, Medium, High, Critical).
CREATE TABLE IF NOT EXISTS uMemo (
  Id               CHAR(36)     NOT NULL,
  Memo             TEXT         NULL,
  CreationDate     DATETIME     NULL,
  PersonId         CHAR(36)     NULL,
  ImportanceLevel  VARCHAR(20)  NULL,
  IsPopup          TINYINT(1)   NOT NULL DEFAULT 0,   -- Convert.ToBoolean reader, grid check box
  PRIMARY KEY (Id),
  KEY ix_uMemo_Person (PersonId, CreationDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Presence: DB_Presence / BU_Presence (attendance).
CREATE TABLE IF NOT EXISTS Presence (
  Id                     CHAR(36)  NOT NULL,
  PresenceDateTime       DATETIME  NULL,
  PersonId               CHAR(36)  NULL,
  CourseId               CHAR(36)  NULL,
  IsSubscriptionValid    TINYINT   NOT NULL DEFAULT 0,   -- int.Parse / "0" readers
  SubscriptionEndDate    DATETIME  NULL,
  IsInsuranceValid       TINYINT   NOT NULL DEFAULT 0,   -- int.Parse / "0" readers
  InsuranceEndDate       DATETIME  NULL,
  Memo                   TEXT      NULL,
  NbParticipationsMax    INT       NOT NULL DEFAULT 0,
  NbParticipationsCount  INT       NOT NULL DEFAULT 0,
  PresenceValidator      INT       NOT NULL DEFAULT 0,
  PRIMARY KEY (Id),
  KEY ix_Presence_Person_Dt (PersonId, PresenceDateTime),
  KEY ix_Presence_Dt (PresenceDateTime)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Courses and ranks
-- ---------------------------------------------------------------------------------------------

-- Course: DB_Course / BU_Course (course titles).
CREATE TABLE IF NOT EXISTS Course (
  Id     CHAR(36)     NOT NULL,
  Title  VARCHAR(150) NULL,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- lCourseWeekdays: DB_LCourseWeekdays / BU_LCourseWeekdays (timetable slots).
CREATE TABLE IF NOT EXISTS lCourseWeekdays (
  Id          CHAR(36)  NOT NULL,
  CourseId    CHAR(36)  NULL,
  WeekdaysId  CHAR(36)  NULL,
  StartHoure  DATETIME  NULL,
  EndHoure    DATETIME  NULL,
  PRIMARY KEY (Id),
  KEY ix_lCourseWeekdays_Course (CourseId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- lPersonCourse: DB_LPersonCourse / BU_LPersonCourse (course enrolments).
CREATE TABLE IF NOT EXISTS lPersonCourse (
  Id        CHAR(36)  NOT NULL,
  CourseId  CHAR(36)  NULL,
  PersonId  CHAR(36)  NULL,
  PRIMARY KEY (Id),
  KEY ix_lPersonCourse_Person (PersonId),
  KEY ix_lPersonCourse_Course (CourseId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Rank: DB_Rank / BU_Rank (RANK is a keyword: the code writes `Rank`).
CREATE TABLE IF NOT EXISTS `Rank` (
  Id       CHAR(36)     NOT NULL,
  Name     VARCHAR(100) NULL,
  `Order`  INT          NOT NULL DEFAULT 0,
  Memo     TEXT         NULL,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- lPersonRank: DB_LPersonRank / BU_LPersonRank (ranks held; current = max ObtainedDate).
CREATE TABLE IF NOT EXISTS lPersonRank (
  Id            CHAR(36)  NOT NULL,
  PersonId      CHAR(36)  NULL,
  RankId        CHAR(36)  NULL,
  Memo          TEXT      NULL,
  CreationDate  DATETIME  NOT NULL,   -- bound from a non-nullable DateTime
  ObtainedDate  DATETIME  NOT NULL,   -- bound from a non-nullable DateTime
  PRIMARY KEY (Id),
  KEY ix_lPersonRank_Person (PersonId, ObtainedDate),
  KEY ix_lPersonRank_Rank (RankId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Shop
-- ---------------------------------------------------------------------------------------------

-- VatCode: DB_VatCode / BU_VatCode.
CREATE TABLE IF NOT EXISTS VatCode (
  Id         CHAR(36)      NOT NULL,
  Name       VARCHAR(50)   NULL,
  `Percent`  DECIMAL(5,2)  NOT NULL DEFAULT 0,
  `Order`    INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ProductType: DB_ProductType / BU_ProductType (`Order` 0-based, re-packed by the list screen).
CREATE TABLE IF NOT EXISTS ProductType (
  Id          CHAR(36)      NOT NULL,
  Name        VARCHAR(100)  NULL,
  `Order`     INT           NOT NULL DEFAULT 0,
  IsTemporal  TINYINT(1)    NOT NULL DEFAULT 0,   -- Convert.ToBoolean readers
  IsDefault   TINYINT(1)    NOT NULL DEFAULT 0,   -- Convert.ToBoolean readers
  Memo        TEXT          NULL,                 -- empty memo is written as NULL
  CreatedAt   DATETIME      NULL,                 -- DateTime.MinValue is written as NULL
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ProductDuration: DB_ProductDuration / BU_ProductDuration (DurationUnit: Day/Week/Month/Year).
CREATE TABLE IF NOT EXISTS ProductDuration (
  Id             CHAR(36)     NOT NULL,
  Name           VARCHAR(100) NULL,
  DurationValue  INT          NOT NULL DEFAULT 0,
  DurationUnit   VARCHAR(20)  NULL,
  `Order`        INT          NOT NULL DEFAULT 0,
  CreatedAt      DATETIME     NULL,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Product: DB_Product / BU_Product. Deleting a ProductType or ProductDuration still used here fails with 1451.
CREATE TABLE IF NOT EXISTS Product (
  Id                  CHAR(36)       NOT NULL,
  Name                VARCHAR(150)   NULL,
  ProductTypeId       VARCHAR(36)    NULL,   -- text: the list screen writes the type name here
  VatCodeId           VARCHAR(36)    NULL,   -- text: the list screen writes "21%" here
  PriceExcludVat      DECIMAL(10,2)  NOT NULL DEFAULT 0,
  IsDefault           TINYINT(1)     NOT NULL DEFAULT 0,
  Memo                TEXT           NULL,
  Quantity            INT            NOT NULL DEFAULT 0,
  MaxQuantityPerSale  VARCHAR(10)    NULL,   -- DbType.String; "0" = no limit, shown as ""
  IsUnlimitedStock    TINYINT(1)     NOT NULL DEFAULT 0,
  CreatedAt           DATETIME       NULL,
  isArchived          TINYINT(1)     NOT NULL DEFAULT 0,
  ProductDurationId   CHAR(36)       NULL,
  PRIMARY KEY (Id),
  KEY ix_Product_ProductTypeId (ProductTypeId),
  CONSTRAINT fk_Product_ProductType FOREIGN KEY (ProductTypeId) REFERENCES ProductType (Id),
  CONSTRAINT fk_Product_ProductDuration FOREIGN KEY (ProductDurationId) REFERENCES ProductDuration (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SaleStatus: DB_SaleStatus / BU_SaleStatus (new sales default to e210e2b9-...-000000000000).
CREATE TABLE IF NOT EXISTS SaleStatus (
  Id           CHAR(36)     NOT NULL,
  Name         VARCHAR(50)  NULL,
  `Order`      INT          NOT NULL DEFAULT 0,
  sLanguageId  CHAR(36)     NULL,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SaleNumber: DB_SaleNumber / BU_SaleNumber (one counter row whose Id is the text '0').
CREATE TABLE IF NOT EXISTS SaleNumber (
  Id          VARCHAR(36)  NOT NULL,
  LastNumber  INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Sale: DB_Sale / BU_Sale.
CREATE TABLE IF NOT EXISTS Sale (
  Id                    CHAR(36)       NOT NULL,
  Number                VARCHAR(30)    NULL,
  TotalAmount           DECIMAL(10,2)  NOT NULL DEFAULT 0,
  CreatedAt             DATETIME       NULL,
  IsSentedToAccounting  TINYINT(1)     NOT NULL DEFAULT 0,
  DtSentedToAccounting  DATETIME       NULL,
  ModifiedAt            DATETIME       NULL,
  SaleStatusId          CHAR(36)       NULL,
  PersonId              CHAR(36)       NULL,
  Memo                  TEXT           NULL,
  PRIMARY KEY (Id),
  KEY ix_Sale_Person (PersonId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SaleProduct: DB_SaleProduct / BU_SaleProduct (sale lines). Deleting a sold Product fails with 1451.
CREATE TABLE IF NOT EXISTS SaleProduct (
  Id                 CHAR(36)       NOT NULL,
  Quantity           INT            NOT NULL DEFAULT 0,
  SellingPrice       DECIMAL(10,2)  NOT NULL DEFAULT 0,
  SellingVatPercent  DECIMAL(5,2)   NOT NULL DEFAULT 0,
  CreatedAt          DATETIME       NULL,
  ModifiedAt         DATETIME       NULL,
  Memo               TEXT           NULL,
  ProductId          CHAR(36)       NULL,
  SaleId             CHAR(36)       NULL,
  InsuranceId        CHAR(36)       NULL,
  SubscriptionId     CHAR(36)       NULL,
  PRIMARY KEY (Id),
  KEY ix_SaleProduct_Sale (SaleId),
  KEY ix_SaleProduct_Product (ProductId),
  CONSTRAINT fk_SaleProduct_Product FOREIGN KEY (ProductId) REFERENCES Product (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SaleReturn: DB_SaleReturn / BU_SaleReturn. Deleting a returned Product fails with 1451.
CREATE TABLE IF NOT EXISTS SaleReturn (
  Id            CHAR(36)       NOT NULL,
  Quantity      INT            NOT NULL DEFAULT 0,
  RefundAmount  DECIMAL(10,2)  NOT NULL DEFAULT 0,
  CreatedAt     DATETIME       NULL,
  ModifiedAt    DATETIME       NULL,
  SaleId        CHAR(36)       NULL,
  Reason        VARCHAR(255)   NULL,
  Memo          TEXT           NULL,
  ProductId     CHAR(36)       NULL,
  PRIMARY KEY (Id),
  KEY ix_SaleReturn_Sale (SaleId),
  KEY ix_SaleReturn_Product (ProductId),
  CONSTRAINT fk_SaleReturn_Product FOREIGN KEY (ProductId) REFERENCES Product (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Views (read through DB__BaseV2's generic select: column names = the _DDLDB enum members).
-- SQL SECURITY INVOKER: the view works for whichever user reads it, whoever loaded this script.
-- ---------------------------------------------------------------------------------------------

-- CoursesView: DB_CoursesView / BU_CoursesView (timetable: one row per course slot).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW CoursesView
  (DayName, Title, StartHoure, EndHoure, CouredId, sWeekdayId, lCourseWeekDayId, `Order`) AS
  SELECT w.DayName, c.Title, cw.StartHoure, cw.EndHoure, c.Id, w.Id, cw.Id, w.`Order`
  FROM lCourseWeekdays cw
  JOIN Course c ON c.Id = cw.CourseId
  JOIN sWeekdays w ON w.Id = cw.WeekdaysId;

-- PersonCourseView: DB_PersonCourseView (member screen, courses grid).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PersonCourseView
  (lPersonCourseId, PersonId, CourseId, Title) AS
  SELECT lpc.Id, lpc.PersonId, lpc.CourseId, c.Title
  FROM lPersonCourse lpc
  JOIN Course c ON c.Id = lpc.CourseId;

-- PersonRankView: DB_PersonRankView (member screen, ranks grid).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PersonRankView
  (lPersonRankId, PersonId, RankId, Name, ObtainedDate, lPersonRankMemo) AS
  SELECT lpr.Id, lpr.PersonId, lpr.RankId, r.Name, lpr.ObtainedDate, lpr.Memo
  FROM lPersonRank lpr
  JOIN `Rank` r ON r.Id = lpr.RankId;

-- ---------------------------------------------------------------------------------------------
-- Rows the code expects to find. Ids are fixed here (the code fixes only the default sale
-- status); LanguageId f7000000-0000-4000-8000-000000000001 stands for French (there is no
-- language table in the code, only the Guid that readers parse).
-- ---------------------------------------------------------------------------------------------

-- sSex: position in `Order` asc is what MemberEidImportDiffence uses (eID: F -> 1, M -> 2, other -> 0).
INSERT IGNORE INTO sSex (Id, Name, LanguageId, `Order`) VALUES
  ('5e000000-0000-4000-8000-000000000000', 'Non précisé', 'f7000000-0000-4000-8000-000000000001', 0),
  ('5e000000-0000-4000-8000-000000000001', 'Femme',       'f7000000-0000-4000-8000-000000000001', 1),
  ('5e000000-0000-4000-8000-000000000002', 'Homme',       'f7000000-0000-4000-8000-000000000001', 2);

-- uPersonType: every member needs one (uPerson.PersonTypeId).
INSERT IGNORE INTO uPersonType (Id, Name, LanguageId, Description, `Order`) VALUES
  ('7e000000-0000-4000-8000-000000000000', 'Membre',   'f7000000-0000-4000-8000-000000000001', 'Membre du club', 0),
  ('7e000000-0000-4000-8000-000000000001', 'Moniteur', 'f7000000-0000-4000-8000-000000000001', 'Moniteur / entraîneur', 1),
  ('7e000000-0000-4000-8000-000000000002', 'Comité',   'f7000000-0000-4000-8000-000000000001', 'Membre du comité', 2);

-- sWeekdays: Monday first, as WEEKDAY()/week(..., 3) in DB_Presence count weeks.
INSERT IGNORE INTO sWeekdays (Id, DayName, `Order`) VALUES
  ('da000000-0000-4000-8000-000000000001', 'Lundi',    1),
  ('da000000-0000-4000-8000-000000000002', 'Mardi',    2),
  ('da000000-0000-4000-8000-000000000003', 'Mercredi', 3),
  ('da000000-0000-4000-8000-000000000004', 'Jeudi',    4),
  ('da000000-0000-4000-8000-000000000005', 'Vendredi', 5),
  ('da000000-0000-4000-8000-000000000006', 'Samedi',   6),
  ('da000000-0000-4000-8000-000000000007', 'Dimanche', 7);

-- SaleStatus: BU_Sale's constructor sets SaleStatusId = e210e2b9-d68a-43bc-b921-000000000000.
INSERT IGNORE INTO SaleStatus (Id, Name, `Order`, sLanguageId) VALUES
  ('e210e2b9-d68a-43bc-b921-000000000000', 'En cours', 0, 'f7000000-0000-4000-8000-000000000001'),
  ('e210e2b9-d68a-43bc-b921-000000000001', 'Payée',    1, 'f7000000-0000-4000-8000-000000000001'),
  ('e210e2b9-d68a-43bc-b921-000000000002', 'Annulée',  2, 'f7000000-0000-4000-8000-000000000001');

-- SaleNumber: DB_SaleNumber.getLastNumber reads the row whose Id is "0".
INSERT IGNORE INTO SaleNumber (Id, LastNumber) VALUES ('0', 0);
