-- Sample rows nothing in the API creates: mobile transaction types, service offers and packages (one of each expired,
-- current and coming, dated from today), and the vaccinations and bought packages of patient 90001.
INSERT INTO MobTransactionType (MobTransactionType_ID, MobTransactionType_Name_Ar, MobTransactionType_Name_En) VALUES (1, 'سداد فاتورة', 'Bill payment');
INSERT INTO MobTransactionType (MobTransactionType_ID, MobTransactionType_Name_Ar, MobTransactionType_Name_En) VALUES (2, 'دفعة مقدمة', 'Advance payment');
INSERT INTO MobTransactionType (MobTransactionType_ID, MobTransactionType_Name_Ar, MobTransactionType_Name_En) VALUES (3, 'شراء باقة', 'Package purchase');

INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (1, 'خصم كشف الباطنة', 'Internal medicine discount', '/Uploaded_Files/Offers/o1.png', date('now', '-10 days'), date('now', '+20 days'), 1, 'C01', 1, 1);
INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (2, 'عرض تنظيف الأسنان', 'Dental cleaning offer', '/Uploaded_Files/Offers/o2.png', date('now', '-5 days'), date('now', '+5 days'), 1, 'C03', 2, 1);
INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (3, 'عرض التحاليل المنتهي', 'Past lab offer', NULL, date('now', '-60 days'), date('now', '-30 days'), 1, 'C05', 1, 1);
INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (4, 'عرض الأشعة القادم', 'Coming radiology offer', NULL, date('now', '+30 days'), date('now', '+60 days'), 1, 'C06', 1, 1);
INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (5, 'عرض الدمام', 'Dammam offer', NULL, date('now', '-1 days'), date('now', '+1 days'), 1, 'C04', 3, 2);
INSERT INTO MstServiceOffers (ID, Offer_Name_Ar, Offer_Name_En, Offer_Image, DateFrom, DateTo, Status, ClinicDept_Code, Fk_Branch_ID, Fk_Org_ID) VALUES (6, 'عرض موقوف', 'Stopped offer', NULL, date('now', '-1 days'), date('now', '+1 days'), 0, 'C02', 1, 1);
INSERT INTO MstServiceOffers_Details (ID, Fk_ServiceOffers_ID, Service_Code, Service_Price, Offer_Price) VALUES (1, 1, 'S001', 200, 150);
INSERT INTO MstServiceOffers_Details (ID, Fk_ServiceOffers_ID, Service_Code, Service_Price, Offer_Price) VALUES (2, 2, 'S003', 300, 199);
INSERT INTO MstServiceOffers_Details (ID, Fk_ServiceOffers_ID, Service_Code, Service_Price, Offer_Price) VALUES (3, 3, 'L001', 80, 50);
INSERT INTO MstServiceOffers_Details (ID, Fk_ServiceOffers_ID, Service_Code, Service_Price, Offer_Price) VALUES (4, 3, 'L002', 40, 25);

INSERT INTO MstPackage (ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate, package_status, Fk_Branch_Id, Fk_Org_ID) VALUES (1, 'باقة الفحص الشامل', 'Full check-up package', '/Uploaded_Files/Packages/p1.png', 500, date('now', '-10 days'), date('now', '+50 days'), 1, 1, 1);
INSERT INTO MstPackage (ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate, package_status, Fk_Branch_Id, Fk_Org_ID) VALUES (2, 'باقة الأسنان', 'Dental package', NULL, 700, date('now', '-3 days'), date('now', '+30 days'), 1, 2, 1);
INSERT INTO MstPackage (ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate, package_status, Fk_Branch_Id, Fk_Org_ID) VALUES (3, 'باقة الشتاء المنتهية', 'Past winter package', NULL, 300, date('now', '-90 days'), date('now', '-40 days'), 1, 1, 1);
INSERT INTO MstPackage (ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate, package_status, Fk_Branch_Id, Fk_Org_ID) VALUES (4, 'باقة الدمام', 'Dammam package', NULL, 400, date('now', '-3 days'), date('now', '+30 days'), 1, 3, 2);
INSERT INTO MstPackage (ID, Package_Name_Ar, Package_Name_En, Package_Image, Package_Price, FromDate, ToDate, package_status, Fk_Branch_Id, Fk_Org_ID) VALUES (5, 'باقة موقوفة', 'Stopped package', NULL, 100, date('now', '-3 days'), date('now', '+30 days'), 0, 1, 1);
INSERT INTO MstPackage_Details (ID, Fk_Package_ID, Service_Code, Quantity) VALUES (1, 1, 'S001', 2);
INSERT INTO MstPackage_Details (ID, Fk_Package_ID, Service_Code, Quantity) VALUES (2, 1, 'L001', 1);
INSERT INTO MstPackage_Details (ID, Fk_Package_ID, Service_Code, Quantity) VALUES (3, 1, 'R001', 1);
INSERT INTO MstPackage_Details (ID, Fk_Package_ID, Service_Code, Quantity) VALUES (4, 2, 'S003', 3);

INSERT INTO TrnPatientPackage (PatientPackage_ID, Patient_Code, Fk_Package_ID, Purchase_Date, Expiry_Date) VALUES (1, '90001', 1, date('now', '-5 days'), date('now', '+360 days'));
INSERT INTO TrnPatientPackage (PatientPackage_ID, Patient_Code, Fk_Package_ID, Purchase_Date, Expiry_Date) VALUES (2, '90001', 2, date('now', '-2 days'), date('now', '+360 days'));
INSERT INTO TrnPatientPackage (PatientPackage_ID, Patient_Code, Fk_Package_ID, Purchase_Date, Expiry_Date) VALUES (3, '90001', 3, date('now', '-80 days'), date('now', '+280 days'));
INSERT INTO TrnPatientPackage_Details (ID, Fk_PatientPackage_ID, Service_Code, Quantity, Used_Quantity) VALUES (1, 1, 'S001', 2, 1);
INSERT INTO TrnPatientPackage_Details (ID, Fk_PatientPackage_ID, Service_Code, Quantity, Used_Quantity) VALUES (2, 1, 'L001', 1, 1);
INSERT INTO TrnPatientPackage_Details (ID, Fk_PatientPackage_ID, Service_Code, Quantity, Used_Quantity) VALUES (3, 1, 'R001', 1, 0);
INSERT INTO TrnPatientPackage_Details (ID, Fk_PatientPackage_ID, Service_Code, Quantity, Used_Quantity) VALUES (4, 2, 'S003', 3, 0);

INSERT INTO PatientVaccination (Patient_Code, Vaccine_Name_Ar, Vaccine_Name_En, Dose_No, Vaccination_Date, Next_Dose_Date, Fk_Branch_ID) VALUES ('90001', 'الإنفلونزا الموسمية', 'Seasonal influenza', 1, '2024-10-01', '2025-10-01', 1);
INSERT INTO PatientVaccination (Patient_Code, Vaccine_Name_Ar, Vaccine_Name_En, Dose_No, Vaccination_Date, Next_Dose_Date, Fk_Branch_ID) VALUES ('90001', 'الالتهاب الكبدي ب', 'Hepatitis B', 1, '2024-01-15', '2024-02-15', 1);
INSERT INTO PatientVaccination (Patient_Code, Vaccine_Name_Ar, Vaccine_Name_En, Dose_No, Vaccination_Date, Next_Dose_Date, Fk_Branch_ID) VALUES ('90001', 'الالتهاب الكبدي ب', 'Hepatitis B', 2, '2024-02-15', NULL, 1);
