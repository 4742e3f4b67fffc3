/*
 * Shared constants for flag keys, pick-list codes and texts, menu and command names, operation-log
 * and sync settings, service-ticket codes, POP3 commands and replies, mail content types and tags,
 * and role and permission names. Being const, their values are compiled into every assembly that
 * uses them, so changing one requires those assemblies to be rebuilt. Some groups share a value:
 * OPERATE_UNKNOWN, ONLINE_STATUS_UNKNOWN and SYNC_STRATEGY_UNKNOWN are all "UnKnown", so the value
 * alone does not show which group it came from.
 */
namespace Peltelor.Common.Services
{
	/// <summary>
	/// Sealed and holding only constants, which are reached through the type name, so no instance
	/// is needed.
	/// </summary>
	public sealed class Constant
	{
		/// <summary>
		/// Flag keys are plain strings matched by exact text, so a different spelling or casing is
		/// a different key.
		/// </summary>
		public const string Skip_Verify_Flag = "SkipBusinessVerifyFlag";
		public const string SKIP_CHECK_CHILD_NODE = "SkipCheckChildNode";

		public const string SKIP_UNIQUE_FLAG = "SkipUniqueVerifyFlag";

		#region 工作项,PickListItem
		//******************工作任务类型*********************************************

		//待办事宜
		public const string TASKTYPE_TODO = "TODO";

		//预约
		public const string TASKTYPE_APPOINTMENT = "Appointment";

		//会议
		public const string TASKTYPE_MEETING = "Meeting";

		//电话/来电
		public const string TASKTYPE_PHONECALL = "PhoneCall";

		//************通用状态
		//PickList Code
		public const string PICKLIST_GENERAL_STATUS = "GeneralStatus";

		//************审核状态
		//PickList Code
		public const string PICKLIST_AUDIT_STATUS = "GeneralAuditStatus";

		//*************处理状态
		//PickList Code
		public const string PICKLIST_PROCESS_STATUS = "GeneralProcessStatus";

		//*************业务来电状态
		//PickList Code
		public const string PICKLIST_TELMARKETING_STATUS = "TelMarketingStatusId";

		//*************呼叫状态
		//PickList Code
		public const string PICKLIST_CALLSTATUS = "TelMarketing_CallStatusId";

		//*************呼叫结果
		//PickList Code
		public const string PICKLIST_CALLRESULT_RESULT = "CallResult_Result";

		//*************目标类型/拜访类型
		//PickList Code
		public const string PICKLIST_OBJECTIVE_TYPE = "ObjectiveType";

		//共享对象类型
		public const string PICKLIST_SHARETO_TYPE = "ShareTo_Type";
		/// <summary>
		/// The three share-target codes all start with ShareTo_, the same text as the
		/// PICKLIST_SHARETO_TYPE code before its suffix.
		/// </summary>
		public const string ShareTo_Type_Role = "ShareTo_Role";
		public const string ShareTo_Type_Employee = "ShareTo_Employee";
		public const string ShareTo_Type_Team = "ShareTo_Team";

		//*************目标类型/拜访类型-特定的市场活动
		//PickList Code
		public const string OBJECTIVE_CAMPAIGN = "Objective_Campaign";

		//PickList Text
		public const string OBJECTIVE_CAMPAIGN_VALUE = "特定的市场活动";

		//业务来电状态
		//PickList Text
		public const string TELMARKETING_CALLSTATUS_ACTIVE = "CallStatus_Active";

		/// <summary>
		/// Each call-status code has a _Value constant below: CallStatus_Active with Active and
		/// CallStatus_Close with Close.
		/// </summary>
		public const string TELMARKETING_CALLSTATUS_CLOSE = "CallStatus_Close";

		//PickList Value
		public const string TELMARKETING_CALLSTATUS_ACTIVE_Value = "Active";

		public const string TELMARKETING_CALLSTATUS_CLOSE_Value = "Close";

		//呼叫结果
		public const string CallResult_Result_No_Inst = "No Response";
		#endregion

		#region 菜单命令定义
		/// <summary>
		/// For closing, the menu name and the command name are different strings, so menu lookups
		/// and command dispatch must each use their own constant exactly as written.
		/// </summary>
		public const string MENU_NAME_CLOSE = "Close";
		public const string COMMAND_NAME_CLOSE = "CloseDocumnet";

		/// <summary>
		/// For sales leads the menu name and command name are the same string, while the pair below
		/// differs: menu "Convert To MarketingLeads", command "Convert To TelMarketingLeads".
		/// </summary>
		public const string MENU_NAME_CONVERT_TO_SALESLEADS = "Convert To SalesLeads";
		public const string COMMAND_NAME_SALESLEADS = "Convert To SalesLeads";

		public const string MENU_NAME_CONVERT_TO_TELMARKETINGLEADS = "Convert To MarketingLeads";
		public const string COMMAND_NAME_TELMARKETINGLEADS = "Convert To TelMarketingLeads";
		/// <summary>
		/// Pending and Dispatched have command names here but no menu-name constants.
		/// </summary>
		public const string COMMAND_NAME_PENDING = "Convert To Pending";
		public const string COMMAND_NAME_DISPATCHED = "Convert To Dispatched";

		#endregion

		/// <summary>
		/// 菜单定义中的配置节点
		/// </summary>
		public const string FUNCTION_MENUGROUP_NAME = "Function";
		#region 操作日志相关常量

		/// <summary>
		/// 编号
		/// </summary>
		public const string OPERATELOG_FIELD_OPERATELOGID = "OperateLogId";

		/// <summary>
		/// 类型
		/// </summary>
		public const string OPERATELOG_FIELD_TRACEDTYPEKEY = "TracedTypeKey";

		/// <summary>
		/// 对象
		/// </summary>
		public const string OPERATELOG_FIELD_ENTITYGUID = "EntityGuid";

		/// <summary>
		/// 操作类型
		/// </summary>
		public const string OPERATELOG_FIELD_ROWSTATE = "RowState";

		/// <summary>
		/// 是否冲突
		/// </summary>
		public const string OPERATELOG_FIELD_ISCONFLICT = "IsConflict";

		/// <summary>
		/// 本地数据版本
		/// </summary>
		public const string OPERATELOG_FIELD_LOCALVERSION = "LocalVersion";

		/// <summary>
		/// 服务器数据版本
		/// </summary>
		public const string OPERATELOG_FIELD_SERVERVERSION = "ServerVersion";

		/// <summary>
		/// 操作记录序号
		/// </summary>
		public const string OPERATELOG_FIELD_ORDERNUMBER = "OrderNumber";

		/// <summary>
		/// 冲突的策略
		/// </summary>
		public const string OPERATELOG_FIELD_STRATEGY = "Strategy";

		/// <summary>
		/// 数据表中的实体类型标志
		/// </summary>
		public const string DATATABLE_FIELD_TRACEDTYPEKEY = "TraceTypeKey";
		/// <summary>
		/// 数据表中的实体版本号标志
		/// </summary>
		public const string DATATABLE_FIELD_VERSION = "Version";

		/// <summary>
		/// 插入
		/// </summary>
		public const string OPERATE_INSERT = "Insert";

		/// <summary>
		/// 修改
		/// </summary>
		public const string OPERATE_UPDATE = "Update";

		/// <summary>
		/// 删除
		/// </summary>
		public const string OPERATE_DELETE = "Delete";

		/// <summary>
		/// 无操作
		/// </summary>
		public const string OPERATE_UNKNOWN = "UnKnown";

		/// <summary>
		/// 未知
		/// </summary>
		public const string ONLINE_STATUS_UNKNOWN = "UnKnown";

		/// <summary>
		/// 在线
		/// </summary>
		public const string ONLINE_STATUS_ONLINE = "Online";

		/// <summary>
		/// 离线
		/// </summary>
		public const string ONLINE_STATUS_OFFLINE = "Offline";

		/// <summary>
		/// 同步
		/// </summary>
		public const string ONLINE_STATUS_SYNCHRONIZATION = "Synchronization";

		/// <summary>
		/// 服务器上所有数据
		/// </summary>
		public const string SYNC_STRATEGY_ALL = "SyncAllDataInServer";

		/// <summary>
		/// 本地到服务器
		/// </summary>
		public const string SYNC_STRATEGY_CS = "Client_Server";

		/// <summary>
		/// 服务器到本地
		/// </summary>
		public const string SYNC_STRATEGY_SC = "Server_Client";

		/// <summary>
		/// 无法获取
		/// </summary>
		public const string SYNC_STRATEGY_UNKNOWN = "UnKnown";

		/// <summary>
		/// 分页
		/// </summary>
		public const string SYNC_PAGE_SIZE = "60";

		/// <summary>
		/// 离线到在线
		/// </summary>
		public const string SYNC_DIRECT_UP = "up";

		/// <summary>
		/// 在线到离线
		/// </summary>
		public const string SYNC_DIRECT_DOWN = "down";

		/// <summary>
		/// 双向
		/// </summary>
		public const string SYNC_DIRECT_DOUBLE = "double";

		/// <summary>
		/// A verbatim string, so the backslash is a literal path separator; the path is relative.
		/// </summary>
		public const string SYNC_CONFIG_FILENAME = @"Synchronization\SyncDirectionConfig.xml";

		public const string LOCAL_DB_CONFIG_SECTION_KEY = "CurrentDbSource";
		public const string ACCESS_DB_FILE_NAME = "PeltelorCrm.mdb";
		/// <summary>
		/// {0} is a string.Format slot for the data source path, and the single quotes around the
		/// provider and path are part of the resulting string.
		/// </summary>
		public const string LOCAL_DB_CONFIG_SECTION_VALUE = "Provider='Microsoft.Jet.OLEDB.4.0'; Data Source='{0}'";
		public const string CHECK_TABLENAME = "SyncTrustMarker";

		#endregion


		#region 服务单

		//服务收费
		//服务收费类型
		#region 服务收费类型
		/// <summary>
		/// 付费处理/Payment
		/// </summary>
		public const string EXPENSE_TYPE_PAYMENT = "Payment";
		/// <summary>
		/// 部分付费处理/Partial_Payment
		/// </summary>
		public const string EXPENSE_TYPE_PARTIAL_PAYMENT = "Partial_Payment";
		/// <summary>
		/// 免费处理/Free
		/// </summary>
		public const string EXPENSE_TYPE_FREE = "Free";
		#endregion

		//服务单主要成员
		//优先级
		#region 紧急程度[优先级]
		/// <summary>
		/// 至尊/Extreme_Urgency
		/// </summary>
		public const string URGENT_EXTREME_URGENCY = "Extreme_Urgency";
		/// <summary>
		/// 重要/Urgency
		/// </summary>
		public const string URGENT_URGENCY = "Urgency";
		/// <summary>
		/// 一般/Generic
		/// </summary>
		public const string URGENT_GENERIC = "Generic";

		#endregion

		//客户服务请求
		//服务来源
		#region 服务请求来源
		/// <summary>
		/// 电话/Phone_Call
		/// </summary>
		public const string SERVICE_TICKET_SOURCE_PHONE = "Phone_Call";
		/// <summary>
		/// 传真/Fax
		/// </summary>
		public const string SERVICE_TICKET_SOURCE_FAX = "Fax";
		/// <summary>
		/// 电子邮件/E_Mail
		/// </summary>
		public const string SERVICE_TICKET_SOURCE_EMAIL = "E_Mail";

		#endregion

		//客户服务请求
		//服务类型
		#region 服务类型
		/// <summary>
		/// 维修/Maintenance
		/// </summary>
		public const string SERVICE_TICKET_TYPE_MAINTENANCE = "Maintenance";
		/// <summary>
		/// 咨询/Consultation
		/// </summary>
		public const string SERVICE_TICKET_TYPE_CONSULTATION = "Consultation";
		/// <summary>
		/// 投诉/Complaint
		/// </summary>
		public const string SERVICE_TICKET_TYPE_COMPLAINT = "Complaint";
		#endregion

		//客户产品退货处理
		//退货类型
		#region 退货类型
		/// <summary>
		/// 退货并维修/Return_and_Repair
		/// </summary>
		public const string SERVICE_RMA_TYPE_RETURN = "Return_and_Repair";
		/// <summary>
		/// 更换产品/Replace_product
		/// </summary>
		public const string SERVICE_RMA_TYPE_REPLACE = "Replace_product";
		#endregion

		//产品缺陷
		//严重度
		#region 严重度
		/// <summary>
		/// 最严重/Severe
		/// </summary>
		public const string SERVICE_SEVERITY_SEVERE = "Severe";
		/// <summary>
		/// 严重/Generic
		/// </summary>
		public const string SERVICE_SEVERITY_GENERIC = "Generic";
		/// <summary>
		/// 轻微/Faint
		/// </summary>
		public const string SERVICE_SEVERIT_FAINT = "Faint";
		#endregion

		//产品缺陷
		//来源
		#region 来源
		/// <summary>
		/// 客户反馈/FeedBack
		/// </summary>
		public const string SERVICE_DEFECT_SOURCE_FEEDBACK = "FeedBack";
		/// <summary>
		/// 客户调查/Survey
		/// </summary>
		public const string SERVICE_DEFECT_SOURCE_SURVEY = "Survey";
		/// <summary>
		/// 定期关怀/Care
		/// </summary>
		public const string SERVICE_DEFECT_SOURCE_CARE = "Care";
		#endregion

		//产品缺陷
		//缺陷类型
		#region 类型
		/// <summary>
		/// 开发设计问题(研发问题)/Design_Issue
		/// </summary>
		public const string SERVICE_DEFECT_TYPE_DESIGN = "Design_Issue";
		/// <summary>
		/// 使用问题(工作人员问题)/Use_Issue
		/// </summary>
		public const string SERVICE_DEFECT_TYPE_USE = "Use_Issue";
		#endregion
		#endregion

		//**********************************************************************
		//用户权限

		//-1 已拒绝，0 已邀请，1 已受理
		public const int SHARETO_STATUS_REFUSE = -1;
		/// <summary>
		/// Stored as ints, so status checks compare -1, 0 and 1 directly; NONE is 0, the default
		/// value of an int field.
		/// </summary>
		public const int SHARETO_STATUS_NONE = 0;
		public const int SHARETO_STATUS_PERMISSION = 1;

		//***********************************************************************
		//元数据Map 相关常量

		/// <summary>
		/// 字段列名字
		/// </summary>
		public const string DB_COLUMN_KEY = "DbColumn";
		/// <summary>
		/// 元数据表名字
		/// </summary>
		public const string DB_TABLE_KEY = "DbTable";
		/// <summary>
		/// 元数据关系
		/// </summary>
		public const string DB_RELATION = "DbRelation";

		//**********************************************************************

		//邮件地址分隔符号
		public const char EMAIL_RECIPIENT_SPLIT = ';';

		//邮件附件地址分隔符
		public const char EMAIL_ATTACHMENT_SPLIT = ';';

		//POP3 相关解释符
		public const string POP3_COMMAND_ENTER = "\r\n";

		/// <summary>
		/// POP3 server replies begin with +OK or -ERR; POP_FLAG_SPACE separates a command from its
		/// arguments, and each command line ends with the CRLF in POP3_COMMAND_ENTER.
		/// </summary>
		public const string POP3_FLAG_ERROR = "-ERR";
		public const string POP_FLAG_OK = "+OK";
		public const string POP_FLAG_SPACE = " ";

		//常用命令
		public const string POP3_QUIT = "QUIT";
		/// <summary>
		/// POP3 command verbs as sent on the wire; arguments such as message numbers follow after
		/// POP_FLAG_SPACE.
		/// </summary>
		public const string POP3_STAT = "STAT";
		public const string POP3_LIST = "LIST";
		public const string POP3_RETR = "RETR";
		public const string POP3_DELE = "DELE";
		public const string POP3_NOOP = "NOOP";
		public const string POP3_RSET = "RSET";
		public const string POP3_TOP = "TOP";
		public const string POP3_UIDL = "UIDL";
		public const string POP3_USER = "USER";
		public const string POP3_PASS = "PASS";
		public const string POP3_APOP = "APOP";

		//高级命令
		public const string POP3_CAPA = "CAPA";

		/// <summary>
		/// Capability names as they appear in the lines of a CAPA reply.
		/// </summary>
		public const string POP3_RESPCODES = "RESP-CODES";
		public const string POP3_LOGINDELAY = "LOGIN-DELAY";
		public const string POP3_SASL = "SASL";
		public const string POP3_EXPIRE = "EXPIRE";
		public const string POP3_IMPLEMENTATION = "IMPLEMENTATION";
		public const string POP3_PIPELINING = "PIPELINING";

		//我的邮件解析所用的常量
		//邮件体格式
		public const string MYMAIL_BODY_CONTENTTYPE_DEFAULT = "text/html";

		/// <summary>
		/// MIME type names are case-insensitive, but REPORT is written in mixed case while the
		/// others are lower case, so exact string comparisons treat them differently.
		/// </summary>
		public const string MYMAIL_BODY_CONTENTTYPE_TEXT = "text/plain";
		public const string MYMAIL_BODY_CONTENTTYPE_MIXED = "multipart/mixed";
		public const string MYMAIL_BODY_CONTENTTYPE_ALTERNATIVE = "multipart/alternative";
		public const string MYMAIL_BODY_CONTENTTYPE_REPORT = "Multipart/Report";
		public const string MYMAIL_BODY_CONTENTTYPE_RTF = "richtext";

		//邮件地址format
		public const string MYMAIL_EMAILADDRESS_FORMAT = "{0}<{1}>";

		//任务相关tag
		public const string MYMAIL_BODY_TASK_ROOT = "task";
		/// <summary>
		/// The task, family and type tags all use the same child tags, id and name, so only the
		/// parent tag tells which id or name is meant.
		/// </summary>
		public const string MYMAIL_BODY_TASK_ID = "id";
		public const string MYMAIL_BODY_TASK_NAME = "name";

		public const string MYMAIL_BODY_TASK_FAMILY = "family";
		public const string MYMAIL_BODY_TASK_FAMILY_ID = "id";
		public const string MYMAIL_BODY_TASK_FAMILY_NAME = "name";

		public const string MYMAIL_BODY_TASK_TYPE = "type";
		public const string MYMAIL_BODY_TASK_TYPE_ID = "id";
		public const string MYMAIL_BODY_TASK_TYPE_NAME = "name";

		//追加邮件相关标识
		public const string MYMAIL_BODY_APPEND_INFO_BEGINTAG = "--CRM_APPEND_INFO_BEGIN";

		/// <summary>
		/// The begin and end markers differ only in their last word, and both start with two
		/// hyphens.
		/// </summary>
		public const string MYMAIL_BODY_APPEND_INFO_ENDTAG = "--CRM_APPEND_INFO_END";

		//邮件地址验证
		public const string MYMAIL_EMAILADDRESS_VALIDATE = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";

		#region 权限相关

		/// <summary>
		/// A decimal, so it holds exactly 0.0000001 with no binary rounding.
		/// </summary>
		public const decimal MIN_VALUE = 0.0000001m;

		public const string ROLE_ADMIN = "Administrator";
		public const string ROLE_EVERYONE = "Everyone";
		public const string ROLE_SYSTEM = "System";
		public const string ROLE_ACTION_SAVE = "Save";
		public const string ROLE_ACTION_CREATE = "Create";
		public const string ROLE_ACTION_READ = "Read";
		public const string ROLE_ACTION_WRITE = "Write";
		public const string ROLE_ACTION_DELETE = "Delete";
		public const string ROLE_ACTION_PRINTPREVIEW = "PrintPreView";
		public const string ROLE_ACTION_PRINT = "Print";
		public const string ROLE_ACTION_ASSIGN_TO = "Assign_To";
		public const string ROLE_ACTION_SHARE_TO = "Share_To";
		public const string ROLE_ACCREDIT_TYPE = "AccreditType";
		public const string ROLE_NAME = "Name";
		/// <summary>
		/// Together with MAX, sets a level range from 0 to 4, five values in all.
		/// </summary>
		public const int ROLE_ACTION_LEVEL_MAX = 4;
		public const int ROLE_ACTION_LEVEL_MIN = 0;
		public const string ACCREDIT_EMPLOYEE_ALIAS = "DTEmployeeAlias";
		public const string ACCREDIT_ROLE_ALIAS = "DTRoleAlias";
		public const string ACCREDIT_BUSINESSUNIT_ALIAS = "DTBusinessUnitAlias";
		#endregion 权限相关


		public const string PRIMARYKEY = "PrimaryKey";

		#region 临时文件
		/// <summary>
		/// Begins and ends with a backslash, so base + TEMPDIR + name concatenates to
		/// base\temp\name with no extra separators.
		/// </summary>
		public const string TEMPDIR = @"\temp\";
		#endregion

		#region IContext
		public const string CONTEXTPROPERTIES = "ContextProperties";
		#endregion
	}
}
