-- Reports controller and its TableAdapters: lab, radiology, visit and prescription report data, the emergency, diagnosis
-- and chronic-disease look-ups, patient files and the branch's FTP settings. @IS_EngLang = 1 gives English names.

CREATE PROCEDURE Plus.spRPTLabResultReport
RETURNS Labtype float, Lab_No decimal(18,0), Lab_RequestNo decimal(18,0), Lab_TestCode decimal(18,0)
AS
SELECT r.Labtype, r.Lab_No, r.Lab_Patno, r.Lab_RequestNo, strftime('%Y-%m-%d', r.Visit_Date) AS Lab_RequestDate, r.Lab_ReportDate,
       r.Lab_GroupCode, r.Lab_GroupName, r.Lab_GroupLayout, r.Lab_TestCode,
       CASE WHEN @IS_EngLang = 1 THEN ifnull(s.Service_Name_En, r.Lab_TestName) ELSE ifnull(s.Service_Name_Ar, r.Lab_TestName) END AS Lab_TestName,
       r.Lab_TestResult, r.Lab_TestUnit, r.Lab_TestMinRange, r.Lab_TestMaxRange, r.Lab_TestHL,
       CASE WHEN @IS_EngLang = 1 THEN p.Patient_Name_En ELSE p.Patient_Name_Ar END AS LabPatientName,
       CASE WHEN @IS_EngLang = 1 THEN d.DoctorNameEn ELSE d.DoctorNameAr END AS LabDoctorName,
       p.Patient_Name_Ar, p.Patient_Name_En, p.Sex, p.Patient_Mobile
FROM TrnLabResult r
JOIN MstPatient p ON p.Patient_Code = r.Lab_Patno
LEFT JOIN MstService s ON s.Service_Code = r.Service_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = r.DoctorCode
WHERE r.Lab_Patno = @LabPatient AND r.Fk_Branch_ID = @Fk_Branch_ID
  AND (@Lab_No IS NULL OR @AllinBill_No = 1 OR r.Lab_No = @Lab_No)
  AND (@Lab_Type IS NULL OR r.Labtype = @Lab_Type)
  AND (@Lab_RequestNo IS NULL OR r.Lab_RequestNo = @Lab_RequestNo)
  AND (@Lab_GroupCode IS NULL OR r.Lab_GroupCode = @Lab_GroupCode)
  AND (@Lab_RequestDate IS NULL OR date(r.Visit_Date) = @Lab_RequestDate)
  AND (@Diag_Header_Code IS NULL OR r.Fk_Diag_HD_Code = @Diag_Header_Code)
ORDER BY r.Lab_RequestNo, r.Lab_No, r.Lab_TestCode;
GO

CREATE PROCEDURE Plus.spRPTLabResultReport_Mobile
RETURNS Lab_No decimal(18,0), Lab_RequestNo decimal(18,0), Diag_HD_Code decimal(18,0), Fk_Branch_ID bigint
AS
SELECT r.Lab_Patno AS Patient_Code,
       CASE WHEN @IS_EngLang = 1 THEN p.Patient_Name_En ELSE p.Patient_Name_Ar END AS LabPatientName,
       CASE WHEN @IS_EngLang = 1 THEN d.DoctorNameEn ELSE d.DoctorNameAr END AS LabDoctorName,
       r.Lab_No, r.Lab_RequestNo, strftime('%Y-%m-%d', r.Visit_Date) AS Lab_RequestDate, r.Lab_GroupCode, r.Lab_GroupName,
       CASE WHEN @IS_EngLang = 1 THEN ifnull(s.Service_Name_En, r.Lab_TestName) ELSE ifnull(s.Service_Name_Ar, r.Lab_TestName) END AS Lab_TestName,
       r.Lab_TestResult, r.Lab_TestUnit, r.Lab_TestMinRange, r.Lab_TestMaxRange, r.Lab_TestHL, r.Lab_ReportDate,
       r.Fk_Diag_HD_Code AS Diag_HD_Code, r.Fk_Branch_ID
FROM TrnLabResult r
JOIN MstPatient p ON p.Patient_Code = r.Lab_Patno
LEFT JOIN MstService s ON s.Service_Code = r.Service_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = r.DoctorCode
LEFT JOIN MstBranch b ON b.Branch_ID = r.Fk_Branch_ID
WHERE r.Lab_Patno = @Patient_Code AND r.Fk_Branch_ID = @Fk_Branch_ID AND (@Org_ID IS NULL OR b.Fk_Org_ID = @Org_ID)
  AND date(r.Visit_Date) BETWEEN @FromDate AND @ToDate
  AND (@DoctorCode IS NULL OR r.DoctorCode = @DoctorCode)
  AND (@Diag_HD_Code IS NULL OR @Diag_HD_Code = 0 OR r.Fk_Diag_HD_Code = @Diag_HD_Code)
ORDER BY r.Lab_RequestNo, r.Lab_No, r.Lab_TestCode;
GO

CREATE PROCEDURE Plus.spRPTRadResult_Mobile
RETURNS Rad_Date datetime, Diag_HD_Code decimal(18,0), Fk_Branch_ID bigint
AS
SELECT r.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, d.DoctorNameAr, d.DoctorNameEn, r.Rad_Date, r.Service_Code AS ServiceCode,
       s.Service_Name_Ar AS ServiceNameAr, s.Service_Name_En AS ServiceNameEn, r.Rad_Report, r.Rad_FileName,
       r.Fk_Diag_HD_Code AS Diag_HD_Code, r.Fk_Branch_ID
FROM TrnRadiologyResult r
JOIN MstPatient p ON p.Patient_Code = r.Patient_Code
LEFT JOIN MstService s ON s.Service_Code = r.Service_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = r.DoctorCode
LEFT JOIN MstBranch b ON b.Branch_ID = r.Fk_Branch_ID
WHERE r.Patient_Code = @Patient_Code AND r.Fk_Branch_ID = @Fk_Branch_ID AND (@Org_ID IS NULL OR b.Fk_Org_ID = @Org_ID)
  AND date(r.Rad_Date) BETWEEN @FromDate AND @ToDate
  AND (@DoctorCode IS NULL OR r.DoctorCode = @DoctorCode)
  AND (@Diag_HD_Code IS NULL OR @Diag_HD_Code = 0 OR r.Fk_Diag_HD_Code = @Diag_HD_Code)
ORDER BY r.Rad_Date;
GO

CREATE PROCEDURE Plus.spGetTrnPharmacy_Detail_Mobile
RETURNS Entry_Date datetime, Quantity decimal(18,2), PrecsriptionStartDate datetime, PrecsriptionEndDate datetime, Diag_HD_Code decimal(18,0), Fk_Branch_ID bigint
AS
SELECT m.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, m.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, c.ClinicDept_Name_Ar,
       c.ClinicDept_Name_En, m.Entry_Date, m.ItemCode, m.ItemNameAr, m.ItemNameEn, m.Quantity, m.Prescription,
       m.PrecsriptionStartDate, m.PrecsriptionEndDate, m.Diag_HD_Code, m.Fk_Branch_ID
FROM TrnPharmacy_Detail m
JOIN MstPatient p ON p.Patient_Code = m.Patient_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = m.DoctorCode
LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = m.ClinicDept_Code
LEFT JOIN MstBranch b ON b.Branch_ID = m.Fk_Branch_ID
WHERE m.Patient_Code = @Patient_Code AND m.Fk_Branch_ID = @Fk_Branch_ID AND (@Org_ID IS NULL OR b.Fk_Org_ID = @Org_ID)
  AND date(m.Entry_Date) BETWEEN @FromDate AND @ToDate
  AND (@DoctorCode IS NULL OR m.DoctorCode = @DoctorCode)
  AND (@Diag_HD_Code IS NULL OR @Diag_HD_Code = 0 OR m.Diag_HD_Code = @Diag_HD_Code)
ORDER BY m.Entry_Date, m.ID;
GO

-- the visits of a patient (one row a visit), for the visit reports
CREATE PROCEDURE Plus.spRPTGetPatient_All_Visit_Date
RETURNS Visit_Date datetime, Fk_Branch_ID bigint, Diag_HD_Code decimal(18,0)
AS
SELECT strftime('%Y-%m-%d %H:%M', h.Visit_Date) AS FullDate, h.Patient_Code, h.DoctorCode, h.Visit_Date, h.ClinicDept_Code,
       p.Patient_Name_Ar, p.Patient_Name_En, c.ClinicDept_Name_En, c.ClinicDept_Name_Ar, d.DoctorNameAr, d.DoctorNameEn,
       d.DoctorPic, d.DoctorCategoryEn, d.DoctorCategoryAr, h.Fk_Branch_ID, h.Patient_History, h.Recommendation, h.DocNotes,
       h.Significant_Signs,
       (SELECT group_concat(i.ICD_Code, ', ') FROM TrnICDData i WHERE i.Fk_Diag_HD_Code = h.Diag_HD_Code) AS ICD_Code,
       (SELECT group_concat(i.ICD_Desc, ', ') FROM TrnICDData i WHERE i.Fk_Diag_HD_Code = h.Diag_HD_Code) AS ICD_Desc, h.Bill_No, h.Diag_HD_Code, p.Patient_Mobile, p.Sex, h.Disease_History,
       h.NurseNotes, h.HT, h.WT, h.BP, h.TEMPERATURE, h.PULSE, h.Duration_Illness
FROM TrnDiagnosis_Header h
JOIN MstPatient p ON p.Patient_Code = h.Patient_Code
LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = h.ClinicDept_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = h.DoctorCode
LEFT JOIN MstBranch b ON b.Branch_ID = h.Fk_Branch_ID
WHERE h.Patient_Code = @Patient_Code
  AND (@Fk_Branch_ID IS NULL OR h.Fk_Branch_ID = @Fk_Branch_ID)
  AND (@VisitDate IS NULL OR date(h.Visit_Date) = @VisitDate)
  AND (@DoctorCode IS NULL OR h.DoctorCode = @DoctorCode)
  AND (@Diag_HD_Code IS NULL OR h.Diag_HD_Code = @Diag_HD_Code)
  AND (@org_ID IS NULL OR b.Fk_Org_ID = @org_ID)
  AND (@FromDate IS NULL OR date(h.Visit_Date) >= @FromDate)
  AND (@ToDate IS NULL OR date(h.Visit_Date) <= @ToDate)
  AND (@ClinicCode IS NULL OR h.ClinicDept_Code = @ClinicCode)
ORDER BY h.Visit_Date;
GO

-- emergency services of a patient, or of a visit, in a branch (the columns of UspGetTrnEmergency_Detail1)
CREATE PROCEDURE Plus.Usp_GetTrnEmergency_Detail1
RETURNS Code decimal(18,0), ServiceAmount decimal(18,2), Quantity int, DiscountAmount decimal(18,2), NetAmount decimal(18,2), ER_STATUS bit
AS
SELECT e.Code, e.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, e.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, e.ClinicDept_Code,
       c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, e.Entry_Date, e.Entry_Time, e.Service_Code, s.Service_Name_Ar AS ServiceNameAr,
       s.Service_Name_En AS ServiceNameEn, e.ServiceAmount, e.Quantity, e.DiscountAmount, e.NetAmount, e.Bill_No, e.UserName, e.ER_STATUS
FROM TrnEmergency_Detail e
JOIN MstPatient p ON p.Patient_Code = e.Patient_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = e.DoctorCode
LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = e.ClinicDept_Code
LEFT JOIN MstService s ON s.Service_Code = e.Service_Code
LEFT JOIN MstBranch b ON b.Branch_ID = e.Fk_Branch_ID
WHERE e.Fk_Branch_ID = @Fk_Branch_ID AND (@Patient_Code IS NULL OR e.Patient_Code = @Patient_Code)
  AND (@DoctorCode IS NULL OR e.DoctorCode = @DoctorCode)
  AND (@Fk_Company_ID IS NULL OR b.Fk_Org_ID = @Fk_Company_ID)
  AND (@Diag_HD_Code IS NULL OR e.Fk_Diag_HD_Code = @Diag_HD_Code)
ORDER BY e.Entry_Date, e.Entry_Time;
GO

-- services ordered on the visits (or one visit) of a patient in a branch (the columns of spGetTrnDiagnosis_Detail1)
CREATE PROCEDURE Plus.spGetTrnDiagnosis_Detail1
RETURNS Diag_Det_Code decimal(18,0), Visit_Date datetime, Visit_Time time, ServiceAmount decimal(18,2), Quantity int, DiscountAmount decimal(18,2), NetAmount decimal(18,2)
AS
SELECT t.Diag_Det_Code, t.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, t.DoctorCode, d.DoctorNameAr, d.DoctorNameEn,
       t.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, t.Visit_Date, t.Visit_Time, t.Service_Code,
       s.Service_Name_Ar AS ServiceNameAr, s.Service_Name_En AS ServiceNameEn, t.ServiceAmount, t.Quantity, t.DiscountAmount,
       t.NetAmount, t.Bill_No, t.UserName
FROM TrnDiagnosis_Detail t
JOIN MstPatient p ON p.Patient_Code = t.Patient_Code
LEFT JOIN MstDoctor d ON d.DoctorCode = t.DoctorCode
LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = t.ClinicDept_Code
LEFT JOIN MstService s ON s.Service_Code = t.Service_Code
WHERE t.Fk_Branch_ID = @BranchID AND t.Patient_Code = @Patient_Code AND (@DoctorCode IS NULL OR t.DoctorCode = @DoctorCode)
  AND (@Fk_Diag_HD_Code IS NULL OR t.Fk_Diag_HD_Code = @Fk_Diag_HD_Code)
ORDER BY t.Visit_Date, t.Diag_Det_Code;
GO

CREATE PROCEDURE Plus.Usp_patient_ChronicDisease_Select
RETURNS Start_Date date
AS
SELECT Patient_Code, Disease_Code, Disease_Name_Ar, Disease_Name_En, Start_Date
FROM PatientChronicDisease WHERE Patient_Code = @Patient_Code ORDER BY Start_Date;
GO

CREATE PROCEDURE Mob.usp_FTP_Branch_Select
AS
SELECT CONFIG_ID, CONFIG_NAME, CONFIG_VALUE FROM FTP_Branch_Config ORDER BY CONFIG_ID;
GO

CREATE PROCEDURE dbo.usp_PatientFile_Insert_lab
AS
INSERT INTO PatientFile (PatientCode, FileName, FilePath, FileDescription, PatientFileType, ScanDate, Lab_ID)
VALUES (@PatientCode, @FileName, @FilePath, @FileDescription, @PatientFileType, @ScanDate, @Lab_ID);
SELECT last_insert_rowid() AS PatientFile_ID;
GO

CREATE PROCEDURE Plus.usp_PatientFile_Insert
AS
INSERT INTO PatientFile (PatientCode, FileName, FilePath, FileDescription, PatientFileType, ScanDate, LabRadReqNo, Fk_Ref_Code, ServiceCode, Fk_Pat_ID)
VALUES (@PatientCode, @FileName, @FilePath, @FileDescription, @PatientFileType, @ScanDate, @LabRadReqNo, @Fk_Ref_Code, @ServiceCode, @Fk_Pat_ID);
SELECT last_insert_rowid() AS PatientFile_ID;
GO

-- a patient's files, newest first; branch and organisation are the patient's
CREATE PROCEDURE Mob.usp_PatientFile_select
AS
SELECT f.PatientFile_ID, f.PatientCode, f.FileName, f.FilePath, f.FileDescription, f.PatientFileType, f.ScanDate, f.Lab_ID,
       f.LabRadReqNo, f.ServiceCode
FROM PatientFile f
WHERE f.PatientCode = @PatientCode AND (@PatientFileType IS NULL OR f.PatientFileType = @PatientFileType)
  AND (@Fk_Branch_ID IS NULL OR EXISTS (SELECT 1 FROM MstPatient p WHERE p.Patient_Code = f.PatientCode AND p.Fk_Branch_ID = @Fk_Branch_ID))
  AND (@Org_ID IS NULL OR EXISTS (SELECT 1 FROM MstPatient p WHERE p.Patient_Code = f.PatientCode AND p.Fk_Company_ID = @Org_ID))
ORDER BY f.ScanDate DESC, f.PatientFile_ID DESC;
GO
