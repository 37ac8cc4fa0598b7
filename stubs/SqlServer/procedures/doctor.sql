-- Procedures and functions of the doctor's part (DoctorController; [Mob].[spClosePatientFile] and [Mob].[CancelAppointment]
-- serve PatientController too, [Plus].[GetConfiguraationsByBranch] ReportsController too).
-- Work days: Day_No 0 = Sunday .. 6 = Saturday (SQLite's strftime('%w')).

-- ================================================================================================ branch settings
CREATE PROCEDURE Plus.GetConfiguraationsByBranch
AS
SELECT Con_ID, Con_Name, Con_Value, Con_Value_Old, Con_Status, Fk_Branch_ID, Fk_Org_ID, Fk_Cat_ID
FROM Configuration WHERE Fk_Branch_ID = @FK_BranchID ORDER BY Con_ID;
GO

CREATE PROCEDURE Plus.USP_Integration_SELECT
AS
SELECT Integration_ID, Fk_Branch_ID, Integration_Name, Integration_Url, Integration_UserName, IsActive
FROM MstIntegration WHERE Fk_Branch_ID = @FK_Branch_ID ORDER BY Integration_ID;
GO

-- ================================================================================================ doctors
-- active doctors by speciality (DoctorCategory), clinic, branch, organisation or code, nearest first when a point is
-- given, one page (@Fetch 0 or absent: all); the distance filter itself is LocationService's (GetDoctors with UseLocation)
CREATE PROCEDURE Mob.Usp_Doctor_BySpeciality
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, c.Speciality_ID,
       d.DoctorCategory, d.DoctorCategoryAr, d.DoctorCategoryEn, d.Fk_Branch_ID, b.Branch_Name_Ar, b.Branch_Name_En, d.Fk_Org_ID,
       d.DoctorPic, d.Doctor_Mobile, d.Doctor_Price, d.Doctor_Rate, d.Lat, d.Long, d.IsOnline, d.IsAvialable
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code LEFT JOIN MstBranch b ON b.Branch_ID = d.Fk_Branch_ID
WHERE d.IsActive = 1 AND (@DoctorSpeciality IS NULL OR d.DoctorCategory = @DoctorSpeciality)
  AND (@ClinicDept_Code IS NULL OR d.ClinicDept_Code = @ClinicDept_Code) AND (@Branch_ID IS NULL OR d.Fk_Branch_ID = @Branch_ID)
  AND (@Org_ID IS NULL OR d.Fk_Org_ID = @Org_ID) AND (@Doctor_Code IS NULL OR d.DoctorCode = @Doctor_Code)
ORDER BY CASE WHEN @Lat IS NULL OR @Long IS NULL THEN 0 ELSE (d.Lat - @Lat) * (d.Lat - @Lat) + (d.Long - @Long) * (d.Long - @Long) END, d.DoctorCode
LIMIT IFNULL(NULLIF(@Fetch, 0), -1) OFFSET IFNULL(@OffSet, 0);
GO

CREATE PROCEDURE Mob.Usp_Doctor_ByPrice
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En,
       d.DoctorCategoryAr, d.DoctorCategoryEn, d.Fk_Branch_ID, d.Fk_Org_ID, d.DoctorPic, d.Doctor_Price, d.Doctor_Rate
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code
WHERE d.IsActive = 1 AND (@DoctorSpeciality IS NULL OR d.DoctorCategory = @DoctorSpeciality)
  AND (@ClinicDept_Code IS NULL OR d.ClinicDept_Code = @ClinicDept_Code) AND (@Branch_ID IS NULL OR d.Fk_Branch_ID = @Branch_ID)
  AND (@Org_ID IS NULL OR d.Fk_Org_ID = @Org_ID) AND (@Doctor_Code IS NULL OR d.DoctorCode = @Doctor_Code)
ORDER BY CASE WHEN @HighPrice = 1 THEN -d.Doctor_Price ELSE d.Doctor_Price END, d.DoctorCode;
GO

CREATE PROCEDURE Mob.Usp_Doctor_ByRate
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En,
       d.DoctorCategoryAr, d.DoctorCategoryEn, d.Fk_Branch_ID, d.Fk_Org_ID, d.DoctorPic, d.Doctor_Price, d.Doctor_Rate
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code
WHERE d.IsActive = 1 AND (@DoctorSpeciality IS NULL OR d.DoctorCategory = @DoctorSpeciality)
  AND (@ClinicDept_Code IS NULL OR d.ClinicDept_Code = @ClinicDept_Code) AND (@Branch_ID IS NULL OR d.Fk_Branch_ID = @Branch_ID)
  AND (@Org_ID IS NULL OR d.Fk_Org_ID = @Org_ID) AND (@Doctor_Code IS NULL OR d.DoctorCode = @Doctor_Code)
ORDER BY CASE WHEN @HighRate = 1 THEN -d.Doctor_Rate ELSE d.Doctor_Rate END, d.DoctorCode;
GO

CREATE PROCEDURE Mob.Usp_GetAllClinicDoctors
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, d.DoctorCategory,
       d.DoctorCategoryAr, d.DoctorCategoryEn, d.Fk_Branch_ID, b.Branch_Name_Ar, b.Branch_Name_En, d.Fk_Org_ID, d.DoctorPic,
       d.Doctor_Mobile, d.Doctor_Price, d.Doctor_Rate, d.Lat, d.Long, d.IsOnline, d.IsAvialable, d.MOHNo
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code LEFT JOIN MstBranch b ON b.Branch_ID = d.Fk_Branch_ID
WHERE d.DoctorCode = @Doctor_Code AND d.IsActive = 1;
GO

CREATE PROCEDURE Mob.Usp_MstDoctor_Location_select
AS
SELECT DoctorCode, DoctorNameAr, DoctorNameEn, Lat, Long, IsAvialable FROM MstDoctor WHERE DoctorCode = @DoctorCode;
GO

-- a location not sent keeps the stored one
CREATE PROCEDURE Mob.Usp_MstDoctor_Location_Update
AS
UPDATE MstDoctor SET Long = IFNULL(@DocLong, Long), Lat = IFNULL(@DocLat, Lat), IsAvialable = @IsAvialable WHERE DoctorCode = @DoctorCode;
GO

-- a doctor by mobile (either number) or by code; only the criteria given count
CREATE PROCEDURE dbo.Usp_GetDoctor_Details
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, d.Fk_Branch_ID,
       d.Fk_Org_ID, d.Doctor_Mobile, d.DoctorPic, d.DoctorCategoryAr, d.DoctorCategoryEn, d.MOHNo
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code
WHERE (IFNULL(@MobileNumber, '') <> '' AND d.Doctor_Mobile = @MobileNumber) OR (IFNULL(@phone, '') <> '' AND d.Doctor_Mobile = @phone)
   OR (IFNULL(@DoctorCode, '') <> '' AND d.DoctorCode = @DoctorCode);
GO

-- by code, or by the alternative code; in the given branch only when @SelectCurrentBranch
CREATE PROCEDURE Plus.USP_GetDoctorDetailsByCode1
AS
SELECT d.DoctorCode, d.Doc_Alter_Code, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En,
       d.Fk_Branch_ID, d.Fk_Org_ID, d.Doctor_Mobile, d.Doctor_Price, d.DoctorCategoryAr, d.DoctorCategoryEn, d.MOHNo, d.IsActive
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code
WHERE (CASE WHEN @UseDoctorAlternativeCode = 1 THEN d.Doc_Alter_Code ELSE d.DoctorCode END) = @DoctorCode
  AND (IFNULL(@SelectCurrentBranch, 0) = 0 OR d.Fk_Branch_ID = @FK_Branch_Id);
GO

-- the doctor linked to a user (MstDoctor.Fk_User_ID)
CREATE PROCEDURE Mob.USP_GetDoctorDetailsByUser
AS
SELECT d.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, d.Fk_Branch_ID,
       d.Fk_Org_ID, d.DoctorPic, d.DoctorCategoryAr, d.DoctorCategoryEn, d.MOHNo
FROM MstDoctor d LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = d.ClinicDept_Code
WHERE d.Fk_User_ID = @Fk_User_ID;
GO

-- ================================================================================================ ratings
CREATE PROCEDURE Mob.GetDoctorEvaluations
AS
SELECT e.Eval_ID, e.Doctor_Code, e.Eval_Rate, e.Eval_Comment, e.FK_Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, e.Eval_Date
FROM DoctorEvaluation e LEFT JOIN MstPatient p ON p.Patient_Code = e.FK_Patient_Code
WHERE e.Doctor_Code = @Doctor_Code ORDER BY e.Eval_ID DESC;
GO

-- a rating from 1 to 5 of a known doctor; the doctor's rate becomes the average of his ratings
CREATE PROCEDURE WCF.usp_Insert_Evaluation
AS
INSERT INTO DoctorEvaluation (Doctor_Code, Eval_Rate, Eval_Comment, FK_Patient_Code, Eval_Date)
SELECT @Doctor_Code, @Eval_Rate, @Eval_Comment, @FK_Patient_Code, datetime('now', 'localtime')
WHERE EXISTS (SELECT 1 FROM MstDoctor WHERE DoctorCode = @Doctor_Code) AND @Eval_Rate BETWEEN 1 AND 5;
UPDATE MstDoctor SET Doctor_Rate = (SELECT round(avg(Eval_Rate), 2) FROM DoctorEvaluation WHERE Doctor_Code = @Doctor_Code)
WHERE DoctorCode = @Doctor_Code AND EXISTS (SELECT 1 FROM DoctorEvaluation WHERE Doctor_Code = @Doctor_Code);
GO

CREATE PROCEDURE Mob.Usp_PatientAppo_Eval_update
AS
UPDATE Appointment SET PatientAppo_Eval = @PatientAppo_Eval WHERE Appointment_ID = @Appo_ID;
GO

-- ================================================================================================ users (SEC)
-- a new user with his branch and application; a taken user name is refused
CREATE PROCEDURE SEC.AddNewUser
AS
IF IFNULL(@UserName, '') = '' OR IFNULL(@password, '') = '' THEN
    RAISERROR 'عفوا .. اسم المستخدم وكلمة المرور مطلوبان';
END IF;
IF EXISTS (SELECT 1 FROM SecUsers WHERE Usr_User_Name = @UserName COLLATE NOCASE) THEN
    RAISERROR 'عفوا .. اسم المستخدم مسجل من قبل';
END IF;
INSERT INTO SecUsers (Usr_User_Name, Usr_FullName, Usr_Password, Usr_Salt, Fk_Branch_ID, Fk_UserType_ID, Fk_Role_ID, Usr_Discount, Usr_Email, Usr_Mobile, Usr_Status)
VALUES (@UserName, @userFullName, @password, @salt, @FK_branchID, @FK_userType_ID, @role_ID, @Discount, @email, @mobile, 1);
SET @New_User_ID = last_insert_rowid();
INSERT INTO SecUserBranches (Usr_ID, Fk_Branch_ID) SELECT @New_User_ID, @FK_branchID WHERE @FK_branchID IS NOT NULL;
INSERT INTO SecUserApplications (Usr_ID, App_ID) VALUES (@New_User_ID, @FK_App_ID);
SELECT Usr_ID, Usr_User_Name, Usr_FullName, Fk_Branch_ID, Fk_UserType_ID, Fk_Role_ID, Usr_Discount, Usr_Email, Usr_Mobile
FROM SecUsers WHERE Usr_ID = @New_User_ID;
GO

-- the user of that name (names compare without case, as on the server's collation)
CREATE PROCEDURE SEC.USP_GetUserDataByUserName
AS
SELECT Usr_ID, Usr_User_Name, Usr_FullName, Usr_Password, Usr_Salt, Fk_Branch_ID, Fk_UserType_ID, Fk_Role_ID, Usr_Email, Usr_Mobile
FROM SecUsers WHERE Usr_User_Name = @UserName COLLATE NOCASE AND IFNULL(Usr_Status, 1) = 1;
GO

CREATE PROCEDURE SEC.USP_GetUserApplications
AS
SELECT Usr_ID, App_ID FROM SecUserApplications WHERE Usr_ID = @usr_ID ORDER BY App_ID;
GO

CREATE PROCEDURE SEC.USP_GetUserBranchesByUserID
AS
SELECT b.Branch_ID, b.Branch_Name_Ar, b.Branch_Name_En, b.Fk_Org_ID, b.Branch_Status
FROM SecUserBranches ub JOIN MstBranch b ON b.Branch_ID = ub.Fk_Branch_ID
WHERE ub.Usr_ID = @Usr_ID AND b.Fk_Org_ID = @Org_ID AND (@status IS NULL OR b.Branch_Status = @status)
ORDER BY b.Branch_ID;
GO

CREATE PROCEDURE SEC.USP_GetUserBranches
AS
SELECT b.Branch_ID, b.Branch_Name_Ar, b.Branch_Name_En, b.Fk_Org_ID
FROM SecUserBranches ub JOIN MstBranch b ON b.Branch_ID = ub.Fk_Branch_ID
WHERE ub.Usr_ID = @Usr_ID AND b.Fk_Org_ID = @Org_ID AND b.Branch_Status = 1
ORDER BY b.Branch_ID;
GO

-- the active actions of the user's role
CREATE PROCEDURE SEC.USP_GetUserActiveActions
AS
SELECT a.Action_ID, a.Action_Name_Ar, a.Action_Name_En
FROM SecUsers u JOIN SecRoleActions a ON a.Fk_Role_ID = u.Fk_Role_ID
WHERE u.Usr_ID = @usr_ID AND a.IsActive = 1 ORDER BY a.Action_ID;
GO

-- ================================================================================================ work days and shifts
-- a work period: one row per day of @DWD_WorkDays ("0,2,4"); an exception period marks days off
CREATE PROCEDURE Plus.Usp_Doctors_WorkDays_Insert
AS
IF @FK_Doctor_ID IS NULL OR date(@DWD_StartDate) IS NULL OR date(@DWD_EndDate) IS NULL OR date(@DWD_EndDate) < date(@DWD_StartDate) THEN
    RAISERROR 'عفوا .. فترة العمل غير صحيحة';
END IF;
SET @DWD_ID = (SELECT IFNULL(max(DWD_ID), 0) + 1 FROM DoctorWorkDays);
INSERT INTO DoctorWorkDays (DoctorCode, Fk_Branch_ID, Day_No, DWD_ID, DWD_StartDate, DWD_EndDate, Doctor_Name, ClinicDept_Code, Clinic_Name, IsException, Fk_Doctor_ClinicDeptID)
WITH RECURSIVE days(day, rest) AS (
    SELECT NULL, @DWD_WorkDays || ','
    UNION ALL
    SELECT trim(substr(rest, 1, instr(rest, ',') - 1)), substr(rest, instr(rest, ',') + 1) FROM days WHERE rest <> ''
)
SELECT @FK_Doctor_ID, @Fk_Branch_ID, CAST(day AS INT), @DWD_ID, date(@DWD_StartDate), date(@DWD_EndDate), @Doctor_Name, @FK_Clinic_ID,
       @Clinic_Name, IFNULL(@IsException, 0), @Fk_Doctor_ClinicDeptID
FROM days WHERE day <> '' AND CAST(day AS INT) BETWEEN 0 AND 6;
SELECT WorkDay_ID, DWD_ID, DoctorCode, Day_No, DWD_StartDate, DWD_EndDate, ClinicDept_Code, Fk_Branch_ID, IsException
FROM DoctorWorkDays WHERE DWD_ID = @DWD_ID ORDER BY Day_No;
GO

-- the shifts of one day of a work period; @RSLT = 1 when saved (the first shift must end after it starts)
CREATE PROCEDURE dbo.usp_Doctors_Schedule_Insert
AS
UPDATE DoctorWorkDays SET DS_FirstShift_TimeFrom = time(@DS_FirstShift_TimeFrom), DS_FirstShift_TimeTo = time(@DS_FirstShift_TimeTo),
    DS_SecondShift_TimeFrom = time(@DS_SecondShift_TimeFrom), DS_SecondShift_TimeTo = time(@DS_SecondShift_TimeTo),
    DS_ThirdShift_TimeFrom = time(@DS_ThirdShift_TimeFrom), DS_ThirdShift_TimeTo = time(@DS_ThirdShift_TimeTo),
    DS_Shift_Duration = @DS_Shift_Duration, OverBooking = IFNULL(@OverBooking, 0), MaxBookingUse = @MaxBookingUse
WHERE DWD_ID = @FK_DWD_ID AND Day_No = @FK_WD_Day_Code AND (@Fk_Branch_ID IS NULL OR Fk_Branch_ID = @Fk_Branch_ID)
  AND time(@DS_FirstShift_TimeFrom) < time(@DS_FirstShift_TimeTo);
SET @RSLT = CASE WHEN changes() > 0 THEN 1 ELSE 0 END;
GO

-- the dates from @sdate (today) to @edate (30 days on) on which the doctor works
CREATE PROCEDURE API.GetDoctorAvailbleWorkDays
RETURNS Work_Date date
AS
WITH RECURSIVE dates(dt) AS (
    SELECT CASE WHEN @sdate IS NULL THEN date('now', 'localtime') ELSE date(@sdate) END
    UNION ALL
    SELECT date(dt, '+1 day') FROM dates
    WHERE dt < CASE WHEN @edate IS NULL THEN date(CASE WHEN @sdate IS NULL THEN date('now', 'localtime') ELSE date(@sdate) END, '+30 days') ELSE date(@edate) END
)
SELECT dt AS Work_Date, w.Day_No, w.DWD_ID, w.ClinicDept_Code, w.Fk_Branch_ID, w.DS_FirstShift_TimeFrom, w.DS_FirstShift_TimeTo,
       w.DS_SecondShift_TimeFrom, w.DS_SecondShift_TimeTo, w.DS_ThirdShift_TimeFrom, w.DS_ThirdShift_TimeTo
FROM dates JOIN DoctorWorkDays w ON w.DoctorCode = @doctor_code AND w.Day_No = CAST(strftime('%w', dt) AS INT)
    AND dt BETWEEN w.DWD_StartDate AND w.DWD_EndDate AND IFNULL(w.IsException, 0) = 0
WHERE NOT EXISTS (SELECT 1 FROM DoctorWorkDays x WHERE x.DoctorCode = @doctor_code AND x.IsException = 1
                  AND x.Day_No = CAST(strftime('%w', dt) AS INT) AND dt BETWEEN x.DWD_StartDate AND x.DWD_EndDate)
ORDER BY dt, w.DWD_ID;
GO

CREATE PROCEDURE API.Usp_GetDoctorShiftsBy_Clinic_Date
AS
SELECT w.DWD_ID, w.DoctorCode, w.Doctor_Name, w.ClinicDept_Code, w.Clinic_Name, w.Fk_Branch_ID, w.Day_No, w.DS_FirstShift_TimeFrom,
       w.DS_FirstShift_TimeTo, w.DS_SecondShift_TimeFrom, w.DS_SecondShift_TimeTo, w.DS_ThirdShift_TimeFrom, w.DS_ThirdShift_TimeTo,
       w.DS_Shift_Duration, w.OverBooking, w.MaxBookingUse
FROM DoctorWorkDays w
WHERE w.DoctorCode = @Doctor_ID AND w.Day_No = @Day AND date(@Date) BETWEEN w.DWD_StartDate AND w.DWD_EndDate
  AND IFNULL(w.IsException, 0) = 0 AND w.DS_FirstShift_TimeFrom IS NOT NULL
  AND (@FK_Branch_ID IS NULL OR w.Fk_Branch_ID = @FK_Branch_ID) AND (@FK_Clinic_ID IS NULL OR w.ClinicDept_Code = @FK_Clinic_ID)
ORDER BY w.DWD_ID;
GO

-- ================================================================================================ appointments
-- the @Duration-minute slots of @Date from @StartTime to @EndTime: whether each lies in one of the doctor's shifts
-- (and not in a day off) and whether an active appointment of the doctor takes it
CREATE PROCEDURE dbo.Usp_Bind_Appointment
RETURNS Appo_Date date, Appo_Start datetime, Appo_End datetime, ISDr_Shift bit, IsBooked bit
AS
SET @Duration = IFNULL(NULLIF(@Duration, 0), 30);
WITH RECURSIVE slots(s) AS (
    SELECT datetime(date(@Date))
    UNION ALL
    SELECT datetime(s, '+' || @Duration || ' minutes') FROM slots
    WHERE s <= datetime(date(@Date), '+1 day', '-' || (2 * @Duration) || ' minutes')
)
SELECT date(s) AS Appo_Date, s AS Appo_Start, datetime(s, '+' || @Duration || ' minutes') AS Appo_End,
       strftime('%H:%M', s) || '-' || strftime('%H:%M', datetime(s, '+' || @Duration || ' minutes')) AS Appo_Period,
       CASE WHEN EXISTS (SELECT 1 FROM DoctorWorkDays w
                         WHERE w.DoctorCode = @DoctorCode AND (IFNULL(@Fk_Branch_ID, 0) = 0 OR w.Fk_Branch_ID = @Fk_Branch_ID)
                           AND w.Day_No = CAST(strftime('%w', s) AS INT) AND date(s) BETWEEN w.DWD_StartDate AND w.DWD_EndDate
                           AND IFNULL(w.IsException, 0) = 0
                           AND ((s >= date(s) || ' ' || w.DS_FirstShift_TimeFrom AND datetime(s, '+' || @Duration || ' minutes') <= date(s) || ' ' || w.DS_FirstShift_TimeTo)
                             OR (s >= date(s) || ' ' || w.DS_SecondShift_TimeFrom AND datetime(s, '+' || @Duration || ' minutes') <= date(s) || ' ' || w.DS_SecondShift_TimeTo)
                             OR (s >= date(s) || ' ' || w.DS_ThirdShift_TimeFrom AND datetime(s, '+' || @Duration || ' minutes') <= date(s) || ' ' || w.DS_ThirdShift_TimeTo)))
             AND NOT EXISTS (SELECT 1 FROM DoctorWorkDays x WHERE x.DoctorCode = @DoctorCode AND x.IsException = 1
                             AND x.Day_No = CAST(strftime('%w', s) AS INT) AND date(s) BETWEEN x.DWD_StartDate AND x.DWD_EndDate)
            THEN 1 ELSE 0 END AS ISDr_Shift,
       CASE WHEN EXISTS (SELECT 1 FROM Appointment a WHERE a.DoctorCode = @DoctorCode AND IFNULL(a.IsActive, 1) = 1
                         AND a.Appo_Start < datetime(s, '+' || @Duration || ' minutes') AND a.Appo_End > s)
            THEN 1 ELSE 0 END AS IsBooked
FROM slots WHERE s >= datetime(@StartTime) AND s < datetime(@EndTime)
ORDER BY s;
GO

-- books an appointment; a time the doctor already has taken is refused (@RSLT_STATUS 2) unless @OverBooking,
-- an unknown doctor or an empty period too (3); booked: @RSLT_STATUS 1, @RSLT the new appointment id
CREATE PROCEDURE API.usp_APINewAppointment_Insert
RETURNS RSLT bigint, RSLT_STATUS int
AS
SET @RSLT = 0;
IF NOT EXISTS (SELECT 1 FROM MstDoctor WHERE DoctorCode = @Doctor_Code) OR datetime(@Appo_End) <= datetime(@Appo_Start) THEN
    SET @RSLT_STATUS = 3;
ELSE IF IFNULL(@OverBooking, 0) = 0 AND EXISTS (SELECT 1 FROM Appointment WHERE DoctorCode = @Doctor_Code AND IFNULL(IsActive, 1) = 1
        AND Appo_Start < datetime(@Appo_End) AND Appo_End > datetime(@Appo_Start)) THEN
    SET @RSLT_STATUS = 2;
ELSE
    INSERT INTO Appointment (Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, App_Date, App_Time, Appo_Start, Appo_End,
        Patient_Name, ID_Number, Appo_Patient_Mobile, Appo_patientAge, Doctor_MOHNo, STATUS, IsActive, Appo_Notes, Confirm_Status,
        Appo_WaitingOrder, OverBooking, IsWaiting, Fk_Patient_Class, PatientGender, OB_Appo_ID, API_Request)
    SELECT @patient_code, d.DoctorCode, d.ClinicDept_Code, @Fk_Branch_ID, (SELECT Fk_Org_ID FROM MstBranch WHERE Branch_ID = @Fk_Branch_ID),
        date(@Appo_Start), time(@Appo_Start), datetime(@Appo_Start), datetime(@Appo_End), @patient_Name, @ID_Number, @Appo_Patient_Mobile,
        @Appo_patientAge, @Doctor_MOHNo, @STATUS, IFNULL(@IsActive, 1), @Appo_Notes, @Confirm_Status, @Appo_WaitingOrder,
        IFNULL(@OverBooking, 0), @IsWaiting, @Fk_Patient_Class, @PatientGender, @OB_Appo_ID, @API_Request
    FROM MstDoctor d WHERE d.DoctorCode = @Doctor_Code;
    SET @RSLT = last_insert_rowid();
    SET @RSLT_STATUS = 1;
END IF;
SELECT @RSLT AS RSLT, @RSLT_STATUS AS RSLT_STATUS;
GO

-- 1 when an active appointment of the doctor (other than @Appo_ID) overlaps the period, else 0
CREATE FUNCTION Plus.Ufn_CheckIfAppointment_Is_OverBooking (@Appo_Start, @Appo_End, @Branch_ID, @Appo_ID, @DoctorCode, @ClinicDept_Code)
AS
SET @S = datetime(@Appo_Start);
SET @E = datetime(@Appo_End);
SELECT CASE WHEN EXISTS (SELECT 1 FROM Appointment WHERE DoctorCode = @DoctorCode AND IFNULL(IsActive, 1) = 1
                         AND Appointment_ID <> IFNULL(@Appo_ID, 0) AND (@Branch_ID IS NULL OR Fk_Branch_ID = @Branch_ID)
                         AND Appo_Start < @E AND Appo_End > @S) THEN 1 ELSE 0 END;
GO

-- active appointments of a doctor (in a branch) or of a patient
CREATE PROCEDURE Mob.usp_Appointment_Search
RETURNS Appo_ID bigint, Appo_Start datetime, Appo_End datetime
AS
SELECT a.Appointment_ID AS Appo_ID, IFNULL(a.Appo_Start, datetime(a.App_Date || ' ' || a.App_Time)) AS Appo_Start, a.Appo_End, a.Patient_Code,
       IFNULL(p.Patient_Name_Ar, a.Patient_Name) AS Patient_Name_Ar, IFNULL(p.Patient_Name_En, a.Patient_Name) AS Patient_Name_En,
       a.Appo_Patient_Mobile, a.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, a.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En,
       a.Fk_Branch_ID, a.STATUS, a.Confirm_Status, a.PatientAppo_Eval
FROM Appointment a LEFT JOIN MstDoctor d ON d.DoctorCode = a.DoctorCode LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = a.ClinicDept_Code
     LEFT JOIN MstPatient p ON p.Patient_Code = a.Patient_Code
WHERE IFNULL(a.IsActive, 1) = 1 AND (@DoctorID IS NOT NULL OR @PatientID IS NOT NULL)
  AND (@DoctorID IS NULL OR a.DoctorCode = @DoctorID) AND (@Fk_Branch_ID IS NULL OR a.Fk_Branch_ID = @Fk_Branch_ID)
  AND (@PatientID IS NULL OR a.Patient_Code = @PatientID)
ORDER BY 2, a.Appointment_ID;
GO

-- the zero-value bill of an active appointment, opening the patient's visit; a second call gives the same bill
CREATE PROCEDURE Mob.spAddNewBill_Type1_ByAppoID
AS
IF NOT EXISTS (SELECT 1 FROM Appointment WHERE Appointment_ID = @Appo_ID AND IFNULL(IsActive, 1) = 1) THEN
    RETURN 0;
END IF;
IF NOT EXISTS (SELECT 1 FROM TrnCashBillingHeader WHERE Appo_ID = @Appo_ID AND IFNULL(Del_Flag, 0) = 0) THEN
    SELECT @Patient_Code = IFNULL(NULLIF(Patient_Code, '0'), IFNULL(@Patient_Code, '0')), @DoctorCode = DoctorCode,
           @ClinicDept_Code = IFNULL(NULLIF(@ClinicDept_Code, ''), ClinicDept_Code) FROM Appointment WHERE Appointment_ID = @Appo_ID;
    SET @Pat_ID = (SELECT Patient_ID FROM MstPatient WHERE Patient_Code = @Patient_Code LIMIT 1);
    INSERT INTO TrnCashBillingHeader (Bill_ID, Bill_Type, File_Type, BillDate, BillTime, Patient_Code, Fk_Pat_ID, ClinicDept_Code, DoctorCode,
        Total_Amount, Amount_Paid, Bill_Passed, Del_Flag, Fk_Branch_ID, Fk_Org_ID, sUserID, Appo_ID)
    VALUES (NEWID(), '1', 1, date('now', 'localtime'), time('now', 'localtime'), @Patient_Code, @Pat_ID, @ClinicDept_Code, @DoctorCode,
        0, 0, 1, 0, @Fk_Branch_ID, @Org_ID, @sUserID, @Appo_ID);
    SET @Bill_Code = last_insert_rowid();
    INSERT INTO TrnDiagnosis_Header (Diag_HD_ID, Patient_Code, Pat_ID, Bill_No, Fk_Bill_Code, DoctorCode, ClinicDept_Code, Visit_Date, Visit_Time,
        Fk_Branch_ID, Fk_Org_ID, Fk_Appo_ID, File_Type, PAT_FILE_CLOSED, Open_DateTime, UserName)
    VALUES (NEWID(), @Patient_Code, @Pat_ID, CAST(@Bill_Code AS TEXT), @Bill_Code, @DoctorCode, @ClinicDept_Code, date('now', 'localtime'),
        time('now', 'localtime'), @Fk_Branch_ID, @Org_ID, @Appo_ID, 1, 0, datetime('now', 'localtime'), CAST(@sUserID AS TEXT));
    UPDATE TrnCashBillingHeader SET Bill_No = CAST(Bill_Code AS TEXT), Diag_HD_Code = last_insert_rowid() WHERE Bill_Code = @Bill_Code;
END IF;
SELECT Bill_Code, Bill_ID, Bill_No, BillDate, Patient_Code, DoctorCode, ClinicDept_Code, Total_Amount, Appo_ID, Diag_HD_Code
FROM TrnCashBillingHeader WHERE Appo_ID = @Appo_ID AND IFNULL(Del_Flag, 0) = 0;
GO

-- a bill of a known patient with a known doctor without an appointment (on @billdate, else today), opening a visit
CREATE PROCEDURE Mob.spAddNewBill_Type1_ForMobileNoAppo
AS
SET @Pat_ID = (SELECT Patient_ID FROM MstPatient WHERE Patient_Code = @Patient_Code LIMIT 1);
IF @Pat_ID IS NULL OR NOT EXISTS (SELECT 1 FROM MstDoctor WHERE DoctorCode = @DoctorCode) THEN
    RETURN 0;
END IF;
SET @ClinicDept_Code = IFNULL(NULLIF(@ClinicDept_Code, ''), (SELECT ClinicDept_Code FROM MstDoctor WHERE DoctorCode = @DoctorCode));
SET @Day = IFNULL(date(@billdate), date('now', 'localtime'));
INSERT INTO TrnCashBillingHeader (Bill_ID, Bill_Type, File_Type, BillDate, BillTime, Patient_Code, Fk_Pat_ID, ClinicDept_Code, DoctorCode,
    Total_Amount, Amount_Paid, Bill_Passed, Del_Flag, Fk_Branch_ID, Fk_Org_ID, sUserID)
VALUES (NEWID(), '1', 1, @Day, time('now', 'localtime'), @Patient_Code, @Pat_ID, @ClinicDept_Code, @DoctorCode, 0, 0, 1, 0,
    @Fk_Branch_ID, @Org_ID, @sUserID);
SET @Bill_Code = last_insert_rowid();
INSERT INTO TrnDiagnosis_Header (Diag_HD_ID, Patient_Code, Pat_ID, Bill_No, Fk_Bill_Code, DoctorCode, ClinicDept_Code, Visit_Date, Visit_Time,
    Fk_Branch_ID, Fk_Org_ID, File_Type, PAT_FILE_CLOSED, Open_DateTime, UserName)
VALUES (NEWID(), @Patient_Code, @Pat_ID, CAST(@Bill_Code AS TEXT), @Bill_Code, @DoctorCode, @ClinicDept_Code, @Day, time('now', 'localtime'),
    @Fk_Branch_ID, @Org_ID, 1, 0, datetime('now', 'localtime'), CAST(@sUserID AS TEXT));
UPDATE TrnCashBillingHeader SET Bill_No = CAST(Bill_Code AS TEXT), Diag_HD_Code = last_insert_rowid() WHERE Bill_Code = @Bill_Code;
SELECT Bill_Code, Bill_ID, Bill_No, BillDate, Patient_Code, DoctorCode, ClinicDept_Code, Total_Amount, Diag_HD_Code
FROM TrnCashBillingHeader WHERE Bill_Code = @Bill_Code;
GO

-- closes the visit file of an appointment; the closed visit is the answer (none: no visit for it)
CREATE PROCEDURE Mob.spClosePatientFile
AS
UPDATE TrnDiagnosis_Header SET PAT_FILE_CLOSED = 1, Closed_DateTime = datetime('now', 'localtime'), UserName = IFNULL(@UserName, UserName)
WHERE Fk_Appo_ID = @Fk_Appo_ID;
SELECT Diag_HD_Code, Fk_Appo_ID AS Appo_ID, Patient_Code, DoctorCode, Bill_No, PAT_FILE_CLOSED, Closed_DateTime
FROM TrnDiagnosis_Header WHERE Fk_Appo_ID = @Fk_Appo_ID AND PAT_FILE_CLOSED = 1;
GO

-- @ResponseCode '11111' cancelled, '00001' no active appointment of that id
CREATE PROCEDURE Mob.CancelAppointment
AS
IF NOT EXISTS (SELECT 1 FROM Appointment WHERE Appointment_ID = @Appo_ID AND IFNULL(IsActive, 1) = 1) THEN
    SET @ResponseCode = '00001';
    RETURN 0;
END IF;
UPDATE Appointment SET IsActive = 0, STATUS = 3 WHERE Appointment_ID = @Appo_ID;
SET @ResponseCode = '11111';
SELECT Appointment_ID AS Appo_ID, IsActive, STATUS FROM Appointment WHERE Appointment_ID = @Appo_ID;
GO

-- ================================================================================================ visits
-- the doctor's open (or, with @Is_Closed = 1, closed) visits of the branch from @dateYesterday to @dateNow
CREATE PROCEDURE Plus.Usp_GetPatientWaitingList1_DoctorDeskTop
AS
SELECT h.Diag_HD_Code, h.Diag_HD_ID, h.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, p.Patient_Mobile, p.Sex, h.Pat_ID AS Fk_Pat_ID,
       h.Bill_No, h.Fk_Bill_Code, h.Visit_Date, h.Visit_Time, h.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, h.File_Type,
       h.Ins_Company_Code, h.Fk_Appo_ID, h.PAT_FILE_CLOSED, h.NurseCareStatus
FROM TrnDiagnosis_Header h LEFT JOIN MstPatient p ON p.Patient_Code = h.Patient_Code LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = h.ClinicDept_Code
WHERE h.DoctorCode = @DoctorCode AND h.Fk_Branch_ID = @Fk_Branch_ID AND (@Fk_Org_ID IS NULL OR IFNULL(h.Fk_Org_ID, @Fk_Org_ID) = @Fk_Org_ID)
  AND datetime(date(h.Visit_Date) || ' ' || IFNULL(h.Visit_Time, '00:00:00')) BETWEEN datetime(@dateYesterday) AND datetime(@dateNow)
  AND IFNULL(h.PAT_FILE_CLOSED, 0) = IFNULL(@Is_Closed, 0)
ORDER BY h.Visit_Date, h.Visit_Time;
GO

CREATE PROCEDURE Mob.spGetPatient_All_Visit_Date
RETURNS FullDate datetime
AS
SELECT datetime(date(h.Visit_Date) || ' ' || IFNULL(h.Visit_Time, '00:00:00')) AS FullDate, h.Diag_HD_Code, h.Patient_Code, p.Patient_Name_Ar,
       p.Patient_Name_En, h.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.DoctorPic, d.DoctorCategoryAr, d.DoctorCategoryEn, h.ClinicDept_Code,
       c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, h.Visit_Date, h.Visit_Time, h.Fk_Branch_ID, h.Bill_No, h.File_Type, h.Patient_History,
       h.Significant_Signs, h.Recommendation, h.DocNotes, h.PAT_FILE_CLOSED, h.Open_DateTime, h.Closed_DateTime
FROM TrnDiagnosis_Header h LEFT JOIN MstPatient p ON p.Patient_Code = h.Patient_Code LEFT JOIN MstDoctor d ON d.DoctorCode = h.DoctorCode
     LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = h.ClinicDept_Code
WHERE h.Patient_Code = @Patient_Code AND h.Fk_Branch_ID = @Fk_Branch_ID AND (@org_ID IS NULL OR IFNULL(h.Fk_Org_ID, @org_ID) = @org_ID)
  AND (@VisitDate IS NULL OR date(h.Visit_Date) = date(@VisitDate)) AND (@DoctorCode IS NULL OR h.DoctorCode = @DoctorCode)
  AND (@Diag_Header_Code IS NULL OR h.Diag_HD_Code = @Diag_Header_Code) AND (@PAT_FILE_CLOSED IS NULL OR IFNULL(h.PAT_FILE_CLOSED, 0) = @PAT_FILE_CLOSED)
ORDER BY 1 DESC;
GO

-- the visit of that code, else of the patient with the doctor on that day
CREATE PROCEDURE Plus.UspCheckT_TrnDiagnosis_Header_Exist
AS
SELECT Diag_HD_Code, Diag_HD_ID, Patient_Code, DoctorCode, ClinicDept_Code, Bill_No, Visit_Date, PAT_FILE_CLOSED
FROM TrnDiagnosis_Header
WHERE (IFNULL(@Diag_HD_Code, 0) <> 0 AND Diag_HD_Code = @Diag_HD_Code)
   OR (IFNULL(@Diag_HD_Code, 0) = 0 AND Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode AND date(Visit_Date) = date(@Entry_Date));
GO

-- closes (@PAT_FILE_CLOSED = 1) or reopens the patient's visits with the doctor on that day ('yyyy-MM-dd' or 'dd/MM/yyyy')
CREATE PROCEDURE dbo.spClosePatientFile_ER
AS
SET @Day = CASE WHEN @ApptDate LIKE '__/__/____%' THEN substr(@ApptDate, 7, 4) || '-' || substr(@ApptDate, 4, 2) || '-' || substr(@ApptDate, 1, 2) ELSE date(replace(@ApptDate, '/', '-')) END;
UPDATE TrnDiagnosis_Header SET PAT_FILE_CLOSED = IFNULL(@PAT_FILE_CLOSED, 1),
    Closed_DateTime = CASE WHEN IFNULL(@PAT_FILE_CLOSED, 1) = 1 THEN datetime('now', 'localtime') END
WHERE Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode AND (IFNULL(@ClinicDept_Code, '') = '' OR ClinicDept_Code = @ClinicDept_Code)
  AND date(Visit_Date) = @Day;
SELECT Diag_HD_Code, PAT_FILE_CLOSED, Closed_DateTime FROM TrnDiagnosis_Header
WHERE Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode AND date(Visit_Date) = @Day;
GO

-- vitals, history and signs of the visit (by code, else of the patient with the doctor in the clinic that day); an
-- empty text for remarks, differential diagnosis, recommendation, notes or disease history keeps the saved one
CREATE PROCEDURE Plus.Usp_TrnDiagnosis_Header_Update
AS
UPDATE TrnDiagnosis_Header SET TEMPERATURE = @TEMPERATURE, BP = @BP, WT = @WT, HT = @HT, PULSE = @PULSE,
    Remarks = IFNULL(NULLIF(@remarks, ''), Remarks), Patient_History = @Patient_History, Significant_Signs = @Significant_Signs,
    Diff_Diag = IFNULL(NULLIF(@Diff_Diag, ''), Diff_Diag), UserName = @UserName, Recommendation = IFNULL(NULLIF(@Recommendation, ''), Recommendation),
    DocNotes = IFNULL(NULLIF(@DocNotes, ''), DocNotes), Duration_Illness = @DurationIllness, IsApproved = @IsApprove, Oxygen = @Oxygen,
    Disease_History = IFNULL(NULLIF(@Disease_History, ''), Disease_History), NurseNotes = IFNULL(@NurseNotes, NurseNotes),
    HeadCircumference = @HeadCircumference, Hemoglobin = @Hemoglobin, Sugar = @Sugar
WHERE (IFNULL(@Diag_HD_Code, '') NOT IN ('', '0') AND Diag_HD_Code = @Diag_HD_Code)
   OR (IFNULL(@Diag_HD_Code, '') IN ('', '0') AND Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode
       AND ClinicDept_Code = @ClinicDept_Code AND date(Visit_Date) = date(@Entry_Date));
IF changes() = 0 THEN
    RAISERROR 'عفوا .. الزيارة غير موجودة';
END IF;
GO

CREATE PROCEDURE Plus.Usp_TrnDiagnosis_Header_UpdateDisease_History
AS
UPDATE TrnDiagnosis_Header SET Disease_History = @Disease_History WHERE Diag_HD_Code = @Diag_HD_Code;
GO

CREATE PROCEDURE Plus.Usp_TrnDiagnosis_Header_UpdateNurseCare
AS
UPDATE TrnDiagnosis_Header SET NurseCareID = @NurseID, NurseCareStatus = @NurseCareStatus, NurseCareDateTime = datetime(@NurseCareDateTime)
WHERE Diag_HD_Code = @Diag_HD_Code;
GO

-- the visit header with names and ICD codes; @Entry_Date comes as 'dd/MM/yyyy'
CREATE PROCEDURE Plus.spGetTrnDiagnosis_Header
AS
SET @Day = CASE WHEN @Entry_Date LIKE '__/__/____%' THEN substr(@Entry_Date, 7, 4) || '-' || substr(@Entry_Date, 4, 2) || '-' || substr(@Entry_Date, 1, 2) ELSE date(@Entry_Date) END;
SELECT (SELECT group_concat(i.ICD_Code || ' - ' || IFNULL(i.ICD_Desc, ''), ', ') FROM TrnICDData i WHERE i.Fk_Diag_HD_Code = h.Diag_HD_Code) AS ICD10,
       (SELECT i.ICD_Code FROM TrnICDData i WHERE i.Fk_Diag_HD_Code = h.Diag_HD_Code ORDER BY i.TrnICD_ID LIMIT 1) AS ICD_Code,
       h.Patient_Code, h.Bill_No, p.Patient_Name_Ar, p.Patient_Name_En, h.DoctorCode, d.DoctorNameAr, d.DoctorNameEn, d.DoctorCategory,
       d.DoctorCategoryEn, d.DoctorCategoryAr, h.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, h.Visit_Date, h.Visit_Time,
       h.BP, h.WT, h.HT, h.PULSE, h.TEMPERATURE, h.Patient_History, h.Significant_Signs, h.Diff_Diag, h.UserName, h.Recommendation,
       h.DocNotes, h.Duration_Illness, h.IsApproved, h.Oxygen, h.Diag_HD_Code, h.Diag_HD_ID, h.Fk_Bill_Code, h.Disease_History,
       h.Fk_Branch_ID, p.Sex, h.NurseNotes, h.HeadCircumference, h.Hemoglobin, h.Sugar, h.NurseCareID, h.NurseCareStatus,
       h.NurseCareDateTime, h.File_Type, h.Ins_Company_Code, h.Pat_ID, d.MOHNo, d.DoctorPic, h.PAT_FILE_CLOSED
FROM TrnDiagnosis_Header h LEFT JOIN MstPatient p ON p.Patient_Code = h.Patient_Code LEFT JOIN MstDoctor d ON d.DoctorCode = h.DoctorCode
     LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = h.ClinicDept_Code
WHERE ((IFNULL(@Diag_HD_Code, '') NOT IN ('', '0') AND h.Diag_HD_Code = @Diag_HD_Code)
    OR (IFNULL(@Diag_HD_Code, '') IN ('', '0') AND h.Patient_Code = @Patient_Code AND h.DoctorCode = @DoctorCode AND date(h.Visit_Date) = @Day))
  AND (@Fk_Branch_ID IS NULL OR h.Fk_Branch_ID = @Fk_Branch_ID);
GO

-- ================================================================================================ ICD codes
-- an ICD code once per visit
CREATE PROCEDURE Plus.spAddNewTrnICDData
AS
INSERT INTO TrnICDData (Fk_Diag_HD_Code, Fk_Pat_ID, Patient_Code, DoctorCode, Entry_Date, Entry_DateREV, ICD_Code, ICD_Desc)
SELECT @Fk_Diag_HD_Code, @Fk_Pat_ID, @Patient_Code, @DoctorCode, IFNULL(date(@Entry_Date), @Entry_Date), IFNULL(date(@Entry_DateREV), @Entry_DateREV),
       @ICD_Code, @ICD_Desc
WHERE IFNULL(@ICD_Code, '') <> '' AND NOT EXISTS (SELECT 1 FROM TrnICDData WHERE Fk_Diag_HD_Code = @Fk_Diag_HD_Code AND ICD_Code = @ICD_Code);
SELECT TrnICD_ID, ICD_Code, ICD_Desc FROM TrnICDData WHERE Fk_Diag_HD_Code = @Fk_Diag_HD_Code ORDER BY TrnICD_ID;
GO

-- a favourite ICD code once per doctor; the answer is the doctor's favourites
CREATE PROCEDURE dbo.USP_DoctorICDFav_Insert
AS
INSERT INTO DoctorICDFav (fav_CDCode, fav_CDDesc, fk_doctor_code)
SELECT @fav_CDCode, @fav_CDDesc, @fk_doctor_code
WHERE IFNULL(@fav_CDCode, '') <> '' AND NOT EXISTS (SELECT 1 FROM DoctorICDFav WHERE fk_doctor_code = @fk_doctor_code AND fav_CDCode = @fav_CDCode);
SELECT fav_Dignos_id, fav_CDCode, fav_CDDesc, fk_doctor_code FROM DoctorICDFav WHERE fk_doctor_code = @fk_doctor_code ORDER BY fav_Dignos_id;
GO

-- the services and medicines linked to an ICD code (the criteria given, in the branch)
CREATE PROCEDURE Plus.TrnICDServicesMedicines_Select
AS
SELECT l.ICDLink_ID, l.ICD_Code, l.ServiceCode, s.Service_Name_Ar, s.Service_Name_En, l.ItemCode, l.Fk_Branch_ID
FROM TrnICDServicesMedicines l LEFT JOIN MstService s ON s.Service_Code = l.ServiceCode
WHERE l.Fk_Branch_ID = @Fk_Branch_ID AND (IFNULL(@ICD_Code, '') = '' OR l.ICD_Code = @ICD_Code)
  AND (IFNULL(@ServiceCode, '') = '' OR l.ServiceCode = @ServiceCode) AND (IFNULL(@ItemCode, '') = '' OR l.ItemCode = @ItemCode)
ORDER BY l.ICDLink_ID;
GO

-- ================================================================================================ services
CREATE PROCEDURE Plus.GetServiceDetailsByService_Code
AS
SELECT Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID
FROM MstService WHERE Service_Code = @sServiceCode AND Fk_Branch_ID = @BranchId AND Service_Status = 1;
GO

CREATE PROCEDURE Plus.Usp_GetDoctorAssginedServices
AS
SELECT ds.DoctorCode, ds.ClinicDept_Code, s.Service_Code, s.Service_Name_Ar, s.Service_Name_En, s.Service_Type, s.Service_Price
FROM MstDoctorServices ds JOIN MstService s ON s.Service_Code = ds.Service_Code
WHERE ds.DoctorCode = @DoctorCode AND (@Fk_Branch_ID IS NULL OR ds.Fk_Branch_ID = @Fk_Branch_ID)
  AND (IFNULL(@ClinicDeptCode, '') = '' OR ds.ClinicDept_Code = @ClinicDeptCode)
ORDER BY s.Service_Code;
GO

-- a lab / radiology / nurse / physician order on the visit (found by patient, doctor and day when no code is given);
-- a service already ordered on the visit is not ordered again: @Diag_Det_Code 0
CREATE PROCEDURE Plus.Usp_TrnDiagnosis_Detail_Insert
AS
SET @Fk_Diag_HD_Code = IFNULL(NULLIF(@Fk_Diag_HD_Code, ''), (SELECT Diag_HD_Code FROM TrnDiagnosis_Header WHERE Patient_Code = @Patient_Code
    AND DoctorCode = @DoctorCode AND date(Visit_Date) = date(@Visit_Date) ORDER BY Diag_HD_Code DESC LIMIT 1));
IF EXISTS (SELECT 1 FROM TrnDiagnosis_Detail WHERE Fk_Diag_HD_Code = @Fk_Diag_HD_Code AND Service_Code = @ServiceCode AND IFNULL(Del_Flag, 0) = 0) THEN
    SET @Diag_Det_Code = 0;
    SET @Diag_Det_ID = '00000000-0000-0000-0000-000000000000';
    RETURN 0;
END IF;
SET @Diag_Det_ID = NEWID();
INSERT INTO TrnDiagnosis_Detail (Diag_Det_ID, Fk_Diag_HD_Code, Fk_Bill_Code, Fk_Pat_ID, Patient_Code, DoctorCode, ClinicDept_Code, Visit_Date,
    Visit_Time, Service_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, ServiceType_Code, Medicine_Detail, Bill_No, UserName,
    IsNotCovered, PackageCode, VisitNumber, Fk_Branch_ID, IsCash, ServiceModifiedBy, Pat_Pack_Det_ID, Fk_ServiceOffers_ID, TEST_STATUS, Del_Flag)
VALUES (@Diag_Det_ID, @Fk_Diag_HD_Code, NULLIF(@Bill_Code, '0'), @Fk_Pat_ID, @Patient_Code, @DoctorCode, @ClinicDept_Code, date(@Visit_Date),
    IFNULL(time(@Visit_Time), @Visit_Time), @ServiceCode, @ServiceAmount, @Quantity, IFNULL(@DiscountAmount, 0), @NetAmount, @ServiceType_Code,
    @Medicine_Detail, @Bill_No, @UserName, CASE WHEN @IsNotCovered IN (1, '1', 'True', 'true') THEN 1 ELSE 0 END, @PackageCode, @VisitNumber,
    @Fk_Branch_ID, @IsCash, @ServiceModifiedBy, @Pat_Pack_Det_ID, @Fk_ServiceOffers_ID, 0, 0);
SET @Diag_Det_Code = last_insert_rowid();
GO

-- the emergency header of the patient with the doctor in the clinic on the day
CREATE PROCEDURE dbo.spCheckTrnEmergency_Exist
AS
SELECT count(*) FROM TrnEmergency_Header WHERE Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode AND ClinicDept_Code = @ClinicDept_Code
    AND Entry_Date = IFNULL(date(@Entry_Date), @Entry_Date);
GO

CREATE PROCEDURE dbo.spAddNewTrnEmergency_Header
AS
INSERT INTO TrnEmergency_Header (Patient_Code, DoctorCode, ClinicDept_Code, Entry_Date, Entry_Time, Bill_No, Fk_Bill_Code, ER_CabinNo, UserName, ER_STATUS, Fk_Branch_ID)
VALUES (@Patient_Code, @DoctorCode, @ClinicDept_Code, IFNULL(date(@Entry_Date), @Entry_Date), substr(@Entry_Time, 1, 8), @Bill_No, @Bill_Code,
    @ER_CabinNo, @UserName, IFNULL(@ER_STATUS, 0), @Fk_Branch_ID);
SELECT ER_ID, Patient_Code, DoctorCode, ClinicDept_Code, Entry_Date, Entry_Time FROM TrnEmergency_Header WHERE ER_ID = last_insert_rowid();
GO

CREATE PROCEDURE Plus.UspCheckTrnEmergencyDetail_Exist
AS
SELECT count(*) FROM TrnEmergency_Detail WHERE Service_Code = @ServiceCode AND Fk_Diag_HD_Code = @Fk_Diag_HD_Code AND IFNULL(Del_Flag, 0) = 0
    AND IFNULL(NULLIF(Tooth_ID, '0'), '') = IFNULL(NULLIF(@Tooth_ID, '0'), '');
GO

-- an emergency / other service on the visit; the same service (and tooth) already on the visit: @Em_Det_Code 0
CREATE PROCEDURE Plus.Usp_TrnEmergency_Detail_Insert
AS
SET @Fk_Diag_HD_Code = IFNULL(@Fk_Diag_HD_Code, (SELECT Diag_HD_Code FROM TrnDiagnosis_Header WHERE Patient_Code = @Patient_Code
    AND DoctorCode = @DoctorCode AND date(Visit_Date) = date(@visit_Date) ORDER BY Diag_HD_Code DESC LIMIT 1));
IF EXISTS (SELECT 1 FROM TrnEmergency_Detail WHERE Fk_Diag_HD_Code = @Fk_Diag_HD_Code AND Service_Code = @ServiceCode AND IFNULL(Del_Flag, 0) = 0
           AND IFNULL(NULLIF(Tooth_ID, '0'), '') = IFNULL(NULLIF(@Tooth_ID, '0'), '')) THEN
    SET @Em_Det_Code = 0;
    SET @ID = '00000000-0000-0000-0000-000000000000';
    RETURN 0;
END IF;
SET @ID = NEWID();
INSERT INTO TrnEmergency_Detail (ED_ID, Fk_Diag_HD_Code, Fk_Bill_Code, Fk_Bill_ID, Fk_Pat_ID, Patient_Code, DoctorCode, ClinicDept_Code, Entry_Date,
    Entry_Time, Visit_Date, Service_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, ServiceType_Code, Medicine_Detail, Bill_No, UserName,
    ER_STATUS, IsNotCovered, Fk_Branch_ID, IsCash, Tooth_ID, Is_Dermatology, ServiceModifiedBy, Pat_Pack_Det_ID, FK_PlanServicesDetails_ID,
    Fk_ServiceOffers_ID, DeletedEmergency_Code, ToothChart_Img, ToothChart_Img_Name, Del_Flag)
VALUES (@ID, @Fk_Diag_HD_Code, @Bill_Code, @Bill_ID, @Fk_Pat_ID, @Patient_Code, @DoctorCode, @ClinicDept_Code, date(@visit_Date),
    substr(@visit_Time, 1, 8), date(@visit_Date), @ServiceCode, @ServiceAmount, @Quantity, IFNULL(@DiscountAmount, 0), @NetAmount,
    @ServiceType_Code, @Medicine_Detail, @Bill_No, @UserName, IFNULL(@ER_STATUS, 0), IFNULL(@IsNotCovered, 0), @Fk_Branch_Id, @IsCash,
    IFNULL(@Tooth_ID, '0'), IFNULL(@Is_Dermatology, 0), @ServiceModifiedBy, @Pat_Pack_Det_ID, @FK_PlanServicesDetails_ID,
    @Fk_ServiceOffers_ID, @DeletedEmergency_Code, @ToothChart_Img, @ToothChart_Img_Name, 0);
SET @Em_Det_Code = last_insert_rowid();
GO

-- ================================================================================================ internal approvals
-- an approval request of the visit with its lines; @IAH_ID the request, @RsltD the last line, @Rslt 1
CREATE PROCEDURE Plus.usp_InternalApproval_Insert_allData
TABLE @InternalApprovalDetails (ServiceCode, ServiceType_Code, Quantity, ServiceAmount, ServiceNameEn, Status, Tooth_ID, Del_Flag, Fk_Ref_ID,
    Fk_Ref_Code, Fk_Bill_Code, Scientific_Name, Delivery_UserID, Delivery_UserName, Delievery_DateTime, ApprovalNo, ApprovalDate,
    Approval_UserID, Approval_UserName, Approval_DateTime, Authorized_ID, ServiceNaphiesCode, ServiceNaphies_Name, Chapter_Name,
    StrengthValue, DosageForm, Naphies_ItemSequence, IA_ID, Nphies_ErrorMSG, SendToNaphies)
AS
INSERT INTO InternalApproval_Header (Fk_Diag_HD_Code, Patient_Code, DoctorCode, Visit_Date, Fk_Pat_ID, ApprovalNo, ApprovalDate, Notes,
    Created_UserID, Created_UserName, Created_DateTime, Fk_Branch_ID)
VALUES (@Fk_Diag_HD_Code, @Patient_Code, @DoctorCode, datetime(@Visit_Date), @Fk_Pat_ID, @ApprovalNo, @ApprovalDate, @Notes, @Created_UserID,
    @Created_UserName, datetime('now', 'localtime'), @Fk_Branch_ID);
SET @IAH_ID = last_insert_rowid();
INSERT INTO InternalApproval_Detail (Fk_IAH_ID, ServiceCode, ServiceType_Code, Quantity, ServiceAmount, ServiceNameEn, Status, Tooth_ID, Del_Flag,
    Fk_Ref_ID, Fk_Ref_Code, Fk_Bill_Code, Scientific_Name, ApprovalNo, ApprovalDate, Approval_UserID, Approval_UserName, Approval_DateTime,
    Authorized_ID, StrengthValue, DosageForm)
SELECT @IAH_ID, ServiceCode, ServiceType_Code, Quantity, ServiceAmount, ServiceNameEn, Status, Tooth_ID, IFNULL(Del_Flag, 0), Fk_Ref_ID,
    Fk_Ref_Code, Fk_Bill_Code, Scientific_Name, ApprovalNo, ApprovalDate, Approval_UserID, Approval_UserName, Approval_DateTime,
    Authorized_ID, StrengthValue, DosageForm
FROM @InternalApprovalDetails;
SET @RsltD = (SELECT max(IA_ID) FROM InternalApproval_Detail WHERE Fk_IAH_ID = @IAH_ID);
SET @Rslt = 1;
SELECT @IAH_ID AS IAH_ID, @RsltD AS IA_ID;
GO

-- approves / updates one line of an approval request; @Rslt = lines changed
CREATE PROCEDURE Plus.usp_InternalApproval_Update
AS
UPDATE InternalApproval_Detail SET Status = IFNULL(@Status, Status), ApprovalNo = IFNULL(@ApprovalNo, ApprovalNo),
    ApprovalDate = date(@Approval_DateTime), Approval_DateTime = datetime(@Approval_DateTime), Approval_UserID = @Approval_UserID,
    Approval_UserName = @Approval_UserName, Notes = NULLIF(@Notes, ''), Approved_Quantity = IFNULL(@Approved_Quantity, Quantity),
    Approved_Limit = @Approved_Limit, UpdatedBy = @UpdatedBy
WHERE IA_ID = @IA_ID AND Fk_IAH_ID = @IAH_ID;
SET @Rslt = changes();
GO

-- ================================================================================================ balance and statement
-- what the patient owes in the branch up to @Date_To: unpaid bills, and the cash or not covered services ordered on
-- his visits and not billed yet (optionally only with @DoctorCode)
CREATE FUNCTION Plus.Ufn_Get_PatientBalance_ForDoctor (@PatientCode, @Fk_Branch_ID, @Date_To, @DoctorCode)
AS
SELECT round(IFNULL((SELECT sum(IFNULL(Total_Amount, 0) - IFNULL(Amount_Paid, 0)) FROM TrnCashBillingHeader
                     WHERE Patient_Code = @PatientCode AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Del_Flag, 0) = 0
                       AND date(BillDate) <= date(@Date_To) AND (@DoctorCode IS NULL OR DoctorCode = @DoctorCode)), 0)
           + IFNULL((SELECT sum(NetAmount) FROM TrnDiagnosis_Detail
                     WHERE Patient_Code = @PatientCode AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Del_Flag, 0) = 0 AND IFNULL(Fk_Bill_Code, 0) = 0
                       AND (IsCash = 1 OR IsNotCovered = 1) AND date(Visit_Date) <= date(@Date_To) AND (@DoctorCode IS NULL OR DoctorCode = @DoctorCode)), 0)
           + IFNULL((SELECT sum(NetAmount) FROM TrnEmergency_Detail
                     WHERE Patient_Code = @PatientCode AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Del_Flag, 0) = 0 AND IFNULL(Fk_Bill_Code, 0) = 0
                       AND (IsCash = 1 OR IsNotCovered = 1) AND date(Visit_Date) <= date(@Date_To) AND (@DoctorCode IS NULL OR DoctorCode = @DoctorCode)), 0), 2);
GO

-- the patient's balance in each branch of @Branches_Tbl
CREATE PROCEDURE Plus.Sp_Get_PatientBalance_ForDoctorAllBranches
RETURNS Balance decimal(18,2)
TABLE @Branches_Tbl (Branch_ID, Branch_Name, Branch_Name_Ar)
AS
SELECT Branch_ID, Branch_Name, Branch_Name_Ar, Plus.Ufn_Get_PatientBalance_ForDoctor(@PatientCode, Branch_ID, date('now', 'localtime'), NULL) AS Balance
FROM @Branches_Tbl ORDER BY Branch_ID;
GO

-- the patient's bills and the services ordered on his visits in the period, as debit and credit lines
CREATE PROCEDURE dbo.SpRPTPatientAccountStatementReportForBradazo_Head
RETURNS Entry_Date datetime, Debit decimal(18,2), Credit decimal(18,2)
AS
SELECT Entry_Date, Entry_Type, Bill_No, Service_Code, DoctorCode, ClinicDept_Code, Debit, Credit FROM (
    SELECT BillDate AS Entry_Date, 'Bill' AS Entry_Type, Bill_No, NULL AS Service_Code, DoctorCode, ClinicDept_Code,
           IFNULL(Total_Amount, 0) AS Debit, IFNULL(Amount_Paid, 0) AS Credit
    FROM TrnCashBillingHeader WHERE Patient_Code = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_Id AND IFNULL(Del_Flag, 0) = 0
    UNION ALL
    SELECT Visit_Date, 'Service', Bill_No, Service_Code, DoctorCode, ClinicDept_Code, NetAmount, 0
    FROM TrnDiagnosis_Detail WHERE Patient_Code = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_Id AND IFNULL(Del_Flag, 0) = 0
      AND IFNULL(Fk_Bill_Code, 0) = 0 AND (IsCash = 1 OR IsNotCovered = 1)
    UNION ALL
    SELECT Visit_Date, 'Service', Bill_No, Service_Code, DoctorCode, ClinicDept_Code, NetAmount, 0
    FROM TrnEmergency_Detail WHERE Patient_Code = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_Id AND IFNULL(Del_Flag, 0) = 0
      AND IFNULL(Fk_Bill_Code, 0) = 0 AND (IsCash = 1 OR IsNotCovered = 1)
)
WHERE (@FromDate IS NULL OR date(Entry_Date) >= date(@FromDate)) AND (@ToDate IS NULL OR date(Entry_Date) <= date(@ToDate))
  AND (IFNULL(@Doctor_Code, '') = '' OR DoctorCode = @Doctor_Code) AND (IFNULL(@ClinicDept_Code, '') = '' OR ClinicDept_Code = @ClinicDept_Code)
ORDER BY Entry_Date;
GO

-- ================================================================================================ sick leave, results
-- a sick leave of a patient by a doctor; @RSLT the new number
CREATE PROCEDURE Plus.UspAddNewMstSickLeaveDoctor
AS
IF IFNULL(@Patient_Code, '') = '' OR IFNULL(@Doctor_Code, '') = '' THEN
    RAISERROR 'عفوا .. المريض والطبيب مطلوبان';
END IF;
INSERT INTO MstSickLeaveDoctor (Patient_Code, Fk_Pat_ID, DateVisit, Doctor_Code, Fk_Branch_ID, BranchName, Date_Hijri, End_Date_Hijri, Start_GeoDate,
    End_GeoDate, N_D_SickLeave, isApprov, UserName, Request_Date, IS_Printed, FK_File_ID, CreatedBy, Follower_Person, SickLeaveType,
    IsCompanionCitizen, CompanionIdIqamaNumber, CompanionDateOfBirth, CompanionIqamaExpiryDate, CompanionMobileNumber, CompanionEmployeerAr,
    CompanionEmployeerEn, CompanionJobAr, CompanionJobEn, CompanionRelationShip)
VALUES (@Patient_Code, @Fk_Pat_ID, @DateVisit, @Doctor_Code, @Fk_Branch_Id, @BranchName, @Date_Hijri, @End_Date_Hijri, @Start_GeoDate,
    @End_GeoDate, @N_D_SickLeave, @isApprov, @UserName, @Request_Date, @IS_Printed, @FK_File_ID, @CreatedBy, @Follower_Person, @SickLeaveType,
    @IsCompanionCitizen, @CompanionIdIqamaNumber, @CompanionDateOfBirth, @CompanionIqamaExpiryDate, @CompanionMobileNumber, @CompanionEmployeerAr,
    @CompanionEmployeerEn, @CompanionJobAr, @CompanionJobEn, @CompanionRelationShip);
SET @RSLT = last_insert_rowid();
GO

CREATE PROCEDURE Plus.Usp_GetRadiologyInfo
AS
SELECT r.Rad_ID, r.Patient_Code, r.Service_Code, s.Service_Name_Ar, s.Service_Name_En, r.Rad_Date, r.Rad_Report, r.Rad_FileName, r.DoctorCode,
       d.DoctorNameAr, d.DoctorNameEn
FROM TrnRadiologyResult r LEFT JOIN MstService s ON s.Service_Code = r.Service_Code LEFT JOIN MstDoctor d ON d.DoctorCode = r.DoctorCode
WHERE r.Patient_Code = @Patient_Code ORDER BY r.Rad_Date DESC;
GO

CREATE PROCEDURE Plus.Usp_GetTestAnalysisInfo
AS
SELECT Lab_No, Lab_Patno, Lab_ReportDate, Lab_TestCode, Lab_TestName, Lab_TestResult, Lab_TestUnit, Lab_TestMinRange, Lab_TestMaxRange,
       Lab_TestHL, Visit_Date
FROM TrnLabResult
WHERE Lab_Patno = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_ID AND (IFNULL(@Visit_Date, '') = '' OR date(Visit_Date) = date(@Visit_Date))
ORDER BY Visit_Date DESC, Lab_TestCode;
GO
