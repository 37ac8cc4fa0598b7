-- Sample reference rows: two organisations, three branches, countries, specialities, clinics, doctors and services.
INSERT INTO MstOrganization (Org_ID, Org_Name_Ar, Org_Name_En, Org_Logo) VALUES (1, 'مجمع الشفاء الطبي', 'Al Shifa Medical Group', '/Uploaded_Files/Logos/org1.png');
INSERT INTO MstOrganization (Org_ID, Org_Name_Ar, Org_Name_En, Org_Logo) VALUES (2, 'عيادات النور', 'Al Noor Clinics', '/Uploaded_Files/Logos/org2.png');

INSERT INTO MstBranch (Branch_ID, Fk_Org_ID, Branch_Name_Ar, Branch_Name_En, Branch_Status, Branch_Logo, Branch_Address) VALUES (1, 1, 'فرع الرياض', 'Riyadh Branch', 1, '/Uploaded_Files/Logos/branch1.png', 'Riyadh');
INSERT INTO MstBranch (Branch_ID, Fk_Org_ID, Branch_Name_Ar, Branch_Name_En, Branch_Status, Branch_Logo, Branch_Address) VALUES (2, 1, 'فرع جدة', 'Jeddah Branch', 1, '/Uploaded_Files/Logos/branch2.png', 'Jeddah');
INSERT INTO MstBranch (Branch_ID, Fk_Org_ID, Branch_Name_Ar, Branch_Name_En, Branch_Status, Branch_Logo, Branch_Address) VALUES (3, 2, 'فرع الدمام', 'Dammam Branch', 1, '/Uploaded_Files/Logos/branch3.png', 'Dammam');
INSERT INTO MstBranch (Branch_ID, Fk_Org_ID, Branch_Name_Ar, Branch_Name_En, Branch_Status, Branch_Logo, Branch_Address) VALUES (4, 1, 'فرع مغلق', 'Closed Branch', 0, NULL, 'Mecca');

INSERT INTO MstCountry (CountryCode, Country_Name_Ar, Country_Name_En, Nationality_Ar, Nationality_En) VALUES ('001', 'مصر', 'Egypt', 'مصري', 'Egyptian');
INSERT INTO MstCountry (CountryCode, Country_Name_Ar, Country_Name_En, Nationality_Ar, Nationality_En) VALUES ('002', 'الأردن', 'Jordan', 'أردني', 'Jordanian');
INSERT INTO MstCountry (CountryCode, Country_Name_Ar, Country_Name_En, Nationality_Ar, Nationality_En) VALUES ('003', 'السعودية', 'Saudi Arabia', 'سعودي', 'Saudi');
INSERT INTO MstCountry (CountryCode, Country_Name_Ar, Country_Name_En, Nationality_Ar, Nationality_En) VALUES ('004', 'الإمارات', 'United Arab Emirates', 'إماراتي', 'Emirati');

INSERT INTO MstSpeciality (Speciality_ID, Speciality_Name_Ar, Speciality_Name_En, Speciality_Icon) VALUES (1, 'باطنة', 'Internal Medicine', NULL);
INSERT INTO MstSpeciality (Speciality_ID, Speciality_Name_Ar, Speciality_Name_En, Speciality_Icon) VALUES (2, 'أطفال', 'Pediatrics', NULL);
INSERT INTO MstSpeciality (Speciality_ID, Speciality_Name_Ar, Speciality_Name_En, Speciality_Icon) VALUES (3, 'أسنان', 'Dentistry', NULL);
INSERT INTO MstSpeciality (Speciality_ID, Speciality_Name_Ar, Speciality_Name_En, Speciality_Icon) VALUES (4, 'مختبر', 'Laboratory', NULL);
INSERT INTO MstSpeciality (Speciality_ID, Speciality_Name_Ar, Speciality_Name_En, Speciality_Icon) VALUES (5, 'أشعة', 'Radiology', NULL);

INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C01', 'عيادة الباطنة', 'Internal Medicine Clinic', 1, 1, 1, 1);
INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C02', 'عيادة الأطفال', 'Pediatrics Clinic', 2, 1, 1, 1);
INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C03', 'عيادة الأسنان', 'Dental Clinic', 3, 2, 1, 1);
INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C04', 'عيادة الباطنة', 'Internal Medicine Clinic', 1, 3, 2, 1);
INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C05', 'المختبر', 'Laboratory', 4, 1, 1, 1);
INSERT INTO MstClinicDept (ClinicDept_Code, ClinicDept_Name_Ar, ClinicDept_Name_En, Speciality_ID, Fk_Branch_ID, Fk_Org_ID, ClinicDept_Status) VALUES ('C06', 'الأشعة', 'Radiology', 5, 1, 1, 1);

INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline) VALUES ('6001', 'د. أحمد علي', 'Dr. Ahmed Ali', 'C01', 1, 1, '1', 'باطنة', 'Internal Medicine', '/Uploaded_Files/Doctors/6001.png', '0501000001', 200, 4.5, 24.7136, 46.6753, 1, 1);
INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline) VALUES ('6002', 'د. سارة محمد', 'Dr. Sara Mohammed', 'C02', 1, 1, '2', 'أطفال', 'Pediatrics', '/Uploaded_Files/Doctors/6002.png', '0501000002', 150, 4.8, 24.7236, 46.6853, 1, 0);
INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline) VALUES ('6003', 'د. خالد عمر', 'Dr. Khaled Omar', 'C03', 2, 1, '3', 'أسنان', 'Dentistry', '/Uploaded_Files/Doctors/6003.png', '0501000003', 300, 4.0, 21.4858, 39.1925, 1, 1);
INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline) VALUES ('6004', 'د. منى حسن', 'Dr. Mona Hassan', 'C04', 3, 2, '1', 'باطنة', 'Internal Medicine', '/Uploaded_Files/Doctors/6004.png', '0501000004', 250, 3.9, 26.4207, 50.0888, 1, 0);
INSERT INTO MstDoctor (DoctorCode, DoctorNameAr, DoctorNameEn, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID, DoctorCategory, DoctorCategoryAr, DoctorCategoryEn, DoctorPic, Doctor_Mobile, Doctor_Price, Doctor_Rate, Lat, Long, IsActive, IsOnline) VALUES ('6005', 'د. يوسف سالم', 'Dr. Yousef Salem', 'C01', 1, 1, '1', 'باطنة', 'Internal Medicine', '/Uploaded_Files/Doctors/6005.png', '0501000005', 180, 4.1, 24.6500, 46.7100, 0, 0);

INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('S001', 'كشف باطنة', 'Internal medicine consultation', 1, 200, 'C01', 1, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('S002', 'كشف أطفال', 'Pediatrics consultation', 1, 150, 'C02', 1, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('S003', 'تنظيف أسنان', 'Dental cleaning', 1, 300, 'C03', 2, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('L001', 'صورة دم كاملة', 'Complete blood count', 2, 80, 'C05', 1, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('L002', 'سكر صائم', 'Fasting blood sugar', 2, 40, 'C05', 1, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('R001', 'أشعة صدر', 'Chest X-ray', 3, 120, 'C06', 1, 1);
INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES ('S004', 'كشف باطنة', 'Internal medicine consultation', 1, 220, 'C04', 3, 1);

INSERT INTO DoctorWorkDays (DoctorCode, Fk_Branch_ID, Day_No) VALUES ('6001', 1, 0);
INSERT INTO DoctorWorkDays (DoctorCode, Fk_Branch_ID, Day_No) VALUES ('6001', 1, 2);
INSERT INTO DoctorWorkDays (DoctorCode, Fk_Branch_ID, Day_No) VALUES ('6003', 2, 1);
