/*
 * Turns an integer code into a fixed dotted key string that begins with "common.". One method
 * handles a Basicinfotypelist category and the other handles the ModuleType whose custom fields
 * are shown. Both are stateless lookups: a switch over enum members cast to int, with no default
 * branch. Any code that matches no case falls through and comes back as the empty string. Callers
 * pass the raw int, so an unknown or out-of-range value is never rejected with an exception; it
 * only yields "".
 */
namespace FenlaNor.Operational
{
    public static class BasicInfoProcessor
    {
        /// <summary>
        /// Takes the numeric value of a Basicinfotypelist member and returns its key. C# rejects
        /// duplicate constant case labels, so this switch compiles only while every enum member
        /// listed below has a distinct underlying value. Adding a member that shares a value with
        /// an existing one would break the build, not the lookup.
        /// </summary>
        public static string getBasicInfoTitle(int datatype)
        {
            // Starts empty because the switch has no default. An unlisted code leaves this value
            // untouched and it is returned as "".
            string basicinfotitle = "";
            switch (datatype)
            {
                // Only this case uses the common.administration prefix. The vehicle, fixed-asset,
                // office-supplies and notice cases further down use common.administrative. These
                // are two different keys, so each string must be kept exactly as written and not
                // normalised to one prefix.
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_UserType:
                    basicinfotitle = "common.administration.EndUserTypes";//的用户类型
                    break;
                // The CRM group runs from here to the expenditure-abstract case. Some keys are
                // plural (CustomerTypes, EventLocations) and some singular (Unit, Size, Currency,
                // EventTopic). A key therefore cannot be derived mechanically from the enum member
                // name and is spelled out per case.
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_CustomerType:
                    basicinfotitle = "common.CRM.CustomerTypes";//的客户类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_CustomerRating:
                    basicinfotitle = "common.CRM.CustomerRatings";//的客户等级
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_SupplierType:
                    basicinfotitle = "common.CRM.SupplierTypes";//的供应商类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Industry:
                    basicinfotitle = "common.CRM.IndustryClassification";//的行业分类
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Invoice:
                    basicinfotitle = "common.CRM.InvoiceType";//的发票类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Company:
                    basicinfotitle = "common.CRM.CompanyTypes";//的公司类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Activitiesby:
                    basicinfotitle = "common.CRM.ActivitiesBys";//的活动组成
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_EventTopic:
                    basicinfotitle = "common.CRM.EventTopic";//的活动主题
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_EventLocation:
                    basicinfotitle = "common.CRM.EventLocations";//的活动地点
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Activitieseffect:
                    basicinfotitle = "common.CRM.ActivitiesEffects";//的现场效果
                    break;
                // Several keys keep the spelling "Categorys" (ProductCategorys, IncomeCategorys,
                // ExpenditureCategorys); the returned text is matched character for character, so
                // that spelling is part of the key.
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_ProductCategory:
                    basicinfotitle = "common.CRM.ProductCategorys";//的产品类别
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Unit:
                    basicinfotitle = "common.CRM.Unit";//的单位
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Size:
                    basicinfotitle = "common.CRM.Size";//的型号
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_Currency:
                    basicinfotitle = "common.CRM.Currency";//的币种
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_IncomeCategory:
                    basicinfotitle = "common.CRM.IncomeCategorys";//的收入类别
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_ExpenditureCategory:
                    basicinfotitle = "common.CRM.ExpenditureCategorys";//的支出类别
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_IncomeAbstract:
                    basicinfotitle = "common.CRM.IncomeAbstract";//的收入摘要
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.CRM_ExpenditureAbstract:
                    basicinfotitle = "common.CRM.ExpenditureAbstract";//的支出摘要
                    break;
                // HR cases are not contiguous. They stop before the administration and department
                // cases, then resume further down interleaved with Label_NationType, so a new HR
                // member may belong anywhere in the list.
                case (int)FenlaNor.Config.Basicinfotypelist.HR_EducationalBackground:
                    basicinfotitle = "common.HR.Education";//的学历
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_MaritalStatus:
                    basicinfotitle = "common.HR.MaritalStatus";//的婚姻状况
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_Political:
                    basicinfotitle = "common.HR.PoliticalAffiliations";//的政治面貌
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_Title:
                    basicinfotitle = "common.HR.Title";//的职称
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_Position:
                    basicinfotitle = "common.HR.Position";//的职务
                    break;
                // These administration cases map CarType, Car and CarColor to VehicleType,
                // VehicleModel and VehicleColor. The key wording differs from the enum wording, so
                // searching by one does not find the other.
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_CarType:
                    basicinfotitle = "common.administrative.VehicleType";//的车辆类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_Car:
                    basicinfotitle = "common.administrative.VehicleModel";//的车辆型号
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_CarColor:
                    basicinfotitle = "common.administrative.VehicleColor";//的车辆颜色
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_MaintenanceType:
                    basicinfotitle = "common.administrative.MaintenanceType";//的维护类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_PropertyClassify:
                    basicinfotitle = "common.administrative.FixedAssetClassification";//的固定资产分类
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_PropertyGainType:
                    basicinfotitle = "common.administrative.IncreasingMode";//的增加方式
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_GoodTypes:
                    basicinfotitle = "common.administrative.OfficeSuppliesCategory";//的办公用品类别
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.Administration_InformationType:
                    basicinfotitle = "common.administrative.NoticeType";//的公告类型
                    break;
                // The only case keyed under common.department.
                case (int)FenlaNor.Config.Basicinfotypelist.Department_IntelligenceType:
                    basicinfotitle = "common.department.ResourceCategory";//部门的资料类别
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_StaffStatus:
                    basicinfotitle = "common.HR.PersonnelStatus";//的人员状态
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_TalentLevel:
                    basicinfotitle = "common.HR.TalentLevel";//的人才等级
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_StaffType:
                    basicinfotitle = "common.HR.PersonnelType";//的人员类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_ResumeSourceType:
                    basicinfotitle = "common.HR.ResumeSource";//的简历来源
                    break;
                // Label_NationType sits among HR cases but gets its own common.label prefix, not
                // common.HR.
                case (int)FenlaNor.Config.Basicinfotypelist.Label_NationType:
                    basicinfotitle = "common.label.Ethnic";//的民族
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_CertificateType:
                    basicinfotitle = "common.HR.CertificateType";//的证件类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_TechnicalTitle:
                    basicinfotitle = "common.HR.TechnicalTitle";//的技术职称
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_LanguageLevel:
                    basicinfotitle = "common.HR.Proficiency";//的熟练度
                    break;
                // HR_LanguageType and HR_Language both return common.HR.Language. From the
                // returned key alone the two categories cannot be told apart, and changing one
                // string does not change the other.
                case (int)FenlaNor.Config.Basicinfotypelist.HR_LanguageType:
                    basicinfotitle = "common.HR.Language";//的语言
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_Language:
                    basicinfotitle = "common.HR.Language";//的外国语言
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_ForeignLanguage:
                    basicinfotitle = "common.HR.ForeignLanguage";//的外语语种
                    break;
                // The language certificate category returns the general key common.HR.Certificate,
                // not a language-specific one.
                case (int)FenlaNor.Config.Basicinfotypelist.HR_LanguageCertificate:
                    basicinfotitle = "common.HR.Certificate";//的证书
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_EmployType:
                    basicinfotitle = "common.HR.DesiredTypeEmployment";//的期望受雇类型
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_ExpectMoney:
                    basicinfotitle = "common.HR.ExpectedSalary";//的期望薪金
                    break;
                // From here the keys diverge from the enum names: GradeType gives AssessmentScore,
                // InterviewType gives InterviewWay, and JudgmentCategory gives TrialDecision.
                // Renaming either side does not rename the other.
                case (int)FenlaNor.Config.Basicinfotypelist.HR_GradeType:
                    basicinfotitle = "common.HR.AssessmentScore";//的考评分数
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_InterviewType:
                    basicinfotitle = "common.HR.InterviewWay";//的面试方式
                    break;
                case (int)FenlaNor.Config.Basicinfotypelist.HR_JudgmentCategory:
                    basicinfotitle = "common.HR.TrialDecision";//的试用判定
                    break;
            }

            // Returns "" for any code not handled above. The caller gets no error, so an empty
            // result is the only sign that the type was not recognised.
            return basicinfotitle;
        }

        /// <summary>
        /// 根据模块编号获取自定义字段名称
        /// </summary>
        /// <param name="moduleid"></param>
        /// <returns></returns>
        public static string getCustomAttrTitle(int moduleid)
        {
            // Same empty-string fallback as the basic-info lookup: a ModuleType value with no case
            // here returns "".
            string customattrtitle = "";
            switch (moduleid)
            {
                case (int)FenlaNor.Config.ModuleType.Customer:
                   // Customer, Contact, BusinessEvent, Product and SalesOrder all map into
                   // common.CRM. BusinessEvent's key is plural (BusinessEvents) while the others
                   // are singular.
                   customattrtitle = "common.CRM.Customer"; //客户
                    break;
                case (int)FenlaNor.Config.ModuleType.Contact:
                    customattrtitle = "common.CRM.Contact";//联系人
                    break;
                case (int)FenlaNor.Config.ModuleType.BusinessEvent:
                    customattrtitle = "common.CRM.BusinessEvents";//商务事项
                    break;
                case (int)FenlaNor.Config.ModuleType.Product:
                    customattrtitle = "common.CRM.Product";//商品
                    break;
                case (int)FenlaNor.Config.ModuleType.SalesOrder:
                    customattrtitle = "common.CRM.SalesOrder";//销售单
                    break;
                case (int)FenlaNor.Config.ModuleType.Staff:
                    customattrtitle = "common.HR.Staff";//员工信息
                    break;
                // FixedAssets is the only module mapped into common.menu rather than into a CRM or
                // HR group.
                case (int)FenlaNor.Config.ModuleType.FixedAssets:
                    customattrtitle = "common.menu.FixedAssets";//固定资产
                    break;
                // The four evaluation module types fall through to one assignment and share a
                // single key. A caller that receives common.HR.EvaluationItem cannot recover which
                // of the four was passed.
                case (int)FenlaNor.Config.ModuleType.EvaluationSource:
                case (int)FenlaNor.Config.ModuleType.EvaluationSubmodel:
                case (int)FenlaNor.Config.ModuleType.EvaluationItems:
                case (int)FenlaNor.Config.ModuleType.EvaluationDescription:
                    customattrtitle = "common.HR.EvaluationItem";//考评项目
                    break;
                // Weights gets its own key, even though it sits beside the evaluation modules that
                // share one.
                case (int)FenlaNor.Config.ModuleType.Weights:
                    customattrtitle = "common.HR.Weights";//权重
                    break;
            }
            // A module with no case, for example any ModuleType not listed above, yields "".
            return customattrtitle;
        }
    }
}
