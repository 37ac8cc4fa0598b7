-- Report patients R0001 (two visits' worth of results), R0002 (one lab test) and R0003 (no visit), their visits, services,
-- medicines, lab and radiology results and chronic diseases; branch 1's lab result layouts; the branch's FTP settings pointing
-- at the local FTP server.
INSERT INTO MstPatient (Patient_Code, Patient_Name_Ar, Patient_Name_En, Fk_Company_ID, Fk_Branch_ID, Sex, Patient_Mobile) VALUES ('R0001', 'سالم عبدالله', 'Salem Abdullah', 1, 1, 'M', '0502000001');
INSERT INTO MstPatient (Patient_Code, Patient_Name_Ar, Patient_Name_En, Fk_Company_ID, Fk_Branch_ID, Sex, Patient_Mobile) VALUES ('R0002', 'نورة فهد', 'Noura Fahad', 1, 1, 'F', '0502000002');
INSERT INTO MstPatient (Patient_Code, Patient_Name_Ar, Patient_Name_En, Fk_Company_ID, Fk_Branch_ID, Sex, Patient_Mobile) VALUES ('R0003', 'ماجد سعد', 'Majed Saad', 1, 1, 'M', '0502000003');

INSERT INTO TrnDiagnosis_Header (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Visit_Time, Bill_No, BP, WT, HT, PULSE, TEMPERATURE, Duration_Illness, Patient_History, Significant_Signs, Disease_History, Recommendation, DocNotes, NurseNotes)
VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10 09:30:00', '09:30:00', 'B-9001', '130/85', '82', '175', '78', '37.2', '3 days', 'Fatigue and thirst', 'Dry mouth', 'Type 2 diabetes', 'Low sugar diet', 'Review in two weeks', 'Fasting since midnight');
INSERT INTO TrnDiagnosis_Header (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Visit_Time, Bill_No, BP, WT, HT, PULSE, TEMPERATURE, Duration_Illness, Patient_History, Significant_Signs, Disease_History, Recommendation, DocNotes, NurseNotes)
VALUES (9002, 'R0002', '6002', 'C02', 1, '2024-03-12 11:00:00', '11:00:00', 'B-9002', '110/70', '60', '162', '72', '36.8', '1 week', 'Pale and tired', 'Pallor', NULL, 'Iron rich food', 'Iron tablets', NULL);

INSERT INTO TrnICDData (Fk_Diag_HD_Code, ICD_Code, ICD_Desc) VALUES (9001, 'E11', 'Type 2 diabetes mellitus');
INSERT INTO TrnICDData (Fk_Diag_HD_Code, ICD_Code, ICD_Desc) VALUES (9002, 'D50', 'Iron deficiency anaemia');

INSERT INTO TrnDiagnosis_Detail (Fk_Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Visit_Time, Service_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, Bill_No, UserName) VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10 09:30:00', '09:30:00', 'S001', 200, 1, 0, 200, 'B-9001', 'reception');
INSERT INTO TrnDiagnosis_Detail (Fk_Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Visit_Time, Service_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, Bill_No, UserName) VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10 09:30:00', '09:30:00', 'L001', 80, 1, 10, 70, 'B-9001', 'reception');
INSERT INTO TrnEmergency_Detail (Fk_Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Entry_Date, Entry_Time, Service_Code, ServiceAmount, Quantity, DiscountAmount, NetAmount, Bill_No, UserName, ER_STATUS) VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10', '09:45', 'S001', 200, 1, 0, 200, 'B-9001', 'er.nurse', 1);

INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Entry_Date, ItemCode, ItemNameAr, ItemNameEn, Quantity, Prescription, PrecsriptionStartDate, PrecsriptionEndDate) VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10 09:50:00', 'MED-MET500', 'ميتفورمين 500', 'Metformin 500 mg', 60, 'One tablet twice daily after meals', '2024-03-10', '2024-04-09');
INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Entry_Date, ItemCode, ItemNameAr, ItemNameEn, Quantity, Prescription, PrecsriptionStartDate, PrecsriptionEndDate) VALUES (9001, 'R0001', '6001', 'C01', 1, '2024-03-10 09:50:00', 'MED-VITD', 'فيتامين د', 'Vitamin D 1000 IU', 30, 'One capsule daily', '2024-03-10', '2024-04-09');
INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Entry_Date, ItemCode, ItemNameAr, ItemNameEn, Quantity, Prescription, PrecsriptionStartDate, PrecsriptionEndDate) VALUES (9002, 'R0002', '6002', 'C02', 1, '2024-03-12 11:20:00', 'MED-FE', 'حديد', 'Ferrous sulfate 200 mg', 30, 'One tablet daily', '2024-03-12', '2024-04-11');

INSERT INTO TrnLabResult (Lab_No, Lab_Patno, Fk_Diag_HD_Code, Fk_Branch_ID, Visit_Date, Lab_ReportDate, Lab_TestCode, Lab_TestName, Lab_TestResult, Lab_TestUnit, Lab_TestMinRange, Lab_TestMaxRange, Lab_TestHL, DoctorCode, Service_Code, Labtype, Lab_RequestNo, Lab_GroupCode, Lab_GroupName, Lab_GroupLayout)
VALUES (101, 'R0001', 9001, 1, '2024-03-10 09:30:00', '2024-03-11', 1, 'Complete blood count', '13.5', 'g/dL', '13', '17', NULL, '6001', 'L001', 1, 7001, 'HEM', 'Hematology', NULL);
INSERT INTO TrnLabResult (Lab_No, Lab_Patno, Fk_Diag_HD_Code, Fk_Branch_ID, Visit_Date, Lab_ReportDate, Lab_TestCode, Lab_TestName, Lab_TestResult, Lab_TestUnit, Lab_TestMinRange, Lab_TestMaxRange, Lab_TestHL, DoctorCode, Service_Code, Labtype, Lab_RequestNo, Lab_GroupCode, Lab_GroupName, Lab_GroupLayout)
VALUES (102, 'R0001', 9001, 1, '2024-03-10 09:30:00', '2024-03-11', 2, 'Fasting blood sugar', '162', 'mg/dL', '70', '110', 'H', '6001', 'L002', 2, 7001, 'CHEM', 'Chemistry', 'SugarLayout');
INSERT INTO TrnLabResult (Lab_No, Lab_Patno, Fk_Diag_HD_Code, Fk_Branch_ID, Visit_Date, Lab_ReportDate, Lab_TestCode, Lab_TestName, Lab_TestResult, Lab_TestUnit, Lab_TestMinRange, Lab_TestMaxRange, Lab_TestHL, DoctorCode, Service_Code, Labtype, Lab_RequestNo, Lab_GroupCode, Lab_GroupName, Lab_GroupLayout)
VALUES (103, 'R0002', 9002, 1, '2024-03-12 11:00:00', '2024-03-12', 1, 'Complete blood count', '9.8', 'g/dL', '12', '15', 'L', '6002', 'L001', 1, 7002, 'HEM', 'Hematology', NULL);
INSERT INTO TrnRadiologyResult (Patient_Code, Fk_Diag_HD_Code, Fk_Branch_ID, Service_Code, Rad_Date, Rad_Report, Rad_FileName, DoctorCode) VALUES ('R0001', 9001, 1, 'R001', '2024-03-10 10:15:00', 'Clear lung fields, no active lesion', 'R001_R0001.pdf', '6001');

INSERT INTO PatientChronicDisease (Patient_Code, Disease_Code, Disease_Name_Ar, Disease_Name_En, Start_Date) VALUES ('R0001', 'E11', 'السكري النوع الثاني', 'Type 2 diabetes', '2019-05-01');
INSERT INTO PatientChronicDisease (Patient_Code, Disease_Code, Disease_Name_Ar, Disease_Name_En, Start_Date) VALUES ('R0001', 'I10', 'ارتفاع ضغط الدم', 'Hypertension', '2021-01-15');

INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID) VALUES ('LabResultLayout1stType', 'LabResultLayout1', 1, 1, 1);
INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID) VALUES ('LabResultLayout2ndType', 'LabResultLayout2', 1, 1, 1);
INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID) VALUES ('LabResultLayout3rdType', 'LabResultLayout3', 1, 1, 1);
INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID) VALUES ('LabResultLayout4thType', 'LabResultLayout4', 1, 1, 1);
INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID) VALUES ('LabResultLayout5thType', 'LabResultLayout5', 1, 1, 1);

INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (1, 'Branch_ID', '1');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (2, 'Branch_Name', 'Riyadh Branch');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (3, 'Patient_Folder', '/Uploaded_Files/Patient/');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (4, 'Doctor_Folder', '/Uploaded_Files/Doctor/');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (5, 'Lab_Folder', '/Uploaded_Files/Patient/');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (6, 'Rad_Folder', '/Uploaded_Files/Patient/');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (7, 'PCR_Folder', '/Uploaded_Files/Patient/PCR_Files/');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (8, 'FTP_UseBinary', '1');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (9, 'FTP_Url', 'ftp://127.0.0.1:2121');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (10, 'FTP_User', 'clinic');
INSERT INTO FTP_Branch_Config (CONFIG_ID, CONFIG_NAME, CONFIG_VALUE) VALUES (11, 'FTP_Password', 'clinic');
