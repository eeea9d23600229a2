-- 车队管理系统的数据库：Data\Truck.mdb（SQLite 文件，沿用原来的文件名和位置）。
-- 生成：sqlite3 Truck.mdb < Truck.sql（数据层项目生成时自动执行）。
-- 约定：文本列不区分大小写（COLLATE NOCASE，与 Jet 相同）；日期存为文本 'yyyy-MM-dd HH:mm:ss'；
-- 布尔存为 0/1；图片列存一个字节 x'00' 表示“无图片”；每张表的主键为（编号, CompanyId），Companys 为（CompanyId）。
-- 数据层按声明类型给 DataTable 的列定类型：DATETIME、BOOLEAN、BLOB、DECIMAL、DOUBLE、INT（Int32）、TEXT。

-- 1. 表（45）

-- 1.1 简单代码表（19）：编号、机构、名称、备注、操作员、操作时间
CREATE TABLE BusinessLines (
	BusinessLineId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, BusinessLineName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (BusinessLineId, CompanyId));
CREATE TABLE Colors (
	ColorId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, ColorName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (ColorId, CompanyId));
CREATE TABLE CostTypes (
	CostTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CostTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CostTypeId, CompanyId));
CREATE TABLE Countrys (
	CountryId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CountryName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CountryId, CompanyId));
CREATE TABLE DriverAccidentDutys (
	DriverAccidentDutyId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverAccidentDutyName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverAccidentDutyId, CompanyId));
CREATE TABLE DriverAccidents (
	DriverAccidentId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverAccidentName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverAccidentId, CompanyId));
CREATE TABLE DriverCardTypes (
	DriverCardTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverCardTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverCardTypeId, CompanyId));
CREATE TABLE InsuranceCompanys (
	InsuranceCompanyId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, InsuranceCompanyName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (InsuranceCompanyId, CompanyId));
CREATE TABLE Insurances (
	InsuranceId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, InsuranceName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (InsuranceId, CompanyId));
CREATE TABLE Nations (
	NationId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, NationName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (NationId, CompanyId));
CREATE TABLE Schools (
	SchoolId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, SchoolName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (SchoolId, CompanyId));
CREATE TABLE SubjectTypes (
	SubjectTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, SubjectTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (SubjectTypeId, CompanyId));
CREATE TABLE TechnicalTypes (
	TechnicalTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TechnicalTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TechnicalTypeId, CompanyId));
CREATE TABLE TruckCheckTypes (
	TruckCheckTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckCheckTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckCheckTypeId, CompanyId));
CREATE TABLE TruckMarks (
	TruckMarkId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckMarkName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckMarkId, CompanyId));
CREATE TABLE TruckStatuses (
	TruckStatusId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckStatusName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckStatusId, CompanyId));
CREATE TABLE TruckTeams (
	TruckTeamId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckTeamName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckTeamId, CompanyId));
CREATE TABLE TruckTypes (
	TruckTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckTypeId, CompanyId));
CREATE TABLE TruckUseTypes (
	TruckUseTypeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckUseTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckUseTypeId, CompanyId));

-- 1.2 带第四列的代码表（11）
CREATE TABLE Areas (
	AreaId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, AreaName TEXT COLLATE NOCASE, AreaParentId TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (AreaId, CompanyId));
CREATE TABLE Citys (
	CityId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CityName TEXT COLLATE NOCASE, ProvinceName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CityId, CompanyId));
CREATE TABLE CostConditions (
	CostConditionId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CostConditionName TEXT COLLATE NOCASE, CostConditionGrade TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CostConditionId, CompanyId));
CREATE TABLE Costs (
	CostId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CostName TEXT COLLATE NOCASE, CostTypeId TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CostId, CompanyId));
CREATE TABLE Credits (
	CreditId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, CreditName TEXT COLLATE NOCASE, CreditGrade TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (CreditId, CompanyId));
CREATE TABLE Departments (
	DepartmentId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DepartmentName TEXT COLLATE NOCASE, DepartmentParentId TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DepartmentId, CompanyId));
CREATE TABLE Diplomas (
	DiplomaId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DiplomaName TEXT COLLATE NOCASE, DiplomaGrade TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DiplomaId, CompanyId));
CREATE TABLE Positions (
	PositionId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, PositionName TEXT COLLATE NOCASE, PositionParentId TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (PositionId, CompanyId));
CREATE TABLE Provinces (
	ProvinceId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, ProvinceName TEXT COLLATE NOCASE, CountryName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (ProvinceId, CompanyId));
CREATE TABLE Subjects (
	SubjectId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, SubjectName TEXT COLLATE NOCASE, SubjectTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (SubjectId, CompanyId));
CREATE TABLE Technicals (
	TechnicalId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TechnicalName TEXT COLLATE NOCASE, TechnicalTypeName TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TechnicalId, CompanyId));

-- 1.3 其他表（15）
CREATE TABLE Companys (
	CompanyId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY, CountryName TEXT COLLATE NOCASE, ProvinceName TEXT COLLATE NOCASE,
	CityName TEXT COLLATE NOCASE, CompanyName TEXT COLLATE NOCASE, CompanyShortName TEXT COLLATE NOCASE,
	CompanyLinkman TEXT COLLATE NOCASE, CompanyLinkmanPhone TEXT COLLATE NOCASE, CompanyMan TEXT COLLATE NOCASE,
	CompanyPhone TEXT COLLATE NOCASE, CompanyFax TEXT COLLATE NOCASE, CompanyEmail TEXT COLLATE NOCASE,
	CompanyWebSite TEXT COLLATE NOCASE, CompanyAddress TEXT COLLATE NOCASE, CompanyBank TEXT COLLATE NOCASE,
	CompanyBankAccounts TEXT COLLATE NOCASE, CompanyTaxAccounts TEXT COLLATE NOCASE, CompanyTaxPercent DOUBLE,
	CompanyRegistCount TEXT COLLATE NOCASE, CompanyReportHeader TEXT COLLATE NOCASE, CompanyStartDate DATETIME,
	CompanyEndDate DATETIME, CompanyStatus TEXT COLLATE NOCASE, CompanyInitial TEXT COLLATE NOCASE,
	CompanyBusinessLicence TEXT COLLATE NOCASE, CompanyStartDate1 DATETIME, CompanyStartDates INT,
	CompanyShow BOOLEAN NOT NULL DEFAULT 0, CompanyIsTip BOOLEAN NOT NULL DEFAULT 0, CompanyMark TEXT COLLATE NOCASE,
	CompanyBackup TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME);
CREATE TABLE DriverAccidentItems (
	DriverAccidentItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverId TEXT COLLATE NOCASE,
	DriverAccidentItemDate DATETIME, DriverAccidentName TEXT COLLATE NOCASE, DriverAccidentDutyName TEXT COLLATE NOCASE,
	DriverAccidentItemCase TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverAccidentItemId, CompanyId));
CREATE TABLE DriverCheckItems (
	DriverCheckItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverId TEXT COLLATE NOCASE,
	DriverCheckItemDate DATETIME, DriverCheckItemCase TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverCheckItemId, CompanyId));
CREATE TABLE Drivers (
	DriverId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, DriverCardTypeName TEXT COLLATE NOCASE,
	DiplomaName TEXT COLLATE NOCASE, BusinessLineName TEXT COLLATE NOCASE, CostConditionName TEXT COLLATE NOCASE,
	CreditName TEXT COLLATE NOCASE, CountryName TEXT COLLATE NOCASE, ProvinceName TEXT COLLATE NOCASE,
	CityName TEXT COLLATE NOCASE, DriverName TEXT COLLATE NOCASE, DriverSex TEXT COLLATE NOCASE,
	DriverCard TEXT COLLATE NOCASE, DriverIdentity TEXT COLLATE NOCASE, DriverBirthday DATETIME,
	DriverZipCode TEXT COLLATE NOCASE, DriverPhone TEXT COLLATE NOCASE, DriverHandset TEXT COLLATE NOCASE,
	DriverEmail TEXT COLLATE NOCASE, DriverAddress TEXT COLLATE NOCASE, DriverStartDate DATETIME,
	DriverTruckCard TEXT COLLATE NOCASE, DriverImage BLOB NOT NULL DEFAULT x'00',
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (DriverId, CompanyId));
CREATE TABLE Employees (
	EmployeeId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, RoleId TEXT COLLATE NOCASE,
	PositionId TEXT COLLATE NOCASE, DepartmentId TEXT COLLATE NOCASE, DiplomaName TEXT COLLATE NOCASE,
	TechnicalName TEXT COLLATE NOCASE, SubjectName TEXT COLLATE NOCASE, SchoolName TEXT COLLATE NOCASE,
	CountryName TEXT COLLATE NOCASE, ProvinceName TEXT COLLATE NOCASE, CityName TEXT COLLATE NOCASE,
	EmployeeName TEXT COLLATE NOCASE, EmployeePassword TEXT COLLATE NOCASE, EmployeeSex TEXT COLLATE NOCASE,
	EmployeeNation TEXT COLLATE NOCASE, EmployeeIdentity TEXT COLLATE NOCASE, EmployeeBirthday DATETIME,
	EmployeeWorkingDate DATETIME, EmployeeStartDate DATETIME, EmployeeZipCode TEXT COLLATE NOCASE,
	EmployeePhone TEXT COLLATE NOCASE, EmployeeHandset TEXT COLLATE NOCASE, EmployeeEmail TEXT COLLATE NOCASE,
	EmployeeWebSite TEXT COLLATE NOCASE, EmployeeAddress TEXT COLLATE NOCASE, EmployeePolitical TEXT COLLATE NOCASE,
	EmployeeImage BLOB NOT NULL DEFAULT x'00', EmployeeBackground TEXT COLLATE NOCASE, EmployeeMark TEXT COLLATE NOCASE,
	EmployeeIsMarry BOOLEAN NOT NULL DEFAULT 0, EmployeeIsCaptain BOOLEAN NOT NULL DEFAULT 0,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (EmployeeId, CompanyId));
CREATE TABLE GasItems (
	GasItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	GasStationName TEXT COLLATE NOCASE, GasItemDate DATETIME, GasItemTime DATETIME, GasItemLastDistance DOUBLE,
	GasItemDistance DOUBLE, GasItemDrive DOUBLE, GasItemNumber DOUBLE, GasItemUse DOUBLE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (GasItemId, CompanyId));
CREATE TABLE GasStations (
	GasStationId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, GasStationName TEXT COLLATE NOCASE,
	GasStationLinkman TEXT COLLATE NOCASE, GasStationLinkmanPhone TEXT COLLATE NOCASE,
	GasStationLinkmanHandset TEXT COLLATE NOCASE, GasStationAddress TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (GasStationId, CompanyId));
-- 权限列 Power01..Power60 位于第 3..62 列（按序号读写，与主窗口 60 个菜单项一一对应）。
CREATE TABLE Roles (
	RoleId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, RoleName TEXT COLLATE NOCASE,
	Power01 BOOLEAN NOT NULL DEFAULT 0, Power02 BOOLEAN NOT NULL DEFAULT 0, Power03 BOOLEAN NOT NULL DEFAULT 0, Power04 BOOLEAN NOT NULL DEFAULT 0,
	Power05 BOOLEAN NOT NULL DEFAULT 0, Power06 BOOLEAN NOT NULL DEFAULT 0, Power07 BOOLEAN NOT NULL DEFAULT 0, Power08 BOOLEAN NOT NULL DEFAULT 0,
	Power09 BOOLEAN NOT NULL DEFAULT 0, Power10 BOOLEAN NOT NULL DEFAULT 0, Power11 BOOLEAN NOT NULL DEFAULT 0, Power12 BOOLEAN NOT NULL DEFAULT 0,
	Power13 BOOLEAN NOT NULL DEFAULT 0, Power14 BOOLEAN NOT NULL DEFAULT 0, Power15 BOOLEAN NOT NULL DEFAULT 0, Power16 BOOLEAN NOT NULL DEFAULT 0,
	Power17 BOOLEAN NOT NULL DEFAULT 0, Power18 BOOLEAN NOT NULL DEFAULT 0, Power19 BOOLEAN NOT NULL DEFAULT 0, Power20 BOOLEAN NOT NULL DEFAULT 0,
	Power21 BOOLEAN NOT NULL DEFAULT 0, Power22 BOOLEAN NOT NULL DEFAULT 0, Power23 BOOLEAN NOT NULL DEFAULT 0, Power24 BOOLEAN NOT NULL DEFAULT 0,
	Power25 BOOLEAN NOT NULL DEFAULT 0, Power26 BOOLEAN NOT NULL DEFAULT 0, Power27 BOOLEAN NOT NULL DEFAULT 0, Power28 BOOLEAN NOT NULL DEFAULT 0,
	Power29 BOOLEAN NOT NULL DEFAULT 0, Power30 BOOLEAN NOT NULL DEFAULT 0, Power31 BOOLEAN NOT NULL DEFAULT 0, Power32 BOOLEAN NOT NULL DEFAULT 0,
	Power33 BOOLEAN NOT NULL DEFAULT 0, Power34 BOOLEAN NOT NULL DEFAULT 0, Power35 BOOLEAN NOT NULL DEFAULT 0, Power36 BOOLEAN NOT NULL DEFAULT 0,
	Power37 BOOLEAN NOT NULL DEFAULT 0, Power38 BOOLEAN NOT NULL DEFAULT 0, Power39 BOOLEAN NOT NULL DEFAULT 0, Power40 BOOLEAN NOT NULL DEFAULT 0,
	Power41 BOOLEAN NOT NULL DEFAULT 0, Power42 BOOLEAN NOT NULL DEFAULT 0, Power43 BOOLEAN NOT NULL DEFAULT 0, Power44 BOOLEAN NOT NULL DEFAULT 0,
	Power45 BOOLEAN NOT NULL DEFAULT 0, Power46 BOOLEAN NOT NULL DEFAULT 0, Power47 BOOLEAN NOT NULL DEFAULT 0, Power48 BOOLEAN NOT NULL DEFAULT 0,
	Power49 BOOLEAN NOT NULL DEFAULT 0, Power50 BOOLEAN NOT NULL DEFAULT 0, Power51 BOOLEAN NOT NULL DEFAULT 0, Power52 BOOLEAN NOT NULL DEFAULT 0,
	Power53 BOOLEAN NOT NULL DEFAULT 0, Power54 BOOLEAN NOT NULL DEFAULT 0, Power55 BOOLEAN NOT NULL DEFAULT 0, Power56 BOOLEAN NOT NULL DEFAULT 0,
	Power57 BOOLEAN NOT NULL DEFAULT 0, Power58 BOOLEAN NOT NULL DEFAULT 0, Power59 BOOLEAN NOT NULL DEFAULT 0, Power60 BOOLEAN NOT NULL DEFAULT 0,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (RoleId, CompanyId));
CREATE TABLE TruckCheckItems (
	TruckCheckItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	TruckCheckItemDate DATETIME, TruckCheckTypeName TEXT COLLATE NOCASE, TruckCheckItemDateNext DATETIME,
	TruckCheckItemCase TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckCheckItemId, CompanyId));
CREATE TABLE TruckCostItems (
	TruckCostItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	CostId TEXT COLLATE NOCASE, TruckCostItemDate DATETIME, TruckCostItemSum DECIMAL(18,2),
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckCostItemId, CompanyId));
CREATE TABLE TruckInsuranceItems (
	TruckInsuranceItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	TruckInsuranceItemDate DATETIME, InsuranceCompanyName TEXT COLLATE NOCASE, InsuranceName TEXT COLLATE NOCASE,
	TruckInsuranceItemDateNext DATETIME, TruckInsuranceItemCase TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckInsuranceItemId, CompanyId));
CREATE TABLE TruckRepairItems (
	TruckRepairItemId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	TruckRepairName TEXT COLLATE NOCASE, TruckRepairItemDate DATETIME, TruckRepairItemTime DATETIME,
	TruckRepairItemDistance DOUBLE, TruckRepairItemCase TEXT COLLATE NOCASE,
	TruckRepairItemIsRegular BOOLEAN NOT NULL DEFAULT 0, TruckRepairItemIsOk BOOLEAN NOT NULL DEFAULT 0,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckRepairItemId, CompanyId));
CREATE TABLE TruckRepairs (
	TruckRepairId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckRepairName TEXT COLLATE NOCASE,
	TruckRepairLinkman TEXT COLLATE NOCASE, TruckRepairLinkmanPhone TEXT COLLATE NOCASE,
	TruckRepairLinkmanHandset TEXT COLLATE NOCASE, TruckRepairAddress TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckRepairId, CompanyId));
CREATE TABLE TruckUses (
	TruckUseId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckId TEXT COLLATE NOCASE,
	DriverId TEXT COLLATE NOCASE, DepartmentId TEXT COLLATE NOCASE, TruckUseTypeName TEXT COLLATE NOCASE,
	TruckUseDate DATETIME, TruckUseTime DATETIME, TruckUseName TEXT COLLATE NOCASE, TruckUseDistance DOUBLE,
	TruckUseDestination TEXT COLLATE NOCASE, TruckUseCase TEXT COLLATE NOCASE,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckUseId, CompanyId));
CREATE TABLE Trucks (
	TruckId TEXT COLLATE NOCASE NOT NULL, CompanyId TEXT COLLATE NOCASE NOT NULL, TruckTeamName TEXT COLLATE NOCASE,
	TruckTypeName TEXT COLLATE NOCASE, TruckMarkName TEXT COLLATE NOCASE, TruckStatusName TEXT COLLATE NOCASE,
	ColorName TEXT COLLATE NOCASE, TruckBuyDate DATETIME, TruckBuyCompany TEXT COLLATE NOCASE,
	TruckBuyPrice DECIMAL(18,2), TruckInitialNumber DOUBLE, TruckOilUse DOUBLE, TruckEnginName TEXT COLLATE NOCASE,
	TruckFrameName TEXT COLLATE NOCASE, TruckWeight DOUBLE, TruckGas DOUBLE, TruckSeatNumber INT,
	TruckMasterName TEXT COLLATE NOCASE, TruckMasterPhone TEXT COLLATE NOCASE, TruckMasterHandset TEXT COLLATE NOCASE,
	TruckMasterIdentity TEXT COLLATE NOCASE, TruckMasterAddress TEXT COLLATE NOCASE,
	TruckMasterZipCode TEXT COLLATE NOCASE, TruckMasterEmail TEXT COLLATE NOCASE, TruckMasterBirthday DATETIME,
	TruckMasterImage BLOB NOT NULL DEFAULT x'00', TruckImage1 BLOB NOT NULL DEFAULT x'00',
	TruckImage2 BLOB NOT NULL DEFAULT x'00', TruckImage3 BLOB NOT NULL DEFAULT x'00',
	TruckStatus BOOLEAN NOT NULL DEFAULT 0,
	Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
	PRIMARY KEY (TruckId, CompanyId));

-- 2. 视图（4）：各自只带一个 CompanyId 列

CREATE VIEW view_Employees_Companys AS
SELECT e.*, c.CompanyName, c.CompanyReportHeader, c.CompanyStartDate1, c.CompanyStartDates, c.CompanyShow, c.CompanyIsTip
FROM Employees e INNER JOIN Companys c ON c.CompanyId = e.CompanyId;

CREATE VIEW view_Employees_Positions_Departments_Roles AS
SELECT e.*, p.PositionName, d.DepartmentName, r.RoleName
FROM Employees e
LEFT JOIN Positions p ON p.PositionId = e.PositionId AND p.CompanyId = e.CompanyId
LEFT JOIN Departments d ON d.DepartmentId = e.DepartmentId AND d.CompanyId = e.CompanyId
LEFT JOIN Roles r ON r.RoleId = e.RoleId AND r.CompanyId = e.CompanyId;

CREATE VIEW view_TruckCostItems_Costs AS
SELECT t.*, c.CostName
FROM TruckCostItems t LEFT JOIN Costs c ON c.CostId = t.CostId AND c.CompanyId = t.CompanyId;

CREATE VIEW view_TruckUses_Drivers_Departments AS
SELECT u.*, dr.DriverName, de.DepartmentName
FROM TruckUses u
LEFT JOIN Drivers dr ON dr.DriverId = u.DriverId AND dr.CompanyId = u.CompanyId
LEFT JOIN Departments de ON de.DepartmentId = u.DepartmentId AND de.CompanyId = u.CompanyId;

-- 3. 保存的查询（65）：数据层以存储过程方式调用（CommandType.StoredProcedure），
-- 按名称在此表中取出 SQL 执行；参数按代码加入的顺序绑定到 ?1、?2 ……（与 Jet 相同，按位置）。

CREATE TABLE SavedQueries (Name TEXT COLLATE NOCASE NOT NULL PRIMARY KEY, Sql TEXT NOT NULL);
INSERT INTO SavedQueries (Name, Sql) VALUES
('sp_Colors_Delete', 'DELETE FROM Colors WHERE ColorId = ?1 AND CompanyId = ?2'),
('sp_Colors_Insert', 'INSERT INTO Colors (ColorId, CompanyId, ColorName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_Colors_Select', 'SELECT * FROM Colors WHERE ColorId = ?1 AND CompanyId = ?2'),
('sp_Colors_Update', 'UPDATE Colors SET ColorName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE ColorId = ?1 AND CompanyId = ?2'),
('sp_Companys_UpdateCompanyIsTip', 'UPDATE Companys SET CompanyIsTip = ?1 WHERE CompanyId = ?2'),
('sp_Companys_UpdateStartDate1', 'UPDATE Companys SET CompanyStartDate1 = ?1, Operator = ?3, OperationTime = ?4 WHERE CompanyId = ?2'),
('sp_DriverAccidentDutys_Delete', 'DELETE FROM DriverAccidentDutys WHERE DriverAccidentDutyId = ?1 AND CompanyId = ?2'),
('sp_DriverAccidentDutys_Insert', 'INSERT INTO DriverAccidentDutys (DriverAccidentDutyId, CompanyId, DriverAccidentDutyName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_DriverAccidentDutys_Select', 'SELECT * FROM DriverAccidentDutys WHERE DriverAccidentDutyId = ?1 AND CompanyId = ?2'),
('sp_DriverAccidentDutys_Update', 'UPDATE DriverAccidentDutys SET DriverAccidentDutyName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE DriverAccidentDutyId = ?1 AND CompanyId = ?2'),
('sp_DriverAccidents_Delete', 'DELETE FROM DriverAccidents WHERE DriverAccidentId = ?1 AND CompanyId = ?2'),
('sp_DriverAccidents_Insert', 'INSERT INTO DriverAccidents (DriverAccidentId, CompanyId, DriverAccidentName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_DriverAccidents_Select', 'SELECT * FROM DriverAccidents WHERE DriverAccidentId = ?1 AND CompanyId = ?2'),
('sp_DriverAccidents_Update', 'UPDATE DriverAccidents SET DriverAccidentName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE DriverAccidentId = ?1 AND CompanyId = ?2'),
('sp_Employees_GetEmployeeByIdPassword', 'SELECT * FROM Employees WHERE CompanyId = ?1 AND EmployeeId = ?2 AND EmployeePassword = ?3'),
('sp_Employees_UpdateEmployeeBackGroundImage', 'UPDATE Employees SET EmployeeBackground = ?3 WHERE EmployeeId = ?1 AND CompanyId = ?2'),
('sp_Employees_UpdateEmployeePassword', 'UPDATE Employees SET EmployeePassword = ?3, Operator = ?4, OperationTime = ?5 WHERE CompanyId = ?1 AND EmployeeId = ?2'),
('sp_GasItems_DeleteAll', 'DELETE FROM GasItems WHERE CompanyId = ?1'),
('sp_GasStations_Delete', 'DELETE FROM GasStations WHERE GasStationId = ?1 AND CompanyId = ?2'),
('sp_GasStations_Insert', 'INSERT INTO GasStations (GasStationId, CompanyId, GasStationName, GasStationLinkman, GasStationLinkmanPhone, GasStationLinkmanHandset, GasStationAddress, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9, ?10)'),
('sp_GasStations_Select', 'SELECT * FROM GasStations WHERE GasStationId = ?1 AND CompanyId = ?2'),
('sp_GasStations_Update', 'UPDATE GasStations SET GasStationName = ?3, GasStationLinkman = ?4, GasStationLinkmanPhone = ?5, GasStationLinkmanHandset = ?6, GasStationAddress = ?7, Remark = ?8, Operator = ?9, OperationTime = ?10 WHERE GasStationId = ?1 AND CompanyId = ?2'),
('sp_InsuranceCompanys_Delete', 'DELETE FROM InsuranceCompanys WHERE InsuranceCompanyId = ?1 AND CompanyId = ?2'),
('sp_InsuranceCompanys_Insert', 'INSERT INTO InsuranceCompanys (InsuranceCompanyId, CompanyId, InsuranceCompanyName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_InsuranceCompanys_Select', 'SELECT * FROM InsuranceCompanys WHERE InsuranceCompanyId = ?1 AND CompanyId = ?2'),
('sp_InsuranceCompanys_Update', 'UPDATE InsuranceCompanys SET InsuranceCompanyName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE InsuranceCompanyId = ?1 AND CompanyId = ?2'),
('sp_Insurances_Delete', 'DELETE FROM Insurances WHERE InsuranceId = ?1 AND CompanyId = ?2'),
('sp_Insurances_Insert', 'INSERT INTO Insurances (InsuranceId, CompanyId, InsuranceName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_Insurances_Select', 'SELECT * FROM Insurances WHERE InsuranceId = ?1 AND CompanyId = ?2'),
('sp_Insurances_Update', 'UPDATE Insurances SET InsuranceName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE InsuranceId = ?1 AND CompanyId = ?2'),
('sp_Nations_Delete', 'DELETE FROM Nations WHERE NationId = ?1 AND CompanyId = ?2'),
('sp_Nations_Insert', 'INSERT INTO Nations (NationId, CompanyId, NationName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_Nations_Select', 'SELECT * FROM Nations WHERE NationId = ?1 AND CompanyId = ?2'),
('sp_Nations_Update', 'UPDATE Nations SET NationName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE NationId = ?1 AND CompanyId = ?2'),
('sp_TruckCheckTypes_Delete', 'DELETE FROM TruckCheckTypes WHERE TruckCheckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckCheckTypes_Insert', 'INSERT INTO TruckCheckTypes (TruckCheckTypeId, CompanyId, TruckCheckTypeName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckCheckTypes_Select', 'SELECT * FROM TruckCheckTypes WHERE TruckCheckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckCheckTypes_Update', 'UPDATE TruckCheckTypes SET TruckCheckTypeName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckCheckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckCostItems_DeleteAll', 'DELETE FROM TruckCostItems WHERE CompanyId = ?1'),
('sp_TruckMarks_Delete', 'DELETE FROM TruckMarks WHERE TruckMarkId = ?1 AND CompanyId = ?2'),
('sp_TruckMarks_Insert', 'INSERT INTO TruckMarks (TruckMarkId, CompanyId, TruckMarkName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckMarks_Select', 'SELECT * FROM TruckMarks WHERE TruckMarkId = ?1 AND CompanyId = ?2'),
('sp_TruckMarks_Update', 'UPDATE TruckMarks SET TruckMarkName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckMarkId = ?1 AND CompanyId = ?2'),
('sp_TruckRepairItems_DeleteAll', 'DELETE FROM TruckRepairItems WHERE CompanyId = ?1'),
('sp_TruckRepairs_Delete', 'DELETE FROM TruckRepairs WHERE TruckRepairId = ?1 AND CompanyId = ?2'),
('sp_TruckRepairs_Insert', 'INSERT INTO TruckRepairs (TruckRepairId, CompanyId, TruckRepairName, TruckRepairLinkman, TruckRepairLinkmanPhone, TruckRepairLinkmanHandset, TruckRepairAddress, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9, ?10)'),
('sp_TruckRepairs_Select', 'SELECT * FROM TruckRepairs WHERE TruckRepairId = ?1 AND CompanyId = ?2'),
('sp_TruckRepairs_Update', 'UPDATE TruckRepairs SET TruckRepairName = ?3, TruckRepairLinkman = ?4, TruckRepairLinkmanPhone = ?5, TruckRepairLinkmanHandset = ?6, TruckRepairAddress = ?7, Remark = ?8, Operator = ?9, OperationTime = ?10 WHERE TruckRepairId = ?1 AND CompanyId = ?2'),
('sp_TruckStatuses_Delete', 'DELETE FROM TruckStatuses WHERE TruckStatusId = ?1 AND CompanyId = ?2'),
('sp_TruckStatuses_Insert', 'INSERT INTO TruckStatuses (TruckStatusId, CompanyId, TruckStatusName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckStatuses_Select', 'SELECT * FROM TruckStatuses WHERE TruckStatusId = ?1 AND CompanyId = ?2'),
('sp_TruckStatuses_Update', 'UPDATE TruckStatuses SET TruckStatusName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckStatusId = ?1 AND CompanyId = ?2'),
('sp_TruckTeams_Delete', 'DELETE FROM TruckTeams WHERE TruckTeamId = ?1 AND CompanyId = ?2'),
('sp_TruckTeams_Insert', 'INSERT INTO TruckTeams (TruckTeamId, CompanyId, TruckTeamName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckTeams_Select', 'SELECT * FROM TruckTeams WHERE TruckTeamId = ?1 AND CompanyId = ?2'),
('sp_TruckTeams_Update', 'UPDATE TruckTeams SET TruckTeamName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckTeamId = ?1 AND CompanyId = ?2'),
('sp_TruckTypes_Delete', 'DELETE FROM TruckTypes WHERE TruckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckTypes_Insert', 'INSERT INTO TruckTypes (TruckTypeId, CompanyId, TruckTypeName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckTypes_Select', 'SELECT * FROM TruckTypes WHERE TruckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckTypes_Update', 'UPDATE TruckTypes SET TruckTypeName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckUseTypes_Delete', 'DELETE FROM TruckUseTypes WHERE TruckUseTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckUseTypes_Insert', 'INSERT INTO TruckUseTypes (TruckUseTypeId, CompanyId, TruckUseTypeName, Remark, Operator, OperationTime) VALUES (?1, ?2, ?3, ?4, ?5, ?6)'),
('sp_TruckUseTypes_Select', 'SELECT * FROM TruckUseTypes WHERE TruckUseTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckUseTypes_Update', 'UPDATE TruckUseTypes SET TruckUseTypeName = ?3, Remark = ?4, Operator = ?5, OperationTime = ?6 WHERE TruckUseTypeId = ?1 AND CompanyId = ?2'),
('sp_TruckUses_DeleteAll', 'DELETE FROM TruckUses WHERE CompanyId = ?1');

-- 4. 最小的初始数据：机构 0001，角色 R001（全部权限），部门 01、职位 01（上级 -1），
-- 操作员 admin，密码 123456，按 Assist.GetHashPassword 存为 MD5 的大写十六进制。

INSERT INTO Companys VALUES ('0001', '', '', '', '本公司', '本公司', '', '', '', '', '', '', '', '', '', '', '', 0,
	'', '本公司', '2024-01-01 00:00:00', '2099-12-31 00:00:00', '', '', '', '2024-01-01 00:00:00', 0, 0, 0, '', '',
	'', 'admin', '2024-01-01 00:00:00');
INSERT INTO Roles VALUES ('R001', '0001', '系统管理员',
	1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
	1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
	'', 'admin', '2024-01-01 00:00:00');
INSERT INTO Departments VALUES ('01', '0001', '本公司', '-1', '', 'admin', '2024-01-01 00:00:00');
INSERT INTO Positions VALUES ('01', '0001', '管理员', '-1', '', 'admin', '2024-01-01 00:00:00');
INSERT INTO Employees VALUES ('admin', '0001', 'R001', '01', '01', '', '', '', '', '', '', '',
	'系统管理员', 'E10ADC3949BA59ABBE56E057F20F883E', '', '', '', '2024-01-01 00:00:00', '2024-01-01 00:00:00',
	'2024-01-01 00:00:00', '', '', '', '', '', '', '', x'00', '', '', 0, 0,
	'', 'admin', '2024-01-01 00:00:00');
