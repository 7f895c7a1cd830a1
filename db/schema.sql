-- Database schema (PostgreSQL 15), standing in for the SQL Server database the data access layer
-- (025) was written against. Load order: schema.sql, functions/*.sql (alphabetical), seed.sql.
--
-- Conventions
--  * One table per entity class of FenlaNor.Common; table and column names are the class and
--    property names, quoted to keep their case (rows are read as row["ColumnName"]).
--  * IDs are GUID strings generated in C# (text primary keys). Constants.EMPTYGUID
--    ('00000000-0000-0000-0000-000000000000') is the parent of the root department and the key
--    of the public Setting row.
--  * Types follow the CLR values the callers bind: string -> text, DateTime -> timestamp,
--    decimal -> numeric, int -> integer, bool -> boolean, char -> text, long -> bigint.
--  * Address and ContactInformation are tables of their own, keyed by AddressID /
--    ContactInformationID; the owners (EndUser, Customer, Contact, Company, Resume) hold those IDs.
--  * Link tables for the comma-separated ID lists: AffairPerson, RoleMember, WorkgroupMember,
--    ProjectEndUser, ProjectCustomer; Recipient holds one row per mail and recipient user.
--  * Value columns have defaults (false / 0 / now()) so that a read never hands NULL to the
--    Boolean.Parse / int.Parse callers for a row that was inserted without them.

DROP SCHEMA IF EXISTS public CASCADE;
CREATE SCHEMA public;
SET search_path = public;

-- ---------------------------------------------------------------------------------------------
-- Entity tables (one per class in FenlaNor.Common)
-- ---------------------------------------------------------------------------------------------
CREATE TABLE "Address" (
    "AddressID" text NOT NULL,
    "AddressLine" text,
    "ForeignAddressLine" text,
    "City" text,
    "State" text,
    "Country" text,
    "PostalCode" text,
    PRIMARY KEY ("AddressID")
);

CREATE TABLE "Affair" (
    "AffairContent" text,
    "AffairID" text NOT NULL,
    "AffairName" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EndDate" timestamp,
    "IsComplete" boolean DEFAULT false,
    "IsImportant" boolean DEFAULT false,
    "IsUrgent" boolean DEFAULT false,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "StartDate" timestamp,
    PRIMARY KEY ("AffairID")
);

CREATE TABLE "AffairPerson" (
    "AffairID" text NOT NULL,
    "EndUserID" text NOT NULL,
    PRIMARY KEY ("AffairID", "EndUserID")
);

CREATE TABLE "AncillaryEquipment" (
    "AncillaryEquipmentID" text NOT NULL,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EquipmentCode" text,
    "EquipmentName" text,
    "FixedAssetID" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OriginalValue" numeric DEFAULT 0,
    "Quantity" numeric DEFAULT 0,
    "Remark" text,
    "SpecificationModel" text,
    "StartUsingDate" timestamp,
    "Unit" text,
    PRIMARY KEY ("AncillaryEquipmentID")
);

CREATE TABLE "AssetTransfer" (
    "AssetTransferID" text NOT NULL,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "DepartmentName1" text,
    "DepartmentName2" text,
    "FixedAssetID" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Remark" text,
    "StorageLocation1" text,
    "StorageLocation2" text,
    "TransferDate" timestamp,
    PRIMARY KEY ("AssetTransferID")
);

CREATE TABLE "BankAccount" (
    "AccountBalance" numeric DEFAULT 0,
    "AccountNumber" text,
    "AccountStatus" integer DEFAULT 0,
    "BankAccountID" text NOT NULL,
    "CorporateAccount" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Currency" text,
    "CustomerName" text,
    "DepositBank" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "ParentID" text,
    "Remark" text,
    PRIMARY KEY ("BankAccountID")
);

CREATE TABLE "BankStatement" (
    "AccountAmount" numeric DEFAULT 0,
    "Amount" numeric DEFAULT 0,
    "BankAccountID" text,
    "BankStatementID" text NOT NULL,
    "BankStatementStatus" boolean DEFAULT false,
    "BankStatementType" boolean DEFAULT false,
    "BusinessID" text,
    "BusinessTime" timestamp,
    "BusinessType" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "OtherSide" text,
    "Revoker" text,
    "RevokeTime" timestamp,
    PRIMARY KEY ("BankStatementID")
);

CREATE TABLE "BusinessEvent" (
    "ActivityCosts" numeric DEFAULT 0,
    "ActivityEffect" text,
    "ActivityPattern" text,
    "ContactPromoter" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomerID" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "EndTime" timestamp,
    "EventID" text NOT NULL,
    "EventLocation" text,
    "EventTopic" text,
    "IsImprotant" boolean DEFAULT false,
    "IsUrgent" boolean DEFAULT false,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "NextContact" text,
    "NextContactBy" text,
    "NextContactTime" timestamp,
    "NextContactTopic" text,
    "PrimaryContact" text,
    "Remark" text,
    "StartTime" timestamp,
    PRIMARY KEY ("EventID")
);

CREATE TABLE "Company" (
    "CompanyID" text NOT NULL,
    "CompanyName" text,
    "CompanyForeignName" text,
    "AddressID" text,
    "Phone" text,
    "Fax" text,
    "TaxpayerID" text,
    "DepositBank" text,
    "AccountNumber" text,
    "Website" text,
    "EMail" text,
    "IsMaster" boolean DEFAULT false,
    PRIMARY KEY ("CompanyID")
);

CREATE TABLE "Contact" (
    "Active" boolean DEFAULT false,
    "AddressID" text,
    "birthday" timestamp,
    "ContactForeignName" text,
    "ContactID" text NOT NULL,
    "ContactInformationID" text,
    "ContactName" text,
    "CustomerID" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "CustomValue7" text,
    "CustomValue8" text,
    "CustomValue9" text,
    "CustomValue10" text,
    "Department" text,
    "Gender" integer DEFAULT 0,
    "OfficePhone" text,
    "Position" text,
    "Remark" text,
    PRIMARY KEY ("ContactID")
);

CREATE TABLE "ContactInformation" (
    "ContactInformationID" text NOT NULL,
    "Phone" text,
    "MobileTelephone" text,
    "Fax" text,
    "Email" text,
    "IM" text,
    "Microblog" text,
    PRIMARY KEY ("ContactInformationID")
);

CREATE TABLE "CustomAttribute" (
    "DataValue1" text,
    "DataValue2" text,
    "DataValue3" text,
    "DataValue4" text,
    "DataValue5" text,
    "ID" text NOT NULL,
    "IsEnable" boolean DEFAULT false,
    "ModuleID" integer DEFAULT 0,
    "SortNumber" integer DEFAULT 0,
    "SystemCode" text,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("ID")
);

CREATE TABLE "Customer" (
    "AccountNumber" text,
    "AddressID" text,
    "Business" text,
    "Businesslicense" text,
    "CompanyType" text,
    "ContactInformationID" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomerClassID" text,
    "CustomerCode" text,
    "CustomerID" text NOT NULL,
    "CustomerName" text,
    "CustomerNature" integer DEFAULT 0,
    "CustomerSource" text,
    "CustomerTypeID" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "CustomValue7" text,
    "CustomValue8" text,
    "CustomValue9" text,
    "CustomValue10" text,
    "DepositBank" text,
    "Industry" text,
    "InvoiceType" text,
    "IsClient" boolean DEFAULT false,
    "IsSupplier" boolean DEFAULT false,
    "LegalRepresentative" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "NameAbbreviation" text,
    "PayerName" text,
    "PrimaryContact" text,
    "RegisteredCapital" text,
    "Remark" text,
    "SupplierTypeID" text,
    "TaxpayerID" text,
    "WebSite" text,
    PRIMARY KEY ("CustomerID")
);

CREATE TABLE "DataDictionary" (
    "DataType" integer DEFAULT 0,
    "DataValue1" text,
    "DataValue2" text,
    "DataValue3" text,
    "DataValue4" text,
    "DataValue5" text,
    "DefaultValue" boolean DEFAULT false,
    "ID" text NOT NULL,
    "Sequence" integer DEFAULT 0,
    "SystemCode" text,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("ID")
);

CREATE TABLE "Department" (
    "DepartmentID" text NOT NULL,
    "DepartmentName" text,
    "DepartmentStatus" integer DEFAULT 0,
    "ParentID" text,
    "Remarks" text,
    "SortNumber" integer DEFAULT 0,
    PRIMARY KEY ("DepartmentID")
);

CREATE TABLE "EducationExperience" (
    "Educationalbackground" text,
    "EducationExperienceID" text NOT NULL,
    "EndTime" timestamp,
    "Remark" text,
    "ResumeID" text,
    "SchoolName" text,
    "Specialty" text,
    "StartTime" timestamp,
    PRIMARY KEY ("EducationExperienceID")
);

CREATE TABLE "EndUser" (
    "AddressID" text,
    "Avatar" text,
    "ContactInformationID" text,
    "CreateTime" timestamp DEFAULT now(),
    "DepartmentID" text,
    "EndUserCode" text,
    "EndUserID" text NOT NULL,
    "EndUserName" text,
    "EndUserStatus" integer DEFAULT 0,
    "ForeignName" text,
    "Gender" integer DEFAULT 0,
    "Password" text,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("EndUserID")
);

CREATE TABLE "FileType" (
    "DataValue1" text,
    "DataValue2" text,
    "DataValue3" text,
    "DataValue4" text,
    "DataValue5" text,
    "FileExtension" text,
    "FileTypeID" text NOT NULL,
    PRIMARY KEY ("FileTypeID")
);

CREATE TABLE "FixedAsset" (
    "Audit" text,
    "AuditStatus" boolean DEFAULT false,
    "AuditTime" timestamp,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Currency" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "DepartmentID" text,
    "FixedAssetClassification" text,
    "FixedAssetCode" text,
    "FixedAssetID" text NOT NULL,
    "FixedAssetName" text,
    "FixedAssetType" text,
    "IncreasingMode" text,
    "OriginalValue" numeric DEFAULT 0,
    "SpecificationModel" text,
    "StartUsingDate" timestamp,
    "StorageLocation" text,
    "UseSituation" integer DEFAULT 0,
    PRIMARY KEY ("FixedAssetID")
);

CREATE TABLE "Form" (
    "CurrentVersion" integer DEFAULT 0,
    "FormGroupID" text,
    "FormID" text NOT NULL,
    "FormName" text,
    "FormStatus" integer DEFAULT 0,
    "WorkFlow" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    PRIMARY KEY ("FormID")
);

CREATE TABLE "FormContent" (
    "ContentDraft" text,
    "ContentFinal" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "FormContentID" text NOT NULL,
    "FormID" text,
    "FormVersion" integer DEFAULT 0,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    PRIMARY KEY ("FormContentID")
);

CREATE TABLE "FormGroup" (
    "FormGroupID" text NOT NULL,
    "FormGroupName" text,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("FormGroupID")
);

CREATE TABLE "InterviewAssessment" (
    "ApplicationDepartment" text,
    "CandidatePosition" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EndTime" timestamp,
    "EvaluationItem11" text,
    "EvaluationItem12" text,
    "EvaluationItem13" text,
    "EvaluationItem14" text,
    "EvaluationItem21" text,
    "EvaluationItem22" text,
    "EvaluationItem23" text,
    "EvaluationItem24" text,
    "EvaluationItem31" text,
    "EvaluationItem32" text,
    "EvaluationItem33" text,
    "EvaluationItem34" text,
    "EvaluationItemMemo11" text,
    "EvaluationItemMemo12" text,
    "EvaluationItemMemo13" text,
    "EvaluationItemMemo14" text,
    "EvaluationItemMemo21" text,
    "EvaluationItemMemo22" text,
    "EvaluationItemMemo23" text,
    "EvaluationItemMemo24" text,
    "EvaluationItemMemo31" text,
    "EvaluationItemMemo32" text,
    "EvaluationItemMemo33" text,
    "EvaluationItemMemo34" text,
    "InterviewAssessmentID" text NOT NULL,
    "Interviewers" text,
    "InterviewWay" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Remark" text,
    "ResumeID" text,
    "StartTime" timestamp,
    "TrialDecision" text,
    PRIMARY KEY ("InterviewAssessmentID")
);

CREATE TABLE "Mail" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "IsDraft" boolean DEFAULT false,
    "IsImportant" boolean DEFAULT false,
    "IsUrgent" boolean DEFAULT false,
    "MailBcc" text,
    "MailBccGroup" text,
    "MailBccUser" text,
    "MailCc" text,
    "MailCcGroup" text,
    "MailCcUser" text,
    "MailContent" text,
    "MailID" text NOT NULL,
    "MailSize" bigint DEFAULT 0,
    "MailTitle" text,
    "MailTo" text,
    "MailToGroup" text,
    "MailToUser" text,
    "RemoveMark" integer DEFAULT 0,
    "YearMonth" integer DEFAULT 0,
    PRIMARY KEY ("MailID")
);

CREATE TABLE "MeetingApplication" (
    "Audit" text,
    "AuditOpinion" text,
    "AuditTime" timestamp,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EndTime" timestamp,
    "ExternalStaff" text,
    "InternalGroup" text,
    "InternalStaff" text,
    "InternalUser" text,
    "MeetingApplicationID" text NOT NULL,
    "MeetingApplicationStatus" integer DEFAULT 0,
    "MeetingDescription" text,
    "MeetingName" text,
    "MeetingRoomID" text,
    "MeetingTheme" text,
    "StartTime" timestamp,
    PRIMARY KEY ("MeetingApplicationID")
);

CREATE TABLE "MeetingRoom" (
    "Capacity" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EquipmentCase" text,
    "Location" text,
    "MeetingRoomID" text NOT NULL,
    "MeetingRoomManager" text,
    "MeetingRoomName" text,
    "MeetingRoomStatus" integer DEFAULT 0,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Remark" text,
    PRIMARY KEY ("MeetingRoomID")
);

CREATE TABLE "Message" (
    "MessageID" text NOT NULL,
    "SenderID" text,
    "ReceiverID" text,
    "IsRead" boolean DEFAULT false,
    "MessageContent" text,
    "CreateTime" timestamp DEFAULT now(),
    "ReadTime" timestamp,
    "SenderDelete" boolean DEFAULT false,
    "ReceiverDelete" boolean DEFAULT false,
    "MessageType" integer DEFAULT 0,
    "ObjectID" text,
    PRIMARY KEY ("MessageID")
);

CREATE TABLE "MonthlySettlement" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Expenditure" numeric DEFAULT 0,
    "Income" numeric DEFAULT 0,
    "MonthlySettlementID" text NOT NULL,
    "TargetMonth" text,
    PRIMARY KEY ("MonthlySettlementID")
);

CREATE TABLE "Notice" (
    "AuditStatus" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "IsImportant" boolean DEFAULT false,
    "IsSticky" boolean DEFAULT false,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "NoticeContents" text,
    "NoticeID" text NOT NULL,
    "NoticeTitle" text,
    "NoticeType" text,
    PRIMARY KEY ("NoticeID")
);

CREATE TABLE "OfficeSupplies" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Inventory" numeric DEFAULT 0,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OfficeSuppliesCategory" text,
    "OfficeSuppliesCode" text,
    "OfficeSuppliesID" text NOT NULL,
    "OfficeSuppliesName" text,
    "SpecificationModel" text,
    "Subclass" text,
    "Unit" text,
    "UseSituation" integer DEFAULT 0,
    PRIMARY KEY ("OfficeSuppliesID")
);

CREATE TABLE "OfficeSuppliesRegistration" (
    "Applicant" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OfficeSuppliesID" text,
    "OfficeSuppliesRegistrationID" text NOT NULL,
    "Quantity" numeric DEFAULT 0,
    "RegistrationType" integer DEFAULT 0,
    "Remark" text,
    PRIMARY KEY ("OfficeSuppliesRegistrationID")
);

CREATE TABLE "OfficeSuppliesStorage" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OfficeSuppliesID" text,
    "OfficeSuppliesStorageID" text NOT NULL,
    "Price" numeric DEFAULT 0,
    "Quantity" numeric DEFAULT 0,
    "Remark" text,
    "Vendor" text,
    PRIMARY KEY ("OfficeSuppliesStorageID")
);

CREATE TABLE "Overhaul" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "DocumentNo" text,
    "EndDate" timestamp,
    "FixedAssetID" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OverhaulID" text NOT NULL,
    "Reason" text,
    "Remark" text,
    "StartDate" timestamp,
    PRIMARY KEY ("OverhaulID")
);

CREATE TABLE "Payment" (
    "_Abstract" text,
    "Amount" numeric DEFAULT 0,
    "Audit" text,
    "AuditTime" timestamp,
    "BankStatementID" text,
    "Cashier" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomerClass" integer DEFAULT 0,
    "ExpenditureCategory" text,
    "ExpenditureSubcategory" text,
    "OrderStatus" integer DEFAULT 0,
    "OriginalDocument" text,
    "OtherBankAccount" text,
    "OtherSide" text,
    "PaymentAccount" text,
    "PaymentDate" timestamp,
    "PaymentID" text NOT NULL,
    "PaymentNo" text,
    "Remark" text,
    "TransferTime" timestamp,
    PRIMARY KEY ("PaymentID")
);

CREATE TABLE "PermissionTable" (
    "ADRight" integer DEFAULT 0,
    "AVRight2" integer DEFAULT 0,
    "AVRight" integer DEFAULT 0,
    "CRRight2" integer DEFAULT 0,
    "CRRight" integer DEFAULT 0,
    "DARight" integer DEFAULT 0,
    "HRRight" integer DEFAULT 0,
    "PermissionTableID" text NOT NULL,
    "PORight" integer DEFAULT 0,
    "RPRight" integer DEFAULT 0,
    "WFRight" integer DEFAULT 0,
    PRIMARY KEY ("PermissionTableID")
);

CREATE TABLE "Product" (
    "Brand" text,
    "ClothingProperties" boolean DEFAULT false,
    "Color" text,
    "CommonProperties" boolean DEFAULT false,
    "CostPrice" numeric DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "LotNumber" text,
    "MedicalProperties" boolean DEFAULT false,
    "Model" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "PlaceOfOrigin" text,
    "ProductCategory" text,
    "ProductCode" text,
    "ProductID" text NOT NULL,
    "ProductName" text,
    "ProductSize" text,
    "Remark" text,
    "SalesPrice" numeric DEFAULT 0,
    "SalesStatus" integer DEFAULT 0,
    "Specification" text,
    "SupplierProperties" boolean DEFAULT false,
    "Unit" text,
    "ValidityPeriod" text,
    PRIMARY KEY ("ProductID")
);

CREATE TABLE "Project" (
    "CoDepartments" text,
    "CompletionDegree" integer DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "DepartmentID" text,
    "EndDate" timestamp,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "ProjectContent" text,
    "ProjectID" text NOT NULL,
    "ProjectLeader" text,
    "ProjectName" text,
    "ProjectTeamMembers" text,
    "StartDate" timestamp,
    PRIMARY KEY ("ProjectID")
);

CREATE TABLE "ProjectLog" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "LogContent" text,
    "LogTitle" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "ProjectID" text,
    "ProjectLogID" text NOT NULL,
    PRIMARY KEY ("ProjectLogID")
);

CREATE TABLE "ProjectPlan" (
    "EndDate" timestamp,
    "PersonInCharge" text,
    "PlanContent" text,
    "PlanName" text,
    "PlanNo" integer DEFAULT 0,
    "ProjectID" text,
    "ProjectPlanID" text NOT NULL,
    "StartDate" timestamp,
    PRIMARY KEY ("ProjectPlanID")
);

CREATE TABLE "Receipt" (
    "_Abstract" text,
    "AccountReceivable" text,
    "Amount" numeric DEFAULT 0,
    "Audit" text,
    "AuditTime" timestamp,
    "BankStatementID" text,
    "Cashier" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomerClass" integer DEFAULT 0,
    "IncomeCategory" text,
    "IncomeSubcategory" text,
    "OrderStatus" integer DEFAULT 0,
    "OriginalDocument" text,
    "OtherBankAccount" text,
    "Payer" text,
    "ReceiptDate" timestamp,
    "ReceiptID" text NOT NULL,
    "ReceiptNo" text,
    "Remark" text,
    "TransferTime" timestamp,
    PRIMARY KEY ("ReceiptID")
);

CREATE TABLE "Recipient" (
    "DeleteMark" integer DEFAULT 0,
    "IsRead" boolean DEFAULT false,
    "MailID" text NOT NULL,
    "ObjectID" text NOT NULL,
    "ReadTime" timestamp,
    PRIMARY KEY ("MailID", "ObjectID")
);

CREATE TABLE "Resource" (
    "BeLent" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "DepartmentID" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Remark" text,
    "ResourceCategory" text,
    "ResourceCode" text,
    "ResourceID" text NOT NULL,
    "ResourceName" text,
    "UseSituation" integer DEFAULT 0,
    PRIMARY KEY ("ResourceID")
);

CREATE TABLE "ResourceBorrow" (
    "Borrower" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "LendTime" timestamp,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Remark" text,
    "ResourceBorrowID" text NOT NULL,
    "ResourceID" text,
    "Returner" text,
    "ReturnerTime" timestamp,
    "ReturnTime" timestamp,
    PRIMARY KEY ("ResourceBorrowID")
);

CREATE TABLE "Resume" (
    "Birthday" timestamp,
    "ComputerSkills" text,
    "ContactInformationID" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CredentialNumber" text,
    "CredentialType" text,
    "DesiredLocation" text,
    "DesiredTypeEmployment" text,
    "Education" text,
    "Ethnic" text,
    "ExpectedIndustry" text,
    "ExpectedPositions" text,
    "ExpectedSalary" text,
    "ForeignLanguage1" text,
    "ForeignLanguage2" text,
    "ForeignLanguageCertificate1" text,
    "ForeignLanguageCertificate2" text,
    "ForeignLanguageSkills1" text,
    "ForeignLanguageSkills2" text,
    "ForeignName" text,
    "FullName" text,
    "Gender" integer DEFAULT 0,
    "GraduateInstitution" text,
    "Height" text,
    "Hometown" text,
    "IndustriesInWhich" text,
    "LanguageSkills1" text,
    "LanguageSkills2" text,
    "MaritalStatus" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "MotherTongue1" text,
    "MotherTongue2" text,
    "PersonalDescription" text,
    "PersonnelLevel" text,
    "PersonnelStatus" text,
    "PersonnelType" text,
    "Remark" text,
    "Residence" text,
    "ResumeID" text NOT NULL,
    "ResumeSource" text,
    "Specialty" text,
    "TechnicalTitle" text,
    PRIMARY KEY ("ResumeID")
);

CREATE TABLE "Role" (
    "RoleID" text NOT NULL,
    "RoleName1" text,
    "RoleName2" text,
    "RoleName3" text,
    "RoleName4" text,
    "RoleName5" text,
    "RoleType" text DEFAULT 'cus',
    "Sequence" integer DEFAULT 0,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("RoleID")
);

CREATE TABLE "RoleMember" (
    "EndUserID" text NOT NULL,
    "RoleID" text NOT NULL,
    PRIMARY KEY ("RoleID", "EndUserID")
);

CREATE TABLE "Salary" (
    "Audit" text,
    "AuditStatus" boolean DEFAULT false,
    "AuditTime" timestamp,
    "BankStatementID" text,
    "CI01" numeric DEFAULT 0,
    "CI02" numeric DEFAULT 0,
    "CI03" numeric DEFAULT 0,
    "CI04" numeric DEFAULT 0,
    "CI05" numeric DEFAULT 0,
    "CI06" numeric DEFAULT 0,
    "CI07" numeric DEFAULT 0,
    "CI08" numeric DEFAULT 0,
    "CI09" numeric DEFAULT 0,
    "CI10" numeric DEFAULT 0,
    "CI11" numeric DEFAULT 0,
    "CI12" numeric DEFAULT 0,
    "CI13" numeric DEFAULT 0,
    "CI14" numeric DEFAULT 0,
    "CI15" numeric DEFAULT 0,
    "CI16" numeric DEFAULT 0,
    "CI17" numeric DEFAULT 0,
    "CI18" numeric DEFAULT 0,
    "CI19" numeric DEFAULT 0,
    "CI20" numeric DEFAULT 0,
    "CI21" numeric DEFAULT 0,
    "CI22" numeric DEFAULT 0,
    "CI23" numeric DEFAULT 0,
    "CI24" numeric DEFAULT 0,
    "CI25" numeric DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "ExpenditureCategory" text,
    "ExpenditureSubcategory" text,
    "Payer" text,
    "PaymentAccount" text,
    "PaymentDate" timestamp,
    "PaymentStatus" boolean DEFAULT false,
    "PayTime" timestamp,
    "RealWages" numeric DEFAULT 0,
    "Remark" text,
    "SalaryID" text NOT NULL,
    "SalaryMonth" text,
    "SI01" numeric DEFAULT 0,
    "SI02" numeric DEFAULT 0,
    "SI03" numeric DEFAULT 0,
    "SI04" numeric DEFAULT 0,
    "SI05" numeric DEFAULT 0,
    "SI06" numeric DEFAULT 0,
    "SI07" numeric DEFAULT 0,
    "SI08" numeric DEFAULT 0,
    "SI09" numeric DEFAULT 0,
    "SI10" numeric DEFAULT 0,
    "SI11" numeric DEFAULT 0,
    "SI12" numeric DEFAULT 0,
    "SI13" numeric DEFAULT 0,
    "SI14" numeric DEFAULT 0,
    "SI15" numeric DEFAULT 0,
    "SI16" numeric DEFAULT 0,
    "SI17" numeric DEFAULT 0,
    "SI18" numeric DEFAULT 0,
    "SI19" numeric DEFAULT 0,
    "SI20" numeric DEFAULT 0,
    "SI21" numeric DEFAULT 0,
    "SI22" numeric DEFAULT 0,
    "SI23" numeric DEFAULT 0,
    "SI24" numeric DEFAULT 0,
    "SI25" numeric DEFAULT 0,
    "StaffID" text,
    PRIMARY KEY ("SalaryID")
);

CREATE TABLE "SalaryItem" (
    "SalaryItemCode" text,
    "SalaryItemID" text NOT NULL,
    "SalaryItemName1" text,
    "SalaryItemName2" text,
    "SalaryItemName3" text,
    "SalaryItemName4" text,
    "SalaryItemName5" text,
    PRIMARY KEY ("SalaryItemID")
);

CREATE TABLE "SalaryScheme" (
    "CI01" boolean DEFAULT false,
    "CI02" boolean DEFAULT false,
    "CI03" boolean DEFAULT false,
    "CI04" boolean DEFAULT false,
    "CI05" boolean DEFAULT false,
    "CI06" boolean DEFAULT false,
    "CI07" boolean DEFAULT false,
    "CI08" boolean DEFAULT false,
    "CI09" boolean DEFAULT false,
    "CI10" boolean DEFAULT false,
    "CI11" boolean DEFAULT false,
    "CI12" boolean DEFAULT false,
    "CI13" boolean DEFAULT false,
    "CI14" boolean DEFAULT false,
    "CI15" boolean DEFAULT false,
    "CI16" boolean DEFAULT false,
    "CI17" boolean DEFAULT false,
    "CI18" boolean DEFAULT false,
    "CI19" boolean DEFAULT false,
    "CI20" boolean DEFAULT false,
    "CI21" boolean DEFAULT false,
    "CI22" boolean DEFAULT false,
    "CI23" boolean DEFAULT false,
    "CI24" boolean DEFAULT false,
    "CI25" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "SalarySchemeID" text NOT NULL,
    "SalarySchemeName" text,
    "SI01" boolean DEFAULT false,
    "SI02" boolean DEFAULT false,
    "SI03" boolean DEFAULT false,
    "SI04" boolean DEFAULT false,
    "SI05" boolean DEFAULT false,
    "SI06" boolean DEFAULT false,
    "SI07" boolean DEFAULT false,
    "SI08" boolean DEFAULT false,
    "SI09" boolean DEFAULT false,
    "SI10" boolean DEFAULT false,
    "SI11" boolean DEFAULT false,
    "SI12" boolean DEFAULT false,
    "SI13" boolean DEFAULT false,
    "SI14" boolean DEFAULT false,
    "SI15" boolean DEFAULT false,
    "SI16" boolean DEFAULT false,
    "SI17" boolean DEFAULT false,
    "SI18" boolean DEFAULT false,
    "SI19" boolean DEFAULT false,
    "SI20" boolean DEFAULT false,
    "SI21" boolean DEFAULT false,
    "SI22" boolean DEFAULT false,
    "SI23" boolean DEFAULT false,
    "SI24" boolean DEFAULT false,
    "SI25" boolean DEFAULT false,
    PRIMARY KEY ("SalarySchemeID")
);

CREATE TABLE "SalaryStandard" (
    "Audit" text,
    "AuditStatus" boolean DEFAULT false,
    "AuditTime" timestamp,
    "CI01" numeric DEFAULT 0,
    "CI02" numeric DEFAULT 0,
    "CI03" numeric DEFAULT 0,
    "CI04" numeric DEFAULT 0,
    "CI05" numeric DEFAULT 0,
    "CI06" numeric DEFAULT 0,
    "CI07" numeric DEFAULT 0,
    "CI08" numeric DEFAULT 0,
    "CI09" numeric DEFAULT 0,
    "CI10" numeric DEFAULT 0,
    "CI11" numeric DEFAULT 0,
    "CI12" numeric DEFAULT 0,
    "CI13" numeric DEFAULT 0,
    "CI14" numeric DEFAULT 0,
    "CI15" numeric DEFAULT 0,
    "CI16" numeric DEFAULT 0,
    "CI17" numeric DEFAULT 0,
    "CI18" numeric DEFAULT 0,
    "CI19" numeric DEFAULT 0,
    "CI20" numeric DEFAULT 0,
    "CI21" numeric DEFAULT 0,
    "CI22" numeric DEFAULT 0,
    "CI23" numeric DEFAULT 0,
    "CI24" numeric DEFAULT 0,
    "CI25" numeric DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "RealWages" numeric DEFAULT 0,
    "SalaryStandardID" text NOT NULL,
    "SI01" numeric DEFAULT 0,
    "SI02" numeric DEFAULT 0,
    "SI03" numeric DEFAULT 0,
    "SI04" numeric DEFAULT 0,
    "SI05" numeric DEFAULT 0,
    "SI06" numeric DEFAULT 0,
    "SI07" numeric DEFAULT 0,
    "SI08" numeric DEFAULT 0,
    "SI09" numeric DEFAULT 0,
    "SI10" numeric DEFAULT 0,
    "SI11" numeric DEFAULT 0,
    "SI12" numeric DEFAULT 0,
    "SI13" numeric DEFAULT 0,
    "SI14" numeric DEFAULT 0,
    "SI15" numeric DEFAULT 0,
    "SI16" numeric DEFAULT 0,
    "SI17" numeric DEFAULT 0,
    "SI18" numeric DEFAULT 0,
    "SI19" numeric DEFAULT 0,
    "SI20" numeric DEFAULT 0,
    "SI21" numeric DEFAULT 0,
    "SI22" numeric DEFAULT 0,
    "SI23" numeric DEFAULT 0,
    "SI24" numeric DEFAULT 0,
    "SI25" numeric DEFAULT 0,
    "StaffID" text,
    PRIMARY KEY ("SalaryStandardID")
);

CREATE TABLE "SalesDelivery" (
    "Audit" text,
    "AuditTime" timestamp,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "IsAudited" boolean DEFAULT false,
    "Quantity" numeric DEFAULT 0,
    "Remark" text,
    "SalesDeliveryID" text NOT NULL,
    "SalesOrderContentID" text,
    PRIMARY KEY ("SalesDeliveryID")
);

CREATE TABLE "SalesOrder" (
    "Amount" numeric DEFAULT 0,
    "Audit" text,
    "AuditTime" timestamp,
    "ClientCompany" text,
    "CompleteCollection" boolean DEFAULT false,
    "Contact" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Currency" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "DeliveryAddress" text,
    "DeliveryDeadline" timestamp,
    "DeliveryTime" timestamp,
    "InvoiceType" text,
    "OrderStatus" integer DEFAULT 0,
    "PaidAmount" numeric DEFAULT 0,
    "PayerName" text,
    "Quantity" numeric DEFAULT 0,
    "ReceivedAmount" numeric DEFAULT 0,
    "Remark" text,
    "SaleDate" timestamp,
    "SalesCompany" text,
    "Salesman" text,
    "SalesOrderID" text NOT NULL,
    "SalesOrderNo" text,
    "Shipper" text,
    "Tel" text,
    PRIMARY KEY ("SalesOrderID")
);

CREATE TABLE "SalesOrderContent" (
    "Amount" numeric DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    "ProductID" text,
    "Quantity" numeric DEFAULT 0,
    "QuantityDelivered" numeric DEFAULT 0,
    "Remark" text,
    "SalesOrderContentID" text NOT NULL,
    "SalesOrderID" text,
    "SalesPrice" numeric DEFAULT 0,
    "SystemPrice" numeric DEFAULT 0,
    PRIMARY KEY ("SalesOrderContentID")
);

CREATE TABLE "SalesReceipt" (
    "_Abstract" text,
    "Abstract" text,
    "AccountReceivable" text,
    "Amount" numeric DEFAULT 0,
    "Audit" text,
    "AuditTime" timestamp,
    "BankStatementID" text,
    "Cashier" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "IncomeCategory" text,
    "IncomeSubcategory" text,
    "OrderStatus" integer DEFAULT 0,
    "OriginalDocument" text,
    "OtherBankAccount" text,
    "ReceiptDate" timestamp,
    "Remark" text,
    "SalesOrderID" text,
    "SalesReceiptID" text NOT NULL,
    "TransferTime" timestamp,
    PRIMARY KEY ("SalesReceiptID")
);

CREATE TABLE "ScratchPad" (
    "EndUserID" text NOT NULL,
    "Memo" text,
    PRIMARY KEY ("EndUserID")
);

CREATE TABLE "Setting" (
    "EndUserID" text NOT NULL,
    "MailboxCapacity" integer DEFAULT 0,
    "FileCabinetCapacity" integer DEFAULT 0,
    "MailNumberPerPage" integer DEFAULT 0,
    "MaxMailNumberPerPage" integer DEFAULT 0,
    "RecordNumberPerPage" integer DEFAULT 0,
    "MaxRecordNumberPerPage" integer DEFAULT 0,
    "DefaultSearchDateRange" integer DEFAULT 0,
    "EnablePrivateBankAccount" boolean DEFAULT false,
    "NameMode" boolean DEFAULT false,
    "WeatherLink" text,
    "MailAttachmentSizeLimit" integer DEFAULT 0,
    PRIMARY KEY ("EndUserID")
);

CREATE TABLE "Staff" (
    "AccountAddress" text,
    "Birthday" timestamp,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "CustomValue1" text,
    "CustomValue2" text,
    "CustomValue3" text,
    "CustomValue4" text,
    "CustomValue5" text,
    "CustomValue6" text,
    "DepartmentID" text,
    "DepartureDate" timestamp,
    "Education" text,
    "EmployeeName" text,
    "EmployeeStatus" integer DEFAULT 0,
    "EntryDate" timestamp,
    "ForeignName" text,
    "Gender" integer DEFAULT 0,
    "Hometown" text,
    "IDNumber" text,
    "MaritalStatus" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "PoliticalAffiliation" text,
    "Position" text,
    "RegularizedDate" timestamp,
    "Remark" text,
    "ResidentialAddress" text,
    "SalarySchemeID" text,
    "StaffCode" text,
    "StaffID" text NOT NULL,
    "Title" text,
    PRIMARY KEY ("StaffID")
);

CREATE TABLE "SubDictionary" (
    "DataDictionaryID" text,
    "DataValue1" text,
    "DataValue2" text,
    "DataValue3" text,
    "DataValue4" text,
    "DataValue5" text,
    "DefaultValue" boolean DEFAULT false,
    "ID" text NOT NULL,
    "Sequence" integer DEFAULT 0,
    "SystemCode" text,
    "SystemPreset" boolean DEFAULT false,
    PRIMARY KEY ("ID")
);

CREATE TABLE "SystemLog" (
    "ActionMessage" text,
    "ActionType" text,
    "Creator" text,
    "SystemLogID" text NOT NULL DEFAULT gen_random_uuid()::text,
    "CreateTime" timestamp DEFAULT now(),
    PRIMARY KEY ("SystemLogID")
);

CREATE TABLE "TrainingExperience" (
    "AgencyName" text,
    "EndTime" timestamp,
    "ObtainCertificates" text,
    "ProjectName" text,
    "Remark" text,
    "ResumeID" text,
    "StartTime" timestamp,
    "TrainingExperienceID" text NOT NULL,
    PRIMARY KEY ("TrainingExperienceID")
);

CREATE TABLE "UsefulLink" (
    "UsefulLinkID" text NOT NULL,
    "EndUserID" text,
    "LinkNo" integer DEFAULT 0,
    "LinkTitle" text,
    "LinkContent" text,
    PRIMARY KEY ("UsefulLinkID")
);

CREATE TABLE "Vehicle" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EngineDisplacement" text,
    "EngineNo" text,
    "FactoryDate" timestamp,
    "FuelConsumption" text,
    "InitialMileage" text,
    "MaintenanceMileage" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Payload" text,
    "PlateNumber" text,
    "PurchaseDate" timestamp,
    "PurchasePrice" text,
    "Remark" text,
    "ResponsiblePerson" text,
    "ScrappedDate" timestamp,
    "ScrappedStatus" boolean DEFAULT false,
    "SeatingCapacity" text,
    "VehicleChassisNo" text,
    "VehicleCode" text,
    "VehicleColor" text,
    "VehicleID" text NOT NULL,
    "VehicleModel" text,
    "VehicleStatus" integer DEFAULT 0,
    "VehicleType" text,
    PRIMARY KEY ("VehicleID")
);

CREATE TABLE "VehicleMaintenance" (
    "Cost" text,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "EndTime" timestamp,
    "MaintenanceType" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Reason" text,
    "Remark" text,
    "ResponsiblePerson" text,
    "StartTime" timestamp,
    "VehicleID" text,
    "VehicleMaintenanceID" text NOT NULL,
    PRIMARY KEY ("VehicleMaintenanceID")
);

CREATE TABLE "VehicleUsage" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "Destination" text,
    "EndTime" timestamp,
    "Mileage" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "Reason" text,
    "Remark" text,
    "ResponsiblePerson" text,
    "StartTime" timestamp,
    "VehicleID" text,
    "VehicleUsageID" text NOT NULL,
    PRIMARY KEY ("VehicleUsageID")
);

CREATE TABLE "Work" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "FormID" text,
    "FormVersion" integer DEFAULT 0,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "WorkContent" text,
    "WorkFlowContent" text,
    "WorkFlowID" text,
    "WorkFLowType" integer DEFAULT 0,
    "WorkID" text NOT NULL,
    "WorkNo" text,
    "WorkStatus" integer DEFAULT 0,
    "EndTime" timestamp,
    PRIMARY KEY ("WorkID")
);

CREATE TABLE "WorkExperience" (
    "CompanyName" text,
    "EndTime" timestamp,
    "Position" text,
    "Remark" text,
    "ResumeID" text,
    "StartTime" timestamp,
    "WorkExperienceID" text NOT NULL,
    "WorkingConditions" integer DEFAULT 0,
    PRIMARY KEY ("WorkExperienceID")
);

CREATE TABLE "WorkFlow" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "FormID" text,
    "Modifier" text,
    "ModifyTime" timestamp DEFAULT now(),
    "WorkFlowContent" text,
    "WorkFlowGroupID" text,
    "WorkFlowID" text NOT NULL,
    "WorkFlowName" text,
    "WorkFlowStatus" integer DEFAULT 0,
    "WorkFlowType" integer DEFAULT 0,
    PRIMARY KEY ("WorkFlowID")
);

CREATE TABLE "WorkFlowGroup" (
    "SystemPreset" boolean DEFAULT false,
    "WorkFlowGroupID" text NOT NULL,
    "WorkFlowGroupName" text,
    PRIMARY KEY ("WorkFlowGroupID")
);

CREATE TABLE "WorkLog" (
    "CanModify" boolean DEFAULT false,
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "ModifyTime" timestamp DEFAULT now(),
    "WorkLogContent" text,
    "WorkLogDate" timestamp,
    "WorkLogID" text NOT NULL,
    "WorkLogTitle" text,
    PRIMARY KEY ("WorkLogID")
);

CREATE TABLE "WorkLogOpinion" (
    "CreateTime" timestamp DEFAULT now(),
    "Creator" text,
    "ModifyTime" timestamp DEFAULT now(),
    "OpinionContent" text,
    "WorkLogID" text,
    "WorkLogOpinionID" text NOT NULL,
    PRIMARY KEY ("WorkLogOpinionID")
);

CREATE TABLE "WorkStep" (
    "WorkStepID" text NOT NULL,
    "WorkID" text,
    "StepID" text,
    "StepOrder" integer DEFAULT 0,
    "StepName" text,
    "StepStatus" integer DEFAULT 0,
    "Responsible" text,
    "StartTime" timestamp,
    "EndTime" timestamp,
    PRIMARY KEY ("WorkStepID")
);

CREATE TABLE "Workgroup" (
    "OwnerID" text,
    "SystemPreset" boolean DEFAULT false,
    "WorkgroupID" text NOT NULL,
    "WorkgroupMember" text,
    "WorkgroupName" text,
    "WorkgroupType" integer DEFAULT 0,
    PRIMARY KEY ("WorkgroupID")
);

CREATE TABLE "WorkgroupMember" (
    "WorkgroupID" text NOT NULL,
    "EndUserID" text NOT NULL,
    PRIMARY KEY ("WorkgroupID", "EndUserID")
);

-- ---------------------------------------------------------------------------------------------
-- Link and bookkeeping tables that have no entity class of their own
-- ---------------------------------------------------------------------------------------------

-- Which users have read which notice (Notice_Select / Notices_Select2 report IsRead per user).
CREATE TABLE "NoticeReader" (
    "NoticeID" text NOT NULL,
    "EndUserID" text NOT NULL,
    "ReadTime" timestamp DEFAULT now(),
    PRIMARY KEY ("NoticeID", "EndUserID")
);

-- Project members and customers (ProjectEndUser_Update / Project_Update pass comma-separated IDs).
CREATE TABLE "ProjectEndUser" (
    "ProjectID" text NOT NULL,
    "EndUserID" text NOT NULL,
    PRIMARY KEY ("ProjectID", "EndUserID")
);
CREATE TABLE "ProjectCustomer" (
    "ProjectID" text NOT NULL,
    "CustomerID" text NOT NULL,
    PRIMARY KEY ("ProjectID", "CustomerID")
);

-- History of completion-degree changes (Project_Update_Degree / ProjectAdjusts_Select).
CREATE TABLE "ProjectAdjust" (
    "ProjectAdjustID" text NOT NULL DEFAULT gen_random_uuid()::text,
    "ProjectID" text,
    "CompletionDegree" integer DEFAULT 0,
    "Creator" text,
    "CreateTime" timestamp DEFAULT now(),
    PRIMARY KEY ("ProjectAdjustID")
);

-- Error log (SystemErrorLogs_Select / _Count / _Delete).
CREATE TABLE "SystemErrorLog" (
    "SystemErrorLogID" text NOT NULL DEFAULT gen_random_uuid()::text,
    "ErrorType" text,
    "ErrorNumber" integer,
    "ErrorSeverity" integer,
    "ErrorState" integer,
    "ErrorProcedure" text,
    "ErrorLine" integer,
    "ErrorMessage" text,
    "Creator" text,
    "CreateTime" timestamp DEFAULT now(),
    PRIMARY KEY ("SystemErrorLogID")
);

-- Work lists of mail files/records awaiting clean-up (TempFileRec_* / TempMailRec_*).
CREATE TABLE "TempFileRec" (
    "MailID" text NOT NULL,
    "YearMonth" integer DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    PRIMARY KEY ("MailID")
);
CREATE TABLE "TempMailRec" (
    "MailID" text NOT NULL,
    "YearMonth" integer DEFAULT 0,
    "CreateTime" timestamp DEFAULT now(),
    PRIMARY KEY ("MailID")
);

CREATE INDEX "ix_EndUser_Code" ON "EndUser" (lower("EndUserCode"));
CREATE INDEX "ix_Recipient_Object" ON "Recipient" ("ObjectID");
CREATE INDEX "ix_Message_Receiver" ON "Message" ("ReceiverID");
CREATE INDEX "ix_WorkStep_Work" ON "WorkStep" ("WorkID");
CREATE INDEX "ix_RoleMember_EndUser" ON "RoleMember" ("EndUserID");

-- ---------------------------------------------------------------------------------------------
-- Shared views used by several function files (defined here so that any functions/*.sql file
-- may use them whatever the load order)
-- ---------------------------------------------------------------------------------------------

-- A user with the fields of its Address, ContactInformation and Department, as
-- ProcessEndUserLogin / ProcessEndUserFind read them from one row.
CREATE VIEW "EndUserDetail" AS
SELECT e."EndUserID", e."EndUserCode", e."EndUserName", e."ForeignName", e."Gender",
       e."Password", e."EndUserStatus", e."SystemPreset", e."Avatar", e."CreateTime",
       e."DepartmentID", d."DepartmentName",
       e."AddressID", a."AddressLine", a."ForeignAddressLine", a."City", a."State", a."Country", a."PostalCode",
       e."ContactInformationID", c."Phone", c."MobileTelephone", c."Fax", c."Email", c."IM", c."Microblog"
FROM "EndUser" e
LEFT JOIN "Address" a ON a."AddressID" = e."AddressID"
LEFT JOIN "ContactInformation" c ON c."ContactInformationID" = e."ContactInformationID"
LEFT JOIN "Department" d ON d."DepartmentID" = e."DepartmentID";

-- ---------------------------------------------------------------------------------------------
-- sysobjects: the Upgrade page asks "select 1 from sysobjects where name='…'" whether a
-- procedure exists. Functions list with xtype 'P', tables with 'U', views with 'V'.
-- ---------------------------------------------------------------------------------------------
CREATE VIEW sysobjects AS
SELECT p.proname::text AS name, 'P'::text AS xtype
FROM pg_catalog.pg_proc p
JOIN pg_catalog.pg_namespace n ON n.oid = p.pronamespace
WHERE n.nspname = 'public'
UNION ALL
SELECT c.relname::text, CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END
FROM pg_catalog.pg_class c
JOIN pg_catalog.pg_namespace n ON n.oid = c.relnamespace
WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v');

-- ---------------------------------------------------------------------------------------------
-- setting: the Upgrade page resets the weather code with "UPDATE Setting SET WeatherLink = '…'".
-- Unquoted, PostgreSQL reads those names as setting and weatherlink; this view gives the Setting
-- table those names, and as a plain view of one table it is updatable, so that statement changes
-- the Setting rows as written.
-- ---------------------------------------------------------------------------------------------
CREATE VIEW setting AS
SELECT "EndUserID" AS enduserid, "WeatherLink" AS weatherlink FROM "Setting";
