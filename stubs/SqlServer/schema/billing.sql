-- Tables of the billing part (DoctorController: medicines catalogue, prescriptions, cash bills).
-- Medicines are the pharmacy/inventory items (EVVATIA / ICare catalogues, one stand-in database): an item's default
-- dosage (I_Dosage) and a doctor's own dosage of it, its stock per branch. A prescription line is a TrnPharmacy_Detail row
-- of a visit (Diag_HD_Code); Req_Med_ID is the id its internal approval points at (InternalApproval_Detail.Fk_Ref_ID).
CREATE TABLE IF NOT EXISTS InvItems (
    ItemCode NVARCHAR(50) PRIMARY KEY,
    ItemPharmCode NVARCHAR(50),
    ItemNameAr NVARCHAR(200),
    ItemNameEn NVARCHAR(200),
    Scientific_Name NVARCHAR(1000),
    StrengthValue NVARCHAR(100),
    DosageForm NVARCHAR(100),
    ItemPrice DECIMAL(18,2),
    I_Dosage NVARCHAR(500),
    NeedApproval BIT,
    Is_Active BIT
);
CREATE TABLE IF NOT EXISTS InvItemStock (
    ItemCode NVARCHAR(50),
    Fk_Branch_ID BIGINT,
    StockQty DECIMAL(18,2)
);
CREATE TABLE IF NOT EXISTS InvItemDoctorDosage (
    ItemCode NVARCHAR(50),
    Doctor_Code NVARCHAR(10),
    I_Dosage NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS TrnPharmacy_Detail (
    ID INTEGER PRIMARY KEY,
    Req_Med_ID NVARCHAR(50),
    Diag_HD_Code DECIMAL(18,0),
    VisitBill_code DECIMAL(18,0),
    Fk_Pat_ID DECIMAL(18,0),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Entry_Date DATETIME,
    Entry_Time NVARCHAR(8),
    ItemCode NVARCHAR(50),
    ItemPharmCode NVARCHAR(50),
    ItemNameAr NVARCHAR(200),
    ItemNameEn NVARCHAR(200),
    Scientific_Name NVARCHAR(1000),
    StrengthValue NVARCHAR(100),
    DosageForm NVARCHAR(100),
    ItemPrice DECIMAL(18,2),
    Quantity DECIMAL(18,2),
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    StockQty DECIMAL(18,2),
    Prescription NVARCHAR(500),
    Prescription_Ar NVARCHAR(500),
    PrecsriptionStartDate DATETIME,
    PrecsriptionEndDate DATETIME,
    PBMDuration DECIMAL(18,2),
    PBMPer DECIMAL(18,2),
    PBMTimes DECIMAL(18,2),
    PBMUnit NVARCHAR(50),
    PBRoute INT,
    Company_Code NVARCHAR(10),
    InsCompany_Code NVARCHAR(10),
    Ins_Class_Code NVARCHAR(10),
    InsuranceCard NVARCHAR(50),
    PolcyNum NVARCHAR(50),
    ContractNum NVARCHAR(50),
    Covered BIT,
    RequestNo INT,
    bStatus BIT,
    IsCash BIT,
    UserName NVARCHAR(50),
    FK_UserID BIGINT,
    Del_Flag BIT
);

-- how many days must pass before a service is billed to the same patient again (per insurance company, '' = cash);
-- for a consultation it is also its follow-up period
CREATE TABLE IF NOT EXISTS MstServiceTestPeriod (
    Service_Code NVARCHAR(20),
    Fk_Branch_ID BIGINT,
    Ins_Company_Code NVARCHAR(10),
    TestPeriod_Days INT
);
-- cash bills: the header (doctor.sql declares the bills of appointments) with its totals, and its service lines
CREATE TABLE IF NOT EXISTS TrnCashBillingHeader (
    Bill_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Type INT,
    BilICom NVARCHAR(10),
    Company_Code NVARCHAR(10),
    GrossAmout DECIMAL(18,2),
    Bill_Disc_Amount DECIMAL(18,2),
    Bill_Net_Amount DECIMAL(18,2),
    ValueAddedTax DECIMAL(18,2),
    GoverVat DECIMAL(18,2),
    Balance_Amount DECIMAL(18,2),
    Payment_Type INT,
    Cash DECIMAL(18,2),
    ATM1 DECIMAL(18,2),
    ATM2 DECIMAL(18,2),
    CreditPayment_Paied DECIMAL(18,2),
    Details NVARCHAR(1000),
    Serial_No NVARCHAR(50),
    s_billType NVARCHAR(50),
    s_UserName NVARCHAR(50),
    Nurse_UserID BIGINT,
    Referenced_BillCode DECIMAL(18,0),
    AuthKey NVARCHAR(100)
);
CREATE TABLE IF NOT EXISTS TrnCashBillingDetail (
    Det_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Fk_Bill_Code DECIMAL(18,0),
    ServiceCode NVARCHAR(20),
    ClinicDept_Code NVARCHAR(10),
    ServiceType DECIMAL(18,0),
    ServiceAmount DECIMAL(18,2),
    Quantity INT,
    DiscountAmount DECIMAL(18,2),
    NetAmount DECIMAL(18,2),
    Pat_Cont_Amount DECIMAL(18,2),
    Share_Amount DECIMAL(18,2),
    Total_Tax_Value DECIMAL(18,2),
    GoverVat DECIMAL(18,2),
    VATPatient DECIMAL(18,2),
    Tooth_ID NVARCHAR(20),
    Disc_Perc DECIMAL(18,2),
    IsNotCovered BIT,
    ApprovalNo NVARCHAR(50),
    Fk_Ref_Code DECIMAL(18,0),
    Fk_ServiceOffers_ID BIGINT,
    Fk_Branch_ID BIGINT,
    DetDel_Flag BIT
);
