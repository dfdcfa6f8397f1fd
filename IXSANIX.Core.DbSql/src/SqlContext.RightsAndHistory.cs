/*
 * Produces SQL statements, and shell or SQL templates for database backup and restore, covering
 * roles and rights, department dictionaries, exam media lookups, key_info rows, consultation data
 * and per-exam audit history. Each getter builds its text anew on every read, and many consult
 * DataBaseType, so a change of database type shows up on the next read. Oracle forms fill
 * SERIAL_NO or CLASS_ID from named sequences and wrap time parameters with FormatDateForOracle,
 * while default forms leave those keys to the database. ReplaceParaSymbol turns @name placeholders
 * into :name for oracle, but only for members that pass their text through it.
 */
using System;
using System.Linq;
using System.Text;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        /// <summary>
        /// 获取deleteroleclassbyclassidsqlquery语句
        /// </summary>
        public static string DeleteRoleClassByClassId
        {
            // Removes only role_class rows. The links held in right_of_role and role_of_user are
            // untouched by this statement and have their own deletes, such as DeleteAllRightOfRole
            // and DeleteRoleOfUserByClassID.
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("delete  from role_class\r\n                            where (class_id = @class_id)");
                // ReplaceParaSymbol turns the @class_id marker into :class_id when DataBaseType is
                // oracle and leaves the text as written otherwise.
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getroleclasstablebyclassnamesqlquery语句
        /// </summary>
        public static string GetRoleClassTableByClassName
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Matches class_name exactly and returns every row carrying that name, or no rows
                // if none does.
                sqlStr.Append("select class_id, class_name, description, is_valid\r\n                            from role_class\r\n                            where (class_name = @class_name)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取updateroleclasstablesqlquery语句
        /// </summary>
        public static string UpdateRoleClassTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Locates the row only by @original_class_id, so the new name, flag and
                // description overwrite whatever is stored. class_id itself is never set, so the
                // key stays as it was.
                sqlStr.Append("update role_class\r\n                            set class_name = @class_name, is_valid = @is_valid, \r\n                                  description = @description\r\n                            where (class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取updateroleclasscommandtextsqlquery语句
        /// </summary>
        public static string UpdateRoleClassCommandText
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Unlike UpdateRoleClassTable, every column must still hold its original value for
                // the row to change. Example: the caller read is_valid 1 and another session has
                // since set it to 0, so is_valid = @original_is_valid fails and zero rows are
                // affected. A stored NULL description never satisfies description =
                // @original_description, because equality with NULL is not true in SQL.
                sqlStr.Append("update role_class\r\n                            set class_name = @class_name, is_valid = @is_valid, \r\n                                  description = @description\r\n                            where (class_id = @original_class_id) and (class_name = @original_class_name) \r\n                                  and (is_valid = @original_is_valid) and \r\n                                  (description = @original_description)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取insertroleclasstablesqlquery语句
        /// </summary>
        public static string InsertRoleClassTable
        {
            get
            {

                StringBuilder sqlStr = new StringBuilder();
                string strDBType = DataBaseType;
                // DataBaseType is compared case-sensitively against "oracle". Any other value,
                // including a differently cased one, takes the default branch.
                switch (strDBType)
                {
                    case "oracle":
                        // The oracle form fills CLASS_ID from a sequence's Nextval, so in both
                        // forms the caller supplies only name, flag and description.
                        sqlStr.Append("insert into role_class\r\n                                  (CLASS_ID,class_name, is_valid, description)\r\n                            values (\"ROLE_CLASS _0\".Nextval,@class_name,@is_valid,@description)");
                        break;
                    default:
                        // The default form leaves class_id out of the column list, so the database
                        // itself has to generate it.
                        sqlStr.Append("insert into role_class\r\n                                  (class_name, is_valid, description)\r\n                            values (@class_name,@is_valid,@description)");
                        break;
                }

                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取deleteroleclasstablesqlquery语句
        /// </summary>
        public static string DeleteRoleClassTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Same effect as DeleteRoleClassByClassId, but the key is bound through a
                // parameter named @original_class_id. The two statements therefore need
                // differently named parameters for the same value.
                sqlStr.Append("delete from role_class\r\n                            where (class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getrightdetialsqlquery语句
        /// </summary>
        public static string GetRightDetial
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Lists every right with its class name. The inner join drops any right_detail row
                // whose class_id has no right_class row. GetRightDetialByClassID is this query
                // narrowed to one class.
                sqlStr.Append("select right_detail.right_id, right_detail.right_name, right_detail.is_valid, \r\n                                  right_class.class_name, right_detail.class_id\r\n                            from right_detail inner join\r\n                                  right_class on right_detail.class_id = right_class.class_id");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取deleteallrightofrolesqlquery语句
        /// </summary>
        public static string DeleteAllRightOfRole
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Although the parameter is called @original_class_id, it is compared with
                // role_class_id. The statement removes that role's rights for every right_id and
                // dept_code at once.
                sqlStr.Append("delete from right_of_role\r\nwhere (role_class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取deleterightofrolesqlquery语句
        /// </summary>
        public static string DeleteRightOfRole
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // dept_code is not in the condition, so one call removes the right from the role
                // under every department code it was granted for. DeleteRightOfRoleBy is the form
                // that also matches dept_code.
                sqlStr.Append("delete from right_of_role\r\n                            where (right_id = @original_right_id) and (role_class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取insertrightofrolesqlquery语句
        /// </summary>
        public static string InsertRightOfRole
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Identical in columns and parameter names to InsertRightOfRoleBy. No key is
                // generated, so the three bound values alone make up the row.
                sqlStr.Append("insert into right_of_role\r\n                                  (role_class_id, right_id, dept_code)\r\n                            values (@role_class_id,@right_id,@dept_code)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取updaterightofrolecommandtextsqlquery语句
        /// </summary>
        public static string UpdateRightOfRoleCommandText
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // All three columns are both rewritten and matched on their @original_ values.
                // Example: moving a grant from dept_code A to B binds dept_code = B and
                // original_dept_code = A, with the other pairs equal. If the stored row no longer
                // holds A, nothing changes.
                sqlStr.Append("update right_of_role\r\n                            set role_class_id = @role_class_id, right_id = @right_id, \r\n                                  dept_code = @dept_code\r\n                            where (role_class_id = @original_role_class_id) and \r\n                                  (right_id = @original_right_id) and (dept_code = @original_dept_code)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getrightidbyclassidsqlquery语句
        /// </summary>
        public static string GetRightIDByClassID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // The parameter is named @class_id but is compared with role_class_id, so callers
                // bind a role class id here.
                sqlStr.Append("select right_id, role_class_id from right_of_role where (role_class_id = @class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取insertroleofusersqlquery语句
        /// </summary>
        public static string InsertRoleOfUser
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // No key is generated, and this statement makes no duplicate check of its own for
                // a user and class pair that is already linked.
                sqlStr.Append("insert into role_of_user\r\n                                  (user_id, class_id)\r\n                            values (@user_id,@class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取deleteroleofusersqlquery语句
        /// </summary>
        public static string DeleteRoleOfUser
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Mixes a plain @user_id with @original_class_id, so callers must bind both names
                // exactly as written. Only that one user and class pair is removed.
                sqlStr.Append("delete from role_of_user\r\n                            where (user_id = @user_id) and (class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取deleteroleofuserbyclassidsqlquery语句
        /// </summary>
        public static string DeleteRoleOfUserByClassID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Removes the class from every user that holds it. It is the counterpart to
                // DeleteAllRightOfRole for user links.
                sqlStr.Append("delete from role_of_user\r\n                            where (class_id = @original_class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取isroleofuserexistsqlquery语句
        /// </summary>
        public static string IsRoleOfUserExist
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Returns the rows for one user and class pair, and an empty result means no link.
                // The inner join also hides a link whose class_id has no role_class row, so such a
                // link reads as absent.
                sqlStr.Append("select role_of_user.user_id, role_of_user.class_id, \r\n                                  role_class.class_name\r\n                            from role_of_user inner join\r\n                                  role_class on role_of_user.class_id = role_class.class_id\r\n                            where (role_of_user.user_id = @user_id) and \r\n                                  (role_of_user.class_id = @class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getrolebyusersqlquery语句
        /// </summary>
        public static string GetRoleByUser
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Same select as IsRoleOfUserExist, narrowed only by user. It gives each role
                // class the user holds, with the class name.
                sqlStr.Append("select role_of_user.user_id, role_of_user.class_id, \r\n                                  role_class.class_name\r\n                            from role_of_user inner join\r\n                                  role_class on role_of_user.class_id = role_class.class_id\r\n                            where (role_of_user.user_id = @user_id)");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getuserbyrolesqlquery语句
        /// </summary>
        public static string GetUserByRole
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // The mirror of GetRoleByUser: filtered by class, it lists every user holding that
                // role class.
                sqlStr.Append("select role_of_user.user_id, role_of_user.class_id, \r\n                                  role_class.class_name\r\n                            from role_of_user inner join\r\n                                  role_class on role_of_user.class_id = role_class.class_id\r\n                            where (role_of_user.class_id = @class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getdepttablesqlquery语句
        /// </summary>
        public static string GetDeptTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Reads the whole department dictionary with no is_valid filter, unlike
                // GetDeptRelationTable, which skips rows whose is_valid is 0.
                sqlStr.Append("select dept_code, dept_name from dept_dict");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getreqdepttablesqlquery语句
        /// </summary>
        public static string GetReqDeptTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Only rows with is_valid = 1 come back. A department set to any other value
                // through SetReqDeptValidState drops out of this list.
                sqlStr.Append("select serial_no, dept_code, dept_name from req_dept_dict where is_valid = 1");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 通过科室名称查询科室代码
        /// </summary>
        public static string GetReqDeptByName
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Not filtered by is_valid, so a name still resolves after its department has been
                // switched off. Repeated names yield one row each.
                sqlStr.Append("select dept_code from req_dept_dict where dept_name = @dept_name");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 通过科室代码查询科室名称
        /// </summary>
        public static string GetReqDeptNameByCode
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Reverse lookup of GetReqDeptByName; it likewise ignores is_valid.
                sqlStr.Append("select dept_name from req_dept_dict where dept_code = @dept_code");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取插入科室上下级关系的SQL语句
        /// </summary>
        public static string InsertDeptRelationData
        {
            get
            {
                // Each case returns directly, so no StringBuilder is needed. The oracle form fills
                // SERIAL_NO from a sequence, and the default form leaves serial_no to the
                // database. The caller binds @dept_code, which lands in current_dept_code, and
                // @upper_dept_code.
                switch (DataBaseType)
                {
                    case "oracle":
                        return ReplaceParaSymbol(@"insert into dept_level_relation(SERIAL_NO,current_dept_code, upper_dept_code)
                 VALUES (""dept_level_relation_0\"".nextval,@dept_code, @upper_dept_code)");
                    default:
                        return ReplaceParaSymbol(@"insert into dept_level_relation(current_dept_code, upper_dept_code)
                 VALUES (@dept_code, @upper_dept_code)");
                }

            }
        }

        /// <summary>
        /// 获取科室上下级关系的SQL语句
        /// </summary>
        public static string GetDeptRelationTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Joins each relation row to its department through current_dept_code. Relations
                // whose department is missing from dept_dict, or whose department has is_valid 0,
                // are left out. Rows with a NULL is_valid are dropped too, because NULL <> 0 is
                // not true.
                sqlStr.Append(@"select dept_dict.serial_no, dept_dict.dept_code, dept_level_relation.upper_dept_code, dept_dict.dept_name,dept_dict.dept_level
                             from dept_level_relation inner join
                             dept_dict on dept_level_relation.current_dept_code = dept_dict.dept_code where dept_dict.is_valid <> 0");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取插入科室数据的SQL语句
        /// </summary>
        public static string InsertDeptData
        {
            get
            {
                // serial_no is supplied by the caller rather than generated, and item_status and
                // is_valid are fixed at 1, so each new department starts active.
                // GetMaxDeptSerialNo reads the current maximum serial_no of the same table.
                return ReplaceParaSymbol(@"insert into dept_dict(serial_no, dept_code, dept_name, phone_number, outp_or_inp, item_status, dept_level, is_valid)
                 VALUES (@serial_no, @dept_code, @dept_name, @phone_number, @outp_or_inp, 1, @dept_level, 1)");
            }
        }

        /// <summary>
        /// 插入申请科室的SQL语句
        /// </summary>
        public static string InsertReqDeptData
        {
            get
            {
                // serial_no is supplied by the caller and is_valid is fixed at 1, which makes the
                // new row visible to GetReqDeptTable at once.
                return ReplaceParaSymbol(@"insert into req_dept_dict(serial_no, dept_code, dept_name, is_valid)
                 VALUES (@serial_no, @dept_code, @dept_name, 1)");
            }
        }

        /// <summary>
        /// 设置申请科室有效状态
        /// </summary>
        public static string SetReqDeptValidState
        {
            get
            {
                // Matches by dept_code, so every req_dept_dict row sharing that code gets the new
                // is_valid. Writing any value other than 1 hides those rows from GetReqDeptTable.
                return ReplaceParaSymbol(@"update req_dept_dict set is_valid = @is_valid
                                where (dept_code = @dept_code) ");
            }
        }

        /// <summary>
        /// 获取科室最大的SERIAL_NO
        /// </summary>
        public static string GetMaxDeptSerialNo
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // max over an empty table yields one row holding NULL, not an empty result. A
                // reader of the scalar therefore has to handle a null or DBNull value.
                sqlStr.Append("select max(serial_no) from dept_dict");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取申请科室最大的SERIAL_NO
        /// </summary>
        public static string GetMaxReqDeptSerialNo
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Same rule as GetMaxDeptSerialNo, applied to req_dept_dict: an empty table gives
                // a single NULL.
                sqlStr.Append("select max(serial_no) from req_dept_dict");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取科室上下级关系的SQL语句
        /// </summary>
        public static string GetDeptRelationData
        {
            get
            {


                StringBuilder sqlStr = new StringBuilder();
                // Ordered by serial_no. Unlike GetDeptRelationTable there is no join, so rows come
                // back even when dept_dict has no matching department and whatever its is_valid.
                sqlStr.Append("select serial_no, current_dept_code, upper_dept_code from dept_level_relation order by serial_no");

                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取rightclassvalidsqlquery语句
        /// </summary>
        public static string GetRightClassValid
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Filters on is_valid = 1. GetRightClassData instead returns every class, ordered
                // by SERIAL_NO.
                sqlStr.Append("select class_id, class_name, is_valid, description \r\n                            from right_class\r\n                            where (is_valid = 1)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取getrightdetialbyclassidsqlquery语句
        /// </summary>
        public static string GetRightDetialByClassID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // GetRightDetial with a class filter. The condition names right_detail.class_id
                // because class_id exists in both joined tables, and an unqualified name would be
                // ambiguous.
                sqlStr.Append("select right_detail.right_id, right_detail.right_name, right_detail.is_valid, \r\n                                  right_class.class_name, right_detail.class_id\r\n                            from right_detail inner join\r\n                                  right_class on right_detail.class_id = right_class.class_id\r\n                            where (right_detail.class_id = @class_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取根据用户id获取用户权限明细
        /// </summary>
        public static string GetUserRightDetailByUserID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Reads VIEW_USER_RIGHT, so how users map to rights is decided by that view, not
                // by this text.
                sqlStr.Append("select user_id, right_id, right_name\r\n                            from VIEW_USER_RIGHT\r\n                            where (user_id = @user_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取用户权限明细通过用户id和权限id
        /// </summary>
        public static string GetUserRightDetailByUserAndRightID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Checks one user and one right. An empty result means the view holds no such
                // pair.
                sqlStr.Append("select user_id, right_id, right_name\r\n                            from VIEW_USER_RIGHT\r\n                            where (user_id = @user_id) and (right_id = @right_id)");
                return ReplaceParaSymbol(sqlStr.ToString());

            }
        }

        /// <summary>
        /// 获取updatereportformatinfosqlquery语句
        /// </summary>
        public static string UpdateReportFormat_InfoTable
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // With no where clause, the new @reportformat is written to every row of
                // reportformat_info.
                sqlStr.Append("update reportformat_info\r\n                            set reportformat = @reportformat");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getdatabyreportformatvaluesqlquery语句
        /// </summary>
        public static string GetDataByReportFormatValue
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Returns the reportformat of every row, with no filter, just as
                // UpdateReportFormat_InfoTable writes to all rows.
                sqlStr.Append("select reportformat from reportformat_info");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getmediainfobyexamidsqlquery语句
        /// </summary>
        public static string GetMediaInfoByExamID
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // The inner join on media_dict drops item data whose media has no media_dict
                // entry. The left join to exam_master only supplies exam_item, and it keeps item
                // rows that have no exam_master row, leaving exam_item NULL.
                sqlStr.Append("select exam_item,exam_master_item_data.path, exam_master_item_data.data_type, \r\n                                  media_dict.host_name, media_dict.port, media_dict.user_name, \r\n                                  media_dict.user_pwd, exam_master_item_data.exam_id, \r\n                                  media_dict.media_type, exam_master_item_data.guid\r\n                            from exam_master_item_data inner join\r\n                                  media_dict on exam_master_item_data.media = media_dict.id\r\n                                  left join exam_master on exam_master.exam_id=exam_master_item_data.exam_id\r\n                            where (exam_master_item_data.exam_id = @exam_id)");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// CheckRecordInExamMasterItemDataSqlQuery 语句
        /// </summary>
        public static string CheckRecordInExamMasterItemData
        {
            get
            {
                // Returned as written, without ReplaceParaSymbol, so @exam_id stays in @ form for
                // every database type. count(*) always yields exactly one row, which holds zero
                // when the exam has no item data.
                return "select count(*) from exam_master_item_data where exam_id = @exam_id";
            }
        }

        /// <summary>
        /// 获取getmediainfobyidandtypesqlquery语句
        /// </summary>
        public static string GetMediaInfoByIdAndType
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // GetMediaInfoByExamID narrowed by data_type, with the same join rules.
                sqlStr.Append("select exam_item,exam_master_item_data.path, exam_master_item_data.data_type, \r\n                                  media_dict.host_name, media_dict.port, media_dict.user_name, \r\n                                  media_dict.user_pwd, exam_master_item_data.exam_id, \r\n                                  media_dict.media_type, exam_master_item_data.guid\r\n                            from exam_master_item_data inner join\r\n                                  media_dict on exam_master_item_data.media = media_dict.id\r\n                                  left join exam_master on exam_master.exam_id=exam_master_item_data.exam_id\r\n                            where (exam_master_item_data.exam_id = @exam_id) and \r\n                                  (exam_master_item_data.data_type = @data_type)");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getmediainfobyguidanddatatypesqlquery语句
        /// </summary>
        public static string GetMediaInfoByGuidAndDataType
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Both data_type conditions must hold, so a row comes back only when @data_type is
                // XML or DAT. Example: binding 'XML' can match, while binding 'JPG' always gives
                // an empty result. Unlike the exam-based lookups, exam_item is not selected and
                // exam_master is not joined.
                sqlStr.Append("select exam_master_item_data.path, exam_master_item_data.data_type, \r\n                                  media_dict.host_name, media_dict.port, media_dict.user_name, \r\n                                  media_dict.user_pwd, exam_master_item_data.exam_id, \r\n                                  media_dict.media_type, exam_master_item_data.guid\r\n                            from exam_master_item_data inner join\r\n                                  media_dict on exam_master_item_data.media = media_dict.id\r\n                            where (data_type='XML' or data_type='DAT') and (exam_master_item_data.guid = @guid) and \r\n                                  (exam_master_item_data.data_type = @data_type )");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// 获取getmediainfobyguidsqlquery语句
        /// </summary>
        public static string GetMediaInfoByGuid
        {
            get
            {
                StringBuilder sqlStr = new StringBuilder();
                // Same as GetMediaInfoByGuidAndDataType without the @data_type condition, so both
                // XML and DAT rows for the guid can come back.
                sqlStr.Append("select exam_master_item_data.path, exam_master_item_data.data_type, \r\n                                  media_dict.host_name, media_dict.port, media_dict.user_name, \r\n                                  media_dict.user_pwd, exam_master_item_data.exam_id, \r\n                                  media_dict.media_type, exam_master_item_data.guid\r\n                            from exam_master_item_data inner join\r\n                                  media_dict on exam_master_item_data.media = media_dict.id\r\n                            where (data_type='XML' or data_type='DAT') and  (exam_master_item_data.guid = @guid) ");
                return ReplaceParaSymbol(sqlStr.ToString());
            }
        }

        /// <summary>
        /// GetRoleClassDataSqlQuery 语句
        /// </summary>
        public static string GetRoleClassData
        {
            get
            {
                // The text has no parameters, so it is returned without ReplaceParaSymbol; there
                // is no @ marker for it to change.
                return @"select  class_id, class_name, is_valid, description from    role_class";
            }
        }

        /// <summary>
        /// GetRightClassDataSqlQuery 语句
        /// </summary>
        public static string GetRightClassData
        {
            get
            {
                // Ordered by SERIAL_NO, which is not among the selected columns; like
                // GetRoleClassData, it is returned unconverted since it has no markers.
                return @"select  class_id, class_name, is_valid, description from right_class order by SERIAL_NO";
            }
        }

        /// <summary>
        /// GetRightDetailDataSqlQuery 语句
        /// </summary>
        public static string GetRightDetailData
        {
            get
            {
                // Same ordering rule as GetRightClassData, applied to right_detail; every right is
                // returned whatever its is_valid.
                return @"select  right_id, class_id, right_name, is_valid, description from right_detail order by SERIAL_NO";
            }
        }

        /// <summary>
        /// GetRoleOfUserDataSqlQuery 语句
        /// </summary>
        public static string GetRoleOfUserData
        {
            get
            {
                // Every user and class link, unfiltered and unordered.
                return @"select  user_id, class_id  from    role_of_user";
            }
        }

        /// <summary>
        /// GetRightOfRoleDataSqlQuery 语句
        /// </summary>
        public static string GetRightOfRoleData
        {
            get
            {
                // Every grant row, with all three key columns and no filter.
                return @"select  role_class_id, right_id, dept_code from    right_of_role";
            }
        }


        #region  BuildAppDatasetSP 资源

        /// <summary>
        /// 通过 BuildAppDatasetSP 得到<see cref="GetRightOfRoleBy"/> 
        /// </summary>
        public static string GetRightOfRoleBy
        {
            get
            {
                // Matches one grant on all three columns. A non-empty result means that exact
                // role, right and department triple exists.
                return ReplaceParaSymbol(@"select  role_class_id, right_id, dept_code from    right_of_role 
                        where role_class_id =@role_class_id and right_id=@right_id and dept_code=@dept_code ");
            }
        }



        /// <summary>
        /// 通过 BuildAppDatasetSP 得到<see cref="InsertRightOfRole"/> 
        /// </summary>
        public static string InsertRightOfRoleBy
        {
            get
            {

                // Same statement as InsertRightOfRole under its own name. Both bind
                // @role_class_id, @right_id and @dept_code.
                return ReplaceParaSymbol(@" Insert into right_of_role (role_class_id, right_id, dept_code)
                        values (@role_class_id ,@right_id ,@dept_code )");
            }
        }

        /// <summary>
        /// 通过 BuildAppDatasetSP 得到<see cref="DeleteRightOfRole"/> 
        /// </summary>
        public static string DeleteRightOfRoleBy
        {
            get
            {
                // Unlike DeleteRightOfRole, dept_code is part of the condition, so only the grant
                // for that single department is removed.
                return ReplaceParaSymbol(@" delete from right_of_role 
                        where role_class_id =@role_class_id and right_id=@right_id and dept_code=@dept_code ");
            }
        }

        #endregion BuildAppDatasetSP 资源



        #region
        /// <summary>
        /// 将注册码置为无效命令
        /// </summary>
        public static string UpdateKeyInfo
        {
            get
            {
                // Has no where clause, so every key_info row gets is_valid 0.
                return @"update key_info set is_valid= 0";
            }
        }

        /// <summary>
        /// 根据注册码删除密钥
        /// </summary>
        public static string DeleteKeyInfoByResgisterCode
        {
            get
            {
                // Uses the same @resgisterCode parameter name as InsertKeyInfoData, so one bound
                // name serves both statements.
                return ReplaceParaSymbol(@"delete from key_info where register_code=@resgisterCode");
            }
        }

        /// <summary>
        /// 插入密钥数据
        /// </summary>
        public static string InsertKeyInfoData
        {
            get
            {
                // is_valid is fixed at 1, so a new key row starts valid. The parameter names are
                // spelled exactly as the caller must bind them.
                string strSqlQuery = @"insert into key_info(register_code, register_date, expired_date, registered_number, identity_code, is_valid)
                 VALUES (@resgisterCode,@registerDate,@expried,@registerUserNubmer,@identityCode,1)";



                // Returned without ReplaceParaSymbol, so the @ markers are kept whatever
                // DataBaseType is.
                return strSqlQuery;
            }
        }

        /// <summary>
        /// 删除所有注册信息
        /// </summary>
        public static string DeleteKeyInfo
        {
            get
            {
                // Removes all key_info rows, while DeleteKeyInfoByResgisterCode removes only the
                // rows of one code.
                return @" delete from key_info";
            }
        }

        /// <summary>
        /// 删除所有客户端
        /// </summary>
        public static string DeleteClientInfo
        {
            get
            {
                // No condition, so every client_dict row is deleted.
                return @"delete from client_dict";
            }
        }
        /// <summary>
        /// 将注册码置为报告模式
        /// </summary>
        public static string ChangeResgisterCodeState()
        {
            // Sets every key_info row to 3, since there is no where clause. RecoverRegisterCode
            // acts only on rows that still hold 3.
            return "update key_info set is_valid= 3";
        }

        /// <summary>
        /// 将注册码恢复为原始状态
        /// </summary>
        /// <returns></returns>
        public static string RecoverRegisterCode()
        {
            // Only rows currently at 3 move to 1; rows at 0 or any other value are left as they
            // are.
            return "update key_info set is_valid= 1 where is_valid=3";
        }
        #endregion


        /// <summary>
        /// 根据数据库类型，将其中的类似@参数转换为数据库中的参数
        /// </summary>
        /// <param name="strSQL">sql语句</param>
        /// <returns></returns>
        public static string ReplaceParaSymbol(string strSQL)
        {
            // Returns a new string and never modifies the input. Under oracle every @ in the text
            // becomes :, including any inside a quoted literal; for example, where (class_id =
            // @class_id) becomes where (class_id = :class_id). Any other DataBaseType returns the
            // input unchanged, so a null input comes back as null there, while under oracle
            // Replace on null throws NullReferenceException.
            string strrResult = "";
            switch (DataBaseType)
            {
                case "oracle":
                    strrResult = strSQL.Replace("@", ":");
                    break;
                default:
                    strrResult = strSQL;
                    break;
            }
            return strrResult;
        }

        #region 历史记录SQL命令

        /// <summary>
        /// 插入上传记录
        /// </summary>
        public static string InsertUploadHistory
        {
            get
            {
                // The oracle form fills SERIAL_NO from a sequence and wraps the time parameter
                // with FormatDateForOracle. The default form passes @operateTime straight into
                // upload_date_time.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_UPLOAD_HISTORY(
                            SERIAL_NO,exam_id, upload_date_time, user_id)
                    VALUES (EXAM_UPLOAD_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        // Replace swaps @operateTime for to_date(@operateTime,'YYYY-MM-DD
                        // HH24:mi:ss'), so the bound value must be text in that year-month-day and
                        // 24-hour-time layout. The result does not go through ReplaceParaSymbol,
                        // so @examId and @userId keep their @ form.
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_UPLOAD_HISTORY(
                            exam_id, upload_date_time, user_id)
                    VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取上传记录
        /// </summary>
        public static string GetUploadHistory
        {
            get
            {
                // The left join keeps history rows whose user_id has no users row, giving them a
                // NULL user_name. The @examId marker is returned unconverted.
                return @"  
SELECT serial_no, exam_id, upload_date_time, user_name
  FROM EXAM_UPLOAD_HISTORY left join users on EXAM_UPLOAD_HISTORY.user_id=users.user_id where exam_id=@examId";
            }
        }

        /// <summary>
        /// 插入下载记录
        /// </summary>
        public static string InsertDownloadHistory
        {
            get
            {
                // Follows InsertUploadHistory step for step, with its own table, sequence and
                // download_date_time column.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_DOWNLOAD_HISTORY(
                                 SERIAL_NO,exam_id, download_date_time, user_id)
                        VALUES (EXAM_DOWNLOAD_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        // Same to_date wrapping as in InsertUploadHistory; the other markers stay
                        // in @ form.
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_DOWNLOAD_HISTORY(
                                 exam_id, download_date_time, user_id)
                        VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取下载记录
        /// </summary>
        public static string GetDownloadHistory
        {
            get
            {
                // Same left join rule as GetUploadHistory, so a download by an unknown user still
                // appears with a NULL name.
                return @"SELECT serial_no, exam_id, download_date_time, user_name
  FROM EXAM_DOWNLOAD_HISTORY  left join users on EXAM_DOWNLOAD_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入修改信息记录
        /// </summary>
        public static string InsertModifyPatientinfoHistory
        {
            get
            {
                // Same layout as InsertUploadHistory for patient information changes; the time
                // goes to MODIFY_PATIENT_DATE_TIME.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_PATIENT_HISTORY(
                                SERIAL_NO,exam_id, MODIFY_PATIENT_DATE_TIME, user_id)
                        VALUES (EXAM_PATIENT_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_PATIENT_HISTORY(
                                exam_id, MODIFY_PATIENT_DATE_TIME, user_id)
                        VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取修改信息记录
        /// </summary>
        public static string GetModifyPatientinfoHistory
        {
            get
            {
                // Same left join rule as the other history reads, keyed by @examId.
                return @"SELECT serial_no, exam_id, MODIFY_PATIENT_DATE_TIME, user_name
  FROM EXAM_PATIENT_HISTORY left join users on EXAM_PATIENT_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入修改参数记录
        /// </summary>
        public static string InsertModifyMeasurelinfoHistory
        {
            get
            {
                // Same layout again, writing the time to MODIFY_MEASURE_DATE_TIME.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_MEASURE_HISTORY(
                                 SERIAL_NO,exam_id, MODIFY_MEASURE_DATE_TIME, user_id)
                        VALUES (EXAM_MEASURE_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_MEASURE_HISTORY(
                                 exam_id, MODIFY_MEASURE_DATE_TIME, user_id)
                        VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取修改参数记录
        /// </summary>
        public static string GetModifyMeasurelinfoHistory
        {
            get
            {
                // Reads back the rows written by InsertModifyMeasurelinfoHistory, with user names
                // joined in.
                return @"SELECT serial_no, exam_id, MODIFY_MEASURE_DATE_TIME, user_name
  FROM EXAM_MEASURE_HISTORY left join users on EXAM_MEASURE_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入作废原因
        /// </summary>
        public static string InsertCancelHistory
        {
            get
            {
                // Adds a @reason column to the usual exam, time and user columns. Only
                // @operateTime is rewritten for oracle.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_DISABLE_HISTORY(
                                SERIAL_NO,exam_id, disable_date_time, user_id, reason)
                        VALUES (EXAM_DISABLE_HIS_0.Nextval,@examId, @operateTime, @userId, @reason)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_DISABLE_HISTORY(
                                exam_id, disable_date_time, user_id, reason)
                        VALUES (@examId, @operateTime, @userId, @reason)";
                }
            }
        }

        /// <summary>
        /// 获取作废原因
        /// </summary>
        public static string GetCancelHistory
        {
            get
            {
                // Returns the stored reason next to the user name.
                return @"SELECT serial_no, exam_id, disable_date_time, user_name, reason
  FROM EXAM_DISABLE_HISTORY left join users on EXAM_DISABLE_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入打印记录
        /// </summary>
        public static string InsertPrintHistory
        {
            get
            {
                // Same layout as InsertUploadHistory, writing print_date_time.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_PRINT_HISTORY(
                                SERIAL_NO,exam_id, print_date_time, user_id)
                        VALUES (EXAM_PRINT_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_PRINT_HISTORY(
                                exam_id, print_date_time, user_id)
                        VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取打印记录
        /// </summary>
        public static string GetPrintHistory
        {
            get
            {
                // Reads back the print rows for one exam, with user names joined in.
                return @"SELECT serial_no, exam_id, print_date_time,user_name
  FROM EXAM_PRINT_HISTORY left join users on EXAM_PRINT_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入阅片记录
        /// </summary>
        public static string InsertReadingHistory
        {
            get
            {
                // Same layout as InsertUploadHistory, writing reading_date_time.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_READING_HISTORY(
                                 SERIAL_NO,exam_id, reading_date_time, user_id)
                        VALUES (EXAM_READING_HIS_0.Nextval,@examId, @operateTime, @userId)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_READING_HISTORY(
                                 exam_id, reading_date_time, user_id)
                        VALUES (@examId, @operateTime, @userId)";
                }
            }
        }

        /// <summary>
        /// 获取阅片记录
        /// </summary>
        public static string GetReadingHistory
        {
            get
            {
                // Reads back the reading rows for one exam, with user names joined in.
                return @"SELECT serial_no, exam_id, reading_date_time, user_name
  FROM EXAM_READING_HISTORY left join users on EXAM_READING_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 插入导出记录
        /// </summary>
        public static string InsertExportHistory
        {
            get
            {
                // Besides exam, time and user, the caller binds @format.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"insert into EXAM_EXPORT_HISTORY(
                                SERIAL_NO,exam_id, export_date_time, user_id,format)
                        VALUES (EXAM_EXPORT_HIS_0.Nextval,@examId, @operateTime, @userId,@format)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"insert into EXAM_EXPORT_HISTORY(
                                exam_id, export_date_time, user_id,format)
                        VALUES (@examId, @operateTime, @userId,@format)";
                }
            }
        }


        /// <summary>
        /// 插入原因
        /// </summary>
        public static string InsertReasonHistory
        {
            get
            {
                // The caller binds @reason, which is stored in reason_statements.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"INSERT INTO exam_reason_history(
                                SERIAL_NO,exam_id, modify_reason_date_time, user_id, reason_statements)
                        VALUES (exam_reason_his_0.Nextval,@examId, @operateTime, @userId,@reason)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"INSERT INTO exam_reason_history(
                                exam_id, modify_reason_date_time, user_id, reason_statements)
                        VALUES (@examId, @operateTime, @userId,@reason)";
                }
            }
        }

        /// <summary>
        /// 获取解释原因
        /// </summary>
        public static string GetReasonHistory
        {
            get
            {
                // Unlike the other history reads, serial_no is not selected and there is no order
                // by, so the row order is left to the database.
                return @"SELECT exam_id, modify_reason_date_time, reason_statements, user_name
  FROM exam_reason_history left join users on exam_reason_history.user_id=users.user_id where exam_id=@examId";

            }
        }
        /// <summary>
        /// 获取导出记录
        /// </summary>
        public static string GetExportHistory
        {
            get
            {
                // Selects format alongside the usual columns, matching what InsertExportHistory
                // writes.
                return @"SELECT serial_no, exam_id, export_date_time, user_name,format
  FROM EXAM_EXPORT_HISTORY left join users on EXAM_EXPORT_HISTORY.user_id=users.user_id where exam_id=@examId";

            }
        }

        /// <summary>
        /// 获取检查业务信息
        /// </summary>
        public static string GetExamInfoHistory
        {
            get
            {
                // users is joined twice, under the aliases user1 and user2, to turn regist_user_id
                // and technician into user names. The output columns keep the id names, so in the
                // result regist_user_id and technician carry names. Left joins keep the exam even
                // when either user is missing, leaving that name NULL.
                return @"select user1.user_name as regist_user_id,order_date_time,req_date_time,req_physician,
exam_date_time,user2.user_name as technician from exam_master left join users as user1 on user1.user_id=regist_user_id
left join users as user2 on user2.user_id=technician where exam_id=@examId";
            }
        }

        /// <summary>
        /// 医生历史
        /// </summary>
        public static string GetDiagonse
        {
            // Unlike most history reads, this one passes through ReplaceParaSymbol. Entries come
            // oldest first by report_date_time, and the second left join adds the department name
            // found through the user's user_dept.
            get { return ReplaceParaSymbol(@"SELECT a.report_date_time, users.USER_Name, a.diag_result ,dept_dict.dept_name ,a.ca_signature , a.usercertid
                                            FROM exam_diagnosis_history  as a  
                                             left join users  on users.user_id=a.user_id 
                                          left join dept_dict on users.user_dept=dept_dict.dept_code where a.exam_id=@examId
                                        order by a.report_date_time asc"); }
        }


        /// <summary>
        /// 插入保存报告记录
        /// </summary>
        public static string InsertSaveReportHistory
        {
            get
            {
                // Same layout as InsertExportHistory for saved reports, including @format.
                string strDBType = DataBaseType;
                string strSQLQuery;
                switch (strDBType)
                {
                    case "oracle":
                        strSQLQuery = @"INSERT INTO EXAM_SAVEREPORT_HISTORY(
                                 SERIAL_NO,exam_id, savereport_date_time, user_id, format)
                        VALUES (EXAM_SAVEREPORT_HIS_0.Nextval,@examId, @operateTime, @userId, @format)";
                        return strSQLQuery.Replace("@operateTime", FormatDateForOracle("@operateTime"));
                    default:
                        return @"INSERT INTO EXAM_SAVEREPORT_HISTORY(
                                 exam_id, savereport_date_time, user_id, format)
                        VALUES (@examId, @operateTime, @userId, @format)";

                }

            }
        }
        /// <summary>
        /// 获取保存报告记录
        /// </summary>
        public static string GetSaveReportHis
        {
            get
            {
                // Passes through ReplaceParaSymbol and orders by savereport_date_time ascending,
                // so the oldest save comes first.
                return ReplaceParaSymbol(@"SELECT serial_no, exam_id, savereport_date_time, USER_Name, format
  FROM EXAM_SAVEREPORT_HISTORY left join users on users.user_id=EXAM_SAVEREPORT_HISTORY.user_id where exam_id=@examId order by savereport_date_time ");
            }
        }

        /// <summary>
        /// 格式化时间为oracle数据库支持的格式
        /// </summary>
        /// <param name="strField">时间字段名</param>
        /// <returns></returns>
        public static string FormatDateForOracle(string strField)
        {
            // Checks DataBaseType itself, so a call outside an oracle branch has no effect: for
            // other types it returns strField unchanged. Example: "@reqDate" becomes
            // to_date(@reqDate,'YYYY-MM-DD HH24:mi:ss') under oracle and stays "@reqDate"
            // otherwise.
            string strDBType = DataBaseType;
            switch (strDBType)
            {
                case "oracle":
                    return "to_date(" + strField + ",'YYYY-MM-DD HH24:mi:ss')";
                default:
                    return strField;
            }
        }
        /// <summary>
        /// 备份数据库命令
        /// </summary>
        public static string BackDataBase
        {
            get
            {
                // Returns composite-format templates with {0} and {1} slots to be filled in later;
                // in the sqlserver text, {0} is the database name and {1} the target file. Any
                // type other than the three listed falls through to the same pg_dump text as the
                // pg case.
                switch (DataBaseType)
                {
                    case "oracle":
                        return "exp system/PASSWORD@{0} file={1} log={1}.log COMPRESS=n";
                    case "sqlserver":
                        return "backup database {0} to disk='{1}' with init";
                    case "pg":
                        return "pg_dump  -h localhost -U postgres -W PASSWORD  -f \"{1}\" {0}";
                }
                return "pg_dump  -h localhost -U postgres -W PASSWORD  -f \"{1}\" {0}";               
            }
        }

        /// <summary>
        /// 还原数据库命令
        /// </summary>
        public static string RestoreDataBase
        {
            get
            {
                // Same placeholder layout as BackDataBase. Unlisted types also get the pg_restore
                // text, which, unlike the pg_dump text, names port 5432.
                switch (DataBaseType)
                {
                    case "oracle":
                        return "imp system/PASSWORD@{0} file={1} FULL=y ignore=y";
                    case "sqlserver":
                        return "restore database {0} from disk='{1}'";
                    case "pg":
                        return "pg_restore -h localhost -p 5432 -U postgres -W PASSWORD -d {0}  -v\"{1}\"";
                }
                return "pg_restore -h localhost -p 5432 -U postgres -W PASSWORD -d {0}  -v\"{1}\"";
            }
        }
        #endregion

        /// <summary>
        /// 保存会诊原因
        /// </summary>
        public static string SaveConsultationReason
        {
            get
            {
                // The parameter names are spelled exactly as the caller must bind them: @status,
                // @pursone, @reqDoctor, @reqDate and @id.
                string strSql = @"UPDATE exam_master
   SET  consultation_status=@status, consultation_purpose=@pursone,
REQ_CONSULTATION_PHYSICIAN=@reqDoctor,REQ_CONSULTATION_DATE_TIME=@reqDate
 WHERE exam_id=@id";
                // FormatDateForOracle is called whatever the database type. Only under oracle does
                // it wrap @reqDate in to_date; otherwise Replace puts back the same text. No
                // ReplaceParaSymbol follows, so the other markers stay in @ form.
                strSql = strSql.Replace("@reqDate", FormatDateForOracle("@reqDate"));
                return strSql;
            }
        }
        /// <summary>
        /// 保存会诊医生
        /// </summary>
        public static string SaveConsultationDoctor
        {
            get
            {
                // The oracle form fills SERIAL_NO from a sequence. Each call inserts one exam and
                // user pair, and DeleteConsultationInfo clears all such pairs for an exam.
                string strDBType = DataBaseType;
                switch (strDBType)
                {
                    case "oracle":
                        return @"INSERT INTO CONSULT_EXAM_ID_OF_USERS(SERIAL_NO,
                            exam_id, user_id)VALUES (CONSULT_EXAM_ID_OF_USERS_0.Nextval,@examId,@userId)";
                    default:
                        return @"INSERT INTO CONSULT_EXAM_ID_OF_USERS(
                                exam_id, user_id)VALUES (@examId,@userId)";
                }
            }
        }
        /// <summary>
        /// 删除会诊医生
        /// </summary>
        public static string DeleteConsultationInfo
        {
            get
            {
                // Removes every consultation doctor of the exam. A full replacement of an exam's
                // doctors therefore takes this delete followed by one SaveConsultationDoctor
                // insert per doctor.
                return "delete from CONSULT_EXAM_ID_OF_USERS where exam_id=@examId";
            }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        public static string UpdateConsultationStatus
        {
            // Changes only consultation_status, leaving the purpose, doctor and request time
            // written by SaveConsultationReason as they are.
            get { return "UPDATE exam_master SET  consultation_status=@status WHERE exam_id=@id"; }
        }



        /// <summary>
        /// 检查病人以前的记录
        /// </summary>
        public static string ShowPatientInfo
        {
            get
            {
                // Lists the patient's other exams: exam_id <> @examId drops the current one, only
                // result_status values '2', '3', '5' and '7' pass, and the newest exam_date_time
                // comes first. Left joins keep an exam whose class, status or item code has no
                // dictionary entry, with NULL names.
                return @"select performed_by,exam_id,exam_date_time,diag_result,exam_Class_name,exam_result_status_name,exam_item_name from exam_master left join exam_class_dict on 
exam_class_code=exam_class left join exam_result_status_dict on exam_result_status_code=result_status 
left join exam_Item_dict on exam_master.exam_item=exam_item_code where patient_id=@pid and (result_status='2' or result_status='3' or result_status='5'  or result_status='7') and  exam_id<>@examId
  order by exam_date_time desc";
            }
        }
        /// <summary>
        /// 更新加急状态
        /// </summary>
        public static string UpdateRecordStatus
        {
            get
            {
                // Writes only priority, for the single exam matched by @examId. Like the
                // neighbouring consultation statements, it is returned without ReplaceParaSymbol.
                return "update exam_master set priority=@priority where exam_id=@examId";
            }
        }



    }
}
