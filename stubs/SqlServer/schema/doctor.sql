-- Tables of the doctor's part (DoctorController): doctor users and permissions, branch configuration, work days and
-- shifts, appointments, ratings, bills of appointments, visits (TrnDiagnosis_Header) with their vitals, ICD codes,
-- ordered services (TrnDiagnosis_Detail: lab/radiology orders; TrnEmergency_Detail: other services), internal
-- approvals, sick leaves, lab and radiology results. Column names follow the typed DataSets of src/Reports where they overlap.

-- columns this part adds to the reference tables of clinic.sql
CREATE TABLE IF NOT EXISTS MstDoctor (
    DoctorCode NVARCHAR(10) PRIMARY KEY,
    Fk_User_ID BIGINT,
    IsAvialable BIT,
    Doc_Alter_Code NVARCHAR(15),
    MOHNo NVARCHAR(20)
);
CREATE TABLE IF NOT EXISTS MstPatient (
    Patient_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Patient_Mobile NVARCHAR(15),
    ID_Number NVARCHAR(20),
    Sex NVARCHAR(1)
);
CREATE TABLE IF NOT EXISTS Appointment (
    Appointment_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Appo_Start DATETIME,
    Appo_End DATETIME,
    Patient_Name NVARCHAR(203),
    ID_Number NVARCHAR(20),
    Appo_Patient_Mobile NVARCHAR(20),
    Appo_patientAge INT,
    Doctor_MOHNo NVARCHAR(20),
    STATUS INT,
    IsActive BIT,
    Appo_Notes NVARCHAR(500),
    Confirm_Status INT,
    Appo_WaitingOrder INT,
    OverBooking BIT,
    IsWaiting BIT,
    Fk_Patient_Class INT,
    PatientGender NVARCHAR(10),
    OB_Appo_ID BIGINT,
    API_Request NVARCHAR(MAX),
    PatientAppo_Eval INT
);
-- one row per work day (Day_No: 0 = Sunday .. 6 = Saturday) of a work period DWD_ID, with the day's shifts
CREATE TABLE IF NOT EXISTS DoctorWorkDays (
    WorkDay_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DoctorCode NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Day_No INT,
    DWD_ID BIGINT,
    DWD_StartDate DATE,
    DWD_EndDate DATE,
    Doctor_Name NVARCHAR(100),
    ClinicDept_Code NVARCHAR(10),
    Clinic_Name NVARCHAR(100),
    IsException BIT,
    Fk_Doctor_ClinicDeptID BIGINT,
    DS_FirstShift_TimeFrom TIME,
    DS_FirstShift_TimeTo TIME,
    DS_SecondShift_TimeFrom TIME,
    DS_SecondShift_TimeTo TIME,
    DS_ThirdShift_TimeFrom TIME,
    DS_ThirdShift_TimeTo TIME,
    DS_Shift_Duration INT,
    OverBooking BIT,
    MaxBookingUse INT
);

-- settings of a branch (Con_Value "1" = on)
CREATE TABLE IF NOT EXISTS Configuration (
    Con_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Con_Name NVARCHAR(100),
    Con_Value NVARCHAR(500),
    Con_Value_Old NVARCHAR(500),
    Con_Status BIT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    Fk_Cat_ID INT
);
CREATE TABLE IF NOT EXISTS MstIntegration (
    Integration_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Fk_Branch_ID BIGINT,
    Integration_Name NVARCHAR(100),
    Integration_Url NVARCHAR(500),
    Integration_UserName NVARCHAR(100),
    IsActive BIT
);

-- users of the doctors' and desk applications (security database, schema SEC)
CREATE TABLE IF NOT EXISTS SecUsers (
    Usr_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Usr_User_Name NVARCHAR(150),
    Usr_FullName NVARCHAR(200),
    Usr_Password NVARCHAR(100),
    Usr_Salt NVARCHAR(20),
    Fk_Branch_ID BIGINT,
    Fk_UserType_ID BIGINT,
    Fk_Role_ID BIGINT,
    Usr_Discount DECIMAL(18,2),
    Usr_Email NVARCHAR(100),
    Usr_Mobile NVARCHAR(20),
    Usr_Status BIT
);
CREATE TABLE IF NOT EXISTS SecUserBranches (
    Usr_ID BIGINT,
    Fk_Branch_ID BIGINT
);
CREATE TABLE IF NOT EXISTS SecUserApplications (
    Usr_ID BIGINT,
    App_ID INT
);
CREATE TABLE IF NOT EXISTS SecRoleActions (
    Fk_Role_ID BIGINT,
    Action_ID INT,
    Action_Name_Ar NVARCHAR(100),
    Action_Name_En NVARCHAR(100),
    IsActive BIT
);

CREATE TABLE IF NOT EXISTS DoctorEvaluation (
    Eval_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Doctor_Code NVARCHAR(10),
    Eval_Rate INT,
    Eval_Comment NVARCHAR(1000),
    FK_Patient_Code NVARCHAR(10),
    Eval_Date DATETIME
);

-- bills (the zero bill of an appointment, the mobile bill)
CREATE TABLE IF NOT EXISTS TrnCashBillingHeader (
    Bill_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Bill_ID NVARCHAR(50),
    Bill_No NVARCHAR(50),
    Bill_Type NVARCHAR(10),
    File_Type INT,
    BillDate DATETIME,
    BillTime TIME,
    Patient_Code NVARCHAR(10),
    Fk_Pat_ID DECIMAL(18,0),
    ClinicDept_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    Total_Amount DECIMAL(18,2),
    Amount_Paid DECIMAL(18,2),
    Bill_Passed BIT,
    Del_Flag BIT,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    sUserID BIGINT,
    Appo_ID BIGINT,
    Diag_HD_Code DECIMAL(18,0)
);

-- a visit: opened by a bill, holds the vitals, history and signs; PAT_FILE_CLOSED when the doctor closes it
CREATE TABLE IF NOT EXISTS TrnDiagnosis_Header (
    Diag_HD_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Diag_HD_ID NVARCHAR(50),
    Patient_Code NVARCHAR(10),
    Pat_ID DECIMAL(18,0),
    Bill_No NVARCHAR(50),
    Fk_Bill_Code DECIMAL(18,0),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Visit_Date DATETIME,
    Visit_Time TIME,
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT,
    Fk_Appo_ID BIGINT,
    File_Type INT,
    Ins_Company_Code NVARCHAR(10),
    BP NVARCHAR(10),
    WT NVARCHAR(5),
    HT NVARCHAR(5),
    PULSE NVARCHAR(10),
    TEMPERATURE NVARCHAR(10),
    Oxygen NVARCHAR(10),
    Patient_History NVARCHAR(4000),
    Significant_Signs NVARCHAR(4000),
    Diff_Diag NVARCHAR(4000),
    Recommendation NVARCHAR(4000),
    DocNotes NVARCHAR(1000),
    Remarks NVARCHAR(4000),
    Duration_Illness NVARCHAR(10),
    IsApproved BIT,
    Disease_History NVARCHAR(4000),
    NurseNotes NVARCHAR(4000),
    HeadCircumference NVARCHAR(50),
    Hemoglobin SMALLINT,
    Sugar SMALLINT,
    NurseCareID BIGINT,
    NurseCareStatus INT,
    NurseCareDateTime DATETIME,
    UserName NVARCHAR(50),
    PAT_FILE_CLOSED BIT,
    Open_DateTime DATETIME,
    Closed_DateTime DATETIME
);
CREATE TABLE IF NOT EXISTS TrnICDData (
    TrnICD_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Pat_ID DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    Entry_Date NVARCHAR(10),
    Entry_DateREV NVARCHAR(10),
    ICD_Code NVARCHAR(10),
    ICD_Desc NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS DoctorICDFav (
    fav_Dignos_id INTEGER PRIMARY KEY AUTOINCREMENT,
    fav_CDCode NVARCHAR(10),
    fav_CDDesc NVARCHAR(500),
    fk_doctor_code NVARCHAR(10)
);
-- which services and medicines go with an ICD code
CREATE TABLE IF NOT EXISTS TrnICDServicesMedicines (
    ICDLink_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ICD_Code NVARCHAR(10),
    ServiceCode NVARCHAR(20),
    ItemCode NVARCHAR(50),
    Fk_Branch_ID BIGINT
);
CREATE TABLE IF NOT EXISTS MstDoctorServices (
    DoctorService_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Service_Code NVARCHAR(20),
    Fk_Branch_ID BIGINT
);

-- services ordered on a visit: lab / radiology / nurse / physician orders (types 3, 4, 114, 115)
CREATE TABLE IF NOT EXISTS TrnDiagnosis_Detail (
    Diag_Det_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Diag_Det_ID NVARCHAR(50),
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Bill_Code DECIMAL(18,0),
    Fk_Pat_ID DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Visit_Date DATETIME,
    Visit_Time TIME,
    Service_Code NVARCHAR(20),
    ServiceAmount DECIMAL(18,2),
    Quantity INT,
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    ServiceType_Code NVARCHAR(10),
    Medicine_Detail NVARCHAR(250),
    Bill_No NVARCHAR(50),
    UserName NVARCHAR(50),
    IsNotCovered BIT,
    PackageCode NVARCHAR(20),
    VisitNumber NVARCHAR(20),
    Fk_Branch_ID BIGINT,
    IsCash BIT,
    ServiceModifiedBy INT,
    Pat_Pack_Det_ID NVARCHAR(50),
    Fk_ServiceOffers_ID BIGINT,
    TEST_STATUS BIT,
    Del_Flag BIT
);
-- emergency / other services of a visit: one header per patient, doctor, clinic and day, then the service lines
CREATE TABLE IF NOT EXISTS TrnEmergency_Header (
    ER_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Entry_Date NVARCHAR(10),
    Entry_Time NVARCHAR(8),
    Bill_No NVARCHAR(50),
    Fk_Bill_Code DECIMAL(18,0),
    ER_CabinNo NVARCHAR(20),
    UserName NVARCHAR(50),
    ER_STATUS BIT,
    Fk_Branch_ID BIGINT
);
CREATE TABLE IF NOT EXISTS TrnEmergency_Detail (
    Code INTEGER PRIMARY KEY AUTOINCREMENT,
    ED_ID NVARCHAR(50),
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Bill_Code DECIMAL(18,0),
    Fk_Bill_ID NVARCHAR(50),
    Fk_Pat_ID DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Entry_Date NVARCHAR(10),
    Entry_Time NVARCHAR(8),
    Visit_Date DATETIME,
    Service_Code NVARCHAR(20),
    ServiceAmount DECIMAL(18,2),
    Quantity INT,
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    ServiceType_Code NVARCHAR(10),
    Medicine_Detail NVARCHAR(250),
    Bill_No NVARCHAR(50),
    UserName NVARCHAR(50),
    ER_STATUS BIT,
    IsNotCovered BIT,
    Fk_Branch_ID BIGINT,
    IsCash BIT,
    Tooth_ID NVARCHAR(20),
    Is_Dermatology BIT,
    ServiceModifiedBy INT,
    Pat_Pack_Det_ID NVARCHAR(50),
    FK_PlanServicesDetails_ID DECIMAL(18,0),
    Fk_ServiceOffers_ID BIGINT,
    DeletedEmergency_Code BIGINT,
    ToothChart_Img VARBINARY(MAX),
    ToothChart_Img_Name NVARCHAR(250),
    Del_Flag BIT
);

-- internal (insurance) approvals of ordered services and medicines: Status 1 approved, 2 pending
CREATE TABLE IF NOT EXISTS InternalApproval_Header (
    IAH_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Fk_Diag_HD_Code DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    Visit_Date DATETIME,
    Fk_Pat_ID DECIMAL(18,0),
    ApprovalNo NVARCHAR(50),
    ApprovalDate DATETIME,
    Notes NVARCHAR(1000),
    Created_UserID BIGINT,
    Created_UserName NVARCHAR(50),
    Created_DateTime DATETIME,
    Fk_Branch_ID BIGINT
);
CREATE TABLE IF NOT EXISTS InternalApproval_Detail (
    IA_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Fk_IAH_ID DECIMAL(18,0),
    ServiceCode NVARCHAR(50),
    ServiceType_Code NVARCHAR(10),
    Quantity INT,
    ServiceAmount DECIMAL(18,2),
    ServiceNameEn NVARCHAR(100),
    Status INT,
    Tooth_ID NVARCHAR(20),
    Del_Flag BIT,
    Fk_Ref_ID NVARCHAR(50),
    Fk_Ref_Code DECIMAL(18,0),
    Fk_Bill_Code DECIMAL(18,0),
    Scientific_Name NVARCHAR(1000),
    ApprovalNo NVARCHAR(50),
    ApprovalDate DATETIME,
    Approval_UserID BIGINT,
    Approval_UserName NVARCHAR(50),
    Approval_DateTime DATETIME,
    Authorized_ID NVARCHAR(50),
    StrengthValue NVARCHAR(100),
    DosageForm NVARCHAR(100),
    Approved_Quantity DECIMAL(18,2),
    Approved_Limit DECIMAL(18,2),
    Notes NVARCHAR(1000),
    UpdatedBy BIGINT
);

CREATE TABLE IF NOT EXISTS MstSickLeaveDoctor (
    SickLeave_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Fk_Pat_ID DECIMAL(18,0),
    DateVisit NVARCHAR(20),
    Doctor_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    BranchName NVARCHAR(100),
    Date_Hijri NVARCHAR(20),
    End_Date_Hijri NVARCHAR(20),
    Start_GeoDate NVARCHAR(20),
    End_GeoDate NVARCHAR(20),
    N_D_SickLeave INT,
    isApprov INT,
    UserName NVARCHAR(50),
    Request_Date DATETIME,
    IS_Printed BIT,
    FK_File_ID INT,
    CreatedBy BIGINT,
    Follower_Person NVARCHAR(200),
    SickLeaveType INT,
    IsCompanionCitizen INT,
    CompanionIdIqamaNumber NVARCHAR(20),
    CompanionDateOfBirth NVARCHAR(20),
    CompanionIqamaExpiryDate NVARCHAR(20),
    CompanionMobileNumber NVARCHAR(20),
    CompanionEmployeerAr NVARCHAR(200),
    CompanionEmployeerEn NVARCHAR(200),
    CompanionJobAr NVARCHAR(200),
    CompanionJobEn NVARCHAR(200),
    CompanionRelationShip INT
);

-- results written by the lab and radiology systems
CREATE TABLE IF NOT EXISTS TrnLabResult (
    Lab_ID INTEGER PRIMARY KEY AUTOINCREMENT,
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
    Lab_TestHL NVARCHAR(1)
);
CREATE TABLE IF NOT EXISTS TrnRadiologyResult (
    Rad_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Fk_Diag_HD_Code DECIMAL(18,0),
    Fk_Branch_ID BIGINT,
    Service_Code NVARCHAR(20),
    Rad_Date DATETIME,
    Rad_Report NVARCHAR(4000),
    Rad_FileName NVARCHAR(250),
    DoctorCode NVARCHAR(10)
);
