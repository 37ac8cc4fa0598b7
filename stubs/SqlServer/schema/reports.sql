-- What the Reports controller reads: visits (TrnDiagnosis_Header, written by the doctor's jobs), the services, emergency
-- services and medicines ordered on them, lab and radiology results, chronic diseases, patient files and the branch's FTP
-- settings. Column names are those of the report DataSets.
CREATE TABLE IF NOT EXISTS MstPatient (
    Patient_Code NVARCHAR(10),
    Patient_Name_Ar NVARCHAR(203),
    Patient_Name_En NVARCHAR(203),
    Fk_Company_ID BIGINT,
    Fk_Branch_ID BIGINT,
    Sex NVARCHAR(1),
    Patient_Mobile NVARCHAR(15)
);
CREATE TABLE IF NOT EXISTS TrnDiagnosis_Header (
    Diag_HD_Code INTEGER PRIMARY KEY,
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Visit_Date DATETIME,
    Visit_Time TIME,
    Bill_No NVARCHAR(50),
    BP NVARCHAR(10),
    WT NVARCHAR(5),
    HT NVARCHAR(5),
    PULSE NVARCHAR(10),
    TEMPERATURE NVARCHAR(10),
    Duration_Illness NVARCHAR(10),
    Patient_History NVARCHAR(4000),
    Significant_Signs NVARCHAR(4000),
    Disease_History NVARCHAR(4000),
    Recommendation NVARCHAR(4000),
    DocNotes NVARCHAR(1000),
    NurseNotes NVARCHAR(4000)
);
-- diagnoses (ICD) of a visit
CREATE TABLE IF NOT EXISTS TrnICDData (
    TrnICD_ID INTEGER PRIMARY KEY,
    Fk_Diag_HD_Code DECIMAL(18,0),
    ICD_Code NVARCHAR(10),
    ICD_Desc NVARCHAR(500)
);
-- services ordered on a visit
CREATE TABLE IF NOT EXISTS TrnDiagnosis_Detail (
    Diag_Det_Code INTEGER PRIMARY KEY,
    Fk_Diag_HD_Code DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Visit_Date DATETIME,
    Visit_Time TIME,
    Service_Code NVARCHAR(20),
    ServiceAmount DECIMAL(18,2),
    Quantity INT,
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    Bill_No NVARCHAR(50),
    UserName NVARCHAR(50)
);
CREATE TABLE IF NOT EXISTS TrnEmergency_Detail (
    Code INTEGER PRIMARY KEY,
    Fk_Diag_HD_Code DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Entry_Date NVARCHAR(10),
    Entry_Time NVARCHAR(5),
    Service_Code NVARCHAR(20),
    ServiceAmount DECIMAL(18,2),
    Quantity INT,
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    Bill_No NVARCHAR(50),
    UserName NVARCHAR(50),
    ER_STATUS BIT
);
-- prescription lines of a visit
CREATE TABLE IF NOT EXISTS TrnPharmacy_Detail (
    ID INTEGER PRIMARY KEY,
    Diag_HD_Code DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Entry_Date DATETIME,
    ItemCode NVARCHAR(50),
    ItemNameAr NVARCHAR(200),
    ItemNameEn NVARCHAR(200),
    Quantity DECIMAL(18,2),
    Prescription NVARCHAR(200),
    PrecsriptionStartDate DATETIME,
    PrecsriptionEndDate DATETIME
);
-- one row per lab test (Lab_Patno: the patient); Service_Code names the test in both languages, Labtype is its kind (1..5)
CREATE TABLE IF NOT EXISTS TrnLabResult (
    Lab_ID INTEGER PRIMARY KEY,
    Lab_No DECIMAL(18,0),
    Lab_Patno NVARCHAR(10),
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Branch_ID BIGINT,
    Visit_Date DATETIME,
    Lab_ReportDate NVARCHAR(10),
    Lab_TestCode DECIMAL(18,0),
    Lab_TestName NVARCHAR(50),
    Lab_TestResult NVARCHAR(4000),
    Lab_TestUnit NVARCHAR(50),
    Lab_TestMinRange NVARCHAR(50),
    Lab_TestMaxRange NVARCHAR(50),
    Lab_TestHL NVARCHAR(1),
    DoctorCode NVARCHAR(10),
    Service_Code NVARCHAR(20),
    Labtype FLOAT,
    Lab_RequestNo DECIMAL(18,0),
    Lab_GroupCode NVARCHAR(10),
    Lab_GroupName NVARCHAR(50),
    Lab_GroupLayout NVARCHAR(150)
);
CREATE TABLE IF NOT EXISTS TrnRadiologyResult (
    Rad_ID INTEGER PRIMARY KEY,
    Patient_Code NVARCHAR(10),
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Branch_ID BIGINT,
    Service_Code NVARCHAR(20),
    Rad_Date DATETIME,
    Rad_Report NVARCHAR(4000),
    Rad_FileName NVARCHAR(250),
    DoctorCode NVARCHAR(10)
);
CREATE TABLE IF NOT EXISTS PatientChronicDisease (
    ID INTEGER PRIMARY KEY,
    Patient_Code NVARCHAR(10),
    Disease_Code NVARCHAR(10),
    Disease_Name_Ar NVARCHAR(100),
    Disease_Name_En NVARCHAR(100),
    Start_Date DATE
);
-- files uploaded for a patient (the file itself is on the FTP server)
CREATE TABLE IF NOT EXISTS PatientFile (
    PatientFile_ID INTEGER PRIMARY KEY,
    PatientCode NVARCHAR(10),
    FileName NVARCHAR(250),
    FilePath NVARCHAR(500),
    FileDescription NVARCHAR(50),
    PatientFileType INT,
    ScanDate DATETIME,
    Lab_ID INT,
    LabRadReqNo DECIMAL(18,0),
    Fk_Ref_Code DECIMAL(18,0),
    ServiceCode NVARCHAR(20),
    Fk_Pat_ID DECIMAL(18,0)
);
-- branch settings: the lab result layouts (LabResultLayout1stType .. 5thType)
CREATE TABLE IF NOT EXISTS Configuration (
    Con_ID INTEGER PRIMARY KEY,
    Con_Name NVARCHAR(100),
    Con_Value NVARCHAR(500),
    Con_Status BIT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT
);
-- the branch's settings read by position: rows 8, 9 and 10 are the FTP server's address, user and password
CREATE TABLE IF NOT EXISTS FTP_Branch_Config (
    CONFIG_ID INTEGER PRIMARY KEY,
    CONFIG_NAME NVARCHAR(50),
    CONFIG_VALUE NVARCHAR(200)
);
