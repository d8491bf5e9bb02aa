CREATE TABLE JobDetails (
    Slno int,
    ComName varchar(200),
    ComUid varchar(50),
    ComEmail varchar(200),
    ComDescription varchar(4000),
    JobName varchar(200),
    JobDesignation varchar(200),
    JobType varchar(100),
    JobDesc varchar(4000),
    JobID varchar(50),
    JobProf varchar(200),
    JobCategory varchar(200),
    JobSubCategory varchar(200),
    JobSkill varchar(2000),
    JobExp int,
    JobLoc varchar(200),
    JobState varchar(200),
    JobDist varchar(200),
    MinPayType varchar(50),
    MinSalary int,
    MinPayDuration varchar(50),
    MaxPayType varchar(50),
    MaxSalary int,
    MaxPayDuration varchar(50),
    NoVacancy int,
    ComBenefit varchar(2000),
    JobIdnt varchar(50),
    JobPayable int,
    LastDateOfApply datetime,
    PaymentForJob int,
    JobComWebSite varchar(200),
    JobComAddress varchar(500),
    JobComPhno varchar(50),
    JobQual varchar(500),
    JobCity varchar(200),
    HotJob int,
    JobApplyPath varchar(500),
    ActivationDate datetime,
    JobExpMax int
);

CREATE TABLE JobMasterC (
    ID varchar(50) PRIMARY KEY,
    comWebSite varchar(200),
    CompanyLogo varchar(500)
);

CREATE TABLE SaveSearchedJob (
    JobDesc varchar(4000),
    JobID varchar(50),
    CanID varchar(50),
    UNIQUE (JobID, CanID)
);

CREATE TABLE JobMaster (
    ID varchar(50) PRIMARY KEY,
    candidatecv varchar(500)
);

CREATE TABLE JobApply (
    JobID varchar(50),
    canid varchar(50)
);

CREATE TABLE JobLogin (
    ID varchar(50) PRIMARY KEY,
    Activated varchar(1),
    Locked varchar(1),
    PayableUser varchar(1)
);
