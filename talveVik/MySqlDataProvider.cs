/*
 * Wraps a MySQL connection held in ClsMySQLDb behind IDbInterface, building SQL text and
 * MySqlParameter arrays for counts, paged selects, reads, inserts, updates, deletes and table
 * creation. ConnDb has to run first, because ReadData and ExecuteNonQuery create their commands on
 * myDb.SQL_cn, and the other query helpers route into those two. Parameters come either from this
 * instance's own list, filled by AddParameter and read by GetCount, or from a RyQuickSQL object
 * whose two lists GetParameter merges. BeginTransaction keeps the transaction in a field that
 * Commit later uses.
 */
using quadaDex;
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace talveVik
{
    public class MySqlDataProvider : IDbInterface
    {
        readonly ClsMySQLDb myDb = new ClsMySQLDb();
        /// <summary>
        /// Set only by BeginTransaction, so BeginTransaction must be called before Commit.
        /// </summary>
        MySqlTransaction tr;
        /// <summary>
        /// Filled by AddParameter, turned into MySqlParameters by the parameterless GetParameter,
        /// and emptied by ClearParameter and Free.
        /// </summary>
        private List<SQLIitem> list_param = new List<SQLIitem>();
        public int ConnDb(string sql)
        {
            string cfstr = sql;
            // Appends the user-variables setting when IndexOfEx reports it at position zero or
            // below, adding a separating semicolon first; e.g. "Server=x" becomes "Server=x;Allow
            // User Variables=True;".
            if (cfstr.IndexOfEx("Allow User Variables") <= 0)
            {
                if (!cfstr.EndsWith(";"))
                    cfstr += ";";
                cfstr += "Allow User Variables=True;";
            }
            myDb.fv_ConnStr = cfstr;
            return myDb.ConnDb();
        }
        public int CloseDb()
        {
            myDb.CloseDb();
            // Reports 1 whatever CloseDb did.
            return 1;
        }

        public int GetCount(string tableName, string wheresql)
        {
            string sql1 = "";
            // An empty filter adds no clause; e.g. ("t", "a=@a") gives "select count(*) from t
            // where a=@a".
            if (wheresql != "")
            {
                sql1 = " where " + wheresql;
            }
            string sql = "select count(*) from " + tableName + sql1;
            // Uses the instance's parameter list, so values for the filter must be added with
            // AddParameter beforehand; the first element of the result is converted to the count.
            return Convert.ToInt32(myDb.ExecuteSQL(sql, (MySqlParameter[])GetParameter(), "0")[0]);
        }

        public int ChangePwd(string newPwd)
        {
            // Does nothing and reports -1000.
            return -1000;
        }

        public void AddParameter(string name, object value)
        {
            this.list_param.Add(new SQLIitem(name, value));
        }
        /// <summary>
        /// Both arguments are ignored; the whole list is emptied.
        /// </summary>
        public void ClearParameter(object name, object value)
        {
            list_param.Clear();
        }
        public object[] GetParameter()
        {
            var param = new MySqlParameter[list_param.Count];
            for (int i = 0; i < list_param.Count; i++)
            {
                SQLIitem item = list_param[i];
                // Strips a leading "@" and brackets, then prefixes "@", so "[name]", "@name" and
                // "name" all become "@name".
                param[i] = new MySqlParameter("@" + item.Field.TrimStart('@').TrimStart('[').TrimEnd(']'), item.value);
            }
            return param;
        }

        public object[] GetParameter(RyQuickSQL mySQL)
        {
            // Sized for both lists: List entries take indexes from 0, then List_param entries
            // follow; with 2 and 1 items they fill 0, 1 and then 2.
            var param = new MySqlParameter[mySQL.List.Count + mySQL.List_param.Count];
            for (int i = 0; i < mySQL.List.Count; i++)
            {
                SQLIitem item = mySQL.List[i];
                param[i] = new MySqlParameter("@" + item.Field.TrimStart('@').TrimStart('[').TrimEnd(']'), item.value);
            }
            for (int i = mySQL.List.Count; i < mySQL.List.Count + mySQL.List_param.Count; i++)
            {
                SQLIitem item = mySQL.List_param[i - mySQL.List.Count];
                param[i] = new MySqlParameter("@" + item.Field.TrimStart('@').TrimStart('[').TrimEnd(']'), item.value);
            }
            return param;
        }
        public string GetPageSQL(string tableName, string wheresql, string orderSQL)
        {
            return GetPageSQL("*", tableName, wheresql, orderSQL);
        }
        public string GetPageSQL(string field, string tableName, string wheresql, string orderSQL)
        {
            string sql1 = "";
            if (wheresql != "")
            {
                sql1 = " where " + wheresql;
            }

            string sql2 = "";
            if (orderSQL != "")
            {
                sql2 = " " + orderSQL;
            }
            // The {recordnum} and {pagesize} tokens are left in the text for the caller to
            // replace; ("*", "t", "", "order by id") gives "select * from t order by id limit
            // {recordnum},{pagesize}", so orderSQL must carry its own "order by".
            string sql = "select " + field + " from " + tableName + sql1 + sql2 + " limit {recordnum},{pagesize}";

            return sql;
        }

        /// <summary>
        /// Both GetPageSQL2 overloads return an empty string.
        /// </summary>
        public string GetPageSQL2(string tableName, string wheresql, string orderSQL)
        {
            return "";
        }
        public string GetPageSQL2(string field, string tableName, string wheresql, string orderSQL)
        {
            return "";
        }

        public bool ContainsData(string sql, object[] Parameter)
        {
            DataSet ds = ReadData(sql, Parameter);
            // True only when the first result table has at least one row.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }
        public DataSet ReadData(string sql, object[] Parameter)
        {
            MySqlCommand cmd = myDb.SQL_cn.CreateCommand();
            cmd.Parameters.Clear();

            if (Parameter != null)
            {
                for (int n = 0; n < Parameter.Length; n++)
                {
                    cmd.Parameters.Add(Parameter[n]);
                }
            }

            cmd.CommandText = sql;
            MySqlDataAdapter da = new MySqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill puts every result set of the command into the DataSet, with the first at
            // Tables[0].
            da.Fill(ds);
            da.Dispose();
            cmd.Parameters.Clear();
            cmd.Dispose();
            return ds;
        }
        public DataSet ReadData(string sql, RyQuickSQL mySQL)
        {
            return ReadData(sql, GetParameter(mySQL));
        }
        public DataSet ReadData(string sql)
        {
            return ReadData(sql, (object[])null);
        }
        public DataSet ReadData(string tableName, string id)
        {
            // The id is bound as a string parameter rather than spliced into the SQL.
            return ReadData("select * from " + tableName + " where id=@id", new object[] { new MySqlParameter("@id", id) });
        }

        public int ExecuteNonQuery(string sql, object[] Parameter)
        {
            MySqlCommand cmd = myDb.SQL_cn.CreateCommand();
            cmd.Parameters.Clear();
            if (Parameter != null)
                cmd.Parameters.AddRange(Parameter);
            cmd.CommandText = sql;
            // Returns the number of rows the statement affected.
            int rev = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            cmd.Dispose();
            return rev;
        }

        public int ExecuteNonQuery(RyQuickSQL mySQL, string wheresql, bool IsAdd)
        {
            if (IsAdd)
            {
                // Inserts ignore wheresql.
                return ExecuteNonQuery(mySQL.GetInsertSQL(), mySQL);
            }
            else
            {
                // Returns -1 without running anything when there is no filter, so an update never
                // runs without a where clause.
                if (wheresql.Length == 0) return -1;
                return ExecuteNonQuery(mySQL.GetUpdateSQL() + " where " + wheresql, mySQL);
            }
        }

        public int Insert(RyQuickSQL mySQL)
        {
            return ExecuteNonQuery(mySQL.GetInsertSQL(), mySQL);
        }
        public int Update(RyQuickSQL mySQL, string wheresql)
        {
            if (wheresql.Length == 0) return -1;
            return ExecuteNonQuery(mySQL.GetUpdateSQL() + " where " + wheresql, mySQL);
        }
        public int ExecuteNonQuery(string sql, RyQuickSQL mySQL)
        {
            return ExecuteNonQuery(sql, GetParameter(mySQL));
        }
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, (object[])null);
        }

        public int DelById(string tableName, string id)
        {
            return ExecuteNonQuery("delete from " + tableName + " where id=@id", new object[] { new MySqlParameter("@id", id) });
        }

        public int CreateDb(RyQuickSQL mySQL)
        {
            // Every table starts with an auto-increment ID key; each List item then adds a column
            // chosen by the runtime type of its value, and values of any other type add none.
            string sql = "CREATE TABLE " + mySQL.TableName + " (`ID` INTEGER PRIMARY KEY AUTO_INCREMENT,";
            for (int i = 0; i < mySQL.List.Count; i++)
            {
                SQLIitem item = mySQL.List[i];

                if (item.value is string)
                {
                    // A length of 0 gives longtext; otherwise e.g. len 50 gives nvarchar(50).
                    if (item.len == 0)
                    {
                        sql += "`" + item.Field + "` longtext,";
                    }
                    else
                    {
                        sql += "`" + item.Field + "` nvarchar(" + item.len.ToString() + "),";
                    }
                }
                else if (item.value is int || item.value is Int64)
                {
                    // Int64 values also map to int.
                    sql += "`" + item.Field + "` int default 0,";
                }
                else if (item.value is double || item.value is float)
                {
                    sql += "`" + item.Field + "` float default 0,";
                }
                else if (item.value is DateTime)
                {
                    sql += "`" + item.Field + "` DATETIME,";
                }
                else if (item.value is byte[])
                {
                    sql += "`" + item.Field + "` LONGBLOB,";
                }
            }
            // Drops the trailing comma before closing the column list; with an empty List it is
            // the comma after the ID column.
            return ExecuteNonQuery(sql.Substring(0, sql.Length - 1) + ")", (object[])null);
        }

        public void BeginTransaction()
        {
            tr = myDb.SQL_cn.BeginTransaction();
        }

        public void Commit()
        {
            tr.Commit();
        }
        /// <summary>
        /// Clears the pending parameters and closes the connection.
        /// </summary>
        public void Free()
        {
            this.list_param.Clear();
            myDb.CloseDb();
        }
    }
}
