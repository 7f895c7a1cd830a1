namespace FenlaNor.Config
{
    /// <summary>
    /// Types of basic information (data dictionary entries), as used by BasicInfoProcessor.
    /// Each value is the matching Constants.DICT_* code (DataDictionary.DataType).
    /// </summary>
    public enum Basicinfotypelist
    {
        /// <summary>
        /// Administration: UserType (DICT_ENDUSERTYPE)
        /// </summary>
        Administration_UserType = FenlaNor.Common.Constants.DICT_ENDUSERTYPE,

        /// <summary>
        /// CRM: CustomerType (DICT_CUSTOMERTYPE)
        /// </summary>
        CRM_CustomerType = FenlaNor.Common.Constants.DICT_CUSTOMERTYPE,

        /// <summary>
        /// CRM: CustomerRating (DICT_CUSTOMERCLASS)
        /// </summary>
        CRM_CustomerRating = FenlaNor.Common.Constants.DICT_CUSTOMERCLASS,

        /// <summary>
        /// CRM: SupplierType (DICT_SUPPLIERTYPE)
        /// </summary>
        CRM_SupplierType = FenlaNor.Common.Constants.DICT_SUPPLIERTYPE,

        /// <summary>
        /// CRM: Industry (DICT_INDUSTRYCLASS)
        /// </summary>
        CRM_Industry = FenlaNor.Common.Constants.DICT_INDUSTRYCLASS,

        /// <summary>
        /// CRM: Invoice (DICT_INVOICETYPE)
        /// </summary>
        CRM_Invoice = FenlaNor.Common.Constants.DICT_INVOICETYPE,

        /// <summary>
        /// CRM: Company (DICT_COMPANYTYPE)
        /// </summary>
        CRM_Company = FenlaNor.Common.Constants.DICT_COMPANYTYPE,

        /// <summary>
        /// CRM: Activitiesby (DICT_ACTIVITYPATTERN)
        /// </summary>
        CRM_Activitiesby = FenlaNor.Common.Constants.DICT_ACTIVITYPATTERN,

        /// <summary>
        /// CRM: EventTopic (DICT_EVENTTOPIC)
        /// </summary>
        CRM_EventTopic = FenlaNor.Common.Constants.DICT_EVENTTOPIC,

        /// <summary>
        /// CRM: EventLocation (DICT_EVENTLOCATION)
        /// </summary>
        CRM_EventLocation = FenlaNor.Common.Constants.DICT_EVENTLOCATION,

        /// <summary>
        /// CRM: Activitieseffect (DICT_ACTIVITIESEFFECT)
        /// </summary>
        CRM_Activitieseffect = FenlaNor.Common.Constants.DICT_ACTIVITIESEFFECT,

        /// <summary>
        /// CRM: ProductCategory (DICT_PRODUCTCATEGORY)
        /// </summary>
        CRM_ProductCategory = FenlaNor.Common.Constants.DICT_PRODUCTCATEGORY,

        /// <summary>
        /// CRM: Unit (DICT_UNIT)
        /// </summary>
        CRM_Unit = FenlaNor.Common.Constants.DICT_UNIT,

        /// <summary>
        /// CRM: Size (DICT_SIZE)
        /// </summary>
        CRM_Size = FenlaNor.Common.Constants.DICT_SIZE,

        /// <summary>
        /// CRM: Currency (DICT_CURRENCY)
        /// </summary>
        CRM_Currency = FenlaNor.Common.Constants.DICT_CURRENCY,

        /// <summary>
        /// CRM: IncomeCategory (DICT_INCOMECATEGORY)
        /// </summary>
        CRM_IncomeCategory = FenlaNor.Common.Constants.DICT_INCOMECATEGORY,

        /// <summary>
        /// CRM: ExpenditureCategory (DICT_EXPENDITURECATEGORY)
        /// </summary>
        CRM_ExpenditureCategory = FenlaNor.Common.Constants.DICT_EXPENDITURECATEGORY,

        /// <summary>
        /// CRM: IncomeAbstract (DICT_INCOMEABSTRACT)
        /// </summary>
        CRM_IncomeAbstract = FenlaNor.Common.Constants.DICT_INCOMEABSTRACT,

        /// <summary>
        /// CRM: ExpenditureAbstract (DICT_EXPENDITUREABSTRACT)
        /// </summary>
        CRM_ExpenditureAbstract = FenlaNor.Common.Constants.DICT_EXPENDITUREABSTRACT,

        /// <summary>
        /// HR: EducationalBackground (DICT_EDUCATION)
        /// </summary>
        HR_EducationalBackground = FenlaNor.Common.Constants.DICT_EDUCATION,

        /// <summary>
        /// HR: MaritalStatus (DICT_MARITALSTATUS)
        /// </summary>
        HR_MaritalStatus = FenlaNor.Common.Constants.DICT_MARITALSTATUS,

        /// <summary>
        /// HR: Political (DICT_POLITICALAFFILIATION)
        /// </summary>
        HR_Political = FenlaNor.Common.Constants.DICT_POLITICALAFFILIATION,

        /// <summary>
        /// HR: Title (DICT_TITLE)
        /// </summary>
        HR_Title = FenlaNor.Common.Constants.DICT_TITLE,

        /// <summary>
        /// HR: Position (DICT_POSITION)
        /// </summary>
        HR_Position = FenlaNor.Common.Constants.DICT_POSITION,

        /// <summary>
        /// Administration: CarType (DICT_VEHICLETYPE)
        /// </summary>
        Administration_CarType = FenlaNor.Common.Constants.DICT_VEHICLETYPE,

        /// <summary>
        /// Administration: Car (DICT_VEHICLEMODAL)
        /// </summary>
        Administration_Car = FenlaNor.Common.Constants.DICT_VEHICLEMODAL,

        /// <summary>
        /// Administration: CarColor (DICT_VEHICLECOLOR)
        /// </summary>
        Administration_CarColor = FenlaNor.Common.Constants.DICT_VEHICLECOLOR,

        /// <summary>
        /// Administration: MaintenanceType (DICT_MAINTENANCETYPE)
        /// </summary>
        Administration_MaintenanceType = FenlaNor.Common.Constants.DICT_MAINTENANCETYPE,

        /// <summary>
        /// Administration: PropertyClassify (DICT_FIXEDASSETCLASSIFICATION)
        /// </summary>
        Administration_PropertyClassify = FenlaNor.Common.Constants.DICT_FIXEDASSETCLASSIFICATION,

        /// <summary>
        /// Administration: PropertyGainType (DICT_INCREASINGMODE)
        /// </summary>
        Administration_PropertyGainType = FenlaNor.Common.Constants.DICT_INCREASINGMODE,

        /// <summary>
        /// Administration: GoodTypes (DICT_OFFICESUPPLIESCATEGORY)
        /// </summary>
        Administration_GoodTypes = FenlaNor.Common.Constants.DICT_OFFICESUPPLIESCATEGORY,

        /// <summary>
        /// Administration: InformationType (DICT_NOTICETYPE)
        /// </summary>
        Administration_InformationType = FenlaNor.Common.Constants.DICT_NOTICETYPE,

        /// <summary>
        /// Department: IntelligenceType (DICT_RESOURCECATEGORY)
        /// </summary>
        Department_IntelligenceType = FenlaNor.Common.Constants.DICT_RESOURCECATEGORY,

        /// <summary>
        /// HR: StaffStatus (DICT_PERSONNELSTATUS)
        /// </summary>
        HR_StaffStatus = FenlaNor.Common.Constants.DICT_PERSONNELSTATUS,

        /// <summary>
        /// HR: TalentLevel (DICT_PERSONNELLEVEL)
        /// </summary>
        HR_TalentLevel = FenlaNor.Common.Constants.DICT_PERSONNELLEVEL,

        /// <summary>
        /// HR: StaffType (DICT_PERSONNELTYPE)
        /// </summary>
        HR_StaffType = FenlaNor.Common.Constants.DICT_PERSONNELTYPE,

        /// <summary>
        /// HR: ResumeSourceType (DICT_RESUMESOURCE)
        /// </summary>
        HR_ResumeSourceType = FenlaNor.Common.Constants.DICT_RESUMESOURCE,

        /// <summary>
        /// Label: NationType (DICT_ETHNIC)
        /// </summary>
        Label_NationType = FenlaNor.Common.Constants.DICT_ETHNIC,

        /// <summary>
        /// HR: CertificateType (DICT_CREDENTIALTYPE)
        /// </summary>
        HR_CertificateType = FenlaNor.Common.Constants.DICT_CREDENTIALTYPE,

        /// <summary>
        /// HR: TechnicalTitle (DICT_TECHNICALTITLE)
        /// </summary>
        HR_TechnicalTitle = FenlaNor.Common.Constants.DICT_TECHNICALTITLE,

        /// <summary>
        /// HR: LanguageLevel (DICT_PROFICIENTCY)
        /// </summary>
        HR_LanguageLevel = FenlaNor.Common.Constants.DICT_PROFICIENTCY,

        /// <summary>
        /// HR: LanguageType (DICT_MOTHERTONGUE_1)
        /// </summary>
        HR_LanguageType = FenlaNor.Common.Constants.DICT_MOTHERTONGUE_1,

        /// <summary>
        /// HR: Language (DICT_MOTHERTONGUE_2)
        /// </summary>
        HR_Language = FenlaNor.Common.Constants.DICT_MOTHERTONGUE_2,

        /// <summary>
        /// HR: ForeignLanguage (DICT_FOREIGNLANGUAGE)
        /// </summary>
        HR_ForeignLanguage = FenlaNor.Common.Constants.DICT_FOREIGNLANGUAGE,

        /// <summary>
        /// HR: LanguageCertificate (DICT_CERTIFICATE)
        /// </summary>
        HR_LanguageCertificate = FenlaNor.Common.Constants.DICT_CERTIFICATE,

        /// <summary>
        /// HR: EmployType (DICT_DESIREDTYPEEMPLOYMENT)
        /// </summary>
        HR_EmployType = FenlaNor.Common.Constants.DICT_DESIREDTYPEEMPLOYMENT,

        /// <summary>
        /// HR: ExpectMoney (DICT_EXPECTEDSALARY)
        /// </summary>
        HR_ExpectMoney = FenlaNor.Common.Constants.DICT_EXPECTEDSALARY,

        /// <summary>
        /// HR: GradeType (DICT_ASSESSMENTSCORE)
        /// </summary>
        HR_GradeType = FenlaNor.Common.Constants.DICT_ASSESSMENTSCORE,

        /// <summary>
        /// HR: InterviewType (DICT_INTERVIEWWAY)
        /// </summary>
        HR_InterviewType = FenlaNor.Common.Constants.DICT_INTERVIEWWAY,

        /// <summary>
        /// HR: JudgmentCategory (DICT_TRIALDECISION)
        /// </summary>
        HR_JudgmentCategory = FenlaNor.Common.Constants.DICT_TRIALDECISION
    }
}
