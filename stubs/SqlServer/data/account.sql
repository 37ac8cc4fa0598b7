-- Sample rows for the account part: look-up codes, name translations, the branches' SMS accounts, doctor file types,
-- notifications sent to a sample device, and November 2023 history (visits, tests, prescriptions, referrals, HR) that the
-- statistics count.
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('IDT', '1', 'هوية وطنية', 'National ID');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('IDT', '2', 'إقامة', 'Residence permit');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('IDT', '3', 'جواز سفر', 'Passport');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '1', 'أب', 'Father');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '2', 'أم', 'Mother');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '3', 'ابن', 'Son');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '4', 'ابنة', 'Daughter');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '5', 'زوج', 'Husband');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('REL', '6', 'زوجة', 'Wife');
INSERT INTO MstGenCodes (CodeType, Code, Name_Ar, Name_En) VALUES ('BLD', '1', 'O+', 'O+');

INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('محمد', 'Mohammed');
INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('أحمد', 'Ahmed');
INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('علي', 'Ali');
INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('سارة', 'Sara');
INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('فاطمة', 'Fatima');
INSERT INTO MstNameTranslation (Name_Ar, Name_En) VALUES ('خالد', 'Khaled');

INSERT INTO SMSSettings (FK_Branch_ID, UserName, UserPassword, Sender) VALUES (1, 'riyadh_clinic', 'riyadh-sms-pass', 'ShifaRUH');
INSERT INTO SMSSettings (FK_Branch_ID, UserName, UserPassword, Sender) VALUES (2, 'jeddah_clinic', 'jeddah-sms-pass', 'ShifaJED');
INSERT INTO SMSSettings (FK_Branch_ID, UserName, UserPassword, Sender) VALUES (3, 'dammam_clinic', 'dammam-sms-pass', 'NoorDMM');

INSERT INTO MstDoctorFileType (DoctorFileType_ID, DoctorFileType_Name_Ar, DoctorFileType_Name_En) VALUES (1, 'شهادة', 'Certificate');
INSERT INTO MstDoctorFileType (DoctorFileType_ID, DoctorFileType_Name_Ar, DoctorFileType_Name_En) VALUES (2, 'ترخيص مزاولة', 'Practice licence');
INSERT INTO MstDoctorFileType (DoctorFileType_ID, DoctorFileType_Name_Ar, DoctorFileType_Name_En) VALUES (3, 'سيرة ذاتية', 'Curriculum vitae');

INSERT INTO MobileNotifications (DeviceID, Title, Body, Seen, Created_at) VALUES ('sample-device-1', 'عرض جديد', 'خصم 20% على تنظيف الأسنان', 0, '2024-03-01 09:00:00');
INSERT INTO MobileNotifications (DeviceID, Title, Body, Seen, Created_at) VALUES ('sample-device-1', 'موعدك غدا', 'موعدك مع د. أحمد علي غدا الساعة 10', 0, '2024-03-02 09:00:00');
INSERT INTO MobileNotifications (DeviceID, Title, Body, Seen, Created_at) VALUES ('sample-device-1', 'نتيجة التحليل', 'نتيجة تحليل الدم جاهزة', 0, '2024-03-03 09:00:00');

INSERT INTO Appointment (Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, App_Date, App_Time, Arrival_Time, Enter_Time) VALUES ('S001', '6001', 'C01', 1, 1, '2023-11-10', '10:00:00', '2023-11-10 09:50:00', '2023-11-10 10:10:00');
INSERT INTO Appointment (Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, App_Date, App_Time, Arrival_Time, Enter_Time) VALUES ('S002', '6001', 'C01', 1, 1, '2023-11-11', '11:00:00', '2023-11-11 10:55:00', '2023-11-11 11:35:00');
INSERT INTO Appointment (Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, App_Date, App_Time, Arrival_Time, Enter_Time) VALUES ('S003', '6002', 'C02', 1, 1, '2023-11-12', '09:00:00', '2023-11-12 08:50:00', '2023-11-12 09:00:00');
INSERT INTO Appointment (Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, App_Date, App_Time, Arrival_Time, Enter_Time) VALUES ('S004', '6003', 'C03', 2, 1, '2023-11-12', '12:00:00', '2023-11-12 11:40:00', '2023-11-12 12:40:00');

INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S001', 'L001', '6001', 'C01', 1, '2023-11-10 10:20:00', '2023-11-10 14:00:00', '2023-11-10 12:00:00');
INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S001', 'L002', '6001', 'C01', 1, '2023-11-10 10:20:00', '2023-11-10 14:00:00', '2023-11-11 09:00:00');
INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S002', 'L001', '6001', 'C01', 1, '2023-11-11 11:40:00', '2023-11-11 16:00:00', NULL);
INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S003', 'L001', '6002', 'C02', 1, '2023-11-12 09:10:00', '2023-11-12 13:00:00', '2023-11-12 11:00:00');
INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S002', 'R001', '6001', 'C01', 1, '2023-11-11 11:40:00', '2023-11-11 13:00:00', '2023-11-11 12:30:00');
INSERT INTO TrnDiagnosis_Detail (Patient_Code, Service_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, Visit_Date, Due_Date, Result_Date) VALUES ('S001', 'S001', '6001', 'C01', 1, '2023-11-10 10:10:00', NULL, '2023-11-10 10:30:00');

INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, ItemNameEn, Entry_Date, Is_Available) VALUES (8101, 'S001', '6001', 'C01', 1, 'Paracetamol 500mg', '2023-11-10 10:30:00', 1);
INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, ItemNameEn, Entry_Date, Is_Available) VALUES (8101, 'S001', '6001', 'C01', 1, 'Omeprazole 20mg', '2023-11-10 10:30:00', 0);
INSERT INTO TrnPharmacy_Detail (Diag_HD_Code, Patient_Code, DoctorCode, ClinicDept_Code, Fk_Branch_ID, ItemNameEn, Entry_Date, Is_Available) VALUES (8102, 'S003', '6002', 'C02', 1, 'Amoxicillin syrup', '2023-11-12 09:20:00', 1);

INSERT INTO TrnInternalReferral (Patient_Code, DoctorCode, ClinicDept_Code, To_ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, Referral_Date) VALUES ('S001', '6001', 'C01', 'C02', 1, 1, '2023-11-10 10:40:00');
INSERT INTO TrnInternalReferral (Patient_Code, DoctorCode, ClinicDept_Code, To_ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, Referral_Date) VALUES ('S004', '6003', 'C03', 'C01', 2, 1, '2023-11-12 12:50:00');

INSERT INTO HrEmployeeComplaint (Emp_ID, Fk_Branch_ID, Complaint_Date, Complaint_Subject) VALUES (11, 1, '2023-11-05 08:00:00', 'Late salary');
INSERT INTO HrEmployeeComplaint (Emp_ID, Fk_Branch_ID, Complaint_Date, Complaint_Subject) VALUES (12, 1, '2023-11-20 08:00:00', 'Shift change');
INSERT INTO HrEmployeeComplaint (Emp_ID, Fk_Branch_ID, Complaint_Date, Complaint_Subject) VALUES (21, 2, '2023-11-07 08:00:00', 'Parking');
INSERT INTO HrEmployeeAttendance (Emp_ID, Emp_Name, Fk_Branch_ID, Att_Date, Check_In, Check_Out) VALUES (11, 'Nora Saleh', 1, '2023-11-10', '2023-11-10 08:00:00', '2023-11-10 16:00:00');
INSERT INTO HrEmployeeAttendance (Emp_ID, Emp_Name, Fk_Branch_ID, Att_Date, Check_In, Check_Out) VALUES (11, 'Nora Saleh', 1, '2023-11-11', '2023-11-11 08:30:00', '2023-11-11 14:30:00');
INSERT INTO HrEmployeeAttendance (Emp_ID, Emp_Name, Fk_Branch_ID, Att_Date, Check_In, Check_Out) VALUES (12, 'Omar Fahad', 1, '2023-11-10', '2023-11-10 09:00:00', '2023-11-10 13:00:00');
INSERT INTO HrEmployeeAttendance (Emp_ID, Emp_Name, Fk_Branch_ID, Att_Date, Check_In, Check_Out) VALUES (21, 'Huda Ali', 2, '2023-11-10', '2023-11-10 08:00:00', '2023-11-10 17:00:00');
