namespace FenlaNor.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// 语言字符串长度
        /// </summary>
        public const int LANGUAGE_STRING_LENGTH = 8;

        /// <summary>
        /// 语言：简体中文
        /// </summary>
        public const int LANGUAGE_SIMPLE = 1;

        /// <summary>
        /// 语言：繁体中文
        /// </summary>
        public const int LANGUAGE_TRADITIONAL = 2;

        /// <summary>
        /// 语言：英文
        /// </summary>
        public const int LANGUAGE_ENGLISH = 3;

        /// <summary>
        /// 语言：日文
        /// </summary>
        public const int LANGUAGE_JAPANESE = 4;

        /// <summary>
        /// 语言：韩文
        /// </summary>
        public const int LANGUAGE_KOREAN = 5;

        /// <summary>
        /// 性别：男
        /// </summary>
        public const int GENDER_MALE = 1;

        /// <summary>
        /// 性别：女
        /// </summary>
        public const int GENDER_FEMALE = 0;

        /// <summary>
        /// 性别：未知
        /// </summary>
        public const int GENDER_UNKNOWN = 2;

        /// <summary>
        /// EMPTY GUID
        /// </summary>
        public const string EMPTYGUID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// EMPTY VALUE
        /// </summary>
        public const string EMPTYVALUE = "NULL";

        /// <summary>
        /// NON EMPTY VALUE
        /// </summary>
        public const string NONEMPTYVALUE = "NON-NULL";

        /// <summary>
        /// 状态：正常
        /// </summary>
        public const int STATUS_NORMAL = 1;

        /// <summary>
        /// 状态：离职
        /// </summary>
        public const int STATUS_LEAVE = 2;

        /// <summary>
        /// 状态：禁用
        /// </summary>
        public const int STATUS_FORBID = 3;

        /// <summary>
        /// 数据字典类型：用户类型
        /// </summary>
        public const int DICT_ENDUSERTYPE = 1;

        /// <summary>
        /// 数据字典类型：客户类型
        /// </summary>
        public const int DICT_CUSTOMERTYPE = 2;

        /// <summary>
        /// 数据字典类型：客户等级
        /// </summary>
        public const int DICT_CUSTOMERCLASS = 3;

        /// <summary>
        /// 数据字典类型：供应商类型
        /// </summary>
        public const int DICT_SUPPLIERTYPE = 4;

        /// <summary>
        /// 数据字典类型：行业分类
        /// </summary>
        public const int DICT_INDUSTRYCLASS = 5;

        /// <summary>
        /// 数据字典类型：发票类型
        /// </summary>
        public const int DICT_INVOICETYPE = 6;

        /// <summary>
        /// 数据字典类型：公司类型
        /// </summary>
        public const int DICT_COMPANYTYPE = 7;

        /// <summary>
        /// 数据字典类型：活动模式
        /// </summary>
        public const int DICT_ACTIVITYPATTERN = 8;

        /// <summary>
        /// 数据字典类型：活动主题
        /// </summary>
        public const int DICT_EVENTTOPIC = 9;

        /// <summary>
        /// 数据字典类型：活动地点
        /// </summary>
        public const int DICT_EVENTLOCATION = 10;

        /// <summary>
        /// 数据字典类型：活动效果
        /// </summary>
        public const int DICT_ACTIVITIESEFFECT = 11;

        /// <summary>
        /// 数据字典类型：产品类目
        /// </summary>
        public const int DICT_PRODUCTCATEGORY = 12;

        /// <summary>
        /// 数据字典类型：单位
        /// </summary>
        public const int DICT_UNIT = 13;

        /// <summary>
        /// 数据字典类型：规格
        /// </summary>
        public const int DICT_SIZE = 14;

        /// <summary>
        /// 数据字典类型：货币
        /// </summary>
        public const int DICT_CURRENCY = 15;

        /// <summary>
        /// 数据字典类型：收入类型
        /// </summary>
        public const int DICT_INCOMECATEGORY = 16;

        /// <summary>
        /// 数据字典类型：支出类型
        /// </summary>
        public const int DICT_EXPENDITURECATEGORY = 17;

        /// <summary>
        /// 数据字典类型：收入记项
        /// </summary>
        public const int DICT_INCOMEABSTRACT = 18;

        /// <summary>
        /// 数据字典类型：支出记项
        /// </summary>
        public const int DICT_EXPENDITUREABSTRACT = 19;

        /// <summary>
        /// 数据字典类型：学历
        /// </summary>
        public const int DICT_EDUCATION = 20;

        /// <summary>
        /// 数据字典类型：婚姻状况
        /// </summary>
        public const int DICT_MARITALSTATUS = 21;

        /// <summary>
        /// 数据字典类型：政治面貌
        /// </summary>
        public const int DICT_POLITICALAFFILIATION = 22;

        /// <summary>
        /// 数据字典类型：职称
        /// </summary>
        public const int DICT_TITLE = 23;

        /// <summary>
        /// 数据字典类型：部门职位
        /// </summary>
        public const int DICT_POSITION = 24;

        /// <summary>
        /// 数据字典类型：车辆类型
        /// </summary>
        public const int DICT_VEHICLETYPE = 25;

        /// <summary>
        /// 数据字典类型：车辆型号
        /// </summary>
        public const int DICT_VEHICLEMODAL = 26;

        /// <summary>
        /// 数据字典类型：车辆颜色
        /// </summary>
        public const int DICT_VEHICLECOLOR = 27;

        /// <summary>
        /// 数据字典类型：维修类型
        /// </summary>
        public const int DICT_MAINTENANCETYPE = 28;

        /// <summary>
        /// 数据字典类型：固定资产分类
        /// </summary>
        public const int DICT_FIXEDASSETCLASSIFICATION = 29;

        /// <summary>
        /// 数据字典类型：增加方式
        /// </summary>
        public const int DICT_INCREASINGMODE = 30;

        /// <summary>
        /// 数据字典类型：办公用品分类
        /// </summary>
        public const int DICT_OFFICESUPPLIESCATEGORY = 31;

        /// <summary>
        /// 数据字典类型：通知类型
        /// </summary>
        public const int DICT_NOTICETYPE = 32;

        /// <summary>
        /// 数据字典类型：资源管理类型
        /// </summary>
        public const int DICT_RESOURCECATEGORY = 33;

        /// <summary>
        /// 数据字典类型：员工状态类型
        /// </summary>
        public const int DICT_PERSONNELSTATUS = 34;

        /// <summary>
        /// 数据字典类型：员工绩效类型
        /// </summary>
        public const int DICT_PERSONNELLEVEL = 35;

        /// <summary>
        /// 数据字典类型：员工职务类型
        /// </summary>
        public const int DICT_PERSONNELTYPE = 36;

        /// <summary>
        /// 数据字典类型：简历来源  
        /// </summary>
        public const int DICT_RESUMESOURCE = 37;

        /// <summary>
        /// 数据字典类型：种族类型  
        /// </summary>
        public const int DICT_ETHNIC = 38;

        /// <summary>
        /// 数据字典类型：证件类型  
        /// </summary>
        public const int DICT_CREDENTIALTYPE = 39;

        /// <summary>
        /// 数据字典类型：技术职称
        /// </summary>
        public const int DICT_TECHNICALTITLE = 40;

        /// <summary>
        /// 数据字典类型：熟练程度  
        /// </summary>
        public const int DICT_PROFICIENTCY = 41;

        /// <summary>
        /// 数据字典类型：母语类型1  
        /// </summary>
        public const int DICT_MOTHERTONGUE_1 = 42;

        /// <summary>
        /// 数据字典类型：母语类型2  
        /// </summary>
        public const int DICT_MOTHERTONGUE_2 = 43;

        /// <summary>
        /// 数据字典类型：外国语言  
        /// </summary>
        public const int DICT_FOREIGNLANGUAGE = 44;

        /// <summary>
        /// 数据字典类型：证书名称  
        /// </summary>
        public const int DICT_CERTIFICATE = 45;

        /// <summary>
        /// 数据字典类型：招聘类型    
        /// </summary>
        public const int DICT_DESIREDTYPEEMPLOYMENT = 46;

        /// <summary>
        /// 数据字典类型：期望薪酬    
        /// </summary>
        public const int DICT_EXPECTEDSALARY = 47;

        /// <summary>
        /// 数据字典类型：评估分数    
        /// </summary>
        public const int DICT_ASSESSMENTSCORE = 48;

        /// <summary>
        /// 数据字典类型：网试方式    
        /// </summary>
        public const int DICT_INTERVIEWWAY = 49;

        /// <summary>
        /// 数据字典类型：试用期考核结果    
        /// </summary>
        public const int DICT_TRIALDECISION = 50;

        /// <summary>
        /// 系统管理员用户类型显示
        /// </summary>
        public const string USERTYPE_ADMIN = "System administrator";

        /// <summary>
        /// 普通用户用户类型显示
        /// </summary>
        public const string USERTYPE_REGULAR = "Regular user";

        /// <summary>
        /// 总经理用户类型显示
        /// </summary>
        public const string USERTYPE_GENERAL = "General manager";

        /// <summary>
        /// 系统管理员角色
        /// </summary>
        public const string ROLETYPE_ADMIN = "adm";

        /// <summary>
        /// 普通用户角色
        /// </summary>
        public const string ROLETYPE_GENERAL = "gen";

        /// <summary>
        /// 经理角色
        /// </summary>
        public const string ROLETYPE_GENERALMANAGER = "gma";

        /// <summary>
        /// 部门经理角色
        /// </summary>
        public const string ROLETYPE_DEPARTMENTMANAGER = "dma";

        /// <summary>
        /// 自定义角色
        /// </summary>
        public const string ROLETYPE_CUSTOM = "cus";

        /// <summary>
        /// 销售员角色
        /// </summary>
        public const string ROLETYPE_SALESMAN = "sal";

        /// <summary>
        /// 默认表单版本
        /// </summary>
        public const int DEFAULT_FORM_VERSION = 1;

        /// <summary>
        /// 表单：全部
        /// </summary>
        public const int FORM_ALL = 0;

        /// <summary>
        /// 表单：草稿
        /// </summary>
        public const int FORM_DRAFT = 1;

        /// <summary>
        /// 表单：发布
        /// </summary>
        public const int FORM_FINAL = 2;

        /// <summary>
        /// 流程：全部
        /// </summary>
        public const int WORKFLOW_ALL = 0;

        /// <summary>
        /// 流程：草稿
        /// </summary>
        public const int WORKFLOW_DRAFT = 1;

        /// <summary>
        /// 流程：发布
        /// </summary>
        public const int WORKFLOW_FINAL = 2;

        /// <summary>
        /// 流程步骤排序方式:固定
        /// </summary>
        public const int WORKFLOW_FIXED = 1;

        /// <summary>
        /// 流程步骤排序方式:自由
        /// </summary>
        public const int WORKFLOW_FREE = 2;

        /// <summary>
        /// 流程发起
        /// </summary>
        public const int WORKFLOW_CREATE = 1;

        /// <summary>
        /// 流程编辑
        /// </summary>
        public const int WORKFLOW_EDIT = 2;

        /// <summary>
        /// 截取长度
        /// </summary>
        public const int SUBSTRING_LENGTH = 50;

        /// <summary>
        /// 登录
        /// </summary>
        public const string LOG_LOGIN = "SYS_LOGIN";

        /// <summary>
        /// 退出
        /// </summary>
        public const string LOG_LOGOUT = "SYS_LOGOUT";

        /// <summary>
        /// 修改事务
        /// </summary>
        public const string LOG_AFF_MOD = "AFFAIR_MOD";

        /// <summary>
        /// 新建事务
        /// </summary>
        public const string LOG_AFF_ADD = "AFFAIR_ADD";

        /// <summary>
        /// 删除事务
        /// </summary>
        public const string LOG_AFF_DEL = "AFFAIR_DEL";

        /// <summary>
        /// 文件上传
        /// </summary>
        public const string LOG_FILE_UP = "FILE_UPLOAD";

        /// <summary>
        /// 文件删除
        /// </summary>
        public const string LOG_FILE_DEL = "FILE_DELETE";

        /// <summary>
        /// 日志添加
        /// </summary>
        public const string LOG_LOG_ADD = "LOG_ADD";

        /// <summary>
        /// 日志修改
        /// </summary>
        public const string LOG_LOG_MOD = "LOG_MOD";

        /// <summary>
        /// 日志删除
        /// </summary>
        public const string LOG_LOG_DEL = "LOG_DEL";

        /// <summary>
        /// 添加项目
        /// </summary>
        public const string LOG_PROJECT_ADD = "PROJECT_ADD";

        /// <summary>
        /// 删除项目
        /// </summary>
        public const string LOG_PROJECT_DEL = "PROJECT_DELETE";

        /// <summary>
        ///  操作类别:表单组
        /// </summary>
        public const string LOG_FORMGROUP = "FORMGROUP_ACTION";

        /// <summary>
        /// 操作类别:表单
        /// </summary>
        public const string LOG_FORM = "FROM_ACTION";

        /// <summary>
        /// 操作类别:流程组
        /// </summary>
        public const string LOG_WORKFLOWGROUP = "WORKFLOWGROUP_ACTION";

        /// <summary>
        /// 操作类别:流程
        /// </summary>
        public const string LOG_WORKFLOW = "WORKFLOW_ACTION";

        /// <summary>
        /// 操作类别:用户
        /// </summary>
        public const string LOG_USER = "USER_ACTION";

        /// <summary>
        /// 操作类别:账户
        /// </summary>
        public const string LOG_BANK = "BANKACCOUNT_ACTION";

        /// <summary>
        /// 操作类别:月度核算
        /// </summary>
        public const string LOG_MONTHSETTLE = "MONTHLYSETTLEMENT_ACTION";

        /// <summary>
        /// 范畴：系统
        /// </summary>
        public const int WORKGROUP_SYSTEM = 1;

        /// <summary>
        /// 范畴：用户
        /// </summary>
        public const int WORKGROUP_USER = 2;

        /// <summary>
        /// Mailbox: In
        /// </summary>
        public const int MAILBOX_IN = 1;

        /// <summary>
        /// Mailbox: Out
        /// </summary>
        public const int MAILBOX_OUT = 2;

        /// <summary>
        /// Mailbox: Draft
        /// </summary>
        public const int MAILBOX_DRAFT = 3;

        /// <summary>
        /// Mailbox: Recycle
        /// </summary>
        public const int MAILBOX_RECYCLE = 4;

        /// <summary>
        /// Delete status: Normal
        /// </summary>
        public const int DELSTATUS_NORMAL = 0;

        /// <summary>
        /// Delete status: Recycle
        /// </summary>
        public const int DELSTATUS_RECYCLE = 1;

        /// <summary>
        /// Delete status: Deleted
        /// </summary>
        public const int DELSTATUS_DELETED = 2;

        /// <summary>
        /// 用户目录
        /// </summary>
        public const string USER_PATH = "~/UserData/";

        /// <summary>
        /// 草稿
        /// </summary>
        public const int MAIL_DRAFT = 0;

        /// <summary>
        /// 回复
        /// </summary>
        public const int MAIL_REPLY = 1;

        /// <summary>
        /// 转发
        /// </summary>
        public const int MAIL_FORWARDING = 2;

        /// <summary>
        /// 客户类型：客户
        /// </summary>
        public const int CLIENTTYPE_CUSTOMER = 1;

        /// <summary>
        /// 客户类型：供应商
        /// </summary>
        public const int CLIENTTYPE_SUPPLIER = 2;

        /// <summary>
        /// 自定义属性类型：客户
        /// </summary>
        public const int CUSTOM_ATTR_CUSTOMER = 1;

        /// <summary>
        /// 自定义属性类型：联系人
        /// </summary>
        public const int CUSTOM_ATTR_CONTACT = 2;

        /// <summary>
        /// 自定义属性类型：活动
        /// </summary>
        public const int CUSTOM_ATTR_EVENT = 3;

        /// <summary>
        /// 自定义属性类型：产品
        /// </summary>
        public const int CUSTOM_ATTR_PRODUCT = 4;

        /// <summary>
        /// 自定义属性类型：销售订单
        /// </summary>
        public const int CUSTOM_ATTR_SALESORDER = 5;

        /// <summary>
        /// 自定义属性类型：员工
        /// </summary>
        public const int CUSTOM_ATTR_STAFF = 6;

        /// <summary>
        /// 自定义属性类型：固定资产
        /// </summary>
        public const int CUSTOM_ATTR_FIXEDASSET = 7;

        /// <summary>
        /// 自定义属性类型：评估项目自定义字段
        /// </summary>
        public const int CUSTOM_ATTR_EVALUATIONITEM = 8;
        /// <summary>
        /// Evaluation item custom attribute types continue the CUSTOM_ATTR numbering after
        /// CUSTOM_ATTR_EVALUATIONITEM (8), so this set runs 9 to 11. Every CUSTOM_ATTR value in
        /// this class must stay distinct, because one integer picks the attribute type; reusing a
        /// number would merge two attribute sets.
        /// </summary>
        public const int CUSTOM_ATTR_EVALUATIONITEM1= 9;
        /// <summary>
        /// Second of the numbered evaluation item types, one above CUSTOM_ATTR_EVALUATIONITEM1.
        /// </summary>
        public const int CUSTOM_ATTR_EVALUATIONITEM2 = 10;
        /// <summary>
        /// Third of the numbered evaluation item types; the next free number after it is taken by
        /// CUSTOM_ATTR_WEIGHTS.
        /// </summary>
        public const int CUSTOM_ATTR_EVALUATIONITEM3 = 11;
        /// <summary>
        /// Weights type ends the CUSTOM_ATTR range at 12, so a new custom attribute type should
        /// start at 13 to avoid clashing with an existing one.
        /// </summary>
        public const int CUSTOM_ATTR_WEIGHTS = 12;

        /// <summary>
        /// 日期格式：yyyy/MM/dd
        /// </summary>
        public const string DATE_FORMAT_ONE = "yyyy/MM/dd";

        /// <summary>
        /// 客户属性:企业
        /// </summary>
        public const int CUSTOMER_NATURE_ENTERPRISE = 1;

        /// <summary>
        /// 客户属性:个人
        /// </summary>
        public const int CUSTOMER_NATURE_PERSONAL = 0;


        /// <summary>
        /// 发起人类型:我
        /// </summary>
        public const int CONTACTPROMOTER_OUR = 1;

        /// <summary>
        /// 发起人类型:他人
        /// </summary>
        public const int CONTACTPROMOTER_OTHER = 2;

        /// <summary>
        /// 发起人类型:无
        /// </summary>
        public const int CONTACTPROMOTER_NONE = 3;

        /// <summary>
        /// 销售进度状态：暂停
        /// </summary>
        public const int SALESSTATUS_STOP = 0;

        /// <summary>
        /// 销售进度状态：进行中
        /// </summary>
        public const int SALESSTATUS_INPROGRESS = 1;

        /// <summary>
        /// 销售订单状态：草稿
        /// </summary>
        public const int ORDERSTATUS_DRAFT = 1;

        /// <summary>
        /// 销售订单状态：生效
        /// </summary>
        public const int ORDERSTATUS_FINAL = 2;

        /// <summary>
        /// 销售订单状态：审核
        /// </summary>
        public const int ORDERSTATUS_AUDITED = 3;

        /// <summary>
        /// 销售订单状态：发货
        /// </summary>
        public const int ORDERSTATUS_SHIPPED = 4;

        /// <summary>
        /// 销售订单状态：收款
        /// </summary>
        public const int ORDERSTATUS_GETRECEIVABLES = 5;

        /// <summary>
        /// 销售订单状态：付清
        /// </summary>
        public const int ORDERSTATUS_PAID = 6;

        /// <summary>
        /// 车辆状态：正常
        /// </summary>
        public const int VEHICLESTATUS_NORMAL = 1;

        /// <summary>
        /// 车辆状态：出车
        /// </summary>
        public const int VEHICLESTATUS_OUT = 2;

        /// <summary>
        /// 车辆状态：保养维修中
        /// </summary>
        public const int VEHICLESTATUS_MAINTAIN = 3;

        /// <summary>
        /// 时间戳起止情况：只有开始时间戳
        /// </summary>
        public const int TIMESTAMP_NOSTART = 1;

        /// <summary>
        /// 时间戳起止情况：只有结束时间戳
        /// </summary>
        public const int TIMESTAMP_NOEND = 2;

        /// <summary>
        /// 时间戳起止情况：没有时间戳
        /// </summary>
        public const int TIMESTAMP_NOBOTH = 3;

        /// <summary>
        /// 时间戳起止情况：有完整的时间戳
        /// </summary>
        public const int TIMESTAMP_BOTH = 4;

        /// <summary>
        /// 申请记录状态:全部
        /// </summary>
        public const int APPLICATIONSTATUS_ALL = 0;

        /// <summary>
        /// 申请记录状态：审批中
        /// </summary>
        public const int APPLICATIONSTATUS_PENDING = 1;

        /// <summary>
        /// 申请记录状态：同意
        /// </summary>
        public const int APPLICATIONSTATUS_APPROVE = 2;

        /// <summary>
        /// 申请记录状态：驳回
        /// </summary>
        public const int APPLICATIONSTATUS_REJECT = 3;

        /// <summary>
        /// 申请记录状态：流程状态
        /// </summary>
        public const int APPLICATIONSTATUS_NORMAL = 4;

        /// <summary>
        /// 使用情况：使用中
        /// </summary>
        public const int USESITUATION_INUSE = 1;

        /// <summary>
        /// 使用情况:未使用
        /// </summary>
        public const int USESITUATION_UNUSED = 2;

        /// <summary>
        /// 使用情况:无需使用
        /// </summary>
        public const int USESITUATION_NONEEDTOUSE = 3;

        /// <summary>
        /// 合同登记类型：领用
        /// </summary>
        public const int REGISTRATIONTYPE_RECEIVE = 1;

        /// <summary>
        /// 合同登记类型：借用
        /// </summary>
        public const int REGISTRATIONTYPE_BORROW = 2;

        /// <summary>
        /// 合同登记类型：归还
        /// </summary>
        public const int REGISTRATIONTYPE_RETURN = 3;

        /// <summary>
        /// 控制类型：下拉菜单
        /// </summary>
        public const int CONTROL_COMBO = 1;

        /// <summary>
        /// 控制类型：文本录入
        /// </summary>
        public const int CONTROL_TEXT = 2;

        /// <summary>
        /// 控制类型：超链接
        /// </summary>
        public const int CONTROL_HYPERLINK = 3;

        /// <summary>
        /// 控制类型：日期选择
        /// </summary>
        public const int CONTROL_DATEPICKER = 4;

        /// <summary>
        /// 控制类型：复选框
        /// </summary>
        public const int CONTROL_CHECK = 5;

        /// <summary>
        /// 控制类型：单选框
        /// </summary>
        public const int CONTROL_RADIO = 6;

        /// <summary>
        /// 工作开始
        /// </summary>
        public const int WORKSTATUS_START = 1;

        /// <summary>
        /// 工作结束
        /// </summary>
        public const int WORKSTATUS_END = 0;

        /// <summary>
        /// 工作运行中
        /// </summary>
        public const int WORKSTATUS_INPROGRESS = 2;

        /// <summary>
        /// 工作类型：我发起的。
        /// </summary>
        public const int WORKTYPE_FROMME = 1;

        /// <summary>
        /// 工作类型：发给我的。
        /// </summary>
        public const int WORKTYPE_FORME = 2;

        /// <summary>
        /// 工作类型：我审批的。
        /// </summary>
        public const int WORKTYPE_APPROVED = 3;

        /// <summary>
        /// 工作步骤状态：进行中
        /// </summary>
        public const int WORKSTEPSTATUS_INPROGRESS = 1;

        /// <summary>
        /// 工作步骤状态：已完成
        /// </summary>
        public const int WORKSTEPSTATUS_COMPLETED = 2;

        /// <summary>
        /// 工作步骤状态：已挂起
        /// </summary>
        public const int WORKSTEPSTATUS_PENDING = 3;

        /// <summary>
        /// 工作步骤状态：被驳回
        /// </summary>
        public const int WORKSTEPSTATUS_RETURN = 4;

        /// <summary>
        /// 消息类型:信息交流
        /// </summary>
        public const int MESSAGETYPE_INFORMATIONEXCHANGE = 1;

        /// <summary>
        /// 消息类型:邮箱消息
        /// </summary>
        public const int MESSAGETYPE_EMAILALERT = 2;

        /// <summary>
        /// 消息类型:事务消息
        /// </summary>
        public const int MESSAGETYPE_AFFAIRALERT = 3;

        /// <summary>
        /// 消息类型:日志
        /// </summary>
        public const int MESSAGETYPE_LOGALERT = 4;

        /// <summary>
        /// 消息类型:项目1
        /// </summary>
        public const int MESSAGETYPE_PROJECTALERT1 = 5;

        /// <summary>
        /// 消息类型:项目2
        /// </summary>
        public const int MESSAGETYPE_PROJECTALERT2 = 6;

        /// <summary>
        /// 消息类型:工作1
        /// </summary>
        public const int MESSAGETYPE_WORK1 = 7;

        /// <summary>
        /// 消息类型:工作2
        /// </summary>
        public const int MESSAGETYPE_WORK2 = 8;

        /// <summary>
        /// 消息类型:工作3
        /// </summary>
        public const int MESSAGETYPE_WORK3 = 9;


        /// <summary>
        /// 消息删除方式：发送者删除
        /// </summary>
        public const int MESSAGEDELETE_SENDER = 1;

        /// <summary>
        /// 消息删除方式：接收者删除
        /// </summary>
        public const int MESSAGEDELETE_RECEIVER = 2;

        /// <summary>
        /// 借用类型:申请借用
        /// </summary>
        public const int BORROWTYPE_LEND = 1;

        /// <summary>
        /// 借用类型:申请归还
        /// </summary>
        public const int BORROWTYPE_RETURN = 2;

        /// <summary>
        /// 权限项:用户
        /// </summary>
        public const int RIGHT_ENDUSER = 1;

        /// <summary>
        /// 权限项:角色
        /// </summary>
        public const int RIGHT_ROLE = 2;

        /// <summary>
        /// 权限项:工作组
        /// </summary>
        public const int RIGHT_WORKGROUP = 3;

        /// <summary>
        /// 账户状态：全部
        /// </summary>
        public const int ACCOUNTSTATUS_ALL = 0;

        /// <summary>
        /// 账户状态：正常
        /// </summary>
        public const int ACCOUNTSTATUS_NORMAL = 1;

        /// <summary>
        /// 账户状态：睡眠户
        /// </summary>
        public const int ACCOUNTSTATUS_SLEEP = 2;

        /// <summary>
        /// 账户状态：冻结户
        /// </summary>
        public const int ACCOUNTSTATUS_FREEZE = 3;

        /// <summary>
        /// 账户状态：挂失户
        /// </summary>
        public const int ACCOUNTSTATUS_LOSSREPORT = 4;

        /// <summary>
        /// 账户状态：锁定户
        /// </summary>
        public const int ACCOUNTSTATUS_LOCK = 5;

        /// <summary>
        /// 账户状态：账户注销
        /// </summary>
        public const int ACCOUNTSTATUS_CANCELACCOUNT = 6;

        /// <summary>
        /// 账户状态：誉贡户
        /// </summary>
        public const int ACCOUNTSTATUS_FALSECANCELACCOUNT = 7;

        /// <summary>
        /// 账户状态：质押户
        /// </summary>
        public const int ACCOUNTSTATUS_PLEDGED = 8;

        /// <summary>
        /// 账户状态：查封户
        /// </summary>
        public const int ACCOUNTSTATUS_SEQUESTRATION = 9;

        /// <summary>
        /// 账户状态：长期暂停非银联存款账户
        /// </summary>
        public const int ACCOUNTSTATUS_LONGSUSPENSION = 10;

        /// <summary>
        /// 业务类型：SAL
        /// </summary>
        public const string BUSINESSTYPE_SALARY = "SAL";

        /// <summary>
        /// 业务类型：PAY
        /// </summary>
        public const string BUSINESSTYPE_PAYMENT = "PAY";

        /// <summary>
        /// 业务类型：REC
        /// </summary>
        public const string BUSINESSTYPE_RECEIPT = "REC";

        /// <summary>
        /// 业务类型：SREC
        /// </summary>
        public const string BUSINESSTYPE_SALESRECEIPT = "SREC";

        /// <summary>
        /// 客户等级（基础信息）：供应商
        /// </summary>
        public const int CUSTOMERCLASS_SUPPLIER = 1;

        /// <summary>
        /// 客户等级（基础信息）：同事
        /// </summary>
        public const int CUSTOMERCLASS_STAFF = 2;

        /// <summary>
        /// 客户等级（基础信息）：客户
        /// </summary>
        public const int CUSTOMERCLASS_CUSTOMER = 3;

        /// <summary>
        /// 原始单据类型：发票
        /// </summary>
        public const char ORIGINALDOCUMENT_INVOICE = 'I';

        /// <summary>
        /// 原始单据类型：收据
        /// </summary>
        public const char ORIGINALDOCUMENT_RECEIPT = 'R';

        /// <summary>
        /// 原始单据类型：政府收据
        /// </summary>
        public const char ORIGINALDOCUMENT_GOVERNMENTRECEIPT = 'C';

        /// <summary>
        /// 原始单据类型：无
        /// </summary>
        public const char ORIGINALDOCUMENT_NULL = 'N';

        /// <summary>
        /// 错误代码CRM:当前状态不允许更改
        /// </summary>
        public const int ERROR_CRM_1 = 1;

        /// <summary>
        /// 错误代码CRM:当前用户无访问权限
        /// </summary>
        public const int ERROR_CRM_2 = 2;

        /// <summary>
        /// 错误代码CRM:外键数据不存在
        /// </summary>
        public const int ERROR_CRM_3 = 3;

        /// <summary>
        /// 错误代码WorkFlow:流程步骤为空
        /// </summary>
        public const int ERROR_WF_1 = 21;

        /// <summary>
        /// 错误代码WorkFlow:流程步骤数量不足
        /// </summary>
        public const int ERROR_WF_2 = 22;

        /// <summary>
        /// 错误代码WorkFlow:当前流程步骤已完成
        /// </summary>
        public const int ERROR_WF_3 = 23;

        /// <summary>
        /// 错误代码WorkFlow:当前流程步骤下一步(有效)责任人为空
        /// </summary>
        public const int ERROR_WF_4 = 24;

        /// <summary>
        /// 错误代码WorkFlow:流程发起人无效
        /// </summary>
        public const int ERROR_WF_5 = 25;

        /// <summary>
        /// 错误代码WorkFlow:流程参数无效
        /// </summary>
        public const int ERROR_WF_6 = 26;

        /// <summary>
        /// 错误代码WorkFlow:预算为零或负数，不予通过
        /// </summary>
        public const int ERROR_WF_7 = 27;

        /// <summary>
        /// 错误代码WorkFlow:流程无法抉择，不予通过
        /// </summary>
        public const int ERROR_WF_8 = 28;

        /// <summary>
        /// 错误代码System:用户名为空
        /// </summary>
        public const int ERROR_SYS_1 = 31;

        /// <summary>
        /// 错误代码System:用户名格式错误
        /// </summary>
        public const int ERROR_SYS_2 = 32;

        /// <summary>
        /// 错误代码System:密码为空
        /// </summary>
        public const int ERROR_SYS_3 = 33;

        /// <summary>
        /// 错误代码System:密码格式错误
        /// </summary>
        public const int ERROR_SYS_4 = 34;

        /// <summary>
        /// 错误代码System:社会保障号为空
        /// </summary>
        public const int ERROR_SYS_5 = 35;

        /// <summary>
        /// 错误代码System:社会保障号格式错误
        /// </summary>
        public const int ERROR_SYS_6 = 36;

        /// <summary>
        /// 报表周期：月
        /// </summary>
        public const string REPORTPERIOD_MONTH = "1";

        /// <summary>
        /// 报表周期：季度
        /// </summary>
        public const string REPORTPERIOD_QUARTERLY = "2";

        /// <summary>
        /// 报表周期：年度
        /// </summary>
        public const string REPORTPERIOD_ANNUAL = "3";

        /// <summary>
        /// 系统编码：工资
        /// </summary>
        public const string SYSTEMCODE_SALARY = "SAL";

        /// <summary>
        /// 系统编码：财务
        /// </summary>
        public const string SYSTEMCODE_REVENUEEXPENDITURE = "REV";

        /// <summary>
        /// Binary string, for sorting
        /// </summary>
        public const string P00 = "100000000000000000000000000000";
        /// <summary>
        /// Every Pnn string is exactly 30 characters of '0' and '1', and P00 to P29 each hold a
        /// single '1' at index nn (0-based). Because the lengths are equal, an ordinal string
        /// comparison orders them by where the '1' sits, so P00 &gt; P01 &gt; ... &gt; P29 &gt;
        /// P30. Sorting these strings in descending order gives P00 first, and ascending order puts
        /// P30 first. Keep the length at 30 for any new or edited value; a shorter or longer string
        /// would no longer compare by position alone.
        /// </summary>
        public const string P01 = "010000000000000000000000000000";
        public const string P02 = "001000000000000000000000000000";
        public const string P03 = "000100000000000000000000000000";
        public const string P04 = "000010000000000000000000000000";
        public const string P05 = "000001000000000000000000000000";
        public const string P06 = "000000100000000000000000000000";
        public const string P07 = "000000010000000000000000000000";
        public const string P08 = "000000001000000000000000000000";
        public const string P09 = "000000000100000000000000000000";
        /// <summary>
        /// Position 10 from the left; the ten characters before it are all '0'.
        /// </summary>
        public const string P10 = "000000000010000000000000000000";
        public const string P11 = "000000000001000000000000000000";
        public const string P12 = "000000000000100000000000000000";
        public const string P13 = "000000000000010000000000000000";
        public const string P14 = "000000000000001000000000000000";
        public const string P15 = "000000000000000100000000000000";
        public const string P16 = "000000000000000010000000000000";
        public const string P17 = "000000000000000001000000000000";
        public const string P18 = "000000000000000000100000000000";
        public const string P19 = "000000000000000000010000000000";
        /// <summary>
        /// Position 20 from the left; the twenty characters before it are all '0'.
        /// </summary>
        public const string P20 = "000000000000000000001000000000";
        public const string P21 = "000000000000000000000100000000";
        public const string P22 = "000000000000000000000010000000";
        public const string P23 = "000000000000000000000001000000";
        public const string P24 = "000000000000000000000000100000";
        public const string P25 = "000000000000000000000000010000";
        public const string P26 = "000000000000000000000000001000";
        public const string P27 = "000000000000000000000000000100";
        public const string P28 = "000000000000000000000000000010";
        /// <summary>
        /// Last position that can hold a '1'. With 30 characters, P29 is the lowest value in the
        /// set that is not all zeros.
        /// </summary>
        public const string P29 = "000000000000000000000000000001";
        /// <summary>
        /// All zeros, so under ordinal comparison it sorts after every other Pnn value; it is the
        /// only one of these strings with no '1'.
        /// </summary>
        public const string P30 = "000000000000000000000000000000";

        /// <summary>
        /// 单据类型 - 开始
        /// </summary>
        public const string STEPTYPE_START = "StartStep";

        /// <summary>
        /// 单据类型 - 中间
        /// </summary>
        public const string STEPTYPE_INTERMEDIATE = "IntermediateStep";

       
        /// <summary>
        /// 单据类型 - 结束
        /// </summary>
        public const string STEPTYPE_END = "EndStep";

        /// <summary>
        /// 会签类型 - 开始
        /// </summary>
        public const string COUNTERSIGN_START = "StartStep";

        /// <summary>
        /// 会签类型 - 中间
        /// </summary>
        public const string COUNTERSIGN_NORMAL = "NormalStep";

        /// <summary>
        /// 会签类型 - 结束
        /// </summary>
        public const string COUNTERSIGN_END = "EndStep";

        /// <summary>
        /// FlowIssue没有开始步骤
        /// </summary>
        public const int FLOWISSUE_NOSTART = -1;

        /// <summary>
        /// FlowIssue没有结束步骤
        /// </summary>
        public const int FLOWISSUE_NOEND = -2;

        /// <summary>
        /// FlowIssue无效url
        /// </summary>
        public const int FLOWISSUE_INVALID1 = -3;

        /// <summary>
        /// FlowIssue无效责任类型
        /// </summary>
        public const int FLOWISSUE_INVALID2 = -4;

        /// <summary>
        /// FlowIssue无效责任人
        /// </summary>
        public const int FLOWISSUE_INVALID3 = -5;

        /// <summary>
        /// FlowIssue无效关联步骤
        /// </summary>
        public const int FLOWISSUE_INVALID4 = -6;

        /// <summary>
        /// FlowIssue无效流程步骤
        /// </summary>
        public const int FLOWISSUE_INVALID5 = -7;

        /// <summary>
        /// FlowIssue无效流程
        /// </summary>
        public const int FLOWISSUE_INVALID6 = -8;

        #region 与原有代码兼容的常量

        /// <summary>
        /// 结果集的名称
        /// </summary>
        public const string RESULT_SETTING = "Setting";

        #endregion
    }
}
