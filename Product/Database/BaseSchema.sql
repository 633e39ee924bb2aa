-- The analyzer's database as it stands at version 1.1: the tables, the version row and the rows
-- the program lists from the start (classes, forms, codes, the standard phantom loads).
-- TordeniaDatabase creates \Flash\PowerMaster\PowerMasterDatabase.sdf from this file when the
-- file is absent, and TordeniaDatabaseUpgrader carries it on from 1.1 to the newest version.
-- SQL Server Compact syntax; statements are separated by GO lines.

CREATE TABLE AMR (
    AMR_Key BIGINT NOT NULL,
    Manufacturer NVARCHAR(32),
    Model NVARCHAR(16),
    CatalogNumber NVARCHAR(50),
    Enabled BIT,
    LastModified DATETIME,
    CONSTRAINT PK_AMR PRIMARY KEY (AMR_Key)
)
GO

CREATE TABLE AMRManufacturer (
    Manufacturer NVARCHAR(32) NOT NULL,
    Address1 NVARCHAR(64),
    Address2 NVARCHAR(64),
    City NVARCHAR(50),
    State NVARCHAR(2),
    Zip NVARCHAR(10),
    Contact NVARCHAR(32),
    ContactPhone NVARCHAR(16),
    Country NVARCHAR(6),
    LastModified DATETIME,
    WebSite NTEXT,
    CONSTRAINT PK_AMRManufacturer PRIMARY KEY (Manufacturer)
)
GO

CREATE TABLE BasicTestData (
    BasicTestData_Key BIGINT NOT NULL,
    MasterTestRecord_Key BIGINT NOT NULL,
    MeterTestMaster_Key BIGINT NOT NULL,
    RecordDateTime DATETIME NOT NULL,
    Frequency REAL NOT NULL,
    VDesignator_A NVARCHAR(4),
    VDesignator_B NVARCHAR(4),
    VDesignator_C NVARCHAR(4),
    IDesignator_A NVARCHAR(4),
    IDesignator_B NVARCHAR(4),
    IDesignator_C NVARCHAR(4),
    VRMS_A REAL,
    VRMS_B REAL,
    VRMS_C REAL,
    VRMS_N REAL,
    IRMS_A REAL,
    IRMS_B REAL,
    IRMS_C REAL,
    IRMS_N REAL,
    VPhase_A REAL,
    VPhase_B REAL,
    VPhase_C REAL,
    IPhase_A REAL,
    IPhase_B REAL,
    IPhase_C REAL,
    PF_A REAL,
    PF_B REAL,
    PF_C REAL,
    Watts_A REAL,
    Watts_B REAL,
    Watts_C REAL,
    VA_A REAL,
    VA_B REAL,
    VA_C REAL,
    VAR_A REAL,
    VAR_B REAL,
    VAR_C REAL,
    Q_A REAL,
    Q_B REAL,
    Q_C REAL,
    VTHD_A REAL,
    VTHD_B REAL,
    VTHD_C REAL,
    ITHD_A REAL,
    ITHD_B REAL,
    ITHD_C REAL,
    VSys REAL NOT NULL,
    ISys REAL NOT NULL,
    WattsSys REAL NOT NULL,
    VASys REAL NOT NULL,
    VARSys REAL NOT NULL,
    QSys REAL NOT NULL,
    VMode NVARCHAR(6) NOT NULL,
    IMode NVARCHAR(6) NOT NULL,
    WMode NVARCHAR(6) NOT NULL,
    VAMode NVARCHAR(6) NOT NULL,
    VARMode NVARCHAR(6) NOT NULL,
    VARSysMode NVARCHAR(6) NOT NULL,
    PFMode NVARCHAR(6) NOT NULL,
    DataMode NVARCHAR(6) NOT NULL,
    CONSTRAINT PK_BasicTestData PRIMARY KEY (BasicTestData_Key)
)
GO

CREATE TABLE CT (
    CT_Key BIGINT NOT NULL,
    Manufacturer NVARCHAR(32) NOT NULL,
    Model NVARCHAR(16) NOT NULL,
    CatalogNumber NVARCHAR(50),
    AccuracyClass NVARCHAR(16) NOT NULL,
    BurdenClass REAL NOT NULL,
    NameplateRatio SMALLINT NOT NULL,
    RatingFactor REAL NOT NULL,
    Enabled BIT NOT NULL,
    LastModified DATETIME NOT NULL,
    CONSTRAINT PK_CT PRIMARY KEY (CT_Key)
)
GO

CREATE TABLE CTBurdenClass (
    BurdenClass REAL NOT NULL,
    CONSTRAINT PK_CTBurdenClass PRIMARY KEY (BurdenClass)
)
GO

CREATE TABLE CTManufacturer (
    Manufacturer NVARCHAR(32) NOT NULL,
    Address1 NVARCHAR(64),
    Address2 NVARCHAR(64),
    City NVARCHAR(50),
    State NVARCHAR(2),
    Zip NVARCHAR(10),
    Contact NVARCHAR(32),
    ContactPhone NVARCHAR(16),
    Country NVARCHAR(6),
    LastModified DATETIME,
    WebSite NTEXT,
    CONSTRAINT PK_CTManufacturer PRIMARY KEY (Manufacturer)
)
GO

CREATE TABLE CTPTAccuracyClass (
    AccuracyClass NVARCHAR(16) NOT NULL,
    HighEnd REAL NOT NULL,
    HighEndAccuracy REAL NOT NULL,
    LowEnd REAL NOT NULL,
    LowEndAccuracy REAL NOT NULL,
    CONSTRAINT PK_CTPTAccuracyClass PRIMARY KEY (AccuracyClass)
)
GO

CREATE TABLE CTTestDetail (
    CTTestMaster_Key BIGINT NOT NULL,
    Burden REAL NOT NULL,
    PrimaryAmps REAL NOT NULL,
    SecondaryAmps REAL NOT NULL,
    PhaseShift REAL NOT NULL,
    CONSTRAINT PK_CTTestDetail PRIMARY KEY (CTTestMaster_Key, Burden)
)
GO

CREATE TABLE CTTestMaster (
    CTTestMaster_Key BIGINT NOT NULL,
    MasterTestRecord_Key BIGINT NOT NULL,
    DateTime DATETIME NOT NULL,
    [Phase] NVARCHAR(1) NOT NULL,
    PrimaryProbe NVARCHAR(32) NOT NULL,
    PrimaryProbeSN NVARCHAR(16) NOT NULL,
    SecondaryProbe NVARCHAR(32) NOT NULL,
    SecondaryProbeSN NVARCHAR(16) NOT NULL,
    CTTestMode SMALLINT NOT NULL,
    CONSTRAINT PK_CTTestMaster PRIMARY KEY (CTTestMaster_Key)
)
GO

CREATE TABLE DatabaseVersion (
    Major INT NOT NULL,
    Minor INT NOT NULL
)
GO

CREATE TABLE HarmonicDetail (
    HarmonicDetail_Key BIGINT NOT NULL,
    MasterTestRecord_Key BIGINT NOT NULL,
    DateTime DATETIME NOT NULL,
    FileName NVARCHAR(256) NOT NULL,
    CONSTRAINT PK_HarmonicDetail PRIMARY KEY (HarmonicDetail_Key)
)
GO

CREATE TABLE LoadTypeCodes (
    Code NVARCHAR(10),
    Description NVARCHAR(64) NOT NULL,
    CONSTRAINT PK_LoadTypeCodes PRIMARY KEY (Description),
    CONSTRAINT UQ_LoadTypeCodes_Code UNIQUE (Code)
)
GO

CREATE TABLE MasterTestRecord (
    MasterTestRecord_Key BIGINT NOT NULL,
    SiteID NVARCHAR(32) NOT NULL,
    SiteRevNum SMALLINT NOT NULL,
    TechName1 NVARCHAR(32) NOT NULL,
    TechName2 NVARCHAR(32) NOT NULL,
    Comment NVARCHAR(2000) NOT NULL,
    DataFile NVARCHAR(32),
    AnalyzerSN NVARCHAR(12),
    CalibrationDate DATETIME,
    Created DATETIME NOT NULL,
    LastModified DATETIME NOT NULL,
    CONSTRAINT PK_MasterTestRecord PRIMARY KEY (MasterTestRecord_Key)
)
GO

CREATE TABLE Meter (
    Meter_Key BIGINT NOT NULL,
    Manufacturer NVARCHAR(32) NOT NULL,
    Model NVARCHAR(16) NOT NULL,
    CatalogNumber NVARCHAR(50),
    AccuracyClass REAL NOT NULL,
    [Type] NVARCHAR(16) NOT NULL,
    [Class] SMALLINT NOT NULL,
    TestAmpsHi REAL NOT NULL,
    TestAmpsLo REAL NOT NULL,
    MeterForm NVARCHAR(6) NOT NULL,
    Voltage REAL NOT NULL,
    Frequency REAL NOT NULL,
    DemandPeriod REAL NOT NULL,
    Enabled BIT NOT NULL,
    LastModified DATETIME NOT NULL,
    Kt REAL NOT NULL,
    CONSTRAINT PK_Meter PRIMARY KEY (Meter_Key)
)
GO

CREATE TABLE MeterAccuracyClass (
    AccuracyClass REAL NOT NULL,
    CONSTRAINT PK_MeterAccuracyClass PRIMARY KEY (AccuracyClass)
)
GO

CREATE TABLE MeterCurrentClass (
    CurrentClass SMALLINT NOT NULL,
    CONSTRAINT PK_MeterCurrentClass PRIMARY KEY (CurrentClass)
)
GO

CREATE TABLE MeterForm (
    MeterForm NVARCHAR(6) NOT NULL,
    Elements SMALLINT NOT NULL,
    CurrentCircuits SMALLINT NOT NULL,
    ExternalWires NVARCHAR(4) NOT NULL,
    Description NVARCHAR(64) NOT NULL,
    Diagram NVARCHAR(64) NOT NULL,
    Enabled BIT NOT NULL,
    LastModified DATETIME NOT NULL,
    Comment NVARCHAR(256),
    CONSTRAINT PK_MeterForm PRIMARY KEY (MeterForm)
)
GO

CREATE TABLE MeterManufacturer (
    Manufacturer NVARCHAR(32) NOT NULL,
    Address1 NVARCHAR(64),
    Address2 NVARCHAR(64),
    City NVARCHAR(50),
    State NVARCHAR(2),
    Zip NVARCHAR(10),
    Contact NVARCHAR(32),
    ContactPhone NVARCHAR(16),
    Country NVARCHAR(6),
    LastModified DATETIME,
    WebSite NTEXT,
    CONSTRAINT PK_MeterManufacturer PRIMARY KEY (Manufacturer)
)
GO

CREATE TABLE MeterTestIntervalDetail (
    MeterTestMaster_Key BIGINT NOT NULL,
    [Index] SMALLINT NOT NULL,
    DateTime DATETIME NOT NULL,
    TimeSeconds REAL NOT NULL,
    MeasuredPulses REAL NOT NULL,
    Voltage REAL NOT NULL,
    [Current] REAL NOT NULL,
    W REAL NOT NULL,
    VA REAL NOT NULL,
    VAR REAL NOT NULL,
    PF REAL NOT NULL,
    PercentRegistration REAL NOT NULL,
    CONSTRAINT PK_MeterTestIntervalDetail PRIMARY KEY (MeterTestMaster_Key, [Index])
)
GO

CREATE TABLE MeterTestMaster (
    MasterTestRecord_Key BIGINT NOT NULL,
    MeterTestGroup_Key BIGINT NOT NULL,
    TestIndex SMALLINT NOT NULL,
    MeterTestMaster_Key BIGINT NOT NULL,
    TimeTestBegan DATETIME NOT NULL,
    TimeTestSaved DATETIME NOT NULL,
    PhantomLoadSetup_Key BIGINT NOT NULL,
    EnergyTestMode SMALLINT NOT NULL,
    TestSeconds REAL NOT NULL,
    PulseCount INT NOT NULL,
    Kt REAL NOT NULL,
    ExternalPulseCount INT NOT NULL,
    CONSTRAINT PK_MeterTestMaster PRIMARY KEY (MeterTestMaster_Key)
)
GO

CREATE TABLE PT (
    PT_Key BIGINT NOT NULL,
    Manufacturer NVARCHAR(32) NOT NULL,
    Model NVARCHAR(16) NOT NULL,
    CatalogNumber NVARCHAR(50),
    AccuracyClass NVARCHAR(16) NOT NULL,
    BurdenClass NVARCHAR(16) NOT NULL,
    NameplateRatio REAL NOT NULL,
    RatedVoltage REAL NOT NULL,
    Enabled BIT NOT NULL,
    LastModified DATETIME NOT NULL,
    CONSTRAINT PK_PT PRIMARY KEY (PT_Key)
)
GO

CREATE TABLE PTBurdenClass (
    BurdenClass NVARCHAR(16) NOT NULL,
    CONSTRAINT PK_PTBurdenClass PRIMARY KEY (BurdenClass)
)
GO

CREATE TABLE PTManufacturer (
    Manufacturer NVARCHAR(32) NOT NULL,
    Address1 NVARCHAR(64),
    Address2 NVARCHAR(64),
    City NVARCHAR(50),
    State NVARCHAR(2),
    Zip NVARCHAR(10),
    Contact NVARCHAR(32),
    ContactPhone NVARCHAR(16),
    Country NVARCHAR(6),
    LastModified DATETIME,
    WebSite NTEXT,
    CONSTRAINT PK_PTManufacturer PRIMARY KEY (Manufacturer)
)
GO

CREATE TABLE PTTestDetail (
    PTTestMaster_Key BIGINT NOT NULL,
    Burden REAL NOT NULL,
    PrimaryVoltage REAL NOT NULL,
    SecondaryVoltage REAL NOT NULL,
    PhaseShift REAL NOT NULL,
    CONSTRAINT PK_PTTestDetail PRIMARY KEY (PTTestMaster_Key, Burden)
)
GO

CREATE TABLE PTTestMaster (
    PTTestMaster_Key BIGINT NOT NULL,
    MasterTestRecord_Key BIGINT NOT NULL,
    DateTime DATETIME NOT NULL,
    [Phase] NVARCHAR(1) NOT NULL,
    PrimaryProbe NVARCHAR(32) NOT NULL,
    PrimaryProbeSN NVARCHAR(16) NOT NULL,
    PTTestMode SMALLINT NOT NULL,
    CONSTRAINT PK_PTTestMaster PRIMARY KEY (PTTestMaster_Key)
)
GO

CREATE TABLE PhantomLoadSetup (
    [Name] NVARCHAR(32) NOT NULL,
    CreationDate DATETIME NOT NULL,
    CustomSetup BIT NOT NULL,
    LastModified DATETIME NOT NULL,
    PhantomLoadSetup_Key BIGINT NOT NULL,
    CONSTRAINT PK_PhantomLoadSetup PRIMARY KEY (PhantomLoadSetup_Key),
    CONSTRAINT UQ_PhantomLoadSetup_Name UNIQUE (Name)
)
GO

CREATE TABLE PhantomLoadTest (
    TestIndex TINYINT NOT NULL,
    [Phase] NVARCHAR(4) NOT NULL,
    Label NVARCHAR(32) NOT NULL,
    Voltage NVARCHAR(8) NOT NULL,
    [Current] REAL NOT NULL,
    CurrentPF REAL NOT NULL,
    LeadLag NVARCHAR(4) NOT NULL,
    Pulses SMALLINT NOT NULL,
    [Time] REAL NOT NULL,
    Rotation NVARCHAR(4) NOT NULL,
    LastModified DATETIME NOT NULL,
    EnergyTestMode SMALLINT NOT NULL,
    PhantomLoadSetup_Key BIGINT NOT NULL,
    EnergyDeliveredOrReceived NVARCHAR(3) NOT NULL,
    ComplexTestFile NVARCHAR(32),
    CONSTRAINT PK_PhantomLoadTest PRIMARY KEY (PhantomLoadSetup_Key, TestIndex)
)
GO

CREATE TABLE SiteDescription (
    SiteID NVARCHAR(32) NOT NULL,
    SiteDescription_Key BIGINT NOT NULL,
    SiteRevNum SMALLINT NOT NULL,
    Locator NVARCHAR(64),
    TestDate DATETIME,
    PercentRegistration REAL,
    Customer NVARCHAR(50),
    AccountNumber NVARCHAR(20),
    Address1 NVARCHAR(50),
    Address2 NVARCHAR(50),
    City NVARCHAR(32),
    State NVARCHAR(15),
    Zip NVARCHAR(10),
    PrimaryVoltage REAL,
    BillingMultiplier REAL,
    CT_A_Key BIGINT,
    CT_B_Key BIGINT,
    CT_C_Key BIGINT,
    CT_A_SN NVARCHAR(16),
    CT_B_SN NVARCHAR(16),
    CT_C_SN NVARCHAR(16),
    PT_A_Key BIGINT,
    PT_B_Key BIGINT,
    PT_C_Key BIGINT,
    PT_A_SN NVARCHAR(16),
    PT_B_SN NVARCHAR(16),
    PT_C_SN NVARCHAR(16),
    Meter_Key BIGINT,
    MeterSN NVARCHAR(50),
    AMR_Key BIGINT,
    AMR_SN NVARCHAR(16),
    Enabled BIT,
    LastModified DATETIME,
    MeterNumber NVARCHAR(20),
    Country NVARCHAR(36),
    NextTest DATETIME,
    Substation NVARCHAR(32),
    CommunicationID NVARCHAR(20),
    CustomField1 NVARCHAR(30),
    CustomField2 NVARCHAR(30),
    TestSetup_Key BIGINT,
    ServiceTypeFileName NVARCHAR(32),
    Kt REAL,
    MeterNetworkAddress NVARCHAR(256),
    Instructions NVARCHAR(4000),
    CONSTRAINT PK_tblSite PRIMARY KEY (SiteID, SiteRevNum)
)
GO

CREATE TABLE Waveform (
    Waveform_Key BIGINT NOT NULL,
    MasterTestRecord_Key BIGINT NOT NULL,
    DateTime DATETIME NOT NULL,
    FileName NVARCHAR(256) NOT NULL,
    CONSTRAINT PK_Waveform PRIMARY KEY (Waveform_Key)
)
GO

CREATE TABLE TestSetup (
    TestSetup_Key BIGINT NOT NULL,
    [Name] NVARCHAR(32) NOT NULL,
    PhantomLoadSetup_Key BIGINT,
    TestRevs SMALLINT,
    DemandInterval SMALLINT,
    TestTime SMALLINT,
    HasCTTest BIT NOT NULL,
    HasPTTest BIT NOT NULL,
    LastModified DATETIME,
    HasPhantomLoadTest BIT NOT NULL,
    HasCustomerLoadTest BIT NOT NULL,
    MaxCTBurden REAL,
    MaxPTBurden REAL,
    CTTestMode SMALLINT,
    PTTestMode SMALLINT,
    DoCustomerLoadwithDemand BIT NOT NULL,
    SyncDemandToRealTime BIT NOT NULL,
    EnergyTestMode SMALLINT,
    CONSTRAINT PK_TestSetup PRIMARY KEY (TestSetup_Key)
)
GO

INSERT INTO DatabaseVersion (Major, Minor) VALUES (1, 1)
GO

INSERT INTO MeterAccuracyClass (AccuracyClass) VALUES (0.2)
GO
INSERT INTO MeterAccuracyClass (AccuracyClass) VALUES (0.5)
GO
INSERT INTO MeterAccuracyClass (AccuracyClass) VALUES (1.0)
GO
INSERT INTO MeterAccuracyClass (AccuracyClass) VALUES (2.0)
GO

INSERT INTO MeterCurrentClass (CurrentClass) VALUES (10)
GO
INSERT INTO MeterCurrentClass (CurrentClass) VALUES (20)
GO
INSERT INTO MeterCurrentClass (CurrentClass) VALUES (100)
GO
INSERT INTO MeterCurrentClass (CurrentClass) VALUES (200)
GO
INSERT INTO MeterCurrentClass (CurrentClass) VALUES (320)
GO

INSERT INTO MeterForm VALUES ('1S', 1, 1, '2', '', '', 1, '2008-01-01 00:00:00', '')
GO
INSERT INTO MeterForm VALUES ('2S', 1, 2, '3', '', '', 1, '2008-01-01 00:00:00', '')
GO
INSERT INTO MeterForm VALUES ('5S', 2, 2, '3', '', '', 1, '2008-01-01 00:00:00', '')
GO
INSERT INTO MeterForm VALUES ('9S', 3, 3, '4W', '', '', 1, '2008-01-01 00:00:00', '')
GO
INSERT INTO MeterForm VALUES ('12S', 2, 2, '3', '', '', 1, '2008-01-01 00:00:00', '')
GO
INSERT INTO MeterForm VALUES ('16S', 3, 3, '4W', '', '', 1, '2008-01-01 00:00:00', '')
GO

INSERT INTO CTBurdenClass (BurdenClass) VALUES (0.1)
GO
INSERT INTO CTBurdenClass (BurdenClass) VALUES (0.2)
GO
INSERT INTO CTBurdenClass (BurdenClass) VALUES (0.5)
GO
INSERT INTO CTBurdenClass (BurdenClass) VALUES (0.9)
GO
INSERT INTO CTBurdenClass (BurdenClass) VALUES (1.8)
GO

INSERT INTO PTBurdenClass (BurdenClass) VALUES ('W 12.5 VA')
GO
INSERT INTO PTBurdenClass (BurdenClass) VALUES ('X 25 VA')
GO
INSERT INTO PTBurdenClass (BurdenClass) VALUES ('M 35 VA')
GO
INSERT INTO PTBurdenClass (BurdenClass) VALUES ('Y 75 VA')
GO
INSERT INTO PTBurdenClass (BurdenClass) VALUES ('Z 200 VA')
GO
INSERT INTO PTBurdenClass (BurdenClass) VALUES ('ZZ 400 VA')
GO

INSERT INTO CTPTAccuracyClass (AccuracyClass, HighEnd, HighEndAccuracy, LowEnd, LowEndAccuracy) VALUES ('0.3', 100, 0.3, 10, 0.6)
GO
INSERT INTO CTPTAccuracyClass (AccuracyClass, HighEnd, HighEndAccuracy, LowEnd, LowEndAccuracy) VALUES ('0.6', 100, 0.6, 10, 1.2)
GO
INSERT INTO CTPTAccuracyClass (AccuracyClass, HighEnd, HighEndAccuracy, LowEnd, LowEndAccuracy) VALUES ('1.2', 100, 1.2, 10, 2.4)
GO

INSERT INTO LoadTypeCodes (Code, Description) VALUES ('RES', 'Residential')
GO
INSERT INTO LoadTypeCodes (Code, Description) VALUES ('COM', 'Commercial')
GO
INSERT INTO LoadTypeCodes (Code, Description) VALUES ('IND', 'Industrial')
GO

INSERT INTO PhantomLoadSetup (Name, CreationDate, CustomSetup, LastModified, PhantomLoadSetup_Key) VALUES ('ANSI 2.5 AMP FL, PF, LL', '2008-01-01 00:00:00', 0, '2008-01-01 00:00:00', 1)
GO
INSERT INTO PhantomLoadSetup (Name, CreationDate, CustomSetup, LastModified, PhantomLoadSetup_Key) VALUES ('ANSI 5.0 AMP FL, LL, PF', '2008-01-01 00:00:00', 0, '2008-01-01 00:00:00', 2)
GO

INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (0, 'All', 'FL', '120', 2.5, 1.0, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 1, 'DLV')
GO
INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (1, 'All', 'PF', '120', 2.5, 0.5, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 1, 'DLV')
GO
INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (2, 'All', 'LL', '120', 0.25, 1.0, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 1, 'DLV')
GO
INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (0, 'All', 'FL', '120', 5.0, 1.0, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 2, 'DLV')
GO
INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (1, 'All', 'LL', '120', 0.5, 1.0, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 2, 'DLV')
GO
INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES (2, 'All', 'PF', '120', 5.0, 0.5, 'Lag', 10, 30, 'ABC', '2008-01-01 00:00:00', 2, 2, 'DLV')
GO
