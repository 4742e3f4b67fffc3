/*
 * Loads a Crystal report named by an id, fills it with data from configured SQL, localizes its
 * text and exports it as bytes. GetReport first gets the .rpt document, then reads the matching
 * .xml config (deserialized into CrystalReportConfig and its nested types), runs the config's SQL
 * through the connection service into a DataTable, and binds that table to the report and then to
 * each subreport in turn. Both files are resolved under the same "Reports" folder below the
 * AppSettings "ReportPath" root or the application base directory. Data must be bound before
 * GetExportFile renders the output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CrystalDecisions.Shared;
using Peltelor.Common.Torridity;
using CrystalDecisions.CrystalReports.Engine;
using System.Configuration;
using System.IO;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Core;
using System.Resources;
using System.Threading;
using System.Globalization;
using Peltelor.Common.Business.Properties;
using System.Data;
using Peltelor.Common.Business.Model;
using System.Xml.Serialization;
using System.Xml;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// Crystal 报表服务组件
    /// </summary>
    /// <typeparam name="DT">数据实体类型。</typeparam>
    /// <typeparam name="BW">业务服务类型。</typeparam>
    public class CrystalReportSvrAddin<DT, BW> : BusinessServiceAddin<DT, BW>
        , IReportSvrService
        where DT : IDataEntity
        where BW : PeltelorBusinessServiceEx<DT>
    {
        #region Fields
        /// <summary>
        /// 服务组件插件的名字。
        /// </summary>
        public const string NAME = "CrystalReportSvrAddin";

        /// <summary>
        /// 配置文件中报表根目录的键名。
        /// </summary>
        public const string REPORT_PATH_SECTION_NAME = "ReportPath";

        /// <summary>
        /// 报表文件所在的默认目录。
        /// </summary>
        public const string REPORT_DEFAULT_PATH = "Reports";

        #region 报表参数
        /// <summary>
        /// 报表参数where语句。
        /// </summary>
        public const string REPORT_WHERE_SQL_NAME = "WhereSql";

        /// <summary>
        /// 报表参数Ids。
        /// </summary>
        public const string REPORT_IDS_NAME = "Ids";
        #endregion

        #endregion Fields

        #region Methods

        #region IReportSvrService 成员
        /// <summary>
        /// 根据报表名称获得报表请求对象。
        /// </summary>
        /// <param name="pReportId">报表名称。</param>
        /// <param name="pExportType">导出文件的类型。</param>
        /// <param name="pParameters">报表需要的参数值列表。</param>
        /// <returns>返回报表得到的数据集。</returns>
        public virtual object GetReport(string pReportId, string pExportType, Parameter[] pParameters)
        {
            // The using disposes the document once the export returns or throws; the returned byte
            // array is built from a fresh MemoryStream or file read, so it stays valid after
            // disposal.
            using (ReportDocument reportDocument = this.GetReportDocument(pReportId))
            {
                // Binding has to happen before the export call, because the export renders
                // whatever table is bound to the document at that moment.
                this.SetReportDataSource(pReportId, reportDocument, pParameters); 
                return GetExportFile(pExportType, reportDocument);
            }
        }
        #endregion

        #region 取得Report对象相关
        /// <summary>
        /// 根据报表名称取得报表对象。
        /// </summary>
        /// <param name="pReportId">报表名称。</param>
        /// <returns>返回Crystal Report对象。</returns>
        protected virtual ReportDocument GetReportDocument(string pReportId)
        {
            // An empty id is rejected the same way as null, with ArgumentNullException.
            if (string.IsNullOrEmpty(pReportId))
            {
                throw new ArgumentNullException("pReportId");
            }
            #region 得到rpt文件
            string strRptFile;
            // GetReportConfig resolves the root the same way, so the .rpt and its .xml config
            // always come from the same folder.
            string strRootPath = ConfigurationManager.AppSettings[REPORT_PATH_SECTION_NAME];
            if (string.IsNullOrEmpty(strRootPath))
            {
                //如果没有找到，则直接查找Base目录
                strRootPath = AppDomain.CurrentDomain.BaseDirectory;
            }

            // With root "D:\App" and id "Sales" this yields "D:\App\Reports\Sales.rpt"; a missing
            // file throws DesignException here, so Load only ever sees an existing path.
            strRptFile = this.SearchLocalizableFile(strRootPath,
          REPORT_DEFAULT_PATH + "\\" + pReportId + ".rpt");
            #endregion
            #region 得到报表对象
            ReportDocument reportDocument = new ReportDocument();
            try
            {
                reportDocument.Load(strRptFile);
            }
            catch (Exception ex)
            {
                // The caller never receives this document when Load fails, so it is disposed here
                // before the DesignException carrying the file path and the inner message is
                // thrown.
                reportDocument.Dispose();
                throw new DesignException(
                    string.Format(Resources.GetReportDocument_ReportError, strRptFile, ex.Message), ex);
            }
            #endregion

            return reportDocument;
        } 
        #endregion

        #region 取得本地化信息相关
        /// <summary>
        /// Only joins the root and relative name and checks that the file exists; returns the full
        /// path, or throws DesignException naming the missing path.
        /// </summary>
        private string SearchLocalizableFile(string pRootPath, string pFileName)
        {
            string path = Path.Combine(pRootPath, pFileName);
            if (!File.Exists(path))
            {
                throw new DesignException(string.Format(
                    Peltelor.Common.Business.Properties.Resources.SearchLocalizableFile_FileNotFind,
                    path));
            }
            return path;
        }
        #endregion

        #region 设置报表的DataSource
        /// <summary>
        /// 设置Crystal Report报表的DataSource
        /// </summary>
        /// <param name="pReportId">报表名</param>
        /// <param name="pReportDocument">报表对象</param>
        /// <param name="pParameters">报表需要的参数</param>
        protected virtual void SetReportDataSource(string pReportId,
            ReportDocument pReportDocument, Parameter[] pParameters)
        {
            // The config is read first, so a missing or malformed .xml fails before any connection
            // or SQL is touched.
            var config = GetReportConfig(pReportId);
            Dictionary<string, Parameter> ditParameter = null;
            // The dictionary stays null when no parameters are passed; the private overload checks
            // for null before every lookup.
            if (pParameters != null && pParameters.Length > 0)
            {
                // Lookups ignore case, so "ids" and "IDS" collide: Add then throws
                // ArgumentException on the duplicate, and a null Name makes Add throw
                // ArgumentNullException.
                ditParameter = new Dictionary<string, Parameter>(
                    pParameters.Length, new CaseInsensitiveComparer());
                for (int i = 0; i < pParameters.Length; i++)
                {
                    ditParameter.Add(pParameters[i].Name, pParameters[i]);
                }
            }

            this.SetReportDataSource(config, pReportDocument, ditParameter);
        }

        /// <summary>
        /// Runs once per report level and calls itself for each configured subreport, passing the
        /// same parameter dictionary, so subreports see the same caller values and WhereSql/Ids
        /// substitution as the main report.
        /// </summary>
        private void SetReportDataSource(CrystalReportConfig pConfig, 
            ReportDocument pReportDocument, 
            Dictionary<string, Parameter> pDitParamters)
        {
            if (pConfig.DataSource != null)
            {
                // Subreports are processed inside this using block, so each nesting level keeps
                // its own connection service until all of its subreports are bound.
                using (IConnectionService service = Factory.GetService<IConnectionService>())
                {
                    #region 检查参数
                    // Every report and subreport config needs either CommandText or at least one
                    // Portion; the DataSource getter creates an empty source, so a config with no
                    // DataSource element also ends up here.
                    if (string.IsNullOrEmpty(pConfig.DataSource.CommandText)
                        && pConfig.DataSource.Portions.Count==0)
                    {
                        throw new ArgumentNullException(string.Format(
                            Resources.SetReportDataSource_CommandTextIsNull, pConfig.Name));
                    }
                    // Only subreports must name a service; a top-level report without one falls
                    // back to Owner when GetSqlText processes CommandText.
                    if (string.IsNullOrEmpty(pConfig.DataSource.ServiceName) && 
                        pReportDocument.IsSubreport==true)
                    {
                        throw new DesignException(string.Format(
                            Resources.SetReportDataSource_ServiceIsNull, pConfig.Name));
                    }
                    #endregion

                    // The text returned here has already been through ReplaceWhereSql, so the
                    // "$WhereSql$" token replaced below is separate from that step.
                    string strSql=this.GetSqlText(pConfig);
                    DataTable table;
                    using (IDbCommand command = service.CreateDbCommand() )
                    {
                        #region 准备Command
                        //替换WhereSql标签
                        if (pDitParamters != null && pDitParamters.ContainsKey(REPORT_WHERE_SQL_NAME))
                        {
                            // The value is cast to string, so a non-string value throws
                            // InvalidCastException; a null value removes the token, because
                            // Replace with null deletes each match.
                            strSql = strSql.Replace("$WhereSql$",
                                (string)pDitParamters[REPORT_WHERE_SQL_NAME].Value);
                        }
                        else if (pDitParamters != null && pDitParamters.ContainsKey(REPORT_IDS_NAME))
                        {
                            // Turns the Ids value into an "[table].[key] IN(...)" clause for the
                            // owner's root table; see GetIdsWhereSQL for its format.
                            strSql = strSql.Replace("$WhereSql$",
                                GetIdsWhereSQL(pDitParamters[REPORT_IDS_NAME].Value));
                        }
                        command.CommandText = strSql;
                        #region 增加参数
                        //DbParameter用于匹配命令语句中的包含变量
                        if (pConfig.DataSource.Parameters != null)
                        {
                            // Each declared parameter becomes a bound command parameter whose name
                            // and DbType come from the config and whose value comes from the
                            // caller; caller values not declared here are not bound.
                            foreach (var prm in pConfig.DataSource.Parameters)
                            {
                                // An unnamed parameter in the config throws ArgumentNullException
                                // with the report name as the message argument.
                                if (string.IsNullOrEmpty(prm.Name))
                                {
                                    throw new ArgumentNullException(string.Format(
                                        Resources.SetReportDataSource_ParameterNameIsNull, pConfig.Name));
                                }
                                // WhereSql is inserted into the text above, not bound, so it is
                                // skipped even when the config declares it; the comparison ignores
                                // case.
                                if (string.Compare(prm.Name, REPORT_WHERE_SQL_NAME,
                                    StringComparison.CurrentCultureIgnoreCase) != 0)
                                {
                                    // Any other declared parameter the caller did not supply stops
                                    // the report with ArgumentOutOfRangeException naming the
                                    // parameter and the report.
                                    if (pDitParamters == null || !pDitParamters.ContainsKey(prm.Name))
                                    {
                                        throw new ArgumentOutOfRangeException(string.Format(
                                            Resources.SetReportDataSource_ParameterNotFind, 
                                            prm.Name, pConfig.Name));
                                    }
                                    IDbDataParameter par = command.CreateParameter();
                                    par.ParameterName = prm.Name;
                                    par.DbType = prm.DbType;
                                    par.Value = pDitParamters[prm.Name].Value;
                                    command.Parameters.Add(par);
                                }
                            }
                        }
                        #endregion
                        #endregion

                        #region 实现Load
                        // Any failure while executing or loading is rethrown as
                        // ApplicationException carrying the report name and the final SQL text
                        // after substitution.
                        try
                        {
                            using (IDataReader reader = command.ExecuteReader())
                            {
                                table = new DataTable();
                                // The table takes the configured TableName, which is null when the
                                // config leaves it out.
                                table.TableName = pConfig.DataSource.TableName;
                                table.Load(reader);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new ApplicationException(string.Format(
                                Resources.SetReportDataSource_ExecuteReaderError,
                                pConfig.Name, strSql),e);
                        }
                        #endregion
                    }
                    #region 设置数据源
                    // Text localization runs after binding, so the report that is returned carries
                    // both the data and the replaced labels.
                    pReportDocument.SetDataSource(table);
                    this.ResetText(pReportDocument);
                    // Subreports are looked up by the Name in their config; both a null result and
                    // any exception from the indexer end up as the same DesignException naming the
                    // parent and the subreport.
                    if (pConfig.SubReports != null && pConfig.SubReports.Count > 0)
                    {
                        ReportDocument subReport;
                        foreach (CrystalReportConfig subConfig in pConfig.SubReports)
                        {
                            try
                            {
                                subReport = pReportDocument.Subreports[subConfig.Name];
                                if (subReport == null)
                                {
                                    throw new DesignException(string.Format(
                                        Resources.SetReportDataSource_SubReportNotFind, pConfig.Name, subConfig.Name));
                                }
                            }
                            catch (Exception)
                            {
                                throw new DesignException(string.Format(
                                            Resources.SetReportDataSource_SubReportNotFind, pConfig.Name, subConfig.Name));
                            }
                            // Recursion applies all the checks above again, including the rule
                            // that a subreport's DataSource must name a service.
                            this.SetReportDataSource(subConfig, subReport, pDitParamters);
                            this.ResetText(subReport);
                        }
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Builds the SQL for one config: CommandText goes through ReplaceWhereSql with the
        /// print-preview action, using Owner when no service is named or the named service
        /// otherwise; when Portions exist, their processed texts are joined in order and replace
        /// the CommandText result entirely.
        /// </summary>
        private string GetSqlText(CrystalReportConfig pConfig)
        {
            string strSql = string.Empty;
            if (!string.IsNullOrEmpty(pConfig.DataSource.CommandText))
            {
                if (string.IsNullOrEmpty(pConfig.DataSource.ServiceName))
                {
                    strSql = Owner.ReplaceWhereSql(pConfig.DataSource.CommandText, Constant.ROLE_ACTION_PRINTPREVIEW);
                }
                else
                {
                    Type serType;
                    IOwnerService service;
                    try
                    {
                        // Type.GetType resolves only types in the calling assembly or mscorlib
                        // unless the name is assembly-qualified; a null result throws
                        // DesignException, which the catch below rewraps as ServiceError2 with
                        // that error as its inner exception.
                        serType = Type.GetType(pConfig.DataSource.ServiceName);
                        if (serType == null)
                        {
                            throw new DesignException(string.Format(
                                Resources.SetReportDataSource_ServiceError1, 
                                pConfig.Name, pConfig.DataSource.ServiceName));
                        }
                        service = Factory.GetService(serType) as IOwnerService;
                    }
                    catch (Exception e)
                    {
                        throw new DesignException(string.Format(
                            Resources.SetReportDataSource_ServiceError2, 
                            pConfig.Name, pConfig.DataSource.ServiceName), e);
                    }
                    strSql = service.ReplaceWhereSql(pConfig.DataSource.CommandText, Constant.ROLE_ACTION_PRINTPREVIEW);
                }
            }

            // Portions are joined with no separator, e.g. "SELECT * FROM A " plus "WHERE X=1"
            // gives "SELECT * FROM A WHERE X=1", so each fragment must carry its own spacing.
            if (pConfig.DataSource.Portions != null && pConfig.DataSource.Portions.Count > 0)
            {
                string strTmpSql = string.Empty;
                StringBuilder builder = new StringBuilder();
                foreach (var prmPortion in pConfig.DataSource.Portions)
                {
                    // A portion without a service is appended exactly as written and skips
                    // ReplaceWhereSql.
                    if (string.IsNullOrEmpty(prmPortion.ServiceName))
                    {
                        strTmpSql = prmPortion.PortionText;
                        builder.Append(strTmpSql);
                    }
                    else
                    {
                        Type serType;
                        IOwnerService service;
                        try
                        {
                            serType = Type.GetType(prmPortion.ServiceName);
                            if (serType == null)
                            {
                                throw new DesignException(string.Format(
                                    Resources.SetReportDataSource_ServiceError1,
                                    pConfig.Name, prmPortion.ServiceName));
                            }
                            service = Factory.GetService(serType) as IOwnerService;
                        }
                        catch (Exception e)
                        {
                            throw new DesignException(string.Format(
                                Resources.SetReportDataSource_ServiceError2,
                                pConfig.Name, prmPortion.ServiceName), e);
                        }
                        strTmpSql = service.ReplaceWhereSql(prmPortion.PortionText, Constant.ROLE_ACTION_PRINTPREVIEW);
                        builder.Append(strTmpSql);
                    }
                }
                // When Portions are present, the CommandText result computed above is discarded.
                strSql = builder.ToString();
            }


            return strSql;
        }

        /// <summary>
        /// 根据ID为参数的列表返回Where语句
        /// </summary>
        /// <remarks>
        /// 该参数类型必须实现为：object[]参数的内容必须实现为string。
        /// </remarks>
        /// <param name="pIdsValue">表示ID的参数</param>
        /// <returns>返回Where语句</returns>
        private string GetIdsWhereSQL(object pIdsValue)
        {
            string[] listIds;
            try
            {
                object[] ids=(object[])pIdsValue;
                listIds = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    string id = (string)ids[i];
                    // Doubling single quotes keeps each id inside its quoted literal, e.g. "b'c"
                    // becomes 'b''c'; a null element becomes an empty literal '' in string.Join.
                    listIds[i] = id == null ? null : id.Replace("'", "''");
                }
            }
            catch (InvalidCastException e)
            {
                throw new InvalidCastException(Peltelor.Common.Business.Properties.Resources.InvalidCast, e);
            }

            // The key column always comes from the owner's root table, found through the current
            // data source metadata by Owner.TypeKey, even when the SQL belongs to a subreport.
            string typeKey = this.Owner.TypeKey;
            var dbSource = this.GetService<IDataSourceEntry>().GetCurrentDbSource();
            var root = dbSource.DbSetMetadatas[typeKey].RootTable;
            string strKeyWhere = string.Format("[{0}].[{1}] IN(", root.Name, root.PrimaryKey.Name);
            string strKeyIDs;
            // An empty array yields "IN(NULL) ", which matches no rows, instead of an empty IN
            // list.
            if (listIds == null || listIds.Length == 0)
            {
                strKeyIDs = "NULL";
            }
            else
            {
                // For ids {"a","b"} and root table Order with key Id, the result is "[Order].[Id]
                // IN('a','b') ", with a trailing space.
                strKeyIDs = "'" + string.Join("','", listIds) + "'";
            }
            return strKeyWhere + strKeyIDs + ") ";
        }
        #endregion

        #region 替换国际化设置
        /// <summary>
        /// Covers objects attached to the report definition directly and then those in each
        /// section; only text objects are changed.
        /// </summary>
        private void ResetText(ReportDocument pReportDocument)
        {
            ResetText(pReportDocument.ReportDefinition.ReportObjects);
            foreach (Section section in pReportDocument.ReportDefinition.Sections)
            {
                ResetText(section.ReportObjects);
            }
        }

        private void ResetText(ReportObjects pObjects)
        {
            // The culture is read from the current thread on every call, so each report and
            // subreport uses the culture of the thread running the export.
            CultureInfo info = GetCultureInfo();
            foreach (ReportObject reportObject in pObjects)
            {
                // Field, picture and other object kinds are left untouched.
                if (reportObject is TextObject)
                {
                    this.ResetTextObject(reportObject as TextObject, info);
                }
            }
        }

        /// <summary>
        /// 取得本地化名字命名空间下的属性。
        /// </summary>
        protected virtual ResourceManager ResourceManager
        {
            get
            {
                // Being virtual, a derived service can return a different resource set;
                // ResetTextObject looks up its keys through this property.
                return Resources.ResourceManager;
            }
        }

        private CultureInfo GetCultureInfo()
        {
            return System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// 替换TextObject对象的文本。
        /// </summary>
        /// <param name="pTextObject">TextObject对象。</param>
        /// <param name="pInfo">文化环境。</param>
        protected virtual void ResetTextObject(TextObject pTextObject, CultureInfo pInfo)
        {
            // The key is "Browse_QueryView_" plus the object's name, e.g.
            // "Browse_QueryView_Text1"; a missing or empty resource leaves the object's text as it
            // is.
            string localizedText = this.ResourceManager.GetString(
                "Browse_QueryView_" + pTextObject.Name, pInfo);
            if (!string.IsNullOrEmpty(localizedText))
            {
                string text = pTextObject.Text;
                if (!string.IsNullOrEmpty(text))
                {
                    // A trailing ASCII or full-width colon is kept as an ASCII colon, e.g.
                    // original "名称：" with resource "Name" becomes "Name:".
                    if (text.EndsWith(":") || text.EndsWith("："))
                    {
                        pTextObject.Text = localizedText + ":";
                    }
                    else
                    {
                        pTextObject.Text = localizedText;
                    }
                }
                else
                {
                    pTextObject.Text = localizedText;
                }
            }
        } 
        #endregion

        #region 取得报表配置
        /// <summary>
        /// 根据报表名称读取报表的配置文件。
        /// </summary>
        /// <param name="pReportId">报表名称。</param>
        /// <returns>返回报表配置对象。</returns>
        private CrystalReportConfig GetReportConfig(string pReportId)
        {
            // Uses the same root as GetReportDocument; e.g. id "Sales" reads
            // "<root>\Reports\Sales.xml".
            string strRootPath = ConfigurationManager.AppSettings[REPORT_PATH_SECTION_NAME];
            if (string.IsNullOrEmpty(strRootPath))
            {
                //如果没有找到，则直接查找Base目录
                strRootPath = AppDomain.CurrentDomain.BaseDirectory;
            }

            string strConfigFile = this.SearchLocalizableFile(strRootPath,
                REPORT_DEFAULT_PATH + "\\" + pReportId + ".xml");
            CrystalReportConfig config;
            using (XmlTextReader reader = new XmlTextReader(strConfigFile))
            {
                // With no resolver, the reader does not fetch external DTDs or entities referenced
                // by the config file.
                reader.XmlResolver = null;
                // The root element must be "Report", per the XmlRoot attribute on
                // CrystalReportConfig; subreports are nested "Report" items under SubReports.
                XmlSerializer serializer = new XmlSerializer(typeof(CrystalReportConfig));
                try
                {
                    // Any deserialization failure becomes a DesignException carrying the config
                    // path and the inner message.
                    config = (CrystalReportConfig)serializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    throw new DesignException(string.Format(
                        Resources.GetReportConfig_FileError, strConfigFile, ex.Message), ex);
                }
                reader.Close();
            }
            return config;
        }
        #endregion

        #region 得到Crystal Report结果类型
        /// <summary>
        /// 得到Crystal Report结果，以二进制值返回
        /// </summary>
        /// <param name="pExportType">指定需要的报表类型</param>
        /// <param name="pExportObj">报表对象</param>
        /// <returns>指定报表类型的二进制结果</returns>
        protected virtual object GetExportFile(string pExportType, ReportDocument pExportObj)
        {
            // The type is matched case-insensitively through ToUpper, so "pdf" and "PDF" act
            // alike; a null type throws before any export.
            string exportType = pExportType.ToUpper();
            if (exportType == "RPT")
            {
                // Saving data with the report makes the exported .rpt carry the bound table, so it
                // can be opened without rerunning the query.
                pExportObj.ReportOptions.EnableSaveDataWithReport = true;
                using (Stream fstr = pExportObj.ExportToStream(ExportFormatType.CrystalReport))
                {
                    byte[] data = new byte[2048];
                    int readlen = 2048;
                    byte[] bytes;
                    using (MemoryStream str = new MemoryStream())
                    {
                        // Copies the export stream in 2048-byte chunks until Read returns 0, then
                        // returns the whole buffer as one array.
                        while (readlen > 0)
                        {
                            int length = fstr.Read(data, 0, readlen);
                            if (length == 0)
                            {
                                break;
                            }
                            str.Write(data, 0, length);
                        }
                        bytes = str.ToArray();
                        str.Close();
                    }
                    fstr.Close();
                    return bytes;
                }
            }
            // RPT has already returned, so this plain if starts the chain for the remaining types;
            // PDF and RTF are streamed the same way as RPT.
            if (exportType == "PDF")
            {
                using(Stream fstr = pExportObj.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    byte[] data = new byte[2048];
                    int readlen = 2048;
                    byte[] bytes;
                    using (MemoryStream str = new MemoryStream())
                    {
                        while (readlen > 0)
                        {
                            int length = fstr.Read(data, 0, readlen);
                            if (length == 0)
                            {
                                break;
                            }
                            str.Write(data, 0, length);
                        }
                        bytes = str.ToArray();
                        str.Close();
                    }
                    fstr.Close();
                    return bytes;
                }
            }
            else if (exportType == "RTF")
            {
                using (Stream fstr = pExportObj.ExportToStream(ExportFormatType.RichText))
                {
                    byte[] data = new byte[2048];
                    int readlen = 2048;
                    byte[] bytes;
                    using (MemoryStream str = new MemoryStream())
                    {
                        while (readlen > 0)
                        {
                            int length = fstr.Read(data, 0, readlen);
                            if (length == 0)
                            {
                                break;
                            }
                            str.Write(data, 0, length);
                        }
                        bytes = str.ToArray();
                        str.Close();
                    }
                    fstr.Close();
                    return bytes;
                }
            }
            else
            {
                //PDF  RTF   XLS  HTML   DOC
                string exportFile = System.IO.Path.GetTempFileName();
                // GetTempFileName creates an empty file; the exporter writes to that path, and
                // ConvertTempPath may switch to a sibling file with the format's extension.
                string tempFile = exportFile;
                byte[] fileBytes = null;
                switch (exportType)
                {
                    case "PDF":
                        pExportObj.ExportToDisk(ExportFormatType.PortableDocFormat, exportFile);
                        tempFile = this.ConvertTempPath(exportFile, exportType);
                        break;
                    case "XLS":
                        pExportObj.ExportToDisk(ExportFormatType.Excel, exportFile);
                        tempFile = this.ConvertTempPath(exportFile, exportType);
                        break;
                    case "HTML":
                        pExportObj.ExportToDisk(ExportFormatType.HTML32, exportFile);
                        // HTML uses the "htm" extension when looking for a sibling file, while the
                        // other types use their lower-cased type name.
                        tempFile = this.ConvertTempPath(exportFile, "htm");
                        break;
                    case "DOC":
                        pExportObj.ExportToDisk(ExportFormatType.WordForWindows, exportFile);
                        tempFile = this.ConvertTempPath(exportFile, exportType);
                        break;
                    default:
                        // Unknown types such as "CSV" remove the empty temp file before throwing
                        // NotSupportedException with the type name.
                        File.Delete(exportFile);
                        throw new NotSupportedException(exportType);
                }
                using (System.IO.FileStream fs = new System.IO.FileStream(tempFile, FileMode.Open, FileAccess.Read))
                {
                    // An empty output file leaves fileBytes null, so callers can receive null
                    // instead of an empty array.
                    if (fs.Length > 0)
                    {
                        fileBytes = new byte[fs.Length];
                        fs.Read(fileBytes, 0, (int)fs.Length);
                    }
                    fs.Close();
                    //删除临时文件
                    File.Delete(exportFile);
                    // When no sibling was found both paths are the same; File.Delete on an already
                    // deleted file does not throw.
                    File.Delete(tempFile);
                }
                return fileBytes;
            }
        }
        /// <summary>
        /// For "C:\Temp\tmp1A.tmp" and "XLS" it checks "C:\Temp\tmp1A.xls" and returns it if it
        /// exists, otherwise the original path; a missing input file or one without a dot throws
        /// ArgumentException.
        /// </summary>
        private string ConvertTempPath(string pTempFile,string pType)
        {
            if (!File.Exists(pTempFile))
            {
                throw new ArgumentException(pTempFile, "pTempFile");
            }
            int i = pTempFile.LastIndexOf(".");
            if (i == -1)
            {
                throw new ArgumentException(pTempFile, "pTempFile");
            }
            string path = pTempFile.Substring(0, i+1);
            string newFile = path + pType.ToLower();
            if (!File.Exists(newFile))
            {
                return pTempFile;
            }
            return newFile;
        }
        #endregion

        #endregion Methods
    }

    /// <summary>
    /// Crystal Report配置项
    /// </summary>
    [XmlRoot(ElementName = "Report")]
    public class CrystalReportConfig : DataEntity
    {
        #region Fields
        /// <summary>
        /// Name is how a parent report finds this config's subreport, and it also appears in every
        /// error message for this level.
        /// </summary>
        private string _name;
        private ReportDataSource _dataSource;
        protected DataEntityList<CrystalReportConfig> _subReports;
        #endregion Fields

        #region Properties
        /// <summary>
        /// 报表名
        /// </summary>
        [XmlAttribute]
        [SimpleProperty]
        public string Name
        {
            get { return this._name; }
            set
            {
                // PropertyChanged is raised only when the value actually changes, here and in
                // every setter below.
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// 报表数据源（当前报表的数据来源）
        /// </summary>
        [ComplexProperty]
        public ReportDataSource DataSource
        {
            get
            {
                // The getter never returns null; a missing DataSource element yields an empty
                // source that fails the CommandText/Portions check during binding.
                if(this._dataSource==null)
                {
                    this._dataSource = new ReportDataSource();
                }
                return this._dataSource;
            }
            set
            {
                if (this._dataSource != value)
                {
                    this._dataSource = value;
                    this.OnPropertyChanged("DataSource");
                }
            }
        }

        /// <summary>
        /// 子报表
        /// </summary>
        [CollectionProperty(typeof(CrystalReportConfig))]
        [XmlArrayItem(ElementName = "Report")]
        public DataEntityList<CrystalReportConfig> SubReports
        {
            get
            {
                if (_subReports == null)
                {
                    // Double-checked creation under a lock on this instance, so concurrent first
                    // reads share one list; the property has no setter, so the list created here
                    // is the one that gets filled.
                    lock (this)
                    {
                        if (_subReports == null)
                        {
                            _subReports = new DataEntityList<CrystalReportConfig>();
                        }
                    }
                }
                return _subReports;
            }
        }
        #endregion Properties

        #region Child Class
        /// <summary>
        /// 报表的数据源。
        /// </summary>
        public class ReportDataSource : DataEntity
        {
            #region Fields
            /// <summary>
            /// TableName names the DataTable built for this source.
            /// </summary>
            private string _tableName;
            /// <summary>
            /// Serialized as the "Service" attribute; resolved with Type.GetType, and the resolved
            /// service supplies ReplaceWhereSql for CommandText.
            /// </summary>
            private string _serviceName;
            private string _commandText;

            /// <summary>
            /// Portions and Parameters are created lazily with the same double-checked lock on the
            /// source instance.
            /// </summary>
            protected DataEntityList<RptPortion> _portion;
            protected DataEntityList<Parameter> _parameters;
            #endregion Fields

            #region 属性
            /// <summary>
            /// 数据源的名字。（用于子报表引用该数据源。）
            /// </summary>
            [XmlAttribute]
            [SimpleProperty]
            public string TableName
            {
                get
                {
                    return _tableName;
                }
                set
                {
                    if (this._tableName != value)
                    {
                        this._tableName = value;
                        this.OnPropertyChanged("TableName");
                    }
                }
            }
            /// <summary>
            /// 处理命令语句的服务类型名称；子报表必须设置该值。
            /// </summary>
            [XmlAttribute("Service")]
            [SimpleProperty]
            public string ServiceName
            {
                get
                {
                    return _serviceName;
                }
                set
                {
                    if (this._serviceName != value)
                    {
                        this._serviceName = value;
                        this.OnPropertyChanged("ServiceName");
                    }
                }
            }

            /// <summary>
            /// 取得或设置报表输出数据的Command
            /// </summary>
            [SimpleProperty]
            public string CommandText
            {
                get
                {
                    return _commandText;
                }
                set
                {
                    if (this._commandText != value)
                    {
                        this._commandText = value;
                        this.OnPropertyChanged("CommandText");
                    }
                }
            }

            #region 参数
            /// <summary>
            /// 组成报表输出数据语句的片段。
            /// </summary>
            [CollectionProperty(typeof(RptPortion))]
            public DataEntityList<RptPortion> Portions
            {
                get
                {
                    if(this._portion==null)
                    {
                        lock (this)
                        {
                            if (this._portion == null)
                            {
                                this._portion = new DataEntityList<RptPortion>();
                            }
                        }
                    }
                    return _portion;
                }
            }

            /// <summary>
            /// 报表输出数据语句使用的参数。
            /// </summary>
            [CollectionProperty(typeof(Parameter))]
            public DataEntityList<Parameter> Parameters
            {
                get
                {
                    if(this._parameters==null)
                    {
                        lock (this)
                        {
                            if (this._parameters == null)
                            {
                                this._parameters = new DataEntityList<Parameter>();
                            }
                        }
                    }
                    return _parameters;
                }
            }
            #endregion
            #endregion 属性
        }

        /// <summary>
        /// DbParameter参数
        /// </summary>
        public class Parameter : DataEntity
        {
            #region Fields
            /// <summary>
            /// Matched case-insensitively against caller parameter names; the DbType here, not the
            /// caller's value type, decides the bound parameter's type.
            /// </summary>
            private string _name;
            private DbType _dbType; 
            #endregion Fields

            #region 属性
            /// <summary>
            /// 参数的名字
            /// </summary>
            [SimpleProperty]
            [XmlAttribute]
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    if (this._name != value)
                    {
                        this._name = value;
                        this.OnPropertyChanged("Name");
                    }
                }
            }

            /// <summary>
            /// 参数的类型
            /// </summary>
            [XmlAttribute]
            [SimpleProperty]
            public DbType DbType
            {
                get
                {
                    return _dbType;
                }
                set
                {
                    if (this._dbType != value)
                    {
                        this._dbType = value;
                        this.OnPropertyChanged("DbType");
                    }
                }
            } 
            #endregion 属性
        }

        /// <summary>
        /// 报表输出数据片段
        /// </summary>
        public class RptPortion : DataEntity
        {
            #region Fields
            /// <summary>
            /// When empty, PortionText is appended exactly as written; otherwise the named
            /// service's ReplaceWhereSql processes it first.
            /// </summary>
            private string _serviceName;
            private string _portionText;
            #endregion Fields

            #region 属性
            /// <summary>
            /// 处理该片段的服务类型名称。
            /// </summary>
            [XmlAttribute]
            [SimpleProperty]
            public string ServiceName
            {
                get
                {
                    return _serviceName;
                }
                set
                {
                    if (this._serviceName != value)
                    {
                        this._serviceName = value;
                        this.OnPropertyChanged("ServiceName");
                    }
                }
            }

            /// <summary>
            /// 取得或设置报表输出数据的SQL语句
            /// </summary>
            [SimpleProperty]
            public string PortionText
            {
                get
                {
                    return _portionText;
                }
                set
                {
                    if (this._portionText != value)
                    {
                        this._portionText = value;
                        this.OnPropertyChanged("PortionText");
                    }
                }
            }
            #endregion 属性
        }
        #endregion Child Class
    }

    /// <summary>
    /// Used as the parameter dictionary comparer: equality ignores case under the current culture,
    /// and the hash lower-cases first so keys differing only in case land in the same bucket.
    /// </summary>
    class CaseInsensitiveComparer : EqualityComparer<string>
    {
        public override bool Equals(string x, string y)
        {
            return (string.Compare(x, y, true) == 0);
        }
        public override int GetHashCode(string obj)
        {
            return obj.ToLower().GetHashCode();
        }
    }
}
