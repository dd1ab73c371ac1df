-- SRMP database schema: the tables used by the DALs of the three SRMP libraries (SQL Server).

create table Es_Area (
    St_AreaId varchar(50) not null primary key,
    St_AreaName varchar(50) null,
    St_AreaRemark varchar(50) null,
    St_AreaYear varchar(50) null,
    St_AreaTemp varchar(50) null
);

create table Es_Charge (
    St_ChargeId varchar(50) not null primary key,
    St_ChargeExam varchar(50) null,
    St_ChargeNames varchar(50) null,
    St_Charge varchar(50) null,
    St_ChargeNum varchar(50) null,
    St_ChargeTime datetime null,
    St_ChargeSort varchar(50) null,
    St_ChargeTemp varchar(50) null
);

create table Es_Class (
    St_ClassId varchar(50) not null primary key,
    St_ClassName varchar(50) null,
    St_ClassYear varchar(50) null,
    St_ClassState varchar(50) null,
    St_ClassRemark varchar(50) null,
    St_ClassTemp varchar(50) null
);

create table Es_Original (
    St_OriginalId varchar(50) not null primary key,
    St_OriginalName varchar(50) null,
    St_OriginalDate datetime null,
    St_OriginalRemark varchar(50) null,
    St_OriginalFile image null,
    St_OriginalTemp varchar(50) null
);

create table Es_Shool (
    St_SchoolId varchar(50) not null primary key,
    St_SchoolName varchar(50) null,
    St_SchoolPopedom varchar(50) null,
    St_SpecialityRemarks varchar(50) null,
    St_SchoolYear varchar(50) null,
    St_SchoolTemp varchar(50) null
);

create table Es_Speciality (
    St_SpecialityId varchar(50) not null primary key,
    St_SpecialityName varchar(50) null,
    St_SpecialityRemarks varchar(500) null,
    St_SpecialityClass varchar(50) null,
    St_SpecialityYear varchar(50) null,
    St_SpecialityTemp varchar(50) null
);

create table Es_SpecialityClass (
    St_SpecialityClassId varchar(50) not null primary key,
    St_SpecialityClassName varchar(50) null,
    St_SpecialityClassNameRemarks varchar(500) null,
    St_SpecialityClassYear varchar(50) null,
    St_SpecialityClassTemp varchar(50) null
);

create table Es_Student (
    St_StudentId varchar(50) not null primary key,
    St_Exam varchar(50) null,
    St_Name varchar(50) null,
    St_Brith varchar(50) null,
    St_Sex varchar(50) null,
    St_School varchar(50) null,
    St_SchoolLog varchar(50) null,
    St_School_Remarks varchar(50) null,
    St_Phone varchar(50) null,
    St_State varchar(50) null,
    St_IdentityCard varchar(50) null,
    St_Speciality varchar(50) null,
    St_Specialitys varchar(50) null,
    St_SpecialityLog varchar(50) null,
    St_SpecialityLogs varchar(50) null,
    St_User varchar(50) null,
    St_Time datetime null,
    St_Live varchar(50) null,
    St_GoverFace varchar(50) null,
    St_Long varchar(50) null,
    St_Address varchar(50) null,
    St_Code varchar(50) null,
    St_ParentAppellation varchar(50) null,
    St_ParentsAppellation varchar(50) null,
    St_ParentName varchar(50) null,
    St_ParentsName varchar(50) null,
    St_ParentWork varchar(50) null,
    St_ParentsWork varchar(50) null,
    St_ParentPhone varchar(50) null,
    St_ParentsPhone varchar(50) null,
    St_GradeAll varchar(50) null,
    St_GradeChinese varchar(50) null,
    St_GradeMath varchar(50) null,
    St_GradeEnglish varchar(50) null,
    St_GradePhysics varchar(50) null,
    St_GradeChymist varchar(50) null,
    St_GradePolity varchar(50) null,
    St_GradeHistroy varchar(50) null,
    St_GradeOther varchar(50) null,
    St_Charge_All varchar(50) null,
    St_Actual varchar(50) null,
    St_derate varchar(50) null,
    St_Charge_State varchar(50) null,
    St_Student_Class varchar(50) null,
    St_StudentYear varchar(50) null,
    St_Student_Temp1 varchar(50) null,
    St_Student_Temp2 varchar(50) null
);

create table Es_Year (
    St_YearId varchar(50) not null primary key,
    St_YearName varchar(50) null,
    St_YearTimeStart datetime null,
    St_YearTimeEnd datetime null,
    St_YearUserStates varchar(50) null,
    St_YearStates varchar(50) null,
    St_Choose varchar(50) null,
    St_YearSort varchar(50) null,
    St_Change varchar(50) null,
    St_YearRemark varchar(50) null,
    St_YearTemp varchar(50) null
);

create table Eo_File (
    Eo_FileId varchar(50) not null primary key,
    Eo_TeachingPlan image null,
    Eo_ClassFile image null,
    Eo_OpenDivision varchar(50) null,
    Eo_TeaPlanType varchar(50) null,
    Eo_ClassType varchar(50) null
);

create table Eo_OpenDivision (
    Eo_OpenDivisionId varchar(50) not null primary key,
    Eo_OpenDivisionName varchar(50) null,
    Eo_OpenDivisionTer varchar(50) null,
    Eo_OpenDivisionPlace varchar(50) null,
    Eo_TermId varchar(50) null,
    Eo_OpenDivisionType varchar(50) null,
    Eo_ClassNum varchar(50) null,
    Eo_OpenDivisionTime varchar(50) null
);

create table Eo_SetStaff (
    Eo_SetStaffId varchar(50) not null primary key,
    Eo_UserId varchar(50) null,
    Eo_Rating varchar(50) null,
    Eo_Reviews varchar(max) null,
    Eo_OpenDivisionId varchar(50) null,
    Eo_Time datetime null
);

create table Eo_Term (
    Eo_TermId varchar(50) not null primary key,
    Eo_TermName varchar(50) null,
    Eo_TermStart datetime null,
    Eo_TermEnd datetime null,
    Eo_TermState varchar(50) null
);

create table Os_DepartmentJob (
    JobId varchar(50) not null primary key,
    JobName varchar(50) null,
    JobState varchar(50) null,
    JobDepartment varchar(50) null,
    Remarks varchar(max) null
);

create table Os_FunctionCollate (
    ConstrastId varchar(50) not null primary key,
    RoleId varchar(50) null,
    FunctionNum varchar(50) null
);

create table Os_OrganizationalStructure (
    OrganizationalStructureNo varchar(50) not null primary key,
    OrganizationalStructureName varchar(50) null,
    Administrator nvarchar(50) null,
    Remarks varchar(max) null
);

create table Os_Structure (
    StructureNo varchar(50) not null primary key,
    OrganizationalStructureNo varchar(50) null,
    StructureName varchar(50) null,
    Established datetime null,
    EndTime datetime null,
    History varchar(50) null,
    Remarks varchar(max) null
);

create table Os_StructureTeacher (
    StructureTeacherId varchar(50) not null primary key,
    StructureNo varchar(50) null,
    TeachersNo varchar(50) null,
    Position varchar(50) null,
    AddTime datetime null,
    LeaveTime datetime null,
    History varchar(50) null,
    Remarks varchar(max) null
);

create table Os_User (
    Eo_UserId varchar(50) not null primary key,
    Eo_UserLog varchar(50) null,
    Eo_UserPwd varchar(50) null,
    Eo_UserName varchar(50) null,
    Eo_UserPopedom varchar(max) null,
    Eo_UserState nvarchar(50) null,
    Eo_UserWeave varchar(50) null,
    Eo_UserRemarks varchar(200) null
);

create table Pe_AllPrizeExtend (
    PrizeExtendId varchar(50) not null primary key,
    ExtendMonth varchar(50) null,
    AccountTime varchar(50) null,
    PrizeTypeId varchar(50) null,
    CardTypeId varchar(50) null,
    AllMoney float null,
    Weave varchar(50) null,
    AuditingState varchar(50) null,
    Remarks varchar(max) null,
    DepartmentCheck varchar(50) null
);

create table Pe_DepartmentPeizeExtend (
    DepartmentExtendId varchar(50) not null primary key,
    DepartmentId varchar(50) null,
    PrizeExtendId varchar(50) null,
    AllMoney float null,
    AuditingState varchar(50) null,
    AuditingTime varchar(50) null,
    Remarks varchar(max) null
);

create table Pe_PrizeCard (
    Id varchar(50) not null primary key,
    TeachersNo varchar(50) null,
    CardNo varchar(50) null,
    TypeNo varchar(50) null,
    State varchar(50) null,
    Remarks varchar(max) null
);

create table Pe_PrizeType (
    PrizeNo varchar(50) not null primary key,
    PrizeName varchar(50) null,
    Remakes varchar(max) null
);

create table Pe_CardType (
    TypeNo varchar(50) not null primary key,
    TypeName varchar(50) null,
    Remarks varchar(max) null
);

create table Os_UserRole (
    PdmId varchar(50) not null primary key,
    PdmName varchar(50) null,
    Remarks varchar(max) null
);

create table Pe_PopPrize (
    PrizeId varchar(50) not null primary key,
    TeacherId varchar(50) null,
    BoonDepartmentId varchar(50) null,
    PrizeExtendId varchar(50) null,
    Money float null,
    SpecialPeople varchar(50) null,
    Remarks varchar(max) null
);

create table PPM_repairclass (
    tb_repairclassId varchar(50) not null primary key,
    tb_repairclass varchar(50) null
);

create table PPM_repairdetail (
    tb_repairdetailId varchar(50) not null primary key,
    tb_repairtime varchar(20) null,
    tb_repairdepartment varchar(20) null,
    tb_repairclass varchar(20) null,
    tb_address varchar(50) null,
    tb_grade varchar(20) null,
    tb_repaircontent varchar(200) null,
    tb_repairreason varchar(200) null,
    tb_repaircompensation varchar(20) null,
    tb_repairpersonNo varchar(20) null,
    tb_repaircontact varchar(20) null,
    tb_repairremark varchar(200) null,
    tb_repairreverse varchar(200) null,
    tb_repairreversestate varchar(4) null,
    tb_repairresolvestate varchar(4) null,
    tb_repairclassId varchar(50) null
);
