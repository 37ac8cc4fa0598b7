-- Procedures of the billing part (DoctorController): the medicines catalogue (on the pharmacy/inventory connections,
-- the same stand-in database), prescription lines of a visit, cash bills and their checks.
-- An item is found by its code (ItemCode = Medicine_Id) or, without one, by scientific name, strength and dosage form.

-- ================================================================================================ medicines catalogue
CREATE PROCEDURE dbo.spGetPharmacyServiceSearchByName1
RETURNS Price decimal(18,2)
AS
SELECT i.ItemCode AS Medicine_Id, i.ItemPharmCode AS Medicine_Code, i.ItemNameAr AS Medicine_NameAr, i.ItemNameEn AS Medicine_NameEn,
       i.Scientific_Name, i.StrengthValue, i.DosageForm, i.ItemPrice AS Price, IFNULL(s.StockQty, 0) AS StockQty,
       IFNULL(dd.I_Dosage, i.I_Dosage) AS Medicine_Prescription, i.NeedApproval
FROM InvItems i LEFT JOIN InvItemStock s ON s.ItemCode = i.ItemCode AND s.Fk_Branch_ID = @BranchID
     LEFT JOIN InvItemDoctorDosage dd ON dd.ItemCode = i.ItemCode AND dd.Doctor_Code = @Doctor_Code
WHERE i.Is_Active = 1 AND (IFNULL(@SearchText, '') = '' OR i.ItemNameEn LIKE '%' || @SearchText || '%' OR i.ItemNameAr LIKE '%' || @SearchText || '%'
      OR i.Scientific_Name LIKE '%' || @SearchText || '%')
ORDER BY i.ItemNameEn;
GO

-- the item of that code with its stock in the branch (none when @HideZeroQuantity and out of stock)
CREATE PROCEDURE dbo.Usp_GetPharmacyServiceSearchByID
RETURNS Price decimal(18,2)
AS
SELECT i.ItemCode AS Medicine_Id, i.ItemPharmCode AS Medicine_Code, i.ItemNameAr AS Medicine_NameAr, i.ItemNameEn AS Medicine_NameEn,
       i.Scientific_Name, i.StrengthValue, i.DosageForm, i.ItemPrice AS Price, IFNULL(s.StockQty, 0) AS StockQty,
       i.I_Dosage AS Medicine_Prescription, i.NeedApproval
FROM InvItems i LEFT JOIN InvItemStock s ON s.ItemCode = i.ItemCode AND s.Fk_Branch_ID = @BranchID
WHERE i.ItemCode = @SearchText AND i.Is_Active = 1 AND (IFNULL(@HideZeroQuantity, 0) = 0 OR IFNULL(s.StockQty, 0) > 0);
GO

-- the items of a scientific name (beginning with @SearchText), of that strength and dosage form when given
CREATE PROCEDURE INV.Usp_GetPharmacyServiceSearchByScientificName2
RETURNS Price decimal(18,2)
AS
SELECT i.ItemCode AS Medicine_Id, i.ItemPharmCode AS Medicine_Code, i.ItemNameAr AS Medicine_NameAr, i.ItemNameEn AS Medicine_NameEn,
       i.Scientific_Name, i.StrengthValue, i.DosageForm, i.ItemPrice AS Price, IFNULL(s.StockQty, 0) AS StockQty,
       i.I_Dosage AS Medicine_Prescription, i.NeedApproval
FROM InvItems i LEFT JOIN InvItemStock s ON s.ItemCode = i.ItemCode AND s.Fk_Branch_ID = @BranchID
WHERE i.Scientific_Name LIKE @SearchText || '%' AND i.Is_Active = 1 AND (IFNULL(@StrengthValue, '') = '' OR i.StrengthValue = @StrengthValue)
  AND (IFNULL(@DosageForm, '') = '' OR i.DosageForm = @DosageForm) AND (IFNULL(@HideZeroQuantity, 0) = 0 OR IFNULL(s.StockQty, 0) > 0)
ORDER BY i.StrengthValue, i.DosageForm, i.ItemNameEn;
GO

CREATE PROCEDURE INV.Usp_GetItemStrengthValue
AS
SELECT DISTINCT StrengthValue FROM InvItems WHERE Scientific_Name = @Scientific_Name AND Is_Active = 1 ORDER BY StrengthValue;
GO

CREATE PROCEDURE INV.Usp_GetItemDosageForm
AS
SELECT DISTINCT DosageForm FROM InvItems
WHERE Scientific_Name = @Scientific_Name AND (IFNULL(@StrengthValue, '') = '' OR StrengthValue = @StrengthValue) AND Is_Active = 1
ORDER BY DosageForm;
GO

-- the default dosage of an item, for everyone or for one doctor (the pharmacy's copy is the same table here)
CREATE PROCEDURE dbo.Usp_PharmacyServicePreciption_update
AS
UPDATE InvItems SET I_Dosage = @I_Dosage WHERE ItemCode = @ItemID;
GO

CREATE PROCEDURE dbo.Usp_PharmacyServicePreciption_updateAtIxvenia
AS
EXEC dbo.Usp_PharmacyServicePreciption_update @ItemID = @ItemID, @I_Dosage = @I_Dosage;
GO

CREATE PROCEDURE dbo.Usp_PharmacyServicePreciptionByDoctorCode_update
AS
DELETE FROM InvItemDoctorDosage WHERE ItemCode = @ItemID AND Doctor_Code = @Doctor_Code;
INSERT INTO InvItemDoctorDosage (ItemCode, Doctor_Code, I_Dosage)
SELECT ItemCode, @Doctor_Code, @I_Dosage FROM InvItems WHERE ItemCode = @ItemID AND IFNULL(@Doctor_Code, '') <> '';
GO

CREATE PROCEDURE dbo.Usp_PharmacyServicePreciptionByDoctorCode_updateAtIxvenia
AS
EXEC dbo.Usp_PharmacyServicePreciptionByDoctorCode_update @ItemID = @ItemID, @I_Dosage = @I_Dosage, @Doctor_Code = @Doctor_Code;
GO

-- ================================================================================================ prescriptions
-- how many lines of the item (or of the scientific name, strength and form) the visit has
CREATE PROCEDURE Plus.Usp_CheckTrnPharmacyDetail_Exist
RETURNS TotalRecords int
AS
SELECT count(*) AS TotalRecords FROM TrnPharmacy_Detail m LEFT JOIN InvItems i ON i.ItemCode = m.ItemCode
WHERE m.Diag_HD_Code = @Fk_Diag_HD_Code AND m.Fk_Branch_ID = @BranchID AND IFNULL(m.Del_Flag, 0) = 0
  AND CASE WHEN IFNULL(@ItemCode, '') <> '' THEN m.ItemCode = @ItemCode
      ELSE IFNULL(m.Scientific_Name, i.Scientific_Name) = @Scientific_Name AND IFNULL(@StrengthValue, IFNULL(m.StrengthValue, i.StrengthValue)) = IFNULL(m.StrengthValue, i.StrengthValue)
           AND IFNULL(@DosageForm, IFNULL(m.DosageForm, i.DosageForm)) = IFNULL(m.DosageForm, i.DosageForm) END;
GO

-- isExist 1 when a line of the patient in the branch of the same item (or scientific name, strength and form) runs
-- within the prescription period
CREATE PROCEDURE Plus.Usp_GetTrnPharmacy_Detail_ExistsInperiod
RETURNS isExist int
AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM TrnPharmacy_Detail m LEFT JOIN InvItems i ON i.ItemCode = m.ItemCode
    WHERE m.Patient_Code = @Patient_Code AND m.Fk_Branch_ID = @BranchID AND IFNULL(m.Del_Flag, 0) = 0
      AND date(m.PrecsriptionStartDate) <= date(@PrescriptionEndDate) AND date(m.PrecsriptionEndDate) >= date(@PrescriptionStartDate)
      AND CASE WHEN IFNULL(@ItemCode, '') <> '' THEN m.ItemCode = @ItemCode
          ELSE IFNULL(m.Scientific_Name, i.Scientific_Name) = @ScientificName AND IFNULL(@StrengthValue, IFNULL(m.StrengthValue, i.StrengthValue)) = IFNULL(m.StrengthValue, i.StrengthValue)
               AND IFNULL(@DosageForm, IFNULL(m.DosageForm, i.DosageForm)) = IFNULL(m.DosageForm, i.DosageForm) END) THEN 1 ELSE 0 END AS isExist;
GO

-- a prescription line of the visit; @Req_Med_ID its id
CREATE PROCEDURE Plus.spAddNewTrnPharmacy_Detail
AS
SET @Req_Med_ID = NEWID();
INSERT INTO TrnPharmacy_Detail (Req_Med_ID, Diag_HD_Code, VisitBill_code, Fk_Pat_ID, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Entry_Date,
    Entry_Time, ItemCode, ItemPharmCode, ItemNameAr, ItemNameEn, Scientific_Name, StrengthValue, DosageForm, ItemPrice, Quantity, DiscountAmount,
    NetAmount, StockQty, Prescription, Prescription_Ar, PrecsriptionStartDate, PrecsriptionEndDate, PBMDuration, PBMPer, PBMTimes, PBMUnit, PBRoute,
    Company_Code, InsCompany_Code, Ins_Class_Code, InsuranceCard, PolcyNum, ContractNum, Covered, RequestNo, bStatus, IsCash, UserName, FK_UserID, Del_Flag)
VALUES (@Req_Med_ID, @Fk_Diag_HD_Code, @VisitBill_code, @Fk_Pat_ID, @Patient_Code, @DoctorCode, @ClinicDept_Code, @BranchID, datetime(@Entry_Date),
    substr(@Entry_Time, 1, 8), NULLIF(@ItemCode, ''), @ItemPharmCode, @ItemNameAr, @ItemNameEn, @Scientific_Name, @StrengthValue, @DosageForm,
    @ItemPrice, @Quantity, IFNULL(@DiscountAmount, 0), @NetAmount, @StockQty, @Prescription, @Prescription_Ar, datetime(@PrecsriptionStartDate),
    datetime(@PrecsriptionEndDate), @PBMDuration, @PBMPer, @PBMTimes, @PBMUnit, @PBRoute, @Company_Code, @InsCompany_Code, @Ins_Class_Code,
    @InsuranceCard, @PolcyNum, @ContractNum, @Covered, @RequestNo, @bStatus, @Iscash, @UserName, @FK_UserID, 0);
GO

-- the lines of a visit (@DiagHeaderCode), else the patient's lines (with the doctor, when given) up to @Entry_Date; with
-- @ByScientificName the name shown is the scientific name, strength and form; InternalApproveStatus 1 approved, 2 pending
CREATE PROCEDURE Mob.Usp_GetGetTrnPharmacy_Detail
RETURNS ASISCash bit, ServiceCovered bit, InternalApproveStatus int
AS
SELECT m.ID, m.Req_Med_ID, m.Diag_HD_Code, m.Patient_Code, p.Patient_Name_Ar, p.Patient_Name_En, m.DoctorCode, d.DoctorNameAr, d.DoctorNameEn,
       m.ClinicDept_Code, c.ClinicDept_Name_Ar, c.ClinicDept_Name_En, m.Entry_Date, m.Entry_Time, m.ItemCode, m.ItemPharmCode, m.ItemNameAr,
       CASE WHEN @ByScientificName = 1 AND IFNULL(m.Scientific_Name, i.Scientific_Name) IS NOT NULL
            THEN trim(IFNULL(m.Scientific_Name, i.Scientific_Name) || ' ' || IFNULL(IFNULL(m.StrengthValue, i.StrengthValue), '') || ' ' || IFNULL(IFNULL(m.DosageForm, i.DosageForm), ''))
            ELSE m.ItemNameEn END AS ItemNameEn,
       IFNULL(m.Scientific_Name, i.Scientific_Name) AS Scientific_Name, IFNULL(m.StrengthValue, i.StrengthValue) AS StrengthValue,
       IFNULL(m.DosageForm, i.DosageForm) AS DosageForm, m.ItemPrice, m.Quantity, m.DiscountAmount, m.NetAmount, m.Prescription, m.Prescription_Ar,
       m.PrecsriptionStartDate, m.PrecsriptionEndDate, m.IsCash AS ASISCash, m.Covered AS ServiceCovered, m.UserName, m.RequestNo, i.NeedApproval,
       m.InsCompany_Code AS Ins_Company_Code, a.Status AS InternalApproveStatus, a.ApprovalNo, a.Approved_Quantity
FROM TrnPharmacy_Detail m LEFT JOIN InvItems i ON i.ItemCode = m.ItemCode LEFT JOIN MstPatient p ON p.Patient_Code = m.Patient_Code
     LEFT JOIN MstDoctor d ON d.DoctorCode = m.DoctorCode LEFT JOIN MstClinicDept c ON c.ClinicDept_Code = m.ClinicDept_Code
     LEFT JOIN InternalApproval_Detail a ON upper(a.Fk_Ref_ID) = upper(m.Req_Med_ID) AND IFNULL(a.Del_Flag, 0) = 0
WHERE m.Fk_Branch_ID = @BranchID AND IFNULL(m.Del_Flag, 0) = 0 AND (IFNULL(@DiagHeaderCode, 0) <> 0 OR @Patient_Code IS NOT NULL)
  AND (IFNULL(@DiagHeaderCode, 0) = 0 OR m.Diag_HD_Code = @DiagHeaderCode) AND (@Patient_Code IS NULL OR m.Patient_Code = @Patient_Code)
  AND (IFNULL(@DiagHeaderCode, 0) <> 0 OR ((IFNULL(@DoctorCode, '') = '' OR m.DoctorCode = @DoctorCode)
       AND (@Entry_Date IS NULL OR date(m.Entry_Date) <= date(@Entry_Date))))
  AND (@ISCash IS NULL OR m.IsCash = @ISCash)
ORDER BY m.Entry_Date DESC, m.ID;
GO

CREATE PROCEDURE Plus.Usp_GetGetTrnPharmacy_Detail
AS
EXEC Mob.Usp_GetGetTrnPharmacy_Detail @Patient_Code = @Patient_Code, @DoctorCode = @DoctorCode, @Entry_Date = @Entry_Date, @BranchID = @BranchID,
    @ISCash = @ISCash, @ByScientificName = @ByScientificName, @DiagHeaderCode = @DiagHeaderCode;
GO

-- every medicine prescribed to the patient in the branch (by any doctor) up to @Entry_Date, or those of one visit
CREATE PROCEDURE Plus.Usp_GetGetAllPatientPharmacy
AS
EXEC Mob.Usp_GetGetTrnPharmacy_Detail @Patient_Code = @Patient_Code, @Entry_Date = @Entry_Date, @BranchID = @BranchID, @ISCash = @ISCash,
    @ByScientificName = @ByScientificName, @DiagHeaderCode = @DiagHeaderCode;
GO

-- ================================================================================================ cash bills
-- a lab / radiology / nurse / physician line (types 3, 4, 114, 115) must be ordered on a visit of the patient (with the
-- doctor, when given) up to the bill day: @RSLT 0 when its order is not billed yet (or billed on this bill), 2 when it is
-- billed already, 3 when it is not ordered
CREATE PROCEDURE Plus.USP_LabRadServiceValidation
AS
SET @RSLT = CASE
    WHEN EXISTS (SELECT 1 FROM TrnDiagnosis_Detail WHERE Patient_Code = @Patient_Code AND Service_Code = @ServiceCode AND Fk_Branch_ID = @Fk_Branch_ID
                 AND IFNULL(Del_Flag, 0) = 0 AND (IFNULL(@DoctorCode, '') = '' OR DoctorCode = @DoctorCode) AND date(Visit_Date) <= date(@BillDate)
                 AND IFNULL(Fk_Bill_Code, 0) IN (0, IFNULL(@Bill_Code, 0))) THEN 0
    WHEN EXISTS (SELECT 1 FROM TrnDiagnosis_Detail WHERE Patient_Code = @Patient_Code AND Service_Code = @ServiceCode AND Fk_Branch_ID = @Fk_Branch_ID
                 AND IFNULL(Del_Flag, 0) = 0 AND (IFNULL(@DoctorCode, '') = '' OR DoctorCode = @DoctorCode) AND date(Visit_Date) <= date(@BillDate)) THEN 2
    ELSE 3 END;
GO

-- @RSLT 1 when the service may be billed to the patient on @BillDate: it has no repeat period for the company ('' cash),
-- or none of his bills of it (other than @BillCode) lies within that many days before; else 0
CREATE PROCEDURE Plus.Usp_GetServPassTestPeriod
AS
SET @Days = (SELECT TestPeriod_Days FROM MstServiceTestPeriod WHERE Service_Code = @ServiceCode AND Fk_Branch_ID = @Fk_Branch_ID
             AND IFNULL(Ins_Company_Code, '') = IFNULL(@Ins_Company_Code, ''));
SET @RSLT = CASE WHEN IFNULL(@Days, 0) = 0 OR NOT EXISTS (
    SELECT 1 FROM TrnCashBillingDetail d JOIN TrnCashBillingHeader h ON h.Bill_Code = d.Fk_Bill_Code
    WHERE h.Patient_Code = @PatientCode AND d.ServiceCode = @ServiceCode AND h.Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(h.Del_Flag, 0) = 0
      AND IFNULL(d.DetDel_Flag, 0) = 0 AND IFNULL(h.Bill_Type, '1') <> '5' AND h.Bill_Code <> IFNULL(@BillCode, 0)
      AND date(h.BillDate) <= date(@BillDate) AND date(h.BillDate) > date(@BillDate, '-' || @Days || ' days')) THEN 1 ELSE 0 END;
GO

-- a cash bill with its lines: net = amount x quantity - discount unless sent, VAT of a line at its TaxPerc (else the
-- bill's @ValueAddedTaxPerc) unless sent; Total_Amount = net + VAT - the VAT the state bears, Amount_Paid = @ActualPayed.
-- The bill belongs to the visit given, else to the patient's open visit with the doctor that day, else (when a line is
-- not an order) to a new visit; the orders it bills (types 3, 4, 114, 115) are marked billed.
CREATE PROCEDURE Plus.spAddNewBill_Type1
RETURNS Lines_Count int
TABLE @TrnCashBillingDetail_TblType (ServiceCode, ClinicDept_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, Pat_Cont_Amount, Share_Amount,
    ServiceType, Fk_Branch_ID, Tooth_ID, Disc_Perc, Pat_Pack_Det_ID, Total_Tax_Value, GoverVat, VATPatient, ServiceSpecialCode, ServiceSpecial_Name,
    ApprovalNo, RemainVat, IsNotCovered, OldTooth_ID, TaxPerc, Vat4All, Fk_Ref_Code, Fk_ServiceOffers_ID)
AS
SET @Day = date(@BillDate);
SET @Pat_ID = IFNULL(NULLIF(@Fk_Pat_ID, 0), (SELECT Patient_ID FROM MstPatient WHERE Patient_Code = @Patient_Code LIMIT 1));
SET @Visit = IFNULL(NULLIF(@Diag_HD_Code, 0), (SELECT Diag_HD_Code FROM TrnDiagnosis_Header WHERE Patient_Code = @Patient_Code AND DoctorCode = @DoctorCode
    AND Fk_Branch_ID = @Fk_Branch_ID AND date(Visit_Date) = @Day AND IFNULL(PAT_FILE_CLOSED, 0) = 0 ORDER BY Diag_HD_Code DESC LIMIT 1));
INSERT INTO TrnCashBillingHeader (Bill_ID, Bill_No, Bill_Type, File_Type, BillDate, BillTime, Patient_Code, Patient_Type, Fk_Pat_ID, ClinicDept_Code,
    DoctorCode, BilICom, Company_Code, Payment_Type, Cash, ATM1, ATM2, CreditPayment_Paied, Amount_Paid, Bill_Passed, Del_Flag, Details, Serial_No,
    s_billType, s_UserName, sUserID, Nurse_UserID, Appo_ID, AuthKey, Fk_Branch_ID, Fk_Org_ID)
VALUES (IFNULL(@Bill_ID, NEWID()), NULLIF(@Bill_No, ''), IFNULL(@Bill_Type, '1'), @File_Type, @Day, time(@BillTime), @Patient_Code, @Patient_Type,
    @Pat_ID, @ClinicDept_Code, @DoctorCode, @BilICom, @Company_Code, @Payment_Type, @Cash, @ATM1, @ATM2, @CreditPayment_Paied, IFNULL(@ActualPayed, 0),
    @BILL_PASSED, 0, @Details, @serial_No, @s_billType, @s_UserName, @sUserID, @Nurse_UserID, @Appo_ID, @AuthKey, @Fk_Branch_ID, @Org_ID);
SET @Code = last_insert_rowid();
INSERT INTO TrnCashBillingDetail (Fk_Bill_Code, ServiceCode, ClinicDept_Code, ServiceType, ServiceAmount, Quantity, DiscountAmount, NetAmount, Pat_Cont_Amount,
    Share_Amount, Total_Tax_Value, GoverVat, VATPatient, Tooth_ID, Disc_Perc, IsNotCovered, ApprovalNo, Fk_Ref_Code, Fk_ServiceOffers_ID, Fk_Branch_ID, DetDel_Flag)
SELECT @Code, ServiceCode, ClinicDept_Code, ServiceType, ServiceAmount, IFNULL(Quantity, 1), IFNULL(DiscountAmount, 0),
    round(IFNULL(NetAmount, ServiceAmount * IFNULL(Quantity, 1) - IFNULL(DiscountAmount, 0)), 2), Pat_Cont_Amount, Share_Amount,
    IFNULL(Total_Tax_Value, round(IFNULL(NetAmount, ServiceAmount * IFNULL(Quantity, 1) - IFNULL(DiscountAmount, 0)) * IFNULL(TaxPerc, IFNULL(@ValueAddedTaxPerc, 0)) / 100, 2)),
    GoverVat, VATPatient, Tooth_ID, Disc_Perc, IsNotCovered, ApprovalNo, Fk_Ref_Code, Fk_ServiceOffers_ID, @Fk_Branch_ID, 0
FROM @TrnCashBillingDetail_TblType;
IF @Visit IS NULL AND EXISTS (SELECT 1 FROM @TrnCashBillingDetail_TblType WHERE IFNULL(ServiceType, 0) NOT IN (3, 4, 114, 115)) THEN
    INSERT INTO TrnDiagnosis_Header (Diag_HD_ID, Patient_Code, Pat_ID, Bill_No, Fk_Bill_Code, DoctorCode, ClinicDept_Code, Visit_Date, Visit_Time,
        Fk_Branch_ID, Fk_Org_ID, Fk_Appo_ID, File_Type, Ins_Company_Code, PAT_FILE_CLOSED, Open_DateTime, UserName)
    VALUES (NEWID(), @Patient_Code, @Pat_ID, IFNULL(NULLIF(@Bill_No, ''), CAST(@Code AS TEXT)), @Code, @DoctorCode, @ClinicDept_Code, @Day,
        time('now', 'localtime'), @Fk_Branch_ID, @Org_ID, @Appo_ID, @File_Type, NULLIF(@BilICom, ''), 0, datetime('now', 'localtime'), @s_UserName);
    SET @Visit = last_insert_rowid();
END IF;
UPDATE TrnDiagnosis_Detail SET Fk_Bill_Code = @Code
WHERE Patient_Code = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Fk_Bill_Code, 0) = 0 AND IFNULL(Del_Flag, 0) = 0
  AND (IFNULL(@DoctorCode, '') = '' OR DoctorCode = @DoctorCode) AND date(Visit_Date) <= @Day
  AND Service_Code IN (SELECT ServiceCode FROM @TrnCashBillingDetail_TblType WHERE ServiceType IN (3, 4, 114, 115));
UPDATE TrnEmergency_Detail SET Fk_Bill_Code = @Code
WHERE Patient_Code = @Patient_Code AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Fk_Bill_Code, 0) = 0 AND IFNULL(Del_Flag, 0) = 0
  AND (IFNULL(@DoctorCode, '') = '' OR DoctorCode = @DoctorCode) AND date(Visit_Date) <= @Day
  AND Service_Code IN (SELECT ServiceCode FROM @TrnCashBillingDetail_TblType WHERE IFNULL(ServiceType, 0) NOT IN (3, 4, 114, 115));
UPDATE TrnCashBillingHeader SET Bill_No = IFNULL(Bill_No, CAST(Bill_Code AS TEXT)), Diag_HD_Code = @Visit,
    (GrossAmout, Bill_Disc_Amount, Bill_Net_Amount, ValueAddedTax, GoverVat) = (SELECT round(sum(ServiceAmount * Quantity), 2), sum(DiscountAmount),
        sum(NetAmount), sum(Total_Tax_Value), IFNULL(sum(GoverVat), 0) FROM TrnCashBillingDetail WHERE Fk_Bill_Code = @Code)
WHERE Bill_Code = @Code;
UPDATE TrnCashBillingHeader SET Total_Amount = round(IFNULL(Bill_Net_Amount, 0) + IFNULL(ValueAddedTax, 0) - GoverVat, 2) WHERE Bill_Code = @Code;
UPDATE TrnCashBillingHeader SET Balance_Amount = round(Total_Amount - Amount_Paid, 2) WHERE Bill_Code = @Code;
SELECT Bill_Code, Bill_ID, Bill_No, Bill_Type, BillDate, BillTime, Patient_Code, DoctorCode, ClinicDept_Code, Diag_HD_Code, GrossAmout, Bill_Disc_Amount,
       Bill_Net_Amount, ValueAddedTax, GoverVat, Total_Amount, Amount_Paid, Balance_Amount,
       (SELECT count(*) FROM TrnCashBillingDetail WHERE Fk_Bill_Code = @Code) AS Lines_Count
FROM TrnCashBillingHeader WHERE Bill_Code = @Code;
GO

-- returns some services of the bill @Referenced_BillCode: a bill of type 5 with the returned lines at minus their billed
-- amounts (Amount_Paid = minus @ActualPayed, the refund); the lines are marked returned on the first bill
CREATE PROCEDURE Plus.spAddNewBill_Type5_PartialReturn
RETURNS Lines_Count int
TABLE @TrnCashBillingDetail_TblType (ServiceCode, ClinicDept_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, Pat_Cont_Amount, Share_Amount,
    ServiceType, Fk_Branch_ID, Tooth_ID, Disc_Perc, Pat_Pack_Det_ID, Total_Tax_Value, GoverVat, VATPatient, ServiceSpecialCode, ServiceSpecial_Name,
    ApprovalNo, RemainVat, IsNotCovered, OldTooth_ID, TaxPerc, Vat4All, Fk_Ref_Code, Fk_ServiceOffers_ID)
AS
IF NOT EXISTS (SELECT 1 FROM TrnCashBillingHeader WHERE Bill_Code = @Referenced_BillCode AND Fk_Branch_ID = @Fk_Branch_ID AND IFNULL(Del_Flag, 0) = 0
               AND IFNULL(Bill_Type, '1') <> '5') THEN
    RAISERROR 'عفوا .. الفاتورة غير موجودة';
END IF;
IF NOT EXISTS (SELECT 1 FROM @TrnCashBillingDetail_TblType) OR EXISTS (SELECT 1 FROM @TrnCashBillingDetail_TblType t WHERE NOT EXISTS (
        SELECT 1 FROM TrnCashBillingDetail d WHERE d.Fk_Bill_Code = @Referenced_BillCode AND d.ServiceCode = t.ServiceCode AND IFNULL(d.DetDel_Flag, 0) = 0)) THEN
    RAISERROR 'عفوا .. الخدمة غير موجودة بالفاتورة أو مرتجعة من قبل';
END IF;
INSERT INTO TrnCashBillingHeader (Bill_ID, Bill_Type, File_Type, BillDate, BillTime, Patient_Code, Patient_Type, Fk_Pat_ID, ClinicDept_Code, DoctorCode,
    BilICom, Company_Code, Payment_Type, Cash, ATM1, ATM2, CreditPayment_Paied, Amount_Paid, Bill_Passed, Del_Flag, Details, s_billType, s_UserName,
    sUserID, Fk_Branch_ID, Fk_Org_ID, Diag_HD_Code, Referenced_BillCode)
SELECT NEWID(), '5', File_Type, date(@BillDate), time(@BillTime), Patient_Code, Patient_Type, Fk_Pat_ID, ClinicDept_Code, DoctorCode, BilICom,
    Company_Code, @Payment_Type, @Cash, @ATM1, @ATM2, @CreditPayment_Paied, -IFNULL(@ActualPayed, 0), @BILL_PASSED, 0, @Details, @s_billType,
    @s_UserName, @sUserID, Fk_Branch_ID, Fk_Org_ID, Diag_HD_Code, Bill_Code
FROM TrnCashBillingHeader WHERE Bill_Code = @Referenced_BillCode;
SET @Code = last_insert_rowid();
INSERT INTO TrnCashBillingDetail (Fk_Bill_Code, ServiceCode, ClinicDept_Code, ServiceType, ServiceAmount, Quantity, DiscountAmount, NetAmount, Pat_Cont_Amount,
    Share_Amount, Total_Tax_Value, GoverVat, VATPatient, Tooth_ID, Disc_Perc, IsNotCovered, ApprovalNo, Fk_Ref_Code, Fk_ServiceOffers_ID, Fk_Branch_ID, DetDel_Flag)
SELECT @Code, ServiceCode, ClinicDept_Code, ServiceType, -ServiceAmount, Quantity, -DiscountAmount, -NetAmount, -Pat_Cont_Amount, -Share_Amount,
    -Total_Tax_Value, -GoverVat, -VATPatient, Tooth_ID, Disc_Perc, IsNotCovered, ApprovalNo, Fk_Ref_Code, Fk_ServiceOffers_ID, Fk_Branch_ID, 0
FROM TrnCashBillingDetail WHERE Fk_Bill_Code = @Referenced_BillCode AND IFNULL(DetDel_Flag, 0) = 0
  AND ServiceCode IN (SELECT ServiceCode FROM @TrnCashBillingDetail_TblType);
UPDATE TrnCashBillingDetail SET DetDel_Flag = 1
WHERE Fk_Bill_Code = @Referenced_BillCode AND ServiceCode IN (SELECT ServiceCode FROM @TrnCashBillingDetail_TblType);
UPDATE TrnCashBillingHeader SET Bill_No = CAST(Bill_Code AS TEXT),
    (GrossAmout, Bill_Disc_Amount, Bill_Net_Amount, ValueAddedTax, GoverVat) = (SELECT round(sum(ServiceAmount * Quantity), 2), sum(DiscountAmount),
        sum(NetAmount), sum(Total_Tax_Value), IFNULL(sum(GoverVat), 0) FROM TrnCashBillingDetail WHERE Fk_Bill_Code = @Code)
WHERE Bill_Code = @Code;
UPDATE TrnCashBillingHeader SET Total_Amount = round(IFNULL(Bill_Net_Amount, 0) + IFNULL(ValueAddedTax, 0) - GoverVat, 2) WHERE Bill_Code = @Code;
UPDATE TrnCashBillingHeader SET Balance_Amount = round(Total_Amount - Amount_Paid, 2) WHERE Bill_Code = @Code;
SELECT Bill_Code, Bill_ID, Bill_No, Bill_Type, BillDate, BillTime, Patient_Code, DoctorCode, ClinicDept_Code, Diag_HD_Code, Referenced_BillCode, GrossAmout,
       Bill_Disc_Amount, Bill_Net_Amount, ValueAddedTax, GoverVat, Total_Amount, Amount_Paid, Balance_Amount,
       (SELECT count(*) FROM TrnCashBillingDetail WHERE Fk_Bill_Code = @Code) AS Lines_Count
FROM TrnCashBillingHeader WHERE Bill_Code = @Code;
GO

-- the patient's consultation bills in the clinic whose follow-up period (the consultation's repeat period for the
-- company, '' cash) still runs on @BillDate (today when not sent)
CREATE PROCEDURE Plus.GetCashPatientFollowupDetails
RETURNS Followup_EndDate date
AS
SET @Day = IFNULL(date(@BillDate), date('now', 'localtime'));
SELECT h.Bill_Code, h.Bill_No, h.BillDate, h.DoctorCode, dr.DoctorNameAr, dr.DoctorNameEn, h.ClinicDept_Code, d.ServiceCode, s.Service_Name_Ar,
       s.Service_Name_En, t.TestPeriod_Days AS Followup_Days, date(h.BillDate, '+' || t.TestPeriod_Days || ' days') AS Followup_EndDate
FROM TrnCashBillingHeader h JOIN TrnCashBillingDetail d ON d.Fk_Bill_Code = h.Bill_Code AND IFNULL(d.DetDel_Flag, 0) = 0
     JOIN MstService s ON s.Service_Code = d.ServiceCode AND s.Service_Type = 1
     JOIN MstServiceTestPeriod t ON t.Service_Code = d.ServiceCode AND t.Fk_Branch_ID = h.Fk_Branch_ID AND IFNULL(t.Ins_Company_Code, '') = IFNULL(@BilICom, '')
     LEFT JOIN MstDoctor dr ON dr.DoctorCode = h.DoctorCode
WHERE h.Patient_Code = @Patient_Code AND h.ClinicDept_Code = @ClinicCode AND h.Fk_Branch_ID = @FK_Branch_ID AND IFNULL(h.Del_Flag, 0) = 0
  AND IFNULL(h.Bill_Type, '1') <> '5' AND date(h.BillDate) <= @Day AND @Day < date(h.BillDate, '+' || t.TestPeriod_Days || ' days')
ORDER BY h.BillDate DESC, h.Bill_Code DESC;
GO
