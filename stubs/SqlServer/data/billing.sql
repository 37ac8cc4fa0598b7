-- Sample rows of the billing part: the pharmacy items (medicines) with their stock in branches 1 to 3, the follow-up
-- consultation service, the repeat (test) periods of services, and branch 3's medicine settings (zero stock hidden,
-- dosages kept per doctor, names shown by scientific name).
INSERT INTO InvItems (ItemCode, ItemPharmCode, ItemNameAr, ItemNameEn, Scientific_Name, StrengthValue, DosageForm, ItemPrice, I_Dosage, NeedApproval, Is_Active) VALUES
    ('MED-METF-500', 'P1001', 'جلوكوفاج 500 مجم', 'Glucophage 500 mg', 'Metformin', '500 mg', 'Tablet', 12.50, 'One tablet twice daily after meals', 0, 1),
    ('MED-METF-850', 'P1002', 'جلوكوفاج 850 مجم', 'Glucophage 850 mg', 'Metformin', '850 mg', 'Tablet', 16.00, 'One tablet twice daily after meals', 0, 1),
    ('MED-AMOX-500', 'P1003', 'أموكسيل 500 مجم', 'Amoxil 500 mg', 'Amoxicillin', '500 mg', 'Capsule', 18.75, 'One capsule every 8 hours', 0, 1),
    ('MED-AMOX-250S', 'P1004', 'أموكسيل شراب', 'Amoxil suspension 250 mg/5 ml', 'Amoxicillin', '250 mg/5 ml', 'Suspension', 14.00, '5 ml every 8 hours', 0, 1),
    ('MED-PARA-500', 'P1005', 'بنادول 500 مجم', 'Panadol 500 mg', 'Paracetamol', '500 mg', 'Tablet', 6.00, 'One tablet when needed', 0, 1),
    ('MED-OMEP-20', 'P1006', 'لوسك 20 مجم', 'Losec 20 mg', 'Omeprazole', '20 mg', 'Capsule', 30.00, 'One capsule before breakfast', 0, 1),
    ('MED-INSG-100', 'P1007', 'لانتوس', 'Lantus 100 IU/ml', 'Insulin glargine', '100 IU/ml', 'Injection', 95.00, '10 units at bedtime', 1, 1),
    ('MED-ATOR-20', 'P1008', 'ليبيتور 20 مجم', 'Lipitor 20 mg', 'Atorvastatin', '20 mg', 'Tablet', 45.00, 'One tablet at night', 0, 1);
INSERT INTO InvItemStock (ItemCode, Fk_Branch_ID, StockQty) VALUES
    ('MED-METF-500', 1, 240), ('MED-METF-850', 1, 120), ('MED-AMOX-500', 1, 60), ('MED-AMOX-250S', 1, 15), ('MED-PARA-500', 1, 300),
    ('MED-OMEP-20', 1, 0), ('MED-INSG-100', 1, 10), ('MED-ATOR-20', 1, 90),
    ('MED-METF-500', 2, 80), ('MED-AMOX-500', 2, 40), ('MED-PARA-500', 2, 100), ('MED-INSG-100', 2, 5), ('MED-ATOR-20', 2, 30),
    ('MED-METF-500', 3, 50), ('MED-AMOX-500', 3, 0), ('MED-AMOX-250S', 3, 20), ('MED-PARA-500', 3, 100), ('MED-OMEP-20', 3, 0);

INSERT INTO MstService (Service_Code, Service_Name_Ar, Service_Name_En, Service_Type, Service_Price, ClinicDept_Code, Fk_Branch_ID, Service_Status) VALUES
    ('F002', 'متابعة أطفال', 'Pediatrics follow-up', 50, 0, 'C02', 1, 1);
INSERT INTO MstServiceTestPeriod (Service_Code, Fk_Branch_ID, Ins_Company_Code, TestPeriod_Days) VALUES
    ('S001', 1, '', 14),
    ('S001', 1, 'INS1', 30),
    ('L002', 1, '', 3);

INSERT INTO Configuration (Con_Name, Con_Value, Con_Status, Fk_Branch_ID, Fk_Org_ID, Fk_Cat_ID) VALUES
    ('Hide_Zero_Quntity_Medicens', '1', 1, 3, 2, 2),
    ('PrescriptionByDoctor', '1', 1, 3, 2, 2),
    ('UseScientificNameInMedicines', '1', 1, 3, 2, 2);
