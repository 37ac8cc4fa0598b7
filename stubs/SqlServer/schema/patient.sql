-- Patients' family links, jobs and vaccinations, receipt vouchers, offers, packages, home bookings, mobile notifications
-- and Telr payment transactions (Patient, OfferAndBackage and TeleMedicine controllers).
CREATE TABLE IF NOT EXISTS MstPatient (
    Patient_Code NVARCHAR(10),
    Patient_Name_Ar NVARCHAR(203),
    Patient_Name_En NVARCHAR(203),
    Fk_Company_ID BIGINT,
    Job_Name NVARCHAR(100),
    DeviceID NVARCHAR(500)
);
-- a family member (F) registered under a main member (M)
CREATE TABLE IF NOT EXISTS TrnFamilyPatient (
    Patient_Code_M NVARCHAR(10),
    Patient_Code_F NVARCHAR(10),
    Relation NVARCHAR(10),
    Fk_Branch_Id BIGINT,
    Fk_Company_ID BIGINT
);
CREATE TABLE IF NOT EXISTS PatientVaccination (
    Vaccination_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    Vaccine_Name_Ar NVARCHAR(200),
    Vaccine_Name_En NVARCHAR(200),
    Dose_No INT,
    Vaccination_Date DATE,
    Next_Dose_Date DATE,
    Fk_Branch_ID BIGINT
);
CREATE TABLE IF NOT EXISTS MobTransactionType (
    MobTransactionType_ID INTEGER PRIMARY KEY,
    MobTransactionType_Name_Ar NVARCHAR(100),
    MobTransactionType_Name_En NVARCHAR(100)
);
CREATE TABLE IF NOT EXISTS TrnReceiptVoucher_Header (
    Bill_Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Bill_No NVARCHAR(20),
    BillDate DATETIME,
    BillTime TIME,
    Patient_Code NVARCHAR(10),
    Patient_Type INT,
    ClinicDept_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    Total_Amount DECIMAL(18,2),
    sUserID BIGINT,
    rUserID BIGINT,
    Amount_Paid DECIMAL(18,2),
    Balance_Amount DECIMAL(18,2),
    Bill_Type NVARCHAR(10),
    Payment_Type INT,
    Cash DECIMAL(18,2),
    ATM1 DECIMAL(18,2),
    ATM2 DECIMAL(18,2),
    CreditPayment_Paied DECIMAL(18,2),
    FK_Branch_Id BIGINT,
    Bill_Passed BIT,
    Details NVARCHAR(1000),
    Serial_No NVARCHAR(50),
    Pat_Share DECIMAL(18,2),
    ValueAddedTax DECIMAL(18,2),
    GoverVat DECIMAL(18,2),
    VATPatient DECIMAL(18,2),
    AuthKey NVARCHAR(100),
    Payment_Type2 INT,
    Fk_Org_ID BIGINT,
    Fk_Pat_ID DECIMAL(18,0),
    CountryCode NVARCHAR(5),
    CountryNameEn NVARCHAR(100),
    CountryNameAr NVARCHAR(100),
    IsFundReceipt BIT,
    isFundReceiptForAll BIT,
    MobTransactionType_ID INT,
    IsSettlement BIT
);
CREATE TABLE IF NOT EXISTS MstServiceOffers (
    ID INTEGER PRIMARY KEY,
    Offer_Name_Ar NVARCHAR(200),
    Offer_Name_En NVARCHAR(200),
    Offer_Image NVARCHAR(500),
    DateFrom DATE,
    DateTo DATE,
    Status BIT,
    ClinicDept_Code NVARCHAR(10),
    Fk_Branch_ID BIGINT,
    Fk_Org_ID BIGINT
);
CREATE TABLE IF NOT EXISTS MstServiceOffers_Details (
    ID INTEGER PRIMARY KEY,
    Fk_ServiceOffers_ID BIGINT,
    Service_Code NVARCHAR(20),
    Service_Price DECIMAL(18,2),
    Offer_Price DECIMAL(18,2)
);
CREATE TABLE IF NOT EXISTS MstPackage (
    ID INTEGER PRIMARY KEY,
    Package_Name_Ar NVARCHAR(200),
    Package_Name_En NVARCHAR(200),
    Package_Image NVARCHAR(500),
    Package_Price DECIMAL(18,2),
    FromDate DATE,
    ToDate DATE,
    package_status BIT,
    Fk_Branch_Id BIGINT,
    Fk_Org_ID BIGINT
);
CREATE TABLE IF NOT EXISTS MstPackage_Details (
    ID INTEGER PRIMARY KEY,
    Fk_Package_ID BIGINT,
    Service_Code NVARCHAR(20),
    Quantity INT
);
CREATE TABLE IF NOT EXISTS TrnPatientPackage (
    PatientPackage_ID INTEGER PRIMARY KEY,
    Patient_Code NVARCHAR(10),
    Fk_Package_ID BIGINT,
    Purchase_Date DATE,
    Expiry_Date DATE
);
CREATE TABLE IF NOT EXISTS TrnPatientPackage_Details (
    ID INTEGER PRIMARY KEY,
    Fk_PatientPackage_ID BIGINT,
    Service_Code NVARCHAR(20),
    Quantity INT,
    Used_Quantity INT
);
CREATE TABLE IF NOT EXISTS VirtualBooking (
    Booking_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    FK_PatientID BIGINT,
    Patient_Code NVARCHAR(10),
    Booking_Date DATETIME,
    Booking_tile TIME,
    Booking_Notes NVARCHAR(1000),
    FK_Branch_ID BIGINT,
    FK_Org_ID BIGINT,
    lat DECIMAL(18,8),
    long DECIMAL(18,8)
);
CREATE TABLE IF NOT EXISTS VirtualBooking_Service (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    FK_Booking_ID BIGINT,
    FK_Service_Code NVARCHAR(20)
);
CREATE TABLE IF NOT EXISTS MobileNotifications (
    Noti_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Patient_Code NVARCHAR(10),
    DeviceID NVARCHAR(500),
    Title NVARCHAR(200),
    Body NVARCHAR(1000),
    Seen BIT DEFAULT 0,
    Created_at DATETIME
);
CREATE TABLE IF NOT EXISTS Telr_Transaction (
    Transaction_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Ivp_Cart_Telr NVARCHAR(50),
    Patient_Code NVARCHAR(10),
    DoctorCode NVARCHAR(10),
    FK_DoctorsSchedule_ID BIGINT,
    Amount DECIMAL(18,2),
    FK_Org_ID BIGINT,
    FK_Branch_ID BIGINT,
    IsPaid BIT DEFAULT 0,
    Created_at DATETIME
);
