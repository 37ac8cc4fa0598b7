-- Patient accounts: sign-up, login and look-up, profile, verification codes, activation, password reset, settings,
-- notifications, look-ups, doctor files and the management statistics (AccountController).
-- A patient's code is the text of his Patient_ID. A verification code of '-1' (set at each login) stands for none.

-- ---- look-up and login --------------------------------------------------------------------------------------------
CREATE PROCEDURE Mob.usp_GetPatientData_ByEmail
AS
SELECT * FROM MstPatient WHERE Email = @Email ORDER BY Patient_ID;
GO

CREATE PROCEDURE Plus.GetPatientByUsername
AS
SELECT * FROM MstPatient WHERE User_Name = @UserName AND Fk_Company_ID = @FK_OrgID;
GO

CREATE PROCEDURE Mob.usp_GetPatientData_By_PatientCode
AS
SELECT * FROM MstPatient WHERE Patient_Code = @Patient_Code;
GO

-- ID numbers compare without case, as on the server's collation
CREATE PROCEDURE Mob.usp_GetPatientData_By_IDNumber
AS
SELECT * FROM MstPatient WHERE ID_Number = @ID_Number COLLATE NOCASE ORDER BY Patient_ID;
GO

-- the account a user name, an e-mail or an ID number belongs to
CREATE PROCEDURE WCF.usp_CheckIfPatientExist
AS
SELECT * FROM MstPatient WHERE User_Name = @username OR Email = @username OR ID_Number = @username ORDER BY Patient_ID LIMIT 1;
GO

CREATE PROCEDURE WCF.usp_CheckIfPatientExist_ByMobile
AS
SELECT * FROM MstPatient WHERE Patient_Mobile = @MobileNumber ORDER BY Patient_ID LIMIT 1;
GO

CREATE PROCEDURE Mob.Usp_patientUser_byMail
AS
SELECT * FROM MstPatient WHERE Email = @Email ORDER BY Patient_ID LIMIT 1;
GO

CREATE PROCEDURE Mob.Usp_PatientUser_ByMobile
AS
SELECT * FROM MstPatient WHERE Patient_Mobile = @Mobile ORDER BY Patient_ID LIMIT 1;
GO

-- ---- sign-up (a follower when @Patient_Code_M names his main member) and profile ------------------------------------
CREATE PROCEDURE Mob.Usp_MstPatient_Insert_NewUser
AS
INSERT INTO MstPatient (Patient_FirstName_Ar, Patient_FatherName_Ar, Patient_MiddleName_Ar, Patient_LastName_Ar, Patient_Name_Ar,
    Patient_FirstName_En, Patient_FatherName_En, Patient_MiddleName_En, Patient_LastName_En, Patient_Name_En, CountryCode, Sex,
    Patient_BirthDate, Patient_Mobile, Patient_Phone, Fk_Company_ID, Confirmed_at, Created_at, User_Name, Password, Salt, IsActivated,
    Lat, Long, IMG, Patient_Address, Email, Job_Name, PlaceOfWork, Fk_RegisteredUser, City, Guardian, Clinic_knownFrom, Country,
    PatientAlterCode, ID_Number, Patient_ID_Type, OldPatientCode_OtherSys)
VALUES (@Patient_FirstName_Ar, @Patient_FatherName_AR, @Patient_MiddleName_Ar, @Patient_LastName_Ar, @Patient_Name_Ar,
    @Patient_FirstName_EN, @Patient_FatherName_EN, @Patient_MiddleName_EN, @Patient_LastName_EN, @Patient_Name_En, @CountryCode, @Sex,
    @Patient_BirthDate, @Patient_Mobile, NULLIF(@Patient_Phone, ''), @Fk_Company_ID, @Confirmed_at, datetime('now', 'localtime'),
    @User_Name, @Password, @Salt, 0, NULLIF(@Lat, ''), NULLIF(@Long, ''), NULLIF(@IMG, ''), NULLIF(@Patient_Address, ''),
    NULLIF(@Email, ''), NULLIF(@Job_Name, ''), NULLIF(@PlaceOfWork, ''), NULLIF(@Fk_RegisteredUser, ''), NULLIF(@City, ''),
    NULLIF(@Guardian, ''), NULLIF(@Clinic_knownFrom, ''), NULLIF(@Country, ''), NULLIF(@PatientAlterCode, ''),
    NULLIF(@ID_Number, ''), NULLIF(@Patient_ID_Type, ''), NULLIF(@OldPatientCode_OtherSys, ''));
SET @NewID = (SELECT last_insert_rowid());
UPDATE MstPatient SET Patient_Code = CAST(@NewID AS TEXT) WHERE Patient_ID = @NewID;
IF IFNULL(@Patient_Code_M, '') <> '' THEN
INSERT INTO TrnFamilyPatient (Patient_Code_M, Patient_Code_F, Relation, Fk_Branch_Id, Fk_Company_ID)
SELECT Patient_Code, CAST(@NewID AS TEXT), @Relation, Fk_Branch_ID, @Fk_Company_ID FROM MstPatient WHERE Patient_Code = @Patient_Code_M;
END IF;
SELECT Patient_ID, Patient_Code, User_Name, Fk_Company_ID FROM MstPatient WHERE Patient_ID = @NewID;
GO

CREATE PROCEDURE Mob.Usp_UpdatePatientCompleteData
AS
UPDATE MstPatient SET ID_Number = @ID_Number, Patient_ID_Type = @Patient_ID_Type WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.Usp_MstPatient_Select_AllUserData
AS
SELECT p.Patient_ID, p.Patient_Code, p.User_Name, p.Patient_FirstName_Ar, p.Patient_FatherName_Ar, p.Patient_MiddleName_Ar,
       p.Patient_LastName_Ar, p.Patient_Name_Ar, p.Patient_FirstName_En, p.Patient_FatherName_En, p.Patient_MiddleName_En,
       p.Patient_LastName_En, p.Patient_Name_En, p.CountryCode, c.Country_Name_Ar, c.Country_Name_En, p.Sex, p.Patient_BirthDate,
       p.Patient_Mobile, p.Patient_Phone, p.Email, p.ID_Number, p.Patient_ID_Type, p.Patient_Address, p.Job_Name, p.PlaceOfWork,
       p.City, p.Guardian, p.Clinic_knownFrom, p.Country, p.Lat, p.Long, p.IMG, p.IsActivated, p.Fk_Company_ID, p.Fk_Branch_ID
FROM MstPatient p LEFT JOIN MstCountry c ON c.CountryCode = p.CountryCode
WHERE p.Patient_Code = @Patient_Code AND (@Org_ID IS NULL OR p.Fk_Company_ID = @Org_ID);
GO

-- fields not sent keep their value
CREATE PROCEDURE Mob.Usp_MstPatient_Update
AS
UPDATE MstPatient SET
    Patient_FirstName_Ar = COALESCE(@Patient_FirstName_Ar, Patient_FirstName_Ar), Patient_FatherName_Ar = COALESCE(@Patient_FatherName_AR, Patient_FatherName_Ar),
    Patient_MiddleName_Ar = COALESCE(@Patient_MiddleName_Ar, Patient_MiddleName_Ar), Patient_LastName_Ar = COALESCE(@Patient_LastName_Ar, Patient_LastName_Ar),
    Patient_Name_Ar = COALESCE(@Patient_Name_Ar, Patient_Name_Ar), Patient_FirstName_En = COALESCE(@Patient_FirstName_EN, Patient_FirstName_En),
    Patient_FatherName_En = COALESCE(@Patient_FatherName_EN, Patient_FatherName_En), Patient_MiddleName_En = COALESCE(@Patient_MiddleName_EN, Patient_MiddleName_En),
    Patient_LastName_En = COALESCE(@Patient_LastName_EN, Patient_LastName_En), Patient_Name_En = COALESCE(@Patient_Name_En, Patient_Name_En),
    CountryCode = COALESCE(@CountryCode, CountryCode), Sex = COALESCE(@Sex, Sex), Patient_BirthDate = COALESCE(@Patient_BirthDate, Patient_BirthDate),
    Patient_Mobile = COALESCE(@Patient_Mobile, Patient_Mobile), Fk_Company_ID = COALESCE(NULLIF(@Fk_Company_ID, 0), Fk_Company_ID),
    Patient_Phone = COALESCE(@Patient_Phone, Patient_Phone), Patient_Address = COALESCE(@Patient_Address, Patient_Address),
    Patient_ID_Type = COALESCE(@Patient_ID_Type, Patient_ID_Type), ID_Number = COALESCE(@ID_Number, ID_Number), Email = COALESCE(@Email, Email),
    Job_Name = COALESCE(@Job_Name, Job_Name), PlaceOfWork = COALESCE(@PlaceOfWork, PlaceOfWork), City = COALESCE(@City, City),
    Guardian = COALESCE(@Guardian, Guardian), Clinic_knownFrom = COALESCE(@Clinic_knownFrom, Clinic_knownFrom), Country = COALESCE(@Country, Country)
WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.Usp_UpdateUserLocation
AS
UPDATE MstPatient SET Lat = @Lat, Long = @Long WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.UpdatePatientIMG
AS
UPDATE MstPatient SET IMG = @IMG WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.GetPatientIMG
AS
SELECT Patient_Code, IMG FROM MstPatient WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.UpdateDeviceID
AS
UPDATE MstPatient SET DeviceID = @DeviceID WHERE Patient_Code = @Patient_ID;
SELECT Patient_Code, DeviceID FROM MstPatient WHERE Patient_Code = @Patient_ID;
GO

-- the patient's visits with their doctor and clinic
CREATE PROCEDURE Mob.Usp_GetPatientFile
AS
SELECT a.Appointment_ID, a.App_Date, a.App_Time, a.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, a.ClinicDept_Code,
       c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, a.Fk_Branch_ID
FROM Appointment a LEFT JOIN MstDoctor d ON d.DoctorCode = a.DoctorCode LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = a.ClinicDept_Code
WHERE a.Patient_Code = @Patient_Code
ORDER BY a.App_Date DESC, a.App_Time DESC;
GO

-- ---- verification codes, activation, password reset -----------------------------------------------------------------
CREATE PROCEDURE Mob.Usp_UpdatePatientVerfication_Code
AS
UPDATE MstPatient SET Verfication_Code = @Verfication_Code
WHERE (@Email IS NOT NULL AND Email = @Email) OR (@ID_Number IS NOT NULL AND ID_Number = @ID_Number);
GO

CREATE PROCEDURE Mob.Usp_Update_Verfication_Code_ByPatientMobileNumber
AS
UPDATE MstPatient SET Verfication_Code = @Verfication_Code WHERE Patient_Mobile = @Patient_Mobile;
GO

CREATE PROCEDURE Mob.Usp_Update_Verfication_Code_ByPatientCode
AS
UPDATE MstPatient SET Verfication_Code = @Verfication_Code WHERE Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Mob.Usp_UpdatePatientVerficationCode_ByMobile_PatientCode
AS
UPDATE MstPatient SET Verfication_Code = @Verfication_Code WHERE Patient_Mobile = @Patient_Mobile AND Patient_Code = @Patient_Code;
GO

CREATE PROCEDURE Plus.Usp_GetSMSSettings_ByBranch
AS
SELECT FK_Branch_ID, UserName, UserPassword, Sender FROM SMSSettings WHERE FK_Branch_ID = @FK_Branch_ID;
GO

-- the code waiting for the patient, if any
CREATE PROCEDURE Mob.usp_CheckIfPatientCodeExists
AS
SELECT Patient_Code, NULLIF(Verfication_Code, '-1') AS Verfication_Code, IsActivated FROM MstPatient WHERE Patient_Code = @Patient_Code;
GO

-- a code serves once
CREATE PROCEDURE Mob.Usp_ActivateUser
AS
UPDATE MstPatient SET IsActivated = 1, Verfication_Code = NULL WHERE Patient_Code = @Patient_Code;
SELECT Patient_Code, IsActivated FROM MstPatient WHERE Patient_Code = @Patient_Code AND IsActivated = 1;
GO

-- a main member: a patient who is nobody's follower
CREATE PROCEDURE Mob.usp_GetMainMember_By_Patient_Code
AS
SELECT Patient_Code, Patient_Name_Ar, Patient_Name_En FROM MstPatient
WHERE Patient_Code = @Patient_Code AND NOT EXISTS (SELECT 1 FROM TrnFamilyPatient WHERE Patient_Code_F = @Patient_Code);
GO

-- the accounts of the family the patient belongs to: its main member and his followers
CREATE PROCEDURE Mob.spGetTrnFamilyPatient_By_PatientCodeM
AS
SET @Main = IFNULL((SELECT Patient_Code_M FROM TrnFamilyPatient WHERE Patient_Code_F = @Patient_Code LIMIT 1), @Patient_Code);
SELECT p.Patient_Code, p.User_Name, p.Patient_Name_Ar, p.Patient_Name_En, f.Relation
FROM MstPatient p LEFT JOIN TrnFamilyPatient f ON f.Patient_Code_F = p.Patient_Code AND f.Patient_Code_M = @Main
WHERE p.Patient_Code = @Main OR f.Patient_Code_F IS NOT NULL
ORDER BY p.Patient_ID;
GO

-- the new password is set only with the code sent for it; no result set otherwise
CREATE PROCEDURE Mob.Usp_ResetPatientUser_Password
AS
SET @Code = (SELECT Patient_Code FROM MstPatient WHERE Email = @Email AND Verfication_Code = @Verfication_Code AND @Verfication_Code <> '-1' ORDER BY Patient_ID LIMIT 1);
IF @Code IS NOT NULL THEN
UPDATE MstPatient SET Password = @NewPassword, Salt = @Salt, Verfication_Code = NULL WHERE Patient_Code = @Code;
SELECT Patient_Code, Email FROM MstPatient WHERE Patient_Code = @Code;
END IF;
GO

CREATE PROCEDURE Mob.Usp_ResetPatientUser_Password_ByMobile
AS
SET @Code = (SELECT Patient_Code FROM MstPatient WHERE Patient_Mobile = @MobileNumber AND Verfication_Code = @Verfication_Code AND @Verfication_Code <> '-1' ORDER BY Patient_ID LIMIT 1);
IF @Code IS NOT NULL THEN
UPDATE MstPatient SET Password = @NewPassword, Salt = @Salt, Verfication_Code = NULL WHERE Patient_Code = @Code;
SELECT Patient_Code, Patient_Mobile FROM MstPatient WHERE Patient_Code = @Code;
END IF;
GO

-- ---- settings, notifications, look-ups ------------------------------------------------------------------------------
CREATE PROCEDURE Mob.UserConfiguration_Select
AS
SELECT Con_ID, Con_Name, Con_Value, Patient_ID FROM UserConfiguration WHERE Patient_ID = @Patient_ID ORDER BY Con_Name;
GO

CREATE PROCEDURE Mob.UserConfiguration_Edit
AS
UPDATE UserConfiguration SET Con_Value = @Con_Value WHERE Patient_ID = @Patient_ID AND Con_Name = @Con_Name;
INSERT INTO UserConfiguration (Patient_ID, Con_Name, Con_Value)
SELECT @Patient_ID, @Con_Name, @Con_Value
WHERE IFNULL(@Patient_ID, '') <> '' AND IFNULL(@Con_Name, '') <> ''
  AND NOT EXISTS (SELECT 1 FROM UserConfiguration WHERE Patient_ID = @Patient_ID AND Con_Name = @Con_Name);
GO

-- the notifications sent to the patient or his device, newest first, ten a page from @OffSet
CREATE PROCEDURE Mob.Usp_Notifications_Select
AS
SELECT n.Noti_ID, n.Title, n.Body, n.Seen, n.Created_at
FROM MobileNotifications n JOIN MstPatient p ON p.Patient_Code = @Patient_Code
WHERE n.Patient_Code = @Patient_Code OR n.DeviceID = p.DeviceID
ORDER BY n.Created_at DESC, n.Noti_ID DESC
LIMIT 10 OFFSET CAST(IFNULL(@OffSet, 0) AS INTEGER);
GO

CREATE PROCEDURE Mob.Usp_Notifications_SeenNoti
AS
UPDATE MobileNotifications SET Seen = @Seen WHERE Noti_ID = @NotiID;
SELECT Noti_ID, Title, Body, Seen, Created_at FROM MobileNotifications WHERE Noti_ID = @NotiID;
GO

CREATE PROCEDURE Plus.GetLookupData
AS
SELECT Code, Name_Ar, Name_En FROM MstGenCodes WHERE CodeType = @CodeType ORDER BY Gen_ID;
GO

CREATE PROCEDURE dbo.spGetMstGenCodesByCodeType
AS
SELECT Code, Name_Ar, Name_En FROM MstGenCodes WHERE CodeType = @CodeType ORDER BY Gen_ID;
GO

-- @isAr: the name given is Arabic; Name is its other writing
CREATE PROCEDURE Mob.TranslateName
RETURNS Name nvarchar(100)
AS
SELECT CASE WHEN @isAr = 1 THEN Name_En ELSE Name_Ar END AS Name, Name_Ar, Name_En
FROM MstNameTranslation
WHERE (@isAr = 1 AND Name_Ar = @Name) OR (@isAr = 0 AND lower(Name_En) = lower(@Name));
GO

-- ---- doctor files ---------------------------------------------------------------------------------------------------
CREATE PROCEDURE Plus.Usp_MstDoctorFile_Insert
AS
INSERT INTO MstDoctorFile (DoctorCode, FileName, FilePath, FileDescription, DoctorFileType_ID, Image, Created_at)
VALUES (@DoctorCode, @FileName, @FilePath, @FileDescription, @DoctorFileType_ID, @Image, datetime('now', 'localtime'));
SELECT DoctorFile_ID, FilePath FROM MstDoctorFile WHERE DoctorFile_ID = last_insert_rowid();
GO

CREATE PROCEDURE Plus.Usp_MstDoctorFileType_Select
AS
SELECT DoctorFileType_ID, DoctorFileType_Name_Ar, DoctorFileType_Name_En FROM MstDoctorFileType ORDER BY DoctorFileType_ID;
GO

CREATE PROCEDURE Mob.Usp_MstDoctorFile_Select
AS
SELECT f.DoctorFile_ID, f.DoctorCode, f.FileName, f.FilePath, f.FileDescription, f.DoctorFileType_ID, t.DoctorFileType_Name_Ar,
       t.DoctorFileType_Name_En, f.Image, f.Created_at
FROM MstDoctorFile f LEFT JOIN MstDoctorFileType t ON t.DoctorFileType_ID = f.DoctorFileType_ID
WHERE f.DoctorCode = @DoctorCode AND f.DoctorFileType_ID = @DoctorFileType_ID
ORDER BY f.DoctorFile_ID;
GO

-- ---- management statistics: counted over the period's rows of the organisation (and branch, clinic, doctor when given)
CREATE PROCEDURE API.Usp_SelectTotalCountOfPatients
RETURNS TotalCountOfPatients int
AS
SELECT count(*) AS TotalCountOfPatients FROM MstPatient WHERE Fk_Company_ID = @Org_ID;
GO

CREATE PROCEDURE API.Usp_SelectCountOfNewPatients
RETURNS CountOfNewPatients int
AS
SELECT count(*) AS CountOfNewPatients FROM MstPatient
WHERE Fk_Company_ID = @Org_ID AND date(Created_at) BETWEEN date(@DateFrom) AND date(@DateTo);
GO

-- consultations: the consultation services (type 1) ordered on the period's visits
CREATE PROCEDURE API.Usp_SelectCountOfConsultations
RETURNS CountOfConsultations int
AS
SELECT count(*) AS CountOfConsultations FROM TrnDiagnosis_Detail f JOIN MstService s ON s.Service_Code = f.Service_Code JOIN MstBranch b ON b.Branch_ID = f.Fk_Branch_ID
WHERE s.Service_Type = 1 AND b.Fk_Org_ID = @Org_ID AND IFNULL(f.Del_Flag, 0) = 0 AND date(f.Visit_Date) BETWEEN date(@DateFrom) AND date(@DateTo);
GO

CREATE PROCEDURE API.Usp_SelectCountOfLabTests
RETURNS CountOfLabTests int
AS
SELECT count(*) AS CountOfLabTests FROM TrnDiagnosis_Detail f JOIN MstService s ON s.Service_Code = f.Service_Code JOIN MstBranch b ON b.Branch_ID = f.Fk_Branch_ID
WHERE s.Service_Type = 2 AND b.Fk_Org_ID = @Org_ID AND IFNULL(f.Del_Flag, 0) = 0 AND (@Branch_ID IS NULL OR f.Fk_Branch_ID = @Branch_ID)
  AND date(f.Visit_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR f.ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR f.DoctorCode = @DoctorCode);
GO

CREATE PROCEDURE API.Usp_SelectCountOfRadTests
RETURNS CountOfRadTests int
AS
SELECT count(*) AS CountOfRadTests FROM TrnDiagnosis_Detail f JOIN MstService s ON s.Service_Code = f.Service_Code JOIN MstBranch b ON b.Branch_ID = f.Fk_Branch_ID
WHERE s.Service_Type = 3 AND b.Fk_Org_ID = @Org_ID AND IFNULL(f.Del_Flag, 0) = 0 AND (@Branch_ID IS NULL OR f.Fk_Branch_ID = @Branch_ID)
  AND date(f.Visit_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR f.ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR f.DoctorCode = @DoctorCode);
GO

-- lab and radiology tests of the period and how many had their result by the time due
CREATE PROCEDURE API.Usp_PercentageOfCompletedTestsOnTime
RETURNS CountOfTests int, CountOnTime int, Percentage decimal(18,2)
AS
SELECT count(*) AS CountOfTests, IFNULL(sum(f.Result_Date <= f.Due_Date), 0) AS CountOnTime,
       round(CASE WHEN count(*) = 0 THEN 0 ELSE 100.0 * IFNULL(sum(f.Result_Date <= f.Due_Date), 0) / count(*) END, 2) AS Percentage
FROM TrnDiagnosis_Detail f JOIN MstService s ON s.Service_Code = f.Service_Code JOIN MstBranch b ON b.Branch_ID = f.Fk_Branch_ID
WHERE s.Service_Type IN (2, 3) AND b.Fk_Org_ID = @Org_ID AND IFNULL(f.Del_Flag, 0) = 0 AND (@Branch_ID IS NULL OR f.Fk_Branch_ID = @Branch_ID)
  AND date(f.Visit_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR f.ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR f.DoctorCode = @DoctorCode);
GO

CREATE PROCEDURE API.Usp_SelectCountOfPrescriptionsIssued
RETURNS CountOfPrescriptions int
AS
SELECT count(DISTINCT d.Diag_HD_Code) AS CountOfPrescriptions FROM TrnPharmacy_Detail d JOIN MstBranch b ON b.Branch_ID = d.Fk_Branch_ID
WHERE b.Fk_Org_ID = @Org_ID AND (@Branch_ID IS NULL OR d.Fk_Branch_ID = @Branch_ID)
  AND date(d.Entry_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR d.ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR d.DoctorCode = @DoctorCode);
GO

-- prescribed medicines the pharmacy did not have
CREATE PROCEDURE API.Usp_SelectMissingMedicationInPeriod
RETURNS CountMissing int
AS
SELECT d.ItemNameEn, count(*) AS CountMissing FROM TrnPharmacy_Detail d JOIN MstBranch b ON b.Branch_ID = d.Fk_Branch_ID
WHERE d.Is_Available = 0 AND b.Fk_Org_ID = @Org_ID AND (@Branch_ID IS NULL OR d.Fk_Branch_ID = @Branch_ID)
  AND date(d.Entry_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR d.ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR d.DoctorCode = @DoctorCode)
GROUP BY d.ItemNameEn ORDER BY d.ItemNameEn;
GO

CREATE PROCEDURE API.Usp_SelectCountOfinternalreferrals
RETURNS CountOfReferrals int
AS
SELECT count(*) AS CountOfReferrals FROM TrnInternalReferral
WHERE Fk_Org_ID = @Org_ID AND (@Branch_ID IS NULL OR Fk_Branch_ID = @Branch_ID)
  AND date(Referral_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR DoctorCode = @DoctorCode);
GO

-- minutes from arrival to entering the doctor
CREATE PROCEDURE API.Usp_AverageWaitingTime
RETURNS CountOfVisits int, AverageWaitingMinutes decimal(18,2)
AS
SELECT count(*) AS CountOfVisits, round(IFNULL(avg((julianday(Enter_Time) - julianday(Arrival_Time)) * 1440), 0), 2) AS AverageWaitingMinutes
FROM Appointment
WHERE Arrival_Time IS NOT NULL AND Enter_Time IS NOT NULL AND Fk_Org_ID = @Org_ID AND (@Branch_ID IS NULL OR Fk_Branch_ID = @Branch_ID)
  AND date(App_Date) BETWEEN date(@DateFrom) AND date(@DateTo)
  AND (@ClinicCode IS NULL OR ClinicDept_Code = @ClinicCode) AND (@DoctorCode IS NULL OR DoctorCode = @DoctorCode);
GO

-- HRMS
CREATE PROCEDURE API.GetEmployeeComplaintCount
RETURNS ComplaintCount int
AS
SELECT count(*) AS ComplaintCount FROM HrEmployeeComplaint
WHERE (@BranchID IS NULL OR Fk_Branch_ID = @BranchID) AND date(Complaint_Date) BETWEEN date(@DateFrom) AND date(@DateTo);
GO

CREATE PROCEDURE API.Get_Employee_WorkingHours_ByBranchAndDate
RETURNS Days int, WorkingHours decimal(18,2)
AS
SELECT Emp_ID, Emp_Name, Fk_Branch_ID, count(*) AS Days,
       round(sum((julianday(Check_Out) - julianday(Check_In)) * 24), 2) AS WorkingHours
FROM HrEmployeeAttendance
WHERE (@BranchID IS NULL OR Fk_Branch_ID = @BranchID) AND date(Att_Date) BETWEEN date(@FromDate) AND date(@ToDate)
GROUP BY Emp_ID, Emp_Name, Fk_Branch_ID
ORDER BY Emp_ID;
GO

CREATE PROCEDURE dbo.Usp_CheckExistMail
AS
SELECT * FROM MstPatient WHERE Email = @Mail ORDER BY Patient_ID LIMIT 1;
GO

CREATE PROCEDURE dbo.usp_CheckPatientExsists
AS
SELECT * FROM MstPatient WHERE ID_Number = @ID_Number ORDER BY Patient_ID LIMIT 1;
GO
