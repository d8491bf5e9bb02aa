-- The tests' own rows: companies, jobs and seekers for each branch the page takes.
INSERT INTO JobMasterC VALUES ('C01', 'acme.example', '~/image/savejob.PNG');
INSERT INTO JobMasterC VALUES ('C02', '', 'No Logo Uploaede');

INSERT INTO JobDetails VALUES (1, 'Acme Ltd', 'C01', 'jobs@acme.example', 'Makers of anvils & hammers', 'Engineer',
    'Senior Engineer', 'Full Time', 'Builds anvils', 'J1001', 'Engineering', 'Mechanical', 'Forging',
    'Welding', 2, 'Dhaka', 'Dhaka Division', 'Gulshan', 'Tk', 30000, 'Monthly', 'Tk', 50000, 'Monthly',
    3, 'Lunch', 'ID1', 1, '2027-03-15', 1, 'www.acme.example', '1 Anvil Road', '555-0100',
    'BSc in Mechanical Engineering', 'Dhaka', 0, 'Not Mentioned', '2026-01-01', 5);
INSERT INTO JobDetails (Slno, ComName, ComUid, ComEmail, JobDesignation, JobID, JobProf, JobCategory,
    JobSubCategory, JobSkill, JobLoc, JobPayable, PaymentForJob, JobCity, JobApplyPath)
    VALUES (2, 'O''Neil & Sons', 'C02', '', 'Clerk', 'J1002', 'Office', 'No Category', 'No SubCategory', '',
    'Khulna', 0, 1, 'Khulna', 'https://apply.example/o''neil/clerk');
INSERT INTO JobDetails (Slno, ComName, ComUid, ComEmail, JobDesignation, JobID, JobProf, JobPayable, PaymentForJob)
    VALUES (3, 'Acme Ltd', 'C01', 'jobs@acme.example', 'Unpaid Post', 'J1003', 'Engineering', 0, 0);

INSERT INTO JobMaster VALUES ('CA01', 'cv1.doc'), ('CA02', 'No CV Uploaded'), ('CA03', 'cv3.doc'),
    ('CA04', 'cv4.doc'), ('CA05', 'cv5.doc'), ('CA06', 'cv6.doc'), ('CA07', 'cv7.doc');
INSERT INTO JobLogin VALUES ('CA01', '1', '0', '1'), ('CA02', '1', '0', '1'), ('CA04', '0', '0', '1'),
    ('CA05', '1', '1', '1'), ('CA06', '1', '0', '0'), ('CA07', '1', '0', '1');
INSERT INTO JobApply VALUES ('J1001', 'CA01');
