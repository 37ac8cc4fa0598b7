-- Organisations, branches, countries, clinics, doctors directory and complaints (Organization, Clinic and Complain controllers).

CREATE PROCEDURE Mob.Usp_GetAllOrg
AS
SELECT Org_ID, Org_Name_Ar, Org_Name_En, Org_Logo FROM MstOrganization ORDER BY Org_ID;
GO

CREATE PROCEDURE dbo.Usp_GetOrganizationBranches
AS
SELECT Branch_ID, Fk_Org_ID AS Org_ID, Branch_Name_En AS Branch_Name, Branch_Name_Ar, Branch_Name_En, Branch_Status, Branch_Address
FROM MstBranch
WHERE (@Org_ID IS NULL OR Fk_Org_ID = @Org_ID) AND (@Branch_Status IS NULL OR Branch_Status = @Branch_Status)
ORDER BY Branch_ID;
GO

CREATE PROCEDURE dbo.spGetMstCountry
AS
SELECT CountryCode, Country_Name_Ar, Country_Name_En, Nationality_Ar, Nationality_En FROM MstCountry ORDER BY CountryCode;
GO

CREATE PROCEDURE Mob.GetBranchLogo
AS
SELECT Branch_ID, Branch_Name_Ar, Branch_Name_En, Branch_Logo FROM MstBranch WHERE Branch_ID = @FK_Branch;
GO

-- clinics that have an active doctor, whatever his work days
CREATE PROCEDURE Mob.Usp_GetAllExistsSpecialityWithoutDoctorsWorkDays
AS
SELECT c.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, c.Speciality_ID, c.Fk_Branch_ID, c.Fk_Org_ID
FROM MstClinicDept c
WHERE c.ClinicDept_Status = 1
  AND (@OrgId IS NULL OR c.Fk_Org_ID = @OrgId) AND (@Branch_ID IS NULL OR c.Fk_Branch_ID = @Branch_ID)
  AND EXISTS (SELECT 1 FROM MstDoctor d WHERE d.ClinicDept_Code = c.ClinicDept_Code AND d.IsActive = 1)
ORDER BY c.ClinicDept_Code;
GO

-- clinics that have an active doctor with work days
CREATE PROCEDURE Mob.Usp_GetAllExistsSpeciality
AS
SELECT c.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, c.Speciality_ID, c.Fk_Branch_ID, c.Fk_Org_ID
FROM MstClinicDept c
WHERE c.ClinicDept_Status = 1
  AND (@OrgId IS NULL OR c.Fk_Org_ID = @OrgId) AND (@Branch_ID IS NULL OR c.Fk_Branch_ID = @Branch_ID)
  AND EXISTS (SELECT 1 FROM MstDoctor d JOIN DoctorWorkDays w ON w.DoctorCode = d.DoctorCode
              WHERE d.ClinicDept_Code = c.ClinicDept_Code AND d.IsActive = 1)
ORDER BY c.ClinicDept_Code;
GO

CREATE PROCEDURE Mob.Usp_GetAllExistsSpeciality_ALL
AS
SELECT ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID
FROM MstClinicDept
WHERE ClinicDept_Status = 1 AND (@OrgId IS NULL OR Fk_Org_ID = @OrgId) AND (@Branch_ID IS NULL OR Fk_Branch_ID = @Branch_ID)
ORDER BY ClinicDept_Code;
GO

CREATE PROCEDURE Mob.Usp_GetAllClinicsByCenter
AS
SELECT ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Fk_Branch_ID
FROM MstClinicDept
WHERE ClinicDept_Status = 1 AND (@Branch_ID IS NULL OR Fk_Branch_ID = @Branch_ID)
ORDER BY ClinicDept_Code;
GO

CREATE PROCEDURE Mob.GetAllSpecislities
AS
SELECT DISTINCT s.Speciality_ID, s.Speciality_Name_Ar, s.Speciality_Name_En, s.Speciality_Icon
FROM MstSpeciality s JOIN MstClinicDept c ON c.Speciality_ID = s.Speciality_ID
WHERE c.ClinicDept_Status = 1 AND (@OrgId IS NULL OR c.Fk_Org_ID = @OrgId) AND (@Branch_ID IS NULL OR c.Fk_Branch_ID = @Branch_ID)
ORDER BY s.Speciality_ID;
GO

CREATE PROCEDURE Mob.Usp_GetDoctorsByClinicCodeDDl_ByOrg
    @isOnline = 0
AS
SELECT DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategoryAr, DoctorCategoryEn,
       DoctorPic, Doctor_Price, Doctor_Rate, IsOnline
FROM MstDoctor
WHERE IsActive = 1 AND Fk_Branch_ID = @FK_Branch_ID AND Fk_Org_ID = @Org_ID
  AND (@ClinicDept_Code IS NULL OR ClinicDept_Code = @ClinicDept_Code)
  AND (IFNULL(@isOnline, 0) = 0 OR IsOnline = 1)
ORDER BY DoctorCode;
GO

CREATE PROCEDURE Mob.Usp_GetNotActiveDoctorsByClinicCodeDDl_ByOrg
AS
SELECT DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID
FROM MstDoctor
WHERE IsActive = 0 AND Fk_Branch_ID = @FK_Branch_ID AND Fk_Org_ID = @Org_ID
  AND (@ClinicDept_Code IS NULL OR ClinicDept_Code = @ClinicDept_Code)
ORDER BY DoctorCode;
GO

-- the doctor's patients: one row per patient with the number of his appointments
CREATE PROCEDURE Mob.Usp_GetDoctorCountOfPatients
RETURNS Visits int
AS
SELECT a.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, count(*) AS Visits
FROM Appointment a LEFT JOIN MstPatient p ON p.Patient_Code = a.Patient_Code
WHERE a.DoctorCode = @Doctor_Code AND (@Fk_Org_ID IS NULL OR a.Fk_Org_ID = @Fk_Org_ID)
GROUP BY a.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En
ORDER BY a.Patient_Code;
GO

-- patients registered in the period (@FromDate may come as 'MM-dd-yyyy')
CREATE PROCEDURE Plus.Usp_RptNewArrivalPatient
    @IsBlocked = 0
AS
SET @From = CASE WHEN @FromDate LIKE '__-__-____' THEN substr(@FromDate, 7, 4) || '-' || substr(@FromDate, 1, 2) || '-' || substr(@FromDate, 4, 2) ELSE @FromDate END;
SELECT Patient_Code, Patient_Name_Ar, Patient_Name_En, Created_at
FROM MstPatient
WHERE (@Org_ID IS NULL OR Fk_Company_ID = @Org_ID) AND IFNULL(IsBlocked, 0) = IFNULL(@IsBlocked, 0)
  AND (@From IS NULL OR date(Created_at) >= date(@From)) AND (@ToDate IS NULL OR date(Created_at) <= date(@ToDate))
ORDER BY Patient_ID;
GO

CREATE PROCEDURE Plus.GetServiceDetailsByService_CodeAutoComplete
AS
SELECT Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code
FROM MstService
WHERE Service_Status = 1 AND (@BranchId IS NULL OR Fk_Branch_ID = @BranchId)
  AND (@ClinicDept_Code IS NULL OR ClinicDept_Code = @ClinicDept_Code)
ORDER BY Service_Code;
GO

CREATE PROCEDURE Plus.usp_Appointment_Search
AS
SELECT Appointment_ID, Patient_Code, DoctorCode, ClinicDept_Code, App_Date, App_Time
FROM Appointment
WHERE Fk_Branch_ID = @Fk_Branch_ID
ORDER BY App_Date, App_Time;
GO

CREATE PROCEDURE Mob.Usp_ClientRequests_Select
AS
SELECT Request_ID, ClientID, Request_Date, Request_Subject, Request_body, Fk_RequestType_ID, Fk_Branch_ID, Fk_Org_ID
FROM ClientRequests
WHERE Fk_RequestType_ID = @Fk_RequestType_ID AND ClientID = @ClientID
ORDER BY Request_ID;
GO

CREATE PROCEDURE Mob.Usp_DoctorRequests_Select
AS
SELECT Request_ID, DoctorCode, Request_Date, Request_Subject, Request_body, Fk_RequestType_ID, Fk_Branch_ID, Fk_Org_ID
FROM DoctorRequests
WHERE Fk_RequestType_ID = @Fk_RequestType_ID AND DoctorCode = @DoctorCode
ORDER BY Request_ID;
GO

-- a request without its sender, subject or text is not saved
CREATE PROCEDURE Mob.Usp_ClientRequests_Insert
AS
INSERT INTO ClientRequests (ClientID, Request_Date, Request_Subject, Request_body, Fk_RequestType_ID, Fk_Branch_ID, Fk_Org_ID)
SELECT @ClientID, @Request_Date, @Request_Subject, @Request_body, @Fk_RequestType_ID, @Fk_Branch_ID, @Fk_Org_ID
WHERE IFNULL(@ClientID, '') <> '' AND IFNULL(@Request_Subject, '') <> '' AND IFNULL(@Request_body, '') <> '';
GO

CREATE PROCEDURE Mob.Usp_DoctorRequests_Insert
AS
INSERT INTO DoctorRequests (DoctorCode, Request_Date, Request_Subject, Request_body, Fk_RequestType_ID, Fk_Branch_ID, Fk_Org_ID)
SELECT @DoctorCode, @Request_Date, @Request_Subject, @Request_body, @Fk_RequestType_ID, @Fk_Branch_ID, @Fk_Org_ID
WHERE IFNULL(@DoctorCode, '') <> '' AND IFNULL(@Request_Subject, '') <> '' AND IFNULL(@Request_body, '') <> '';
GO
