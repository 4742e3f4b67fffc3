namespace Peltelor.Common.Business.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Peltelor.Common.Business.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Accrdit_PropertyIsNotBelongTo {
            get {
                return ResourceManager.GetString("Accrdit_PropertyIsNotBelongTo", resourceCulture);
            }
        }
        
        internal static string Accrdit_PropertyIsNotExisted {
            get {
                return ResourceManager.GetString("Accrdit_PropertyIsNotExisted", resourceCulture);
            }
        }
        
        internal static string Accredit_CanNotIdentifyConstant {
            get {
                return ResourceManager.GetString("Accredit_CanNotIdentifyConstant", resourceCulture);
            }
        }
        
        internal static string Accredit_InvaildOid {
            get {
                return ResourceManager.GetString("Accredit_InvaildOid", resourceCulture);
            }
        }
        
        internal static string Accredit_InvalidOidByIndex {
            get {
                return ResourceManager.GetString("Accredit_InvalidOidByIndex", resourceCulture);
            }
        }
        
        internal static string Accredit_SyntaxError1 {
            get {
                return ResourceManager.GetString("Accredit_SyntaxError1", resourceCulture);
            }
        }
        
        internal static string ChildStringError {
            get {
                return ResourceManager.GetString("ChildStringError", resourceCulture);
            }
        }
        
        internal static string ChildStringError2 {
            get {
                return ResourceManager.GetString("ChildStringError2", resourceCulture);
            }
        }
        
        internal static string ConvertError {
            get {
                return ResourceManager.GetString("ConvertError", resourceCulture);
            }
        }
        
        internal static string Data_Not_Exist {
            get {
                return ResourceManager.GetString("Data_Not_Exist", resourceCulture);
            }
        }
        
        internal static string DataBase_RepairErrorText {
            get {
                return ResourceManager.GetString("DataBase_RepairErrorText", resourceCulture);
            }
        }
        
        internal static string DatabaseError_dataError {
            get {
                return ResourceManager.GetString("DatabaseError_dataError", resourceCulture);
            }
        }
        
        internal static string DatabaseError_dataExist {
            get {
                return ResourceManager.GetString("DatabaseError_dataExist", resourceCulture);
            }
        }
        
        internal static string DatabaseError_multiRow {
            get {
                return ResourceManager.GetString("DatabaseError_multiRow", resourceCulture);
            }
        }
        
        internal static string DatabaseError_NoPrimaryKey {
            get {
                return ResourceManager.GetString("DatabaseError_NoPrimaryKey", resourceCulture);
            }
        }
        
        internal static string DatabaseError_NoRow {
            get {
                return ResourceManager.GetString("DatabaseError_NoRow", resourceCulture);
            }
        }
        
        internal static string DeleteFailedMessage {
            get {
                return ResourceManager.GetString("DeleteFailedMessage", resourceCulture);
            }
        }
        
        internal static string DeleteSuccessMessage {
            get {
                return ResourceManager.GetString("DeleteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string DocumentDescriptionColumnsNullError {
            get {
                return ResourceManager.GetString("DocumentDescriptionColumnsNullError", resourceCulture);
            }
        }
        
        internal static string Error_AccountIsNullOrInActive {
            get {
                return ResourceManager.GetString("Error_AccountIsNullOrInActive", resourceCulture);
            }
        }
        
        internal static string Error_AccountNotEquals {
            get {
                return ResourceManager.GetString("Error_AccountNotEquals", resourceCulture);
            }
        }
        
        internal static string Error_AddResources {
            get {
                return ResourceManager.GetString("Error_AddResources", resourceCulture);
            }
        }
        
        internal static string Error_APPaymentIsExist {
            get {
                return ResourceManager.GetString("Error_APPaymentIsExist", resourceCulture);
            }
        }
        
        internal static string Error_ARIncomeIsExist {
            get {
                return ResourceManager.GetString("Error_ARIncomeIsExist", resourceCulture);
            }
        }
        
        internal static string Error_AutoAuditingIdNull {
            get {
                return ResourceManager.GetString("Error_AutoAuditingIdNull", resourceCulture);
            }
        }
        
        internal static string Error_BUCannotChangeDeptForPlan {
            get {
                return ResourceManager.GetString("Error_BUCannotChangeDeptForPlan", resourceCulture);
            }
        }
        
        internal static string Error_BusinessObjectIdNull {
            get {
                return ResourceManager.GetString("Error_BusinessObjectIdNull", resourceCulture);
            }
        }
        
        internal static string Error_CannotActiveSalesPlan {
            get {
                return ResourceManager.GetString("Error_CannotActiveSalesPlan", resourceCulture);
            }
        }
        
        internal static string Error_CannotRedraw {
            get {
                return ResourceManager.GetString("Error_CannotRedraw", resourceCulture);
            }
        }
        
        internal static string Error_Catalog {
            get {
                return ResourceManager.GetString("Error_Catalog", resourceCulture);
            }
        }
        
        internal static string Error_ChildNodesIsNotEmpty {
            get {
                return ResourceManager.GetString("Error_ChildNodesIsNotEmpty", resourceCulture);
            }
        }
        
        internal static string Error_CloseOrderImplFirst {
            get {
                return ResourceManager.GetString("Error_CloseOrderImplFirst", resourceCulture);
            }
        }
        
        internal static string Error_CollIsEmpty {
            get {
                return ResourceManager.GetString("Error_CollIsEmpty", resourceCulture);
            }
        }
        
        internal static string Error_ConsistentOfDb {
            get {
                return ResourceManager.GetString("Error_ConsistentOfDb", resourceCulture);
            }
        }
        
        internal static string Error_ConvertToDraft {
            get {
                return ResourceManager.GetString("Error_ConvertToDraft", resourceCulture);
            }
        }
        
        internal static string Error_CreateSalesPlan {
            get {
                return ResourceManager.GetString("Error_CreateSalesPlan", resourceCulture);
            }
        }
        
        internal static string Error_CreditIsNotEnough {
            get {
                return ResourceManager.GetString("Error_CreditIsNotEnough", resourceCulture);
            }
        }
        
        internal static string Error_Date {
            get {
                return ResourceManager.GetString("Error_Date", resourceCulture);
            }
        }
        
        internal static string Error_DeleteResources {
            get {
                return ResourceManager.GetString("Error_DeleteResources", resourceCulture);
            }
        }
        
        internal static string Error_DelOrderImplBeforeOrder {
            get {
                return ResourceManager.GetString("Error_DelOrderImplBeforeOrder", resourceCulture);
            }
        }
        
        internal static string Error_DiscountOverlap {
            get {
                return ResourceManager.GetString("Error_DiscountOverlap", resourceCulture);
            }
        }
        
        internal static string Error_DiscountTime {
            get {
                return ResourceManager.GetString("Error_DiscountTime", resourceCulture);
            }
        }
        
        internal static string Error_Email {
            get {
                return ResourceManager.GetString("Error_Email", resourceCulture);
            }
        }
        
        internal static string Error_EmployeeCannotChangeDeptForPlan {
            get {
                return ResourceManager.GetString("Error_EmployeeCannotChangeDeptForPlan", resourceCulture);
            }
        }
        
        internal static string Error_EmployeeId {
            get {
                return ResourceManager.GetString("Error_EmployeeId", resourceCulture);
            }
        }
        
        internal static string Error_ExistTickets {
            get {
                return ResourceManager.GetString("Error_ExistTickets", resourceCulture);
            }
        }
        
        internal static string Error_FieldRepeat {
            get {
                return ResourceManager.GetString("Error_FieldRepeat", resourceCulture);
            }
        }
        
        internal static string Error_Fiscal_Month {
            get {
                return ResourceManager.GetString("Error_Fiscal_Month", resourceCulture);
            }
        }
        
        internal static string Error_Fiscal_MonthBegin {
            get {
                return ResourceManager.GetString("Error_Fiscal_MonthBegin", resourceCulture);
            }
        }
        
        internal static string Error_FiscalYear {
            get {
                return ResourceManager.GetString("Error_FiscalYear", resourceCulture);
            }
        }
        
        internal static string Error_Flow {
            get {
                return ResourceManager.GetString("Error_Flow", resourceCulture);
            }
        }
        
        internal static string Error_GetCurrentFiscalYear {
            get {
                return ResourceManager.GetString("Error_GetCurrentFiscalYear", resourceCulture);
            }
        }
        
        internal static string Error_IdentityNumber {
            get {
                return ResourceManager.GetString("Error_IdentityNumber", resourceCulture);
            }
        }
        
        internal static string Error_IdYearRepeat {
            get {
                return ResourceManager.GetString("Error_IdYearRepeat", resourceCulture);
            }
        }
        
        internal static string Error_ImplNameOrderIdRepeat {
            get {
                return ResourceManager.GetString("Error_ImplNameOrderIdRepeat", resourceCulture);
            }
        }
        
        internal static string Error_Language {
            get {
                return ResourceManager.GetString("Error_Language", resourceCulture);
            }
        }
        
        internal static string Error_Less_Value1 {
            get {
                return ResourceManager.GetString("Error_Less_Value1", resourceCulture);
            }
        }
        
        internal static string Error_Less_Value2 {
            get {
                return ResourceManager.GetString("Error_Less_Value2", resourceCulture);
            }
        }
        
        internal static string Error_MailTemplateId {
            get {
                return ResourceManager.GetString("Error_MailTemplateId", resourceCulture);
            }
        }
        
        internal static string Error_MailTemplateName {
            get {
                return ResourceManager.GetString("Error_MailTemplateName", resourceCulture);
            }
        }
        
        internal static string Error_MoreActiveImplement {
            get {
                return ResourceManager.GetString("Error_MoreActiveImplement", resourceCulture);
            }
        }
        
        internal static string Error_NameOppIdRepeat {
            get {
                return ResourceManager.GetString("Error_NameOppIdRepeat", resourceCulture);
            }
        }
        
        internal static string Error_NeedBUIdOrEmployeeId {
            get {
                return ResourceManager.GetString("Error_NeedBUIdOrEmployeeId", resourceCulture);
            }
        }
        
        internal static string Error_NoCode {
            get {
                return ResourceManager.GetString("Error_NoCode", resourceCulture);
            }
        }
        
        internal static string Error_NodeCycData {
            get {
                return ResourceManager.GetString("Error_NodeCycData", resourceCulture);
            }
        }
        
        internal static string Error_NodeCycRef {
            get {
                return ResourceManager.GetString("Error_NodeCycRef", resourceCulture);
            }
        }
        
        internal static string Error_NoResultBeforeClose {
            get {
                return ResourceManager.GetString("Error_NoResultBeforeClose", resourceCulture);
            }
        }
        
        internal static string Error_NotAcceptMulitRoots {
            get {
                return ResourceManager.GetString("Error_NotAcceptMulitRoots", resourceCulture);
            }
        }
        
        internal static string Error_NotExist_AutoAuditing_Item {
            get {
                return ResourceManager.GetString("Error_NotExist_AutoAuditing_Item", resourceCulture);
            }
        }
        
        internal static string Error_NotFindBakRecord {
            get {
                return ResourceManager.GetString("Error_NotFindBakRecord", resourceCulture);
            }
        }
        
        internal static string Error_NotFindEmployeeSalePlan {
            get {
                return ResourceManager.GetString("Error_NotFindEmployeeSalePlan", resourceCulture);
            }
        }
        
        internal static string Error_NotFindOpportunity {
            get {
                return ResourceManager.GetString("Error_NotFindOpportunity", resourceCulture);
            }
        }
        
        internal static string Error_NotFoundCurrentFiscalYear {
            get {
                return ResourceManager.GetString("Error_NotFoundCurrentFiscalYear", resourceCulture);
            }
        }
        
        internal static string Error_ObjectIsNull {
            get {
                return ResourceManager.GetString("Error_ObjectIsNull", resourceCulture);
            }
        }
        
        internal static string Error_OrderImplementIsExist {
            get {
                return ResourceManager.GetString("Error_OrderImplementIsExist", resourceCulture);
            }
        }
        
        internal static string Error_ParentId {
            get {
                return ResourceManager.GetString("Error_ParentId", resourceCulture);
            }
        }
        
        internal static string Error_ParentIsSelf {
            get {
                return ResourceManager.GetString("Error_ParentIsSelf", resourceCulture);
            }
        }
        
        internal static string Error_PasswordBlank {
            get {
                return ResourceManager.GetString("Error_PasswordBlank", resourceCulture);
            }
        }
        
        internal static string Error_PasswordContainLetter {
            get {
                return ResourceManager.GetString("Error_PasswordContainLetter", resourceCulture);
            }
        }
        
        internal static string Error_PasswordContainLetters {
            get {
                return ResourceManager.GetString("Error_PasswordContainLetters", resourceCulture);
            }
        }
        
        internal static string Error_PasswordExpired {
            get {
                return ResourceManager.GetString("Error_PasswordExpired", resourceCulture);
            }
        }
        
        internal static string Error_PasswordSame {
            get {
                return ResourceManager.GetString("Error_PasswordSame", resourceCulture);
            }
        }
        
        internal static string Error_PlanCannotDeleted {
            get {
                return ResourceManager.GetString("Error_PlanCannotDeleted", resourceCulture);
            }
        }
        
        internal static string Error_PlanCannotModified {
            get {
                return ResourceManager.GetString("Error_PlanCannotModified", resourceCulture);
            }
        }
        
        internal static string Error_PricePolicyExist {
            get {
                return ResourceManager.GetString("Error_PricePolicyExist", resourceCulture);
            }
        }
        
        internal static string Error_ProcessTemplateName {
            get {
                return ResourceManager.GetString("Error_ProcessTemplateName", resourceCulture);
            }
        }
        
        internal static string Error_QuotaLessThanCost {
            get {
                return ResourceManager.GetString("Error_QuotaLessThanCost", resourceCulture);
            }
        }
        
        internal static string Error_ResourcesEmployee {
            get {
                return ResourceManager.GetString("Error_ResourcesEmployee", resourceCulture);
            }
        }
        
        internal static string Error_SalesOrder_Weight {
            get {
                return ResourceManager.GetString("Error_SalesOrder_Weight", resourceCulture);
            }
        }
        
        internal static string Error_StageName {
            get {
                return ResourceManager.GetString("Error_StageName", resourceCulture);
            }
        }
        
        internal static string Error_StagePercentage {
            get {
                return ResourceManager.GetString("Error_StagePercentage", resourceCulture);
            }
        }
        
        internal static string Error_StageVSStepPercentage {
            get {
                return ResourceManager.GetString("Error_StageVSStepPercentage", resourceCulture);
            }
        }
        
        internal static string Error_StartDateLaterThanEndDate {
            get {
                return ResourceManager.GetString("Error_StartDateLaterThanEndDate", resourceCulture);
            }
        }
        
        internal static string Error_StepGreatThanPreStage {
            get {
                return ResourceManager.GetString("Error_StepGreatThanPreStage", resourceCulture);
            }
        }
        
        internal static string Error_StepName {
            get {
                return ResourceManager.GetString("Error_StepName", resourceCulture);
            }
        }
        
        internal static string Error_StepPercentage {
            get {
                return ResourceManager.GetString("Error_StepPercentage", resourceCulture);
            }
        }
        
        internal static string Error_StringIsNullOrEmpty {
            get {
                return ResourceManager.GetString("Error_StringIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Error_SubjectIdIsNullOrEmpty {
            get {
                return ResourceManager.GetString("Error_SubjectIdIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Error_SumCostExceed {
            get {
                return ResourceManager.GetString("Error_SumCostExceed", resourceCulture);
            }
        }
        
        internal static string Error_SumQuoExceed {
            get {
                return ResourceManager.GetString("Error_SumQuoExceed", resourceCulture);
            }
        }
        
        internal static string Error_TeamEmployeeName {
            get {
                return ResourceManager.GetString("Error_TeamEmployeeName", resourceCulture);
            }
        }
        
        internal static string Error_TeamName {
            get {
                return ResourceManager.GetString("Error_TeamName", resourceCulture);
            }
        }
        
        internal static string Error_TelephoneNumber {
            get {
                return ResourceManager.GetString("Error_TelephoneNumber", resourceCulture);
            }
        }
        
        internal static string Error_ThisStatuCannotDelete {
            get {
                return ResourceManager.GetString("Error_ThisStatuCannotDelete", resourceCulture);
            }
        }
        
        internal static string Error_UnitGroupIdIsNullOrEmpty {
            get {
                return ResourceManager.GetString("Error_UnitGroupIdIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Error_UpdateSalesPlanRevenue {
            get {
                return ResourceManager.GetString("Error_UpdateSalesPlanRevenue", resourceCulture);
            }
        }
        
        internal static string Error_Value1 {
            get {
                return ResourceManager.GetString("Error_Value1", resourceCulture);
            }
        }
        
        internal static string Error_Value2 {
            get {
                return ResourceManager.GetString("Error_Value2", resourceCulture);
            }
        }
        
        internal static string Error_Value3 {
            get {
                return ResourceManager.GetString("Error_Value3", resourceCulture);
            }
        }
        
        internal static string Error_VerifyMetadata {
            get {
                return ResourceManager.GetString("Error_VerifyMetadata", resourceCulture);
            }
        }
        
        internal static string Error_VerifyMetadata2 {
            get {
                return ResourceManager.GetString("Error_VerifyMetadata2", resourceCulture);
            }
        }
        
        internal static string Error_WeightGreaterThan100percent {
            get {
                return ResourceManager.GetString("Error_WeightGreaterThan100percent", resourceCulture);
            }
        }
        
        internal static string ErrorOnBoardDateGreatThanDemissionDate {
            get {
                return ResourceManager.GetString("ErrorOnBoardDateGreatThanDemissionDate", resourceCulture);
            }
        }
        
        internal static string ErrorSkuUnitName {
            get {
                return ResourceManager.GetString("ErrorSkuUnitName", resourceCulture);
            }
        }
        
        internal static string ErrorText_AccessoryNameNull {
            get {
                return ResourceManager.GetString("ErrorText_AccessoryNameNull", resourceCulture);
            }
        }
        
        internal static string ErrorText_AccessorySizeOutOfRange {
            get {
                return ResourceManager.GetString("ErrorText_AccessorySizeOutOfRange", resourceCulture);
            }
        }
        
        internal static string ErrorText_CorrelativeResourceNotClose {
            get {
                return ResourceManager.GetString("ErrorText_CorrelativeResourceNotClose", resourceCulture);
            }
        }
        
        internal static string ErrorText_EmployeePhotoOutofRange {
            get {
                return ResourceManager.GetString("ErrorText_EmployeePhotoOutofRange", resourceCulture);
            }
        }
        
        internal static string ErrorText_ExistActiveTaskWhenClose {
            get {
                return ResourceManager.GetString("ErrorText_ExistActiveTaskWhenClose", resourceCulture);
            }
        }
        
        internal static string ErrorText_FiscalYear_Not_Exist {
            get {
                return ResourceManager.GetString("ErrorText_FiscalYear_Not_Exist", resourceCulture);
            }
        }
        
        internal static string ErrorText_ProductPictureOutofRange {
            get {
                return ResourceManager.GetString("ErrorText_ProductPictureOutofRange", resourceCulture);
            }
        }
        
        internal static string ErrorText_ResourceIsUsed {
            get {
                return ResourceManager.GetString("ErrorText_ResourceIsUsed", resourceCulture);
            }
        }
        
        internal static string ErrorText_ServiceDefect_DraftError {
            get {
                return ResourceManager.GetString("ErrorText_ServiceDefect_DraftError", resourceCulture);
            }
        }
        
        internal static string ErrorText_Subject_ParentError {
            get {
                return ResourceManager.GetString("ErrorText_Subject_ParentError", resourceCulture);
            }
        }
        
        internal static string ErrorText_Subject_ParentError1 {
            get {
                return ResourceManager.GetString("ErrorText_Subject_ParentError1", resourceCulture);
            }
        }
        
        internal static string ErrorText_Subject_ParentError2 {
            get {
                return ResourceManager.GetString("ErrorText_Subject_ParentError2", resourceCulture);
            }
        }
        
        internal static string ErrorText_View_Not_ExistDisplayColumns {
            get {
                return ResourceManager.GetString("ErrorText_View_Not_ExistDisplayColumns", resourceCulture);
            }
        }
        
        internal static string GetDocumentDescriptionError {
            get {
                return ResourceManager.GetString("GetDocumentDescriptionError", resourceCulture);
            }
        }
        
        internal static string GetReportConfig_FileError {
            get {
                return ResourceManager.GetString("GetReportConfig_FileError", resourceCulture);
            }
        }
        
        internal static string GetReportDocument_ReportError {
            get {
                return ResourceManager.GetString("GetReportDocument_ReportError", resourceCulture);
            }
        }
        
        internal static string IdNotFind {
            get {
                return ResourceManager.GetString("IdNotFind", resourceCulture);
            }
        }
        
        internal static string InsertFailedMessage {
            get {
                return ResourceManager.GetString("InsertFailedMessage", resourceCulture);
            }
        }
        
        internal static string InsertSuccessMessage {
            get {
                return ResourceManager.GetString("InsertSuccessMessage", resourceCulture);
            }
        }
        
        internal static string InvalidCast {
            get {
                return ResourceManager.GetString("InvalidCast", resourceCulture);
            }
        }
        
        internal static string NoName {
            get {
                return ResourceManager.GetString("NoName", resourceCulture);
            }
        }
        
        internal static string NotAllowNullOrEmpty {
            get {
                return ResourceManager.GetString("NotAllowNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string RowNotExistInDb {
            get {
                return ResourceManager.GetString("RowNotExistInDb", resourceCulture);
            }
        }
        
        internal static string SaveFailedMessage {
            get {
                return ResourceManager.GetString("SaveFailedMessage", resourceCulture);
            }
        }
        
        internal static string SaveSuccessMessage {
            get {
                return ResourceManager.GetString("SaveSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SearchLocalizableFile_FileNotFind {
            get {
                return ResourceManager.GetString("SearchLocalizableFile_FileNotFind", resourceCulture);
            }
        }
        
        internal static string SecurityExceptionMessage {
            get {
                return ResourceManager.GetString("SecurityExceptionMessage", resourceCulture);
            }
        }
        
        internal static string SecurityExceptionMessage2 {
            get {
                return ResourceManager.GetString("SecurityExceptionMessage2", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_CommandTextIsNull {
            get {
                return ResourceManager.GetString("SetReportDataSource_CommandTextIsNull", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ExecuteReaderError {
            get {
                return ResourceManager.GetString("SetReportDataSource_ExecuteReaderError", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ParameterNameIsNull {
            get {
                return ResourceManager.GetString("SetReportDataSource_ParameterNameIsNull", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ParameterNotFind {
            get {
                return ResourceManager.GetString("SetReportDataSource_ParameterNotFind", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ServiceError1 {
            get {
                return ResourceManager.GetString("SetReportDataSource_ServiceError1", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ServiceError2 {
            get {
                return ResourceManager.GetString("SetReportDataSource_ServiceError2", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_ServiceIsNull {
            get {
                return ResourceManager.GetString("SetReportDataSource_ServiceIsNull", resourceCulture);
            }
        }
        
        internal static string SetReportDataSource_SubReportNotFind {
            get {
                return ResourceManager.GetString("SetReportDataSource_SubReportNotFind", resourceCulture);
            }
        }
    }
}
