-- Family links, jobs, vaccinations, receipt vouchers and statement (Patient controller); offers, packages, services,
-- home bookings and mobile notifications (OfferAndBackage controller); Telr payment transactions (TeleMedicine controller).
-- Dates may come as 'yyyy-MM-dd' or as .NET short dates 'M/d/yyyy': each procedure turns them into 'yyyy-MM-dd' first.

CREATE PROCEDURE dbo.spGetTrnFamilyPatient
AS
SELECT f.Patient_Code_M, f.Patient_Code_F, f.Relation, f.Fk_Branch_Id, f.Fk_Company_ID, p.Patient_Name_Ar, p.Patient_Name_En
FROM TrnFamilyPatient f LEFT JOIN MstPatient p ON p.Patient_Code = f.Patient_Code_F
WHERE f.Patient_Code_M = @Patient_Code
ORDER BY f.Patient_Code_F;
GO

CREATE PROCEDURE dbo.spDeleteTrnFamilyPatient
AS
DELETE FROM TrnFamilyPatient
WHERE Patient_Code_F = @Patient_Code_F AND Patient_Code_M = @Patient_Code_M
  AND IFNULL(Fk_Company_ID, @Fk_Company_ID) = @Fk_Company_ID AND IFNULL(Fk_Branch_Id, @Fk_Branch_Id) = @Fk_Branch_Id;
GO

CREATE PROCEDURE Plus.UpdatePatientJobName
AS
UPDATE MstPatient SET Job_Name = @Job_Name WHERE Patient_Code = @Patient_Code AND Fk_Company_ID = @FK_OrgID;
GO

CREATE PROCEDURE Mob.Usp_GetAllVaccinationByPatient
AS
SELECT Vaccination_ID, Patient_Code, Vaccine_Name_Ar, Vaccine_Name_En, Dose_No, Vaccination_Date, Next_Dose_Date, Fk_Branch_ID
FROM PatientVaccination WHERE Patient_Code = @Patient_Code
ORDER BY Vaccination_Date;
GO

CREATE PROCEDURE Mob.Usp_MobTransactionType_Select
AS
SELECT MobTransactionType_ID, MobTransactionType_Name_Ar, MobTransactionType_Name_En FROM MobTransactionType ORDER BY MobTransactionType_ID;
GO

-- a receipt voucher paid from the mobile app; answers the saved voucher (bill_code, Bill_No)
CREATE PROCEDURE Mob.spAddNewReceiptVoucher_Header
RETURNS bill_code int
AS
INSERT INTO TrnReceiptVoucher_Header (BillDate, BillTime, Patient_Code, Patient_Type, ClinicDept_Code, DoctorCode, Total_Amount, sUserID,
    rUserID, Amount_Paid, Balance_Amount, Bill_Type, Payment_Type, Cash, ATM1, ATM2, CreditPayment_Paied, FK_Branch_Id, Bill_Passed, Details,
    Serial_No, Pat_Share, ValueAddedTax, GoverVat, VATPatient, AuthKey, Payment_Type2, Fk_Org_ID, Fk_Pat_ID, CountryCode, CountryNameEn,
    CountryNameAr, IsFundReceipt, isFundReceiptForAll, MobTransactionType_ID)
VALUES (@BillDate, @BillTime, @Patient_Code, @Patient_Type, @ClinicDept_Code, @DoctorCode, @Total_Amount, @sUserID, @rUserID, @Amount_Paid,
    @Balance_Amount, @Bill_Type, @Payment_Type, @Cash, @ATM1, @ATM2, @CreditPayment_Paied, @FK_Branch_Id, @Bill_Passed, @Details, @Serial_No,
    @Pat_Share, @ValueAddedTax, @GoverVat, @VATPatient, @AuthKey, @Payment_Type2, @Fk_Org_ID, @Fk_Pat_ID, @CountryCode, @CountryNameEn,
    @CountryNameAr, @IsFundReceipt, @isFundReceiptForAll, @MobTransactionType_ID);
SET @Code = (SELECT last_insert_rowid());
UPDATE TrnReceiptVoucher_Header SET Bill_No = IFNULL(@Bill_No, 'RV' || @Code) WHERE Bill_Code = @Code;
SELECT Bill_Code AS bill_code, Bill_No, BillDate, Patient_Code, Total_Amount, Amount_Paid, Balance_Amount
FROM TrnReceiptVoucher_Header WHERE Bill_Code = @Code;
GO

CREATE PROCEDURE dbo.Usp_UpdateSettlementBill
AS
UPDATE TrnReceiptVoucher_Header SET IsSettlement = @IsSettlement WHERE Bill_Code = @Bill_code;
GO

-- the patient's receipts in the period; branch 0 and clinic '' mean all
CREATE PROCEDURE Mob.SpRPTPatientStatementReportForBradazo
AS
SET @From = CASE WHEN @FromDate LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@FromDate, -4), substr(@FromDate, 1, instr(@FromDate, '/') - 1), substr(substr(@FromDate, instr(@FromDate, '/') + 1), 1, instr(substr(@FromDate, instr(@FromDate, '/') + 1), '/') - 1)) ELSE date(@FromDate) END;
SET @To = CASE WHEN @ToDate LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@ToDate, -4), substr(@ToDate, 1, instr(@ToDate, '/') - 1), substr(substr(@ToDate, instr(@ToDate, '/') + 1), 1, instr(substr(@ToDate, instr(@ToDate, '/') + 1), '/') - 1)) ELSE date(@ToDate) END;
SELECT r.Bill_Code, r.Bill_No, r.BillDate, r.BillTime, r.Patient_Code, r.ClinicDept_Code, r.DoctorCode, r.MobTransactionType_ID,
       t.MobTransactionType_Name_Ar, t.MobTransactionType_Name_En, r.Total_Amount, r.Amount_Paid, r.Balance_Amount, r.Payment_Type, r.FK_Branch_Id
FROM TrnReceiptVoucher_Header r LEFT JOIN MobTransactionType t ON t.MobTransactionType_ID = r.MobTransactionType_ID
WHERE r.Patient_Code = @Patient_Code
  AND (@From IS NULL OR date(r.BillDate) >= @From) AND (@To IS NULL OR date(r.BillDate) <= @To)
  AND (IFNULL(@FK_Branch_Id, 0) = 0 OR r.FK_Branch_Id = @FK_Branch_Id)
  AND (IFNULL(@ClinicDept_Code, '') = '' OR r.ClinicDept_Code = @ClinicDept_Code)
ORDER BY r.BillDate, r.Bill_Code;
GO

-- offers running at some time between @DateFrom and @DateTo (either may be left out); active ones unless @Status says otherwise
CREATE PROCEDURE Mob.Usp_GetServiceOffers_Header
    @Status = 1
AS
SET @From = CASE WHEN @DateFrom LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@DateFrom, -4), substr(@DateFrom, 1, instr(@DateFrom, '/') - 1), substr(substr(@DateFrom, instr(@DateFrom, '/') + 1), 1, instr(substr(@DateFrom, instr(@DateFrom, '/') + 1), '/') - 1)) ELSE date(@DateFrom) END;
SET @To = CASE WHEN @DateTo LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@DateTo, -4), substr(@DateTo, 1, instr(@DateTo, '/') - 1), substr(substr(@DateTo, instr(@DateTo, '/') + 1), 1, instr(substr(@DateTo, instr(@DateTo, '/') + 1), '/') - 1)) ELSE date(@DateTo) END;
SELECT o.ID, o.Offer_Name_Ar, o.Offer_Name_En, o.Offer_Image, o.DateFrom, o.DateTo, o.Status, o.ClinicDept_Code, c.ClinicDept_Name_Ar,
       c.ClinicDept_Name_En, o.Fk_Branch_ID, o.Fk_Org_ID
FROM MstServiceOffers o LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = o.ClinicDept_Code
WHERE (@Status IS NULL OR o.Status = @Status) AND (@ClinicDept_Code IS NULL OR o.ClinicDept_Code = @ClinicDept_Code)
  AND (@Fk_Branch_ID IS NULL OR o.Fk_Branch_ID = @Fk_Branch_ID)
  AND (@From IS NULL OR o.DateTo >= @From) AND (@To IS NULL OR o.DateFrom <= @To)
ORDER BY o.ID;
GO

CREATE PROCEDURE Plus.Usp_GetServiceOffers_Header
AS
SET @From = CASE WHEN @DateFrom LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@DateFrom, -4), substr(@DateFrom, 1, instr(@DateFrom, '/') - 1), substr(substr(@DateFrom, instr(@DateFrom, '/') + 1), 1, instr(substr(@DateFrom, instr(@DateFrom, '/') + 1), '/') - 1)) ELSE date(@DateFrom) END;
SET @To = CASE WHEN @DateTo LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@DateTo, -4), substr(@DateTo, 1, instr(@DateTo, '/') - 1), substr(substr(@DateTo, instr(@DateTo, '/') + 1), 1, instr(substr(@DateTo, instr(@DateTo, '/') + 1), '/') - 1)) ELSE date(@DateTo) END;
SELECT ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID
FROM MstServiceOffers
WHERE (@Org_ID IS NULL OR Fk_Org_ID = @Org_ID) AND (@From IS NULL OR DateTo >= @From) AND (@To IS NULL OR DateFrom <= @To)
ORDER BY ID;
GO

CREATE PROCEDURE Mob.Usp_GetServiceOffers_Details
AS
SELECT d.ID, d.Fk_ServiceOffers_ID, o.Offer_Name_Ar, o.Offer_Name_En, d.Service_Code, s.Service_Name_Ar, s.Service_Name_En,
       d.Service_Price, d.Offer_Price, o.DateFrom, o.DateTo
FROM MstServiceOffers_Details d JOIN MstServiceOffers o ON o.ID = d.Fk_ServiceOffers_ID LEFT JOIN MstService s ON s.Service_Code = d.Service_Code
WHERE d.Fk_ServiceOffers_ID = @OffersID
ORDER BY d.ID;
GO

-- packages running at some time between @FromDate and @ToDate; a page of @Fetch rows after @OffSet (@Fetch 0: all)
CREATE PROCEDURE Mob.Usp_MstPackage_select
AS
SET @From = CASE WHEN @FromDate LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@FromDate, -4), substr(@FromDate, 1, instr(@FromDate, '/') - 1), substr(substr(@FromDate, instr(@FromDate, '/') + 1), 1, instr(substr(@FromDate, instr(@FromDate, '/') + 1), '/') - 1)) ELSE date(@FromDate) END;
SET @To = CASE WHEN @ToDate LIKE '%/%/%' THEN printf('%s-%02d-%02d', substr(@ToDate, -4), substr(@ToDate, 1, instr(@ToDate, '/') - 1), substr(substr(@ToDate, instr(@ToDate, '/') + 1), 1, instr(substr(@ToDate, instr(@ToDate, '/') + 1), '/') - 1)) ELSE date(@ToDate) END;
SELECT ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate,
       package_status, Fk_Branch_Id, Fk_Org_ID
FROM MstPackage
WHERE (@package_status IS NULL OR package_status = @package_status) AND (@Org_ID IS NULL OR Fk_Org_ID = @Org_ID)
  AND (@Fk_Branch_Id IS NULL OR Fk_Branch_Id = @Fk_Branch_Id)
  AND (@From IS NULL OR ToDate >= @From) AND (@To IS NULL OR FromDate <= @To)
ORDER BY ID
LIMIT CASE WHEN IFNULL(@Fetch, 0) > 0 THEN @Fetch ELSE -1 END OFFSET IFNULL(@OffSet, 0);
GO

CREATE PROCEDURE Mob.Usp_PacageDetails_select_ByCode
AS
SELECT d.ID, d.Fk_Package_ID AS package_Id, p.Package_Name_Ar, p.Package_Name_En, p.Package_Price, d.Service_Code, s.Service_Name_Ar,
       s.Service_Name_En, d.Quantity
FROM MstPackage_Details d JOIN MstPackage p ON p.ID = d.Fk_Package_ID LEFT JOIN MstService s ON s.Service_Code = d.Service_Code
WHERE d.Fk_Package_ID = @package_Id
ORDER BY d.ID;
GO

CREATE PROCEDURE Mob.usp_GetTrnPatientPackage_ByPatient
AS
SELECT pp.PatientPackage_ID, pp.Patient_Code, pp.Fk_Package_ID, p.Package_Name_Ar, p.Package_Name_En, p.Package_Price, pp.Purchase_Date,
       pp.Expiry_Date
FROM TrnPatientPackage pp JOIN MstPackage p ON p.ID = pp.Fk_Package_ID
WHERE pp.Patient_Code = @PatientID
ORDER BY pp.Purchase_Date DESC, pp.PatientPackage_ID
LIMIT CASE WHEN IFNULL(@Fetch, 0) > 0 THEN @Fetch ELSE -1 END OFFSET IFNULL(@OffSet, 0);
GO

CREATE PROCEDURE Mob.Usp_GetUsedPatientPackage_Services
RETURNS Remaining_Quantity int
AS
SELECT d.ID, d.Fk_PatientPackage_ID AS PatientPackage_ID, d.Service_Code, s.Service_Name_Ar, s.Service_Name_En, d.Quantity, d.Used_Quantity,
       d.Quantity - d.Used_Quantity AS Remaining_Quantity
FROM TrnPatientPackage_Details d LEFT JOIN MstService s ON s.Service_Code = d.Service_Code
WHERE d.Fk_PatientPackage_ID = @PatientPackage_ID
ORDER BY d.ID;
GO

-- services of a type (1 consultation, 2 lab, 3 radiology ...) in a branch's clinic; every type when @ServiceTypeCode is left out
CREATE PROCEDURE Plus.USP_GetServiceByServiceType
AS
SELECT Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID
FROM MstService
WHERE Service_Status = 1 AND Fk_Branch_ID = @Fk_Branch_Id AND (@ClinicDeptCode IS NULL OR ClinicDept_Code = @ClinicDeptCode)
  AND (@ServiceTypeCode IS NULL OR Service_Type = @ServiceTypeCode)
ORDER BY Service_Code;
GO

CREATE PROCEDURE Plus.USP_GetClinicsListByBranch
AS
SELECT ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID
FROM MstClinicDept
WHERE ClinicDept_Status = 1 AND (@FK_Branch_ID IS NULL OR Fk_Branch_ID = @FK_Branch_ID)
  AND (@ClinicDept_Code IS NULL OR ClinicDept_Code = @ClinicDept_Code) AND (@Fk_Company_ID IS NULL OR Fk_Org_ID = @Fk_Company_ID)
ORDER BY ClinicDept_Code;
GO

-- the cash price list of a clinic of the organisation (of all its clinics with @AllServices)
CREATE PROCEDURE dbo.usp_MstService_Select
AS
SELECT s.Service_Code, s.Service_Name_Ar, s.Service_Name_En, s.Service_Type, s.Service_Price, s.ClinicDept_Code, s.Fk_Branch_ID
FROM MstService s JOIN MstClinicDept c ON c.ClinicDept_Code = s.ClinicDept_Code
WHERE s.Service_Status = 1 AND c.Fk_Org_ID = @Org_ID AND (IFNULL(@AllServices, 0) = 1 OR s.ClinicDept_Code = @ClinicDept_Code)
  AND (@Service_Code IS NULL OR s.Service_Code = @Service_Code)
  AND (@ServiceName IS NULL OR s.Service_Name_Ar LIKE '%' || @ServiceName || '%' OR s.Service_Name_En LIKE '%' || @ServiceName || '%')
ORDER BY s.Service_Code;
GO

CREATE PROCEDURE Mob.usp_VirtualBooking_insert
AS
INSERT INTO VirtualBooking (FK_PatientID, Patient_Code, Booking_Date, Booking_tile, Booking_Notes, FK_Branch_ID, FK_Org_ID, lat, long)
VALUES (@FK_PatientID, @Patient_Code, @Booking_Date, @Booking_tile, @Booking_Notes, @FK_Branch_ID, @FK_Org_ID, @lat, @long);
SET @RST = (SELECT last_insert_rowid());
GO

CREATE PROCEDURE Mob.usp_VirtualBooking_Service_insert
AS
INSERT INTO VirtualBooking_Service (FK_Booking_ID, FK_Service_Code) VALUES (@FK_Booking_ID, @FK_Service_Code);
GO

-- devices of the organisation's patients
CREATE PROCEDURE Mob.Usp_GetPatientsDeviceID_ByOrgID
AS
SELECT DISTINCT DeviceID FROM MstPatient
WHERE IFNULL(DeviceID, '') <> '' AND (@FK_Org_ID IS NULL OR Fk_Company_ID = @FK_Org_ID)
ORDER BY DeviceID;
GO

CREATE PROCEDURE Mob.USP_MobileNotifications_Insert
AS
INSERT INTO MobileNotifications (Patient_Code, DeviceID, Title, Body, Seen, Created_at)
VALUES ((SELECT Patient_Code FROM MstPatient WHERE DeviceID = @DeviceID LIMIT 1), @DeviceID, @Title, @Body, 0, datetime('now', 'localtime'));
GO

CREATE PROCEDURE Mob.Usp_Telr_Transaction_Insert
AS
INSERT INTO Telr_Transaction (Ivp_Cart_Telr, Patient_Code, DoctorCode, FK_DoctorsSchedule_ID, Amount, FK_Org_ID, FK_Branch_ID, IsPaid, Created_at)
VALUES (@Ivp_Cart_Telr, @Patient_Code, @DoctorCode, @FK_DoctorsSchedule_ID, @Amount, @FK_Org_ID, @FK_Branch_ID, 0, datetime('now', 'localtime'));
GO

CREATE PROCEDURE Mob.Usp_Telr_Transaction_Select
AS
SELECT Transaction_ID, Ivp_Cart_Telr, Patient_Code, DoctorCode, FK_DoctorsSchedule_ID, Amount, FK_Org_ID, FK_Branch_ID, IsPaid, Created_at
FROM Telr_Transaction WHERE Ivp_Cart_Telr = @Ivp_Cart_Telr
ORDER BY Transaction_ID;
GO

-- closes (@PAT_FILE_CLOSED = 1) or reopens the patient's visits with the doctor in the clinic of the branch on that day
-- ('yyyy-MM-dd' or 'dd/MM/yyyy')
CREATE PROCEDURE dbo.spClosePatientFile
AS
SET @Day = CASE WHEN @ApptDate_STR LIKE '__/__/____%' THEN substr(@ApptDate_STR, 7, 4) || '-' || substr(@ApptDate_STR, 4, 2) || '-' || substr(@ApptDate_STR, 1, 2) ELSE date(@ApptDate_STR) END;
UPDATE TrnDiagnosis_Header SET PAT_FILE_CLOSED = @PAT_FILE_CLOSED, UserName = IFNULL(@UserName, UserName),
    Closed_DateTime = CASE WHEN @PAT_FILE_CLOSED = 1 THEN datetime('now', 'localtime') END
WHERE Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode AND ClinicDept_Code = @ClinicDept_Code AND Fk_Branch_ID = @FK_Branch_ID
  AND date(Visit_Date) = @Day;
GO
