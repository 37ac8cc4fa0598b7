-- Patient accounts (sign-up, login, profile, codes, settings, notifications), family links, look-ups, SMS accounts,
-- doctor files and the tables the management statistics count (AccountController).
CREATE TABLE IF NOT EXISTS MstPatient (
    Patient_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Patient_FirstName_Ar NVARCHAR(50),
    Patient_FatherName_Ar NVARCHAR(50),
    Patient_MiddleName_Ar NVARCHAR(50),
    Patient_LastName_Ar NVARCHAR(50),
    Patient_Name_Ar NVARCHAR(203),
    Patient_FirstName_En NVARCHAR(50),
    Patient_FatherName_En NVARCHAR(50),
    Patient_MiddleName_En NVARCHAR(50),
    Patient_LastName_En NVARCHAR(50),
    Patient_Name_En NVARCHAR(203),
    CountryCode NVARCHAR(5),
    Sex NVARCHAR(10),
    Patient_BirthDate DATETIME,
    Patient_Mobile NVARCHAR(20),
    Patient_Phone NVARCHAR(20),
    Fk_Company_ID BIGINT,
    Fk_Branch_ID BIGINT,
    Confirmed_at DATETIME,
    Created_at DATETIME,
    User_Name NVARCHAR(100),
    Password NVARCHAR(100),
    Salt NVARCHAR(20),
    Verfication_Code NVARCHAR(10),
    IsActivated BIT DEFAULT 0,
    Lat DECIMAL(18,8),
    Long DECIMAL(18,8),
    IMG NVARCHAR(500),
    Patient_Address NVARCHAR(500),
    Email NVARCHAR(200),
    Job_Name NVARCHAR(100),
    PlaceOfWork NVARCHAR(200),
    Fk_RegisteredUser BIGINT,
    City NVARCHAR(100),
    Guardian NVARCHAR(200),
    Clinic_knownFrom INT,
    Country NVARCHAR(5),
    PatientAlterCode NVARCHAR(20),
    ID_Number NVARCHAR(20),
    Patient_ID_Type NVARCHAR(10),
    OldPatientCode_OtherSys NVARCHAR(20),
    DeviceID NVARCHAR(500)
);
-- a follower (family member) Patient_Code_F registered by the main member Patient_Code_M
CREATE TABLE IF NOT EXISTS TrnFamilyPatient (
    Patient_Code_M NVARCHAR(10),
    Patient_Code_F NVARCHAR(10),
    Relation NVARCHAR(10),
    Fk_Branch_Id BIGINT,
    Fk_Company_ID BIGINT
);
-- general codes by type: IDT = identity document types, REL = family relations
CREATE TABLE IF NOT EXISTS MstGenCodes (
    Gen_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    CodeType NVARCHAR(10),
    Code NVARCHAR(10),
    Name_Ar NVARCHAR(100),
    Name_En NVARCHAR(100)
);
-- first names in both writings, for the sign-up form
CREATE TABLE IF NOT EXISTS MstNameTranslation (
    Name_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name_Ar NVARCHAR(100),
    Name_En NVARCHAR(100)
);
-- the SMS gateway account of each branch
CREATE TABLE IF NOT EXISTS SMSSettings (
    FK_Branch_ID BIGINT PRIMARY KEY,
    UserName NVARCHAR(100),
    UserPassword NVARCHAR(100),
    Sender NVARCHAR(50)
);
CREATE TABLE IF NOT EXISTS UserConfiguration (
    Con_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_ID NVARCHAR(10),
    Con_Name NVARCHAR(100),
    Con_Value NVARCHAR(500)
);
-- messages sent to a patient's device
CREATE TABLE IF NOT EXISTS MobileNotifications (
    Noti_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DeviceID NVARCHAR(500),
    Title NVARCHAR(200),
    Body NVARCHAR(1000),
    Seen BIT DEFAULT 0,
    Created_at DATETIME
);
CREATE TABLE IF NOT EXISTS MstDoctorFileType (
    DoctorFileType_ID INTEGER PRIMARY KEY,
    DoctorFileType_Name_Ar NVARCHAR(100),
    DoctorFileType_Name_En NVARCHAR(100)
);
CREATE TABLE IF NOT EXISTS MstDoctorFile (
    DoctorFile_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DoctorCode NVARCHAR(10),
    FileName NVARCHAR(300),
    FilePath NVARCHAR(500),
    FileDescription NVARCHAR(500),
    DoctorFileType_ID INT,
    Image VARBINARY(MAX),
    Created_at DATETIME
);
-- visits: when the patient arrived and when he entered the doctor (waiting time)
CREATE TABLE IF NOT EXISTS Appointment (
    Appointment_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    App_Date DATE,
    App_Time TIME,
    Arrival_Time DATETIME,
    Enter_Time DATETIME
);
-- lab and radiology tests (services of type 2 and 3) are the service lines a doctor orders on a visit (api/Doctor/AddServices);
-- when their result was due and came
CREATE TABLE IF NOT EXISTS TrnDiagnosis_Detail (
    Diag_Det_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Service_Code NVARCHAR(20),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Visit_Date DATETIME,
    Due_Date DATETIME,
    Result_Date DATETIME
);
-- prescribed medicines, one prescription a diagnosis (Diag_HD_Code); Is_Available = 0 when the pharmacy did not have it
CREATE TABLE IF NOT EXISTS TrnPharmacy_Detail (
    ID INTEGER PRIMARY KEY,
    Diag_HD_Code DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Entry_Date DATETIME,
    ItemNameEn NVARCHAR(200),
    Is_Available BIT
);
CREATE TABLE IF NOT EXISTS TrnInternalReferral (
    Referral_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    To_ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    Referral_Date DATETIME
);
-- HRMS: employees' complaints and attendance
CREATE TABLE IF NOT EXISTS HrEmployeeComplaint (
    Complaint_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Emp_ID INT,
    Fk_Branch_ID BIGINT,
    Complaint_Date DATETIME,
    Complaint_Subject NVARCHAR(200)
);
CREATE TABLE IF NOT EXISTS HrEmployeeAttendance (
    Attendance_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Emp_ID INT,
    Emp_Name NVARCHAR(200),
    Fk_Branch_ID BIGINT,
    Att_Date DATE,
    Check_In DATETIME,
    Check_Out DATETIME
);
