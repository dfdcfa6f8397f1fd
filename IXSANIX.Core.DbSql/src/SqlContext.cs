/*
 * Provides SQL command text for a dictionary-driven application: each static property builds a
 * fresh string on every read, and the caller binds the @-named parameters and runs it.
 * DataBaseType is computed once when the class is first used: "Local" from DbType.GetDbType()
 * gives "pg", and any other value, including null or "local", gives "oracle". A few getters read
 * DataBaseType on each call and return different SQL for each branch. Many getters pass their text
 * through ReplaceParaSymbol before returning it; others return the @ markers as written. The
 * getters share no other state.
 */
using System;
using System.Text;

namespace IXSANIX.Core.DbSql
{
    /// <summary>
    /// 这个类主要是对SQL语句进行封装
    /// </summary>
    public partial class SqlContext
    {
        /// <summary>
        /// 数据库类型：DbType.xml选择Local（PostgreSQL）时为pg，否则为oracle
        /// </summary>
        public static string DataBaseType = IXSANIX.Core.Data.DbType.GetDbType() == "Local" ? "pg" : "oracle";

        #region 系统中获取日期
        /// <summary>
        /// 获取时间
        /// </summary>
        public static string GetDate_S
        {
            // Builds no parameters, so the literal is returned as is; the query yields one row
            // with one scalar column.
            get
            {
                // Callers read this with a scalar execute; there is no FROM clause and no table
                // access.
                return "select getdate()";
            }
        }

        /// <summary>
        /// 获取对SE的授权
        /// </summary>
        public static string CheckSE_151511
        {
            // No WHERE clause, so the result has one USERCERTID value for each row in users, or no
            // rows when the table is empty.
            get
            {
                return "select USERCERTID  from users";
            }
        }


        /// <summary>
        /// 删除数据库表sql
        /// </summary>
        public static string DropDb
        {
            // Carries no placeholders and skips ReplaceParaSymbol. PostgreSQL will not drop a
            // database that still has connections, including the one issuing the command, and will
            // not run it inside a transaction block. The caller must therefore send it over a
            // connection to some other database.
            get
            {
                // The database name is double-quoted, so it is matched case-sensitively as
                // IXSANIX.
                return "drop DATABASE \"IXSANIX\"";
            }
        }

        /// <summary>
        /// 增加数据库sql
        /// </summary>
        public static string CreateDb
        {
            // Pairs with DropDb. Both quote the same "IXSANIX" name, so dropping and then creating
            // replaces the same database.
            get
            {
                // OWNER = postgres requires that role to exist on the server. Like DROP DATABASE,
                // PostgreSQL refuses this inside a transaction block.
                return "CREATE DATABASE \"IXSANIX\" WITH OWNER = postgres ENCODING = 'UTF8'";
            }
        }
        /// <summary>
        /// 更新检查的SV1、SV2、RV5、RV6值
        /// </summary>
        public static string UpdateExamMaster_Rv_Sv
        {
            // Returned without ReplaceParaSymbol, so the five @ markers reach the caller exactly
            // as written: four values and the @examid key.
            get
            {
                // Updates only the row whose exam_id matches. If no row matches, nothing changes
                // and nothing is inserted.
                return "update exam_master set sv1=@sv1,sv2=@sv2,rv5=@rv5,rv6=@rv6 where exam_id=@examid";
            }
        }

        /// <summary>
        /// 读取语言字典表，在界面上显示中英文意义对照
        /// </summary>
        public static string GetDataByExecl
        {
            // Targets a spreadsheet source rather than the database that the other properties
            // address.
            get
            {
                // The bracketed name ending in $ is the form Excel OLE DB and ODBC providers use
                // to address a whole worksheet. select * returns the sheet's columns as the
                // provider exposes them.
                return "select * from [languageDict$]";
            }
        }
        #endregion

        #region 获取服务器日期
        /// <summary>
        /// 获取服务器的时间
        /// </summary>
        public static string GetDate_P
        {
            // Returns the literal unchanged, with no parameters.
            get
            {
                // In PostgreSQL, now() is the start time of the current transaction. Two reads
                // inside one transaction therefore return the same value.
                return "select now()";
            }
        }
        #endregion

        #region 年龄单位
        /// <summary>
        /// 获取默认的年龄单位
        /// </summary>
        public static string GetAgeUnitIsDefault
        {
            // The filter compares is_default with the string '1'. Nothing here limits the result
            // to one row: zero rows come back when no unit is flagged, and several come back when
            // more than one is.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The verbatim string keeps the newline and indentation inside the SQL. This is
                // only whitespace and does not change the statement.
                cmdText.Append(@"select  serial_no, unit_code, age_unit_name, is_default
                            from age_unit_dict where  (is_default = '1') order by serial_no");
                // No parameters, so ReplaceParaSymbol is not applied.
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取年龄单位数据
        /// </summary>
        public static string GetAgeUnit
        {
            // Returns every age unit, default or not, in serial_no order.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select  serial_no, unit_code, age_unit_name, is_default");
                // The leading space is required. Without it the concatenation would read
                // "is_defaultfrom" and the statement would fail to parse.
                cmdText.Append(" from age_unit_dict order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 根据单位代码获单位名称
        /// </summary>
        public static string GetAgeUnitNameByCode
        {
            // The caller must bind a parameter for unit_code. An unknown code gives an empty
            // result, not an error.
            get
            {
                StringBuilder cmdText = new StringBuilder();

                cmdText.Append(@"select age_unit_name from age_unit_dict where (unit_code = @unit_code)");
                // Unlike the list queries above, the text goes through ReplaceParaSymbol because
                // it carries a placeholder.
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据名称获得代码
        /// </summary>
        public static string GetAgeUnitCodeByName
        {
            // Reverse of GetAgeUnitNameByCode. The query does not require age_unit_name to be
            // unique, so duplicate names return several codes and a scalar read takes the first.
            get
            {
                StringBuilder cmdText = new StringBuilder();

                cmdText.Append(@"select unit_code from age_unit_dict where (age_unit_name = @age_unit_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 身高单位
        /// <summary>
        /// 获取单位名称(根据代码)
        /// </summary>
        public static string GetBodyHeightUnitNameByCode
        {
            // Same lookup shape as the age unit version, run against body_height_unit_dict. It has
            // one @unit_code placeholder.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select body_height_unit_name from body_height_unit_dict where (unit_code = @unit_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
			}
        }
        /// <summary>
        /// 根据单位名称获得单位代码
        /// </summary>
        public static string GetBodyHeightUnitCodeByName
        {
            // The verbatim line break before WHERE is plain whitespace. The name must match
            // exactly under the database's string comparison.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select unit_code from body_height_unit_dict 
                             where (body_height_unit_name = @body_height_unit_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据单位是否默认获取数据
        /// </summary>
        public static string GetHeightUnitDataIsDefault
        {
            // Can return zero or several rows, like the other default-unit queries. Ordering by
            // serial_no puts the lowest flagged serial_no first.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, body_height_unit_name, is_default 
                            from body_height_unit_dict where (is_default = '1') order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取身高单位数据
        /// </summary>
        public static string GetHeightUnitData
        {
            // Lists every height unit, including non-default ones. Callers can use is_default to
            // mark the default in the list.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, body_height_unit_name, is_default 
                            from body_height_unit_dict order by serial_no");
                return cmdText.ToString();
            }
        }
        #endregion

        #region 体重单位
        /// <summary>
        /// 获取单位名称(根据代码)
        /// </summary>
        public static string GetBodyWeightUnitNameByCode
        {
            // Mirrors the height and age name-by-code lookups for body_weight_unit_dict. No match
            // gives an empty result.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select body_weight_unit_name from body_weight_unit_dict where (unit_code = @unit_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
			}
        }
        /// <summary>
        /// 根据单位名称获得单位代码
        /// </summary>
        public static string GetBodyWeightUnitCodeByName
        {
            // The double space after the table name is harmless. A duplicated unit name would
            // return one row per match.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select unit_code from body_weight_unit_dict  
                             where (body_weight_unit_name = @body_weight_unit_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 获取默认的体重单位数据
        /// </summary>
        public static string GetWeightDataIsDefault
        {
            // Returns only units with is_default '1'. UpdateWeightUnitDataIsDefault is the
            // statement that sets that flag.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, body_weight_unit_name, is_default 
                           from body_weight_unit_dict where (is_default = '1') order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取体重单位数据
        /// </summary>
        public static string GetWeightData
        {
            // Full weight unit list in serial_no order. No filter is applied.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, body_weight_unit_name, is_default 
                                from body_weight_unit_dict  order by serial_no");
                return cmdText.ToString();
            }
        }
        #endregion

        #region 叫号模块
        /// <summary>
        /// 根据叫号代码获取叫号状态名称
        /// </summary>
        public static string GetCallStatusData
        {
            // The two fragments are joined with no separator. The first ends in spaces, so the
            // result reads "where  call_code=@call_code".
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select call_name from  call_status_dict where  ");
                cmdText.Append( "call_code=@call_code ");
                // One placeholder, @call_code. An unknown code returns no call_name.
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 会诊状态
        /// <summary>
        /// 会诊状态
        /// </summary>
        public static string GetConstationData
        {
            // Has no ORDER BY, so the row order is whatever the database returns, even though
            // serial_no is selected.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The first fragment ends with "from " and the second starts with a space. The
                // doubled space keeps the table name separated.
                cmdText.Append(@"select serial_no, consultation_code, consultation_name from ");
                cmdText.Append(@" consultation_status_dict");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 会诊状态
        /// </summary>
        public static string GetConstationByCode
        {
            // The trailing space of the first fragment separates the table name from WHERE.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select consultation_name from consultation_status_dict ");
                cmdText.Append(@"where (consultation_code =@consultation_code) ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 取得会诊状态名称
        /// <summary>
        /// 根据会诊状态代码获得会诊状态名称
        /// </summary>
        public static string GetConsultation
        {
            // Same query as GetConstationByCode, but the placeholder is named @code. Callers must
            // bind under that name, not consultation_code.
            get
            {
                string hql = @"select consultation_name from consultation_status_dict where consultation_code=@code";
                return SqlContext.ReplaceParaSymbol(hql);
            }
        }
        #endregion

        #region 科室字典
        /// <summary>
        /// 获得科室字典数据
        /// </summary>
        public static string GetDeptData
        {
            // is_valid <> 0 hides rows soft-deleted by DelDeptDictCommandText. It also hides rows
            // whose is_valid is NULL, because NULL <> 0 is not true.
            get
            {
                string strSql = "select serial_no, dept_code, dept_name, phone_number, outp_or_inp, item_status, dept_level from dept_dict where is_valid <> 0 order by serial_no";

                return strSql;
            }
        }
        /// <summary>
        /// 获得含有设备的科室字典数据
        /// </summary>
        public static string GetDeptHasDeviceData
        {
            get
            {
                // The IN subquery lists a department once even when it owns several devices. A
                // department with no device in ecg_devices_dict is left out.
                return "select serial_no, dept_code, dept_name, phone_number, outp_or_inp, item_status, dept_level from dept_dict where is_valid <> 0 and dept_code in (select dept_code from ecg_devices_dict) order by serial_no";
            }
        }
        /// <summary>
        /// 根据科室名称获得科室编码
        /// </summary>
        public static string GetDeptCodeByName
        {
            // Has no is_valid filter, so departments soft-deleted through DelDeptDictCommandText
            // still resolve here.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select dept_code from dept_dict
                                where (dept_name = @dept_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据科室编码获得科室名称
        /// </summary>
        public static string GetDeptNameByCode
        {
            // Also ignores is_valid. A deleted department's name still resolves from its code.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select dept_name from dept_dict
                                where (dept_code = @dept_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据字段更新科室词典表
        /// </summary>
        public static string UpdateDeptDictCommandText
        {
            // dept_code appears only in WHERE, so this statement cannot change a department's
            // code. The caller binds all seven parameters: six values and the key.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update dept_dict set 
                                serial_no = @serial_no, dept_name = @dept_name, 
                                outp_or_inp = @outp_or_inp, phone_number = @phone_number,
                                item_status = @item_status, dept_level = @dept_level
                                where  
                                      (dept_code = @dept_code) ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 根据字段更新科室词典表
        /// </summary>
        public static string UpdateReqDeptDictCommandText
        {
            // Writes to req_dept_dict, a separate table from dept_dict, and changes only serial_no
            // and dept_name for the matching code.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update req_dept_dict set 
                                serial_no = @serial_no, dept_name = @dept_name
                                where  
                                      (dept_code = @dept_code) ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 根据字段删除科室词典表
        /// </summary>
        public static string DelDeptDictCommandText
        {
            // A soft delete: the row stays with is_valid = 0. GetDeptData and GetDeptHasDeviceData
            // then hide it, while the by-name, by-code and device join queries still find it.
            // Deleting the same code twice just sets 0 again.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update dept_dict set is_valid = 0
                                where (dept_code = @dept_code) ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 获取科室词典表中住院或者门诊的数量
        /// </summary>
        public static string GetExistOI_ATTR_CODECount
        {
            // The count is aliased cou, so callers reading by column name must use that alias. A
            // scalar read gets the same number.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select count(*) as cou
                                from dept_dict
                                where (outp_or_inp = @outp_or_inp)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据科室编码获取科室保留
        /// </summary>
        public static string GetIsReservedCountByDeptCode
        {
            // Counts rows for the code whose item_status is 0. The result is 0 or more, and a code
            // that does not exist gives 0.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select count(*)
                                from dept_dict
                                where (item_status = 0) and dept_code=@dept_code");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 设备字典
        /// <summary>
        /// 获取设备字典数据
        /// </summary>
        public static string GetEcgDevices
        {
            // The INNER JOIN drops any device whose dept_code has no dept_dict row. device_status
            // is left unqualified, which works only while dept_dict has no column of that name.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // There is no is_valid filter on dept_dict, so devices in soft-deleted departments
                // are still listed with their department name.
                cmdText.Append(@"select ecg_devices_dict.device_id, ecg_devices_dict.device_name,
                              ecg_devices_dict.dept_code, dept_dict.dept_name, 
							  ecg_devices_dict.device_modle, ecg_devices_dict.memo,
                              ecg_devices_dict.device_ip, device_status, 
                              ecg_devices_dict.item_status
                               from ecg_devices_dict INNER JOIN 
                               dept_dict on ecg_devices_dict.dept_code = dept_dict.dept_code");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 获取设备状态不为0的数据
        /// </summary>
        public static string GetDeviceDictDataItemStatusNotZero
        {
            // Reads ecg_devices_dict alone with no join. dept_code comes back as the raw code, and
            // rows with item_status 0 are excluded.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select device_id, dept_code, device_name, device_modle, memo, device_ip, 
                                      device_status, item_status
                                from ecg_devices_dict
                                where (item_status <> 0)");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 根据科室编码查询相应的信息
        /// </summary>
        public static string GetEcgDevicesByDept
        {
            // The placeholder is @deptid even though the column is dept_code. Callers must bind
            // under deptid.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The trailing space before the second fragment keeps "device_name" and "from"
                // apart.
                cmdText.Append(@"select device_id, dept_code, device_name ");
                cmdText.Append("from ecg_devices_dict where (dept_code = @deptid) ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据设备编码获得科室编码
        /// </summary>
        public static string GetDeptCodeByDeviceId
        {
            // A device whose item_status is 0 returns no row, so the caller gets no department for
            // it.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select dept_code from ecg_devices_dict where ecg_devices_dict.device_id=@device_id and item_status <> 0");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 根据设备编码获得设备名称
        /// </summary>
        public static string GetDeviceNameByID
        {
            // Unlike GetDeptCodeByDeviceId, this does not filter on item_status.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select device_name from ecg_devices_dict where device_id=@device_id");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #region

        /// <summary>
        /// 获取设备信息
        /// </summary>
        public static string GetDeviceTable
        {
            // Returns only id and name for every device, with no filter or ordering.
            get
            {
                return "select device_id, device_name from ecg_devices_dict";
            }
        }
        /// <summary>
        /// 修改设备字典表
        /// </summary>
        public static string UpdateEcgDevicesDictCommandText
        {
            // device_id is both set and matched from the same @device_id, so the id never changes.
            // memo, device_ip, device_status and item_status are left untouched.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The blank and indented lines before WHERE are only whitespace inside the
                // verbatim string.
                cmdText.Append(@"update ecg_devices_dict
                                set device_id = @device_id, dept_code = @dept_code, 
                                      device_name = @device_name, device_modle = @device_modle                                       
                                      
                                where (device_id = @device_id)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 添加数据到设备字典表
        /// </summary>
        public static string InsertEcgDevicesDictCommandText
        {
            // device_status and item_status are written as the literal 1. A newly inserted device
            // therefore passes every item_status <> 0 filter above.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"insert into ecg_devices_dict
                                (device_id, dept_code, device_name, device_modle, memo,device_ip,device_status, item_status)
                                values
                                (@device_id, @dept_code, @device_name, @device_modle,@memo,@device_ip, 1, 1)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据字段删除设备字典表
        /// </summary>
        public static string DelEcgDevicesDictCommandText
        {
            // A hard delete, unlike the department soft delete. Once a department's last device is
            // removed, that department drops out of GetDeptHasDeviceData.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"delete from ecg_devices_dict                               
                                where (device_id = @device_id)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 获取文件传送状态
        /// </summary>
        public static string GetFiledelivery_status_dict
        {
            // No parameters and no ORDER BY, so the caller cannot rely on the row order.
            get
            {
                return "SELECT serial_no, filedelivery_code, filedelivery_name FROM filedelivery_status_dict";
            }
        }
        /// <summary>
        /// 通过设备编码获得保留条件
        /// </summary>
        public static string GetIsReservedCountByDevicesId
        {
            // Counts device rows with item_status 0 for one id. A device just created by
            // InsertEcgDevicesDictCommandText counts 0, because that insert sets item_status to 1.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select count(*)
                                from ecg_devices_dict
                                where (item_status = 0) and device_id=@device_id");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 报告标题
        /// <summary>
        /// 获取报告标题数据
        /// </summary>
        public static string GetCustomTitleData
        {
            // Returns the title name for one code, or no row when the code is absent.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select custom_title_name from custom_title where (custom_title_code = @custom_title_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 修改报告标题
        /// </summary>
        public static string UpdateCustomTitle
        {
            // Updates only an existing code. A missing code affects zero rows and nothing is
            // inserted.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update custom_title set custom_title_name=@custom_title_name where (custom_title_code = @custom_title_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 检查类型
        /// <summary>
        /// 获取有效的检查类型
        /// </summary>
        public static string GetExamClassDataIsValid
        {
            // Here is_valid is compared with the quoted string '1', and the rows are ordered by
            // serial_no.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, exam_class_code, exam_class_name, is_valid
                                from exam_class_dict
                                where (is_valid = '1')
                                order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取币种
        /// </summary>
        public static string GetCurrencyUnit
        {
            // The comma join with its WHERE condition acts as an inner join. Only currencies used
            // by at least one exam item appear. DISTINCT collapses the repeats that arise when
            // several items share a currency.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select distinct CURRENCY_UNIT_DICT.serial_no,CURRENCY_UNIT_DICT.unit_code,CURRENCY_UNIT_DICT.currency_unit_name,CURRENCY_UNIT_DICT.is_default from CURRENCY_UNIT_DICT,exam_item_dict where CURRENCY_UNIT_DICT.unit_code=exam_item_dict.currency_unit ");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取币种
        /// </summary>
        public static string GetCurrencyUnitList
        {
            // Lists every currency, used or not, in serial_no order. Compare with GetCurrencyUnit,
            // which keeps only currencies used by exam items.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no,unit_code,currency_unit_name,is_default from CURRENCY_UNIT_DICT order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取检查类型数据状态不为0的
        /// </summary>
        public static string GetExamClassDataItemStatusNotZero
        {
            // Filters on item_status but returns is_valid. A row can therefore appear here with
            // is_valid not equal to '1'.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, exam_class_code, exam_class_name, is_valid
                                from exam_class_dict
                                where (item_status <> 0)");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 根据检查类型代码获得检查类型名称
        /// </summary>
        public static string GetDataByExamCode
        {
            // One placeholder. An unknown code returns no name.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_class_name from exam_class_dict 
                              where (exam_class_code = @exam_class_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        
        /// <summary>
        /// 根据检查类型名称获得代码
        /// </summary>
        public static string GetExamClassCodeByName
        {
            // A duplicated class name would return several codes, and a scalar read would take the
            // first.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_class_code from exam_class_dict
                                where (exam_class_name = @exam_class_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据检查类型名称查询检查类型数据
        /// </summary>
        public static string GetexamDataByUnitName
        {
            // Returns code and name together for an exact name match, so one call can confirm that
            // a name exists and fetch its code.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_class_code, exam_class_name from exam_class_dict ");
                cmdText.Append("where (exam_class_name = @exam_class_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 更新检查类型字典数据
        /// </summary>
        public static string UpdateExamClassDictCommandText
        {
            // Optimistic concurrency: the row is updated only if all four original values still
            // match. If another writer changed any of them, zero rows are affected. Original
            // values that are NULL never match under =. This statement can change exam_class_code
            // itself.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update exam_class_dict
                                set serial_no = @serial_no, exam_class_code = @exam_class_code, 
                                      exam_class_name = @exam_class_name, is_valid = @is_valid
                                where (serial_no = @original_serial_no) and 
                                      (exam_class_code = @original_exam_class_code) and 
                                      (exam_class_name = @original_exam_class_name) and 
                                      (is_valid = @original_is_valid)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 根据检查类型代码获取保留字段
        /// </summary>
        public static string GetIsReservedCountByExamClassCode
        {
            // Counts item_status 0 rows for one class code. A code that does not exist gives 0.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select count(*)
                            from exam_class_dict
                            where (item_status = 0) and exam_class_code=@exam_class_code");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 检查项目
        #region Form_exam_item_dict
        /// <summary>
        /// 根据检查项目代码查询检查项目数据
        /// </summary>
        public static string GetExamItemDataByUnitCode
        {
            // Returns code and name for an exact code match, or no row.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_item_code, exam_item_name from exam_item_dict ");
                cmdText.Append("where (exam_item_code = @exam_item_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据检查项目代码获得保留字段
        /// </summary>
        public static string GetIsReservedCountByExamItemCode
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // Same counting rule as the class and department versions, applied to
                // exam_item_dict.
                cmdText.Append(@"select count(*) from exam_item_dict where (item_status = 0) and exam_item_code=@exam_item_code");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 获取检查项目数据
        /// </summary>
        public static string GetExamItemData
        {
            // Unquoted identifiers are case-insensitive in both PostgreSQL and Oracle.
            // EXAM_ITEM_FEE and CURRENCY_UNIT therefore match the lower-case columns used
            // elsewhere.
            get
            {
                return @"select exam_item_code, exam_item_name,EXAM_ITEM_FEE,CURRENCY_UNIT from exam_item_dict";
            }
        }
        /// <summary>
        /// 获取有效的检查项目数据
        /// </summary>
        public static string GetDataIsValid
        {
            // Returns rows whose is_valid is the string '1', in serial_no order.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, exam_item_code, exam_item_name, is_valid
                            from exam_item_dict
                            where (is_valid = '1')
                            order by serial_no");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 根据检查项目名称查询检查项目数据
        /// </summary>
        public static string GetExamItemDataByUnitName
        {
            // Name-based counterpart of GetExamItemDataByUnitCode, with the same two columns.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_item_code, exam_item_name from exam_item_dict ");
                cmdText.Append("where (exam_item_name = @exam_item_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据检查项目名称获得代码
        /// </summary>
        public static string GetExamItemCodeByName
        {
            // Returns only the code. Duplicate names give several rows.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_item_code
                                from exam_item_dict
                                where (exam_item_name = @exam_item_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据检查项目代码获得名称
        /// </summary>
        public static string GetExamItemNameByCode
        {
            // Returns no row for an unknown code.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_item_name
                                from exam_item_dict
                                where (exam_item_code = @exam_item_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 获取检查项目状态不为0的数据
        /// </summary>
        public static string GetExamItemDataItemStatusNotZero
        {
            // Adds fee and currency to the item_status <> 0 list, so an edit grid can show prices
            // without a second query.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, exam_item_code, exam_item_name, is_valid,exam_item_fee,currency_unit 
                                from exam_item_dict
                                where (item_status <> 0)");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 根据字段更新检查项目词典表
        /// </summary>
        public static string UpdateExamItemDictCommandText
        {
            // exam_item_code is both set and matched from the same parameter, so the code cannot
            // be renamed here. UpdateExamItemDictComText keys on @original_exam_item_code instead.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update exam_item_dict
                                set serial_no = @serial_no, exam_item_code = @exam_item_code, 
                                      exam_item_name = @exam_item_name, is_valid = @is_valid,
                                      exam_item_fee = @exam_item_fee, currency_unit=@currency_unit 
                                where exam_item_code = @exam_item_code");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());

            }
        }
        /// <summary>
        /// 描述：计算机报告初审修改完成之后，重新检验项目和收费价格
        /// </summary>
        public static string UpdateExamMaster_ExamItem
        {
            // Returned without ReplaceParaSymbol, so the mixed-case markers @examItem, @fee and
            // @examId stay as written for the caller to bind.
            get
            {
                return "update exam_master set exam_item=@examItem,fee=@fee where exam_id=@examId";
            }
        }

        #endregion

        #region 更新检查项目
        /// <summary>
        /// 根据原检查项目代码更新检查项目名称、费用和币种
        /// </summary>
        public static string UpdateExamItemDictComText
        {
            // Matches on @original_exam_item_code and changes only name, fee and currency.
            // serial_no, is_valid and the code keep their values.
            get
            {
                StringBuilder cmdText = new StringBuilder();

                cmdText.Append(@"update exam_item_dict
                                set   exam_item_name = @exam_item_name,
                                       exam_item_fee=@exam_item_fee,
                                        currency_unit=@currency_unit

                                where 
                                      (exam_item_code = @original_exam_item_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());

            }
        }
        #endregion
        #endregion

        #region 许可信息
        /// <summary>
        /// 获取许可信息
        /// </summary>
        public static string GetKeyInfo
        {
            // Filters with the unquoted number 1 and returns the register_code, dates and counts
            // of valid key_info rows.
            get
            {
                return "select register_code, register_date, expired_date, registered_number, identity_code from key_info where is_valid=1";
            }
        }
        /// <summary>
        /// 获取许可信息记得数目
        /// </summary>
        public static string GetKeyCountByRegisterCode
        {
            get
            {
                // Same text as CheckRegisterCode. It counts every row with the code, whether or
                // not it is valid.
                return SqlContext.ReplaceParaSymbol("select count(*) from key_info where register_code=@registercode");
            }
        }
        #region 升级序列号的sql语句
        /// <summary>
        /// 保存心电重下发但是序列号没有重下发的问题
        /// </summary>
        public static string SaveExerciseCode
        {
            // Each branch needs different parameters. For example, with DataBaseType "oracle" the
            // code comes from the EXERCISE_ECG_CODE_0 sequence and only @is_valid is bound. With
            // "pg" the caller must bind both @code and @is_valid, and serial_number is written as
            // a literal.
            get
            {
                if (SqlContext.DataBaseType == "oracle")
                {
                    return SqlContext.ReplaceParaSymbol("insert into exercise_ecg_code(code,is_valid)  values (EXERCISE_ECG_CODE_0.Nextval,@is_valid)");
                }
                else
                    return SqlContext.ReplaceParaSymbol("insert into exercise_ecg_code(code,is_valid,serial_number)  values (@code,@is_valid,'')");
            }
        }
        /// <summary>
        /// Has no WHERE clause, so it empties exercise_ecg_code completely.
        /// </summary>
        public static string DeleteExerciseCode
        {
            get
            {
                return "delete from exercise_ecg_code";
            }
        }
        /// <summary>
        /// is_valid is true matches only rows whose value is boolean true. False and NULL rows are
        /// both excluded.
        /// </summary>
        public static string GetExerciseCodeInfo
        {
            get
            {
                return "select code, id, is_valid from exercise_ecg_code where is_valid is true";
            }
        }
        #endregion
        /// <summary>
        /// 获取许可信息
        /// </summary>
        public static string GetKeyInfoIsValid
        {
            // Reads a different column set from GetKeyInfo (sn and reg_date rather than
            // register_code) and compares is_valid with the string '1'.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, sn, is_valid, reg_date, adjust_date from key_info where (is_valid = '1')");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取当前有效的KEY
        /// </summary>
        public static string GetValidKey
        {
            // Returns every valid sn, which can be several rows. Keeping a single valid row
            // depends on running SetAllKeysInvalid before inserting a new valid key; nothing in
            // these texts enforces that.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select sn from key_info where is_valid = '1'");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 设置所有的KEY为无效
        /// </summary>
        public static string SetAllKeysInvalid
        {
            // Changes only rows currently flagged '1', and is returned without ReplaceParaSymbol.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update [key_info] set [is_valid] = '0' where [is_valid] = '1'");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 添加数据到许可信息(key_info)
        /// </summary>
        public static string InsertNewKey
        {
            // Two statements in one command: the insert, then a select that reads the new row back
            // by scope_identity(), the identity value generated in the same scope.
            get
            {
                string tmp = @"insert into key_info (sn, is_valid, reg_date, adjust_date)
                    values (@sn,@is_valid,@reg_date,@adjust_date); 
                    select serial_no, sn, is_valid, reg_date,adjust_date from key_info where (serial_no = scope_identity())";
                //日期时间比较特殊需要格式转换
                tmp = tmp.Replace("@reg_date", FormatDateForOracle("@reg_date"));
                // Each Replace swaps every occurrence of the marker for the text
                // FormatDateForOracle returns. "@adjust_date" does not contain "@reg_date", so the
                // two replacements cannot overlap. @sn and @is_valid are not passed through
                // ReplaceParaSymbol.
                tmp = tmp.Replace("@adjust_date", FormatDateForOracle("@adjust_date"));
                return tmp;
            }
        }
        /// <summary>
        /// 添加数据到许可信息(key_info)
        /// </summary>
        public static string InsertKeyInfo
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// 根据注册码检查 判断该注册码是否已经注册
        /// </summary>
        public static string CheckRegisterCode
        {
            // A result of 0 means the code is not yet recorded. Any other number means it is, in
            // valid or invalid rows alike.
            get
            {
                return SqlContext.ReplaceParaSymbol("select count(*) from key_info where register_code=@registercode");
            }
        }
        /// <summary>
        ///更新注册人数
        /// </summary>
        public static string UpdateRegisterNumber
        {
            get
            {
                // Has no WHERE clause, so registered_number is set on every key_info row.
                return SqlContext.ReplaceParaSymbol("update key_info set registered_number=@number");
            }
        }
        /// <summary>
        /// 更新注册日期
        /// </summary>
        public static string UpdateRegisterDate
        {
            get
            {
                // Also has no WHERE clause. Unlike UpdateAdjustDate, the date placeholder is not
                // wrapped with FormatDateForOracle.
                string tmp = ReplaceParaSymbol("update key_info set  register_date = @register_date");
                return tmp;
            }
        }
        /// <summary>
        /// 更新调整日期
        /// </summary>
        public static string UpdateAdjustDate
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"update key_info set adjust_date = @adjust_date where (is_valid = '1')");
                // The order of steps matters. ReplaceParaSymbol runs first, and the next Replace
                // searches its output for the literal "@adjust_date", so the date wrapping applies
                // only where that text survives.
                string tmp = ReplaceParaSymbol(cmdText.ToString());
                // Changes the adjust date only on rows flagged valid with '1'.
                tmp = tmp.Replace("@adjust_date", FormatDateForOracle("@adjust_date"));
                return tmp;
            }
        }
        #endregion

        #region 客户端
        /// <summary>
        /// 获取所有的客户端信息
        /// </summary>
        public static string GetAllClientInfo
        {
            get
            {
                // Returns every client row with no ordering. serial_no is the key that
                // DeleteClientInfoBySerialNo and UpdateClientInfo use.
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select client_ip,serial_number,memo,serial_no from client_dict ");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 删除所有的客户端信息
        /// </summary>
        public static string DeleteAllClientInfo
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // Has no WHERE clause and removes every client row.
                cmdText.Append(@"delete from client_dict ");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 删除一个客户端信息
        /// </summary>
        public static string DeleteClientInfoBySerialNo
        {
            get
            {
                // Removes the single row with that serial_no, or nothing if the number is unknown.
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"delete from client_dict where serial_no = @serial_no ");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据IP地址检查 判断该IP地址是否已经注册
        /// </summary>
        public static string GetClientCountByserialNo
        {
            get
            {
                // Compares the client_ip column with a parameter named @serial_number, so callers
                // bind the IP under that name.
                return SqlContext.ReplaceParaSymbol("select count(*) from client_dict where client_ip=@serial_number");
            }
        }
        /// <summary>
        /// 添加一个客户端信息
        /// </summary>
        public static string InsertClientInfo
        {
            get
            {
                // For example, with DataBaseType "oracle", SERIAL_NO is taken from
                // CLIENT_DICT_0.Nextval. With "pg" the column is omitted and left to the table's
                // default. Both branches bind the same three parameters.
                if (DataBaseType == "oracle")
                {
                    return SqlContext.ReplaceParaSymbol("insert into client_dict (SERIAL_NO,client_ip, serial_number, memo) values (CLIENT_DICT_0.Nextval,@client_ip, @serial_number, @memo)");
                }
                else
                    return SqlContext.ReplaceParaSymbol("insert into client_dict (client_ip, serial_number, memo) values (@client_ip, @serial_number, @memo)");
            }
        }
        /// <summary>
        /// 修改一个客户端信息
        /// </summary>
        public static string UpdateClientInfo
        {
            get
            {
                // Changes only memo. The IP and serial number stay as they were.
                return SqlContext.ReplaceParaSymbol("update client_dict set  memo = @memo where serial_no = @serial_no");
            }
        }

        #endregion

        #region 媒体信息
        /// <summary>
        /// 获取所有媒体信息
        /// </summary>
        public static string GetMedia
        {
            // Returns only rows whose current_media is '1', including the stored connection
            // columns.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select current_media, host_name, id, media_name, media_type, port, 
                                  user_name, user_pwd
                            from media_dict
                            where (current_media = '1')");
                return cmdText.ToString();
            }
        }
        /// <summary>
        /// 获取某个ID的媒体信息
        /// </summary>
        public static string GetMediaById
        {
            // One row for the given id, or none. It has no current_media filter, so inactive
            // entries can also be read.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select media_name, media_type, host_name, port, user_name, user_pwd, 
                                  current_media, id
                            from media_dict
                            where (id = @id)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion

        #region 病人来源
        /// <summary>
        /// 获取病人来源
        /// </summary>
        public static string GetPatientSource
        {
            // Full list in serial_no order.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, patient_source_code, patient_source_name
                                from patient_source_dict
                                order by serial_no");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 通过病人来源名称获取病人来源编码
        /// </summary>
        public static string GetPatientSourceCodeByName
        {
            // Exact name match. Duplicate names give several codes.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select patient_source_code from patient_source_dict
                                where (patient_source_name = @patient_source_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }

        /// <summary>
        /// 根据病人编码编码获取名称
        /// </summary>
        public static string GetPatientSourceNameByCode
        {
            // Same query as GetpatientSourceName below, but with the placeholder named
            // @patient_source_code.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select patient_source_name from patient_source_dict
                                where (patient_source_code = @patient_source_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据病人来源编码获取病人来源名称
        /// </summary>
        public static string GetpatientSourceName
        {
            get
            {
                // The placeholder here is @patientsourcecode, so callers of this property bind
                // under that name.
                return SqlContext.ReplaceParaSymbol("select  patient_source_name from patient_source_dict where (patient_source_code = @patientsourcecode)");
            }
        }
        #endregion

        #region 血压单位
        /// <summary>
        /// 获取血压单位名称
        /// </summary>
        public static string GetPressureUnitNameByCode
        {
            get
            {
                // Returns two columns, name first and code second, unlike the single-column name
                // lookups for the other units.
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select pressure_unit_name, unit_code from pressure_unit_dict where (unit_code = @unit_code)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据单位名称 获取单位代码
        /// </summary>
        public static string GetPressureUnitCodeByName
        {
            get
            {
                // Returns no row when the name is unknown.
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select unit_code from pressure_unit_dict where (pressure_unit_name = @pressure_unit_name)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 根据是否默认获取血压单位数据
        /// </summary>
        public static string GetPressureIsDefault
        {
            // Returns zero or more default rows. UpdatePressureIsDefault is written to leave at
            // most one.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, pressure_unit_name, is_default 
                            from pressure_unit_dict where (is_default = '1') order by serial_no");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 更新血压单位是否都为默认
        /// </summary>
        public static string UpdatePressureIsDefault
        {
            // Two statements: clear every flag, then set one. For example, with units A (default)
            // and B, binding unit_code=B first sets A and B to '0', then sets B to '1'. An unknown
            // code leaves every flag '0'.
            get
            {
                string strSql = "";

                string db = SqlContext.DataBaseType;
                switch (db)
                {
                    // Oracle receives the two updates wrapped in a begin…end anonymous block, so
                    // both run as one command.
                    case "oracle":
                        strSql = "begin update PRESSURE_UNIT_DICT set IS_DEFAULT='0'; update PRESSURE_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code; end;";
                        break;
                    // Handles every DataBaseType other than "oracle", including "pg". The updates
                    // are sent as a semicolon-separated batch, and the text skips
                    // ReplaceParaSymbol.
                    default:
                        strSql = "update PRESSURE_UNIT_DICT set IS_DEFAULT='0'; update PRESSURE_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code";
                        break;
                }


                return strSql;
            }
        }
        /// <summary>
        /// 更新身高单位的默认设置
        /// </summary>
        public static string UpdateHeightUnitDataIsDefault
        {
            // Same clear-then-set pattern as UpdatePressureIsDefault, applied to
            // BODY_HEIGHT_UNIT_DICT. The statement order matters: reversing it would clear the
            // newly set default.
            get
            {
                string strSql = "";

                string db = SqlContext.DataBaseType;
                switch (db)
                {
                    case "oracle":
                        strSql = "begin update BODY_HEIGHT_UNIT_DICT set IS_DEFAULT='0'; update BODY_HEIGHT_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code; end;";
                        break;
                    default:
                        strSql = "update BODY_HEIGHT_UNIT_DICT set IS_DEFAULT='0'; update BODY_HEIGHT_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code";
                        break;
                }


                return strSql;
            }
        }
        /// <summary>
        /// 更新体重单位的默认设置
        /// </summary>
        public static string UpdateWeightUnitDataIsDefault
        {
            // Same clear-then-set pattern for BODY_WEIGHT_UNIT_DICT. @unit_code is returned as
            // written because ReplaceParaSymbol is not called.
            get
            {
                string strSql = "";

                string db = SqlContext.DataBaseType;
                switch (db)
                {
                    case "oracle":
                        strSql = "begin update BODY_WEIGHT_UNIT_DICT set IS_DEFAULT='0'; update BODY_WEIGHT_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code; end;";
                        break;
                    default:
                        strSql = "update BODY_WEIGHT_UNIT_DICT set IS_DEFAULT='0'; update BODY_WEIGHT_UNIT_DICT set IS_DEFAULT='1' where unit_code=@unit_code";
                        break;
                }


                return strSql;
            }
        }
        /// <summary>
        /// 获取血压单位数据
        /// </summary>
        public static string GetPressure
        {
            // Every pressure unit in serial_no order.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select serial_no, unit_code, pressure_unit_name, is_default from pressure_unit_dict order by serial_no");
                return cmdText.ToString();
            }
        }
        #endregion

        #region 严重程度
        /// <summary>
        /// 获取严重程度
        /// </summary>
        public static string GetSeverityData
        {
            // Has no ORDER BY, so the row order is not fixed.
            get
            {
                return "select serial_no, severity_code, severity_name from severity_dict";
            }
        }
        #endregion

        #region 性别
        /// <summary>
        /// 获取性别
        /// </summary>
        public static string GetSex
        {
            // Includes every sex_dict row, whatever its flag.
            get
            {
                return "select serial_no, sex_name, sex_flag from sex_dict order by serial_no asc";
            }
        }

        /// <summary>
        /// 获取性别
        /// </summary>
        public static string GetSexTable
        {
            get
            {
                // Excludes rows whose sex_flag is 'U'. Rows with NULL sex_flag are also excluded,
                // because != with NULL is never true.
                return "select serial_no, sex_name, sex_flag from sex_dict where sex_flag!='U' order by serial_no asc";
            }
        }

        /// <summary>
        /// 根据性别简写获取性别
        /// </summary>
        public static string GetSexByCode
        {
            get
            {
                // The upper-case identifiers fold to the same columns as in the other sex queries.
                // The placeholder is @sexFlag.
                return ReplaceParaSymbol("SELECT SEX_NAME FROM SEX_DICT WHERE (SEX_FLAG = @sexFlag)");
            }
        }
        #endregion

        #region 初审框
        /// <summary>
        /// 获取初诊报告
        /// </summary>
        public static string GetInDiagnosingDataByExamId
        {
            // Returns the claim rows for one exam, which can be several if different users
            // inserted them.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select exam_id, user_id, user_ip, bak_status
                                from in_diagnosing
                                where (exam_id = @exam_id)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 获取存在某中数据的个数
        /// </summary>
        public static string InDiagnosingCount
        {
            // Matches on all three of exam, user and IP, and the count is aliased expr1. A result
            // above 0 means this user at this address already holds a row.
            get
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append(@"select count(*) as expr1
                                from in_diagnosing
                                where (exam_id = @exam_id) and (user_id = @user_id) and (user_ip = @user_ip)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 添加数据到初审框
        /// </summary>
        public static string InsertToInDiagnosing
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // Inserts without checking for an existing row. Callers use InDiagnosingCount
                // first if duplicates must be avoided.
                cmdText.Append(@"insert into in_diagnosing
                                      (exam_id, user_id, user_ip, bak_status)
                                values (@exam_id,@user_id,@user_ip,@bak_status)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }


        /// <summary>
        /// 更新病例诊断结果
        /// </summary>
        public static string UpdateDiagnoseResult
        {
            // Returned without ReplaceParaSymbol.
            get
            {
                string sql = @"update exam_master set diag_result=@diag_result where exam_id =@exam_id";
                return sql;
            }
        }
        /// <summary>
        /// 把初审框中一行删去
        /// </summary>
        public static string DeleteInDiagnosing
        {
            get
            {
                // Removes every in_diagnosing row for the exam, whichever user holds it. The
                // placeholder is named @Original_EXAM_ID.
                return SqlContext.ReplaceParaSymbol("DELETE FROM IN_DIAGNOSING WHERE EXAM_ID = @Original_EXAM_ID");
            }
        }


        /// <summary>
        /// 更新初审框bak_status
        /// </summary>
        public static string UpdateInDiagnosingBakStatusByExamId
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // Updates bak_status on every row for the exam.
                cmdText.Append(@"update in_diagnosing set bak_status = @bak_status where (exam_id = @exam_id)");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 更新检查状态
        /// </summary>
        public static string UpdateExamMasterStatus
        {
            get
            {
                // The placeholder @status feeds the RESULT_STATUS column.
                return SqlContext.ReplaceParaSymbol("update exam_master set RESULT_STATUS=@status where exam_id=@exam_id");

            }
        }
        #endregion

        #region 种族
        /// <summary>
        /// 获取种族
        /// </summary>
        public static string GetRace
        {
            get
            {
                // Full list in serial_no order.
                return "select serial_no, race_name, race_flag from race_dict order by serial_no";
            }
        }
        #endregion

        #region 报告的打印状态，传送状态，导出状态
        /// <summary>
        /// 获取报告打印状态
        /// </summary>
        public static string GetPrintStatus
        {
            get
            {
                // Status dictionaries are read in ascending serial_no order.
                return "select serial_no, print_code, print_name from print_status_dict order by serial_no asc";
            }
        }
        /// <summary>
        /// 获取报告上传
        /// </summary>
        public static string GetUploadStatus
        {
            get
            {
                // Same shape as GetPrintStatus, run against upload_status_dict.
                return "select serial_no, upload_code, upload_name from upload_status_dict order by serial_no asc";
            }
        }
        /// <summary>
        /// 获取报告导出
        /// </summary>
        public static string GetExportStatus
        {
            get
            {
                // Same shape again, run against export_status_dict.
                return "select serial_no, export_code, export_name from export_status_dict order by serial_no asc";
            }
        }
        #endregion

        #region 用户
        /// <summary>
        /// 根据用户ID获取用户记录
        /// </summary>
        public static string GetUserByUserID
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The placeholder is @userid, without an underscore, unlike GetUserNameByUserID.
                cmdText.Append(@"select user_id, user_pwd, user_name, user_dept, user_status, 
                            create_date, electronic_signature from users where (user_id = @userid)");

                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        /// <summary>
        /// 通过用户ID得到用户姓名
        /// </summary>
        public static string GetUserNameByUserID
        {
            get
            {
                // Returns only the name. An unknown id gives no row.
                return SqlContext.ReplaceParaSymbol("select user_name from users where (user_id = @user_id)");
            }
        }
        /// <summary>
        /// 根据用户名获取用户记录
        /// </summary>
        public static string GetUserByName
        {
            get
            {
                // Returns the same columns as GetUserByUserID but in a different order, so callers
                // reading by position must follow this order.
                return SqlContext.ReplaceParaSymbol(@"select create_date, electronic_signature, user_dept, user_id, user_name, 
                            user_pwd, user_status from users where (user_name = @user_name)");
            }
        }
        /// <summary>
        /// 根据用户姓名查用户ID
        /// </summary>
        public static string GetUserIdByName
        {
            get
            {
                // Duplicate user names return several ids.
                return ReplaceParaSymbol("select user_id from users where (user_name = @user_name)");
            }
        }
        /// <summary>
        /// 取得userId和userName
        /// </summary>
        public static string GetUser
        {
            get
            {
                // Uses @userid, like GetUserByUserID.
                return SqlContext.ReplaceParaSymbol("select user_id, user_name from users where (user_id = @userid)");
            }
        }


        /// <summary>
        /// 取所有的User
        /// </summary>
        public static string GetAllUser
        {
            get
            {
                // The LEFT JOIN keeps users with no matching department and returns NULL for
                // dept_code and dept_name in that case.
                return "select user_id, user_name,dept_code, dept_name from users left join dept_dict on dept_code=user_dept";
            }
        }

        /// <summary>
        /// 描述：获取用户数据
        /// </summary>
        public static string GetUserData
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // Every user, with no filter or ordering.
                cmdText.Append(@"select user_id, user_pwd, user_name, user_dept, user_status,  create_date, electronic_signature from users");
                return cmdText.ToString();
            }
        }

        /// <summary>
        /// 按权限取出用户及其科室
        /// </summary>
        public static string GetUserDataByDeptAndRight
        {
            get
            {
                StringBuilder cmdText = new StringBuilder();
                // The inner join drops users without a matching department. Because of IN, a user
                // holding the right through several rows still appears once. The user id 'admin'
                // is always excluded.
                cmdText.Append(@"select user_id, user_name, dept_code, dept_name from users join dept_dict on
                                users.user_dept = dept_dict.dept_code where user_id in
                                    (select user_id from view_user_right where right_id = @right_id ) and users.user_id <> 'admin'");
                return SqlContext.ReplaceParaSymbol(cmdText.ToString());
            }
        }
        #endregion
    }
}
