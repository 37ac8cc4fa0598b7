-- Sample rows of the doctor's part: branch settings, doctors with numeric codes (GetDoctorDetail reads the code as a
-- number) in the clinics of branches 2 and 3 (the directory of branch 1 stays as clinic.sql has it), patients, a doctor
-- user (dr.7001 / Doctor@123), role actions, integrations, ICD links, assigned services, lab and radiology results.
INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID, Fk_Cat_ID) VALUES
    ('DoctorSecurityRole', '5', 1, 1, 1, 1),
    ('LabClinicCode', 'C05', 1, 1, 1, 1),
    ('RadClinicCode', 'C06', 1, 1, 1, 1),
    ('LaboratoryDoctorTypeID', '3', 1, 1, 1, 1),
    ('RadiologyDoctorTypeID', '4', 1, 1, 1, 1),
    ('LaboratoryDoctorSecurityRole', '7', 1, 1, 1, 1),
    ('RadiologyDoctorSecurityRole', '8', 1, 1, 1, 1),
    ('UseMaxInsuranceLimit', '1', 1, 1, 1, 2),
    ('PreventAutoSendNotNeededMedServtoApprovals', '1', 1, 1, 1, 2),
    ('DoctorSecurityRole', '5', 1, 2, 1, 1),
    ('SendInternalApprovalAfterAddServiceOrMedecine', '1', 1, 2, 1, 2),
    ('UseMaxInsuranceLimit', '0', 1, 2, 1, 2),
    ('NotApplyPharmacyInInsuranceMaxLimit', '0', 1, 2, 1, 2),
    ('PreventAutoSendNotNeededMedServtoApprovals', '0', 1, 2, 1, 2),
    ('PrescriptionByDoctor', '0', 1, 2, 1, 2),
    ('Hide_Zero_Quntity_Medicens', '0', 1, 2, 1, 2),
    ('UseScientificNameInMedicines', '0', 1, 2, 1, 2);

INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline, IsAvialable, Fk_User_ID, Doc_Alter_Code, MOHNo) VALUES
    ('7001', 'د. فهد ناصر', 'Dr. Fahd Nasser', 'C03', 2, 1, '3', 'أسنان', 'Dentistry', '/Uploaded_Files/Doctors/7001.png', '0507000001', 250, 4.2, 21.5000, 39.2000, 1, 1, 1, 1, 'A7001', 'MOH-7001'),
    ('7002', 'د. ليلى سعد', 'Dr. Layla Saad', 'C03', 2, 1, '3', 'أسنان', 'Dentistry', '/Uploaded_Files/Doctors/7002.png', '0507000002', 120, 4.9, 21.7000, 39.2000, 1, 0, 1, NULL, 'A7002', 'MOH-7002'),
    ('7003', 'د. عمر زيد', 'Dr. Omar Zaid', 'C04', 3, 2, '1', 'باطنة', 'Internal Medicine', '/Uploaded_Files/Doctors/7003.png', '0507000003', 400, 3.5, 26.4200, 50.0900, 1, 1, 0, NULL, 'A7003', 'MOH-7003');

INSERT INTO MstPatient (Patient_Code, Patient_Name_Ar, Patient_Name_En, Fk_Company_ID, Fk_Branch_ID, IsBlocked, Created_at, Patient_Mobile, ID_Number, Sex) VALUES
    ('70001', 'سالم خالد', 'Salem Khaled', 1, 2, 0, '2024-03-01 10:00:00', '0557000001', '1070000001', 'M'),
    ('70002', 'نورة علي', 'Noura Ali', 1, 2, 0, '2024-03-02 11:00:00', '0557000002', '1070000002', 'F');

INSERT INTO SecUsers (Usr_User_Name, Usr_FullName, Usr_Password, Usr_Salt, Fk_Branch_ID, Fk_UserType_ID, Fk_Role_ID, Usr_Discount, Usr_Email, Usr_Mobile, Usr_Status) VALUES
    ('dr.7001', 'Dr. Fahd Nasser', 'lSzzoPXb4L02fJhAw6pgQQ==', 'Ab12Cd', 1, 2, 5, 0, 'dr7001@clinic.local', '0507000001', 1);
INSERT INTO SecUserBranches (Usr_ID, Fk_Branch_ID) VALUES (1, 1), (1, 2);
INSERT INTO SecUserApplications (Usr_ID, App_ID) VALUES (1, 6);
INSERT INTO SecRoleActions (Fk_Role_ID, Action_ID, Action_Name_Ar, Action_Name_En, IsActive) VALUES
    (5, 1, 'قائمة الانتظار', 'Waiting list', 1),
    (5, 2, 'التشخيص', 'Diagnosis', 1),
    (5, 3, 'طلب الخدمات', 'Order services', 1),
    (5, 4, 'الإجازات المرضية', 'Sick leaves', 1),
    (5, 5, 'الوصفات القديمة', 'Old prescriptions', 0);

INSERT INTO MstIntegration (Fk_Branch_ID, Integration_Name, Integration_Url, Integration_UserName, IsActive) VALUES
    (1, 'LIS', 'http://127.0.0.1:8090/lis', 'lis', 1),
    (1, 'PACS', 'http://127.0.0.1:8090/pacs', 'pacs', 1),
    (2, 'LIS', 'http://127.0.0.1:8090/lis', 'lis', 0);

INSERT INTO TrnICDServicesMedicines (ICD_Code, ServiceCode, ItemCode, Fk_Branch_ID) VALUES
    ('E11.9', 'L002', NULL, 1),
    ('E11.9', NULL, 'MED-METF-500', 1),
    ('J18.9', 'R001', NULL, 1);

INSERT INTO MstDoctorServices (DoctorCode, ClinicDept_Code, Service_Code, Fk_Branch_ID) VALUES
    ('7001', 'C03', 'S003', 2),
    ('7001', 'C03', 'L001', 2),
    ('7001', 'C03', 'R001', 2);

INSERT INTO TrnLabResult (Lab_No, Lab_Patno, Fk_Branch_ID, Visit_Date, Lab_ReportDate, Lab_TestCode, Lab_TestName, Lab_TestResult, Lab_TestUnit, Lab_TestMinRange, Lab_TestMaxRange, Lab_TestHL) VALUES
    (5001, '70001', 2, '2024-05-10 09:00:00', '2024-05-10', 101, 'Fasting blood sugar', '132', 'mg/dL', '70', '100', 'H'),
    (5001, '70001', 2, '2024-05-10 09:00:00', '2024-05-10', 102, 'HbA1c', '6.9', '%', '4', '5.6', 'H');
INSERT INTO TrnRadiologyResult (Patient_Code, Fk_Branch_ID, Service_Code, Rad_Date, Rad_Report, Rad_FileName, DoctorCode) VALUES
    ('70001', 2, 'R001', '2024-05-11 10:30:00', 'Chest X-ray: no active lung lesion.', 'R001_70001.pdf', '7001');
