-- Reference tables of the clinic system (organisations, branches, countries, clinics, doctors, services, patients,
-- appointments) and the complaints. A table may be declared again in another part's file: its columns are the union.
CREATE TABLE IF NOT EXISTS MstOrganization (
    Org_ID INTEGER PRIMARY KEY,
    Org_Name_Ar NVARCHAR(200),
    Org_Name_En NVARCHAR(200),
    Org_Logo NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS MstBranch (
    Branch_ID INTEGER PRIMARY KEY,
    Fk_Org_ID BIGINT,
    Branch_Name_Ar NVARCHAR(200),
    Branch_Name_En NVARCHAR(200),
    Branch_Status BIT,
    Branch_Logo NVARCHAR(500),
    Branch_Address NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS MstCountry (
    CountryCode NVARCHAR(5) PRIMARY KEY,
    Country_Name_Ar NVARCHAR(100),
    Country_Name_En NVARCHAR(100),
    Nationality_Ar NVARCHAR(100),
    Nationality_En NVARCHAR(100)
);
-- clinics (departments); Speciality_ID groups them by speciality
CREATE TABLE IF NOT EXISTS MstClinicDept (
    ClinicDept_Code NVARCHAR(10) PRIMARY KEY,
    ClinicDept_Name_Ar NVARCHAR(100),
    ClinicDept_Name_En NVARCHAR(100),
    Speciality_ID INT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    ClinicDept_Status BIT
);
CREATE TABLE IF NOT EXISTS MstSpeciality (
    Speciality_ID INTEGER PRIMARY KEY,
    Speciality_Name_Ar NVARCHAR(100),
    Speciality_Name_En NVARCHAR(100),
    Speciality_Icon NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS MstDoctor (
    DoctorCode NVARCHAR(10) PRIMARY KEY,
    DoctorNameAr NVARCHAR(100),
    DoctorNameEn NVARCHAR(100),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    DoctorCategory NVARCHAR(6),
    DoctorCategoryAr NVARCHAR(50),
    DoctorCategoryEn NVARCHAR(50),
    DoctorPic NVARCHAR(500),
    Doctor_Mobile NVARCHAR(20),
    Doctor_Price DECIMAL(18,2),
    Doctor_Rate DECIMAL(18,2),
    Lat DECIMAL(18,8),
    Long DECIMAL(18,8),
    IsActive BIT,
    IsOnline BIT
);
CREATE TABLE IF NOT EXISTS MstService (
    Service_Code NVARCHAR(20) PRIMARY KEY,
    Service_Name_Ar NVARCHAR(200),
    Service_Name_En NVARCHAR(200),
    Service_Type INT,
    Service_Price DECIMAL(18,2),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Service_Status BIT
);
CREATE TABLE IF NOT EXISTS MstPatient (
    Patient_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Patient_Name_Ar NVARCHAR(203),
    Patient_Name_En NVARCHAR(203),
    Fk_Company_ID BIGINT,
    Fk_Branch_ID BIGINT,
    IsBlocked INT DEFAULT 0,
    Created_at DATETIME
);
CREATE TABLE IF NOT EXISTS Appointment (
    Appointment_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    App_Date DATE,
    App_Time TIME
);
CREATE TABLE IF NOT EXISTS DoctorWorkDays (
    WorkDay_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DoctorCode NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Day_No INT
);
CREATE TABLE IF NOT EXISTS ClientRequests (
    Request_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ClientID NVARCHAR(10),
    Request_Date DATETIME,
    Request_Subject NVARCHAR(200),
    Request_body NVARCHAR(4000),
    Fk_RequestType_ID SMALLINT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT
);
CREATE TABLE IF NOT EXISTS DoctorRequests (
    Request_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DoctorCode NVARCHAR(10),
    Request_Date DATETIME,
    Request_Subject NVARCHAR(200),
    Request_body NVARCHAR(4000),
    Fk_RequestType_ID SMALLINT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT
);
